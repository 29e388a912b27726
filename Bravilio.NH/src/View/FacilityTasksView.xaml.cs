using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Facility tasks of the survey: open, assign, add, remove (FacilityTasksViewModel).
    /// </summary>
    public partial class FacilityTasksView : UserControl
    {
        public FacilityTasksView()
        {
            InitializeComponent();
        }
    }
}
