/*
 * Holds the frame navigation service passed to its constructor and defines no other state or
 * behavior.
 */
using Bravilio.NH.Service;

namespace Bravilio.NH.ViewModel
{
    public class SOMAppendixPPViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;

        public SOMAppendixPPViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
        }
    }
}
