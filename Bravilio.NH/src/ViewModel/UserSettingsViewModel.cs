/*
 * Backs the user settings page: a back command returns through the frame navigation service, and
 * two methods read and store a per-group selection through the personnel service so radio buttons
 * can restore and keep their choice.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Bravilio.Common;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using Sys = System.Windows.MessageBox;
namespace Bravilio.NH.ViewModel
{
    public class UserSettingsViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;

        public UserSettingsViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
            NavigateBackCommand = new ViewCommand(o => navigationService.GoBack());
        }

        #region Public 

        public ICommand NavigateBackCommand { get; set; }

        #endregion Public

        #region Public Methods

        public bool FacTaskRBIsChecked(string inName, string inGroupName)
        {
            string Setting = null;

            Setting = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting(inGroupName);

            // Matches by substring, not equality: a button counts as checked when its name
            // contains the stored value for its group, and a missing setting leaves it unchecked.
            if (Setting != null && inName.Contains(Setting))
            {
                return true;
            }

            return false;
        }

        public void FacTaskRBChecked(string inName, string inGroupName)
        {
            // Stores the checked button's name under its group name, the same key
            // FacTaskRBIsChecked reads.
            ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting(inGroupName, inName);
        }
        #endregion Public Methods
    }
}
