using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Team meeting questions of a survey day, their answers and the meeting notes (TeamMeetingViewModel).
    /// </summary>
    public partial class TeamMeetingView : UserControl
    {
        public TeamMeetingView()
        {
            InitializeComponent();
        }
    }
}
