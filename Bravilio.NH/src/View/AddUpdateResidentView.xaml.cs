using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// The resident form (AddUpdateResidentViewModel): the page of the "AddUpdateResident" key and
    /// the content of the AddUpdateResident dialog.
    /// </summary>
    public partial class AddUpdateResidentView : UserControl
    {
        public AddUpdateResidentView()
        {
            InitializeComponent();
        }
    }
}
