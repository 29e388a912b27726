using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Static page of the MDS review (MDSReviewViewModel, no bindable members).
    /// </summary>
    public partial class MDSReviewView : UserControl
    {
        public MDSReviewView()
        {
            InitializeComponent();
        }
    }
}
