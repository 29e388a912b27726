using System.Windows.Controls;
using Bravilio.Common.Controls;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Add investigations for a resident (AddInvestigationViewModel).
    /// </summary>
    public partial class AddInvestigation : BaseWindow
    {
        public AddInvestigation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view model refills the same area list for the new resident: the check boxes are
        /// rebuilt from it.
        /// </summary>
        private void Resident_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            areas.GetBindingExpression(MultiSelectComboBox.ItemsSourceProperty)?.UpdateTarget();
            areas.DisplayInControl();
        }
    }
}
