/*
 * Shows the survey-team workload for the current event and offers a command that navigates back to
 * the previous page.
 */
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.ServiceModel;

namespace Bravilio.NH.ViewModel
{
    public class WorkloadViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        private ICommand _exitCommand;
        
        public WorkloadViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            _exitCommand = new ViewCommand(o =>
            {
                navigationService.GoBack();
            });
        }
        
        public ObservableCollection<NgsSrvyTeamWorkloadModel> Workload 
        { 
            get 
            {
                // Every read asks the located service again for App.EventId and wraps the result
                // in a new collection, so edits to a returned collection are not kept between
                // reads.
                return new ObservableCollection<NgsSrvyTeamWorkloadModel>(
                    ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyWorkloadTeamForEventId(App.EventId)
                );
            }
        }

        public ICommand ExitCommand { get { return _exitCommand; } }
	}
}
