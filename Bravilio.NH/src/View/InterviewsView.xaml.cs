using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// The Interviews page (InterviewsViewModel holds no data): leads to the Resident Manager.
    /// </summary>
    public partial class InterviewsView : UserControl
    {
        public InterviewsView()
        {
            InitializeComponent();
        }
    }
}
