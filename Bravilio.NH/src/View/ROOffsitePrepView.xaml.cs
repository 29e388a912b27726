using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Offsite preparation of an RO comparative survey: the same OffsitePrepViewModel instance
    /// and screen as OffsitePrep.
    /// </summary>
    public partial class ROOffsitePrepView : UserControl
    {
        public ROOffsitePrepView()
        {
            InitializeComponent();
        }
    }
}
