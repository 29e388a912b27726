/*
 * Holds a frame navigation service that is passed to its constructor and kept for the view model's
 * lifetime.
 */
using Bravilio.NH.Service;
using GalaSoft.MvvmLight.Command;
using System.Windows;

namespace Bravilio.NH.ViewModel
{
    public class InterviewsViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        public InterviewsViewModel(IFrameNavigationService navigationService)
        {
            // The reference is stored without a null check.
            this.navigationService = navigationService;
        }
    }
}
