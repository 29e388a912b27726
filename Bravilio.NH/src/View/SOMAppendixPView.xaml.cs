using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Static page of SOM Appendix P (SOMAppendixPViewModel, no bindable members).
    /// </summary>
    public partial class SOMAppendixPView : UserControl
    {
        public SOMAppendixPView()
        {
            InitializeComponent();
        }
    }
}
