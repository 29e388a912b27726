using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Per-user options (UserSettingsViewModel): each radio button group is a setting key, each
    /// button's Tag the value saved for it.
    /// </summary>
    public partial class UserSettingsView : UserControl
    {
        private bool _loading;

        public UserSettingsView()
        {
            InitializeComponent();
        }

        /// <summary>Checks the saved choice of each group.</summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as UserSettingsViewModel;
            if (vm == null)
                return;
            _loading = true;
            foreach (RadioButton rb in RadioButtons(Options))
                rb.IsChecked = vm.FacTaskRBIsChecked((string)rb.Tag, rb.GroupName);
            _loading = false;
        }

        /// <summary>Saves the choice the user checked.</summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            var rb = e.OriginalSource as RadioButton;
            var vm = DataContext as UserSettingsViewModel;
            if (_loading || rb == null || vm == null)
                return;
            vm.FacTaskRBChecked((string)rb.Tag, rb.GroupName);
        }

        private static IEnumerable<RadioButton> RadioButtons(DependencyObject parent)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                if (child is RadioButton rb)
                    yield return rb;
                if (child is DependencyObject d)
                    foreach (RadioButton inner in RadioButtons(d))
                        yield return inner;
            }
        }
    }
}
