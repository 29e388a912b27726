using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Reports of the page and the other reports; checked ones run (ReportsViewModel).
    /// </summary>
    public partial class ReportsView : UserControl
    {
        public ReportsView()
        {
            InitializeComponent();
        }
    }
}
