using System.Windows;
using Bravilio.Common.Controls;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Add investigations for a chosen resident (AddInvestigationForResidentViewModel).
    /// </summary>
    public partial class AddInvestigationForResident : BaseWindow
    {
        public AddInvestigationForResident()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The area list depends on IncludeCmp and is computed when read: read it again and
        /// rebuild the check boxes.
        /// </summary>
        private void IncludeCmp_Click(object sender, RoutedEventArgs e)
        {
            areas.GetBindingExpression(MultiSelectComboBox.ItemsSourceProperty)?.UpdateTarget();
            areas.DisplayInControl();
        }
    }
}
