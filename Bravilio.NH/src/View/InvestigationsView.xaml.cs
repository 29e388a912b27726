using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Investigations of the survey: filters, sorts, open, assign, add, remove, pathways
    /// (InvestigationsViewModel).
    /// </summary>
    public partial class InvestigationsView : UserControl
    {
        public InvestigationsView()
        {
            InitializeComponent();
        }
    }
}
