using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Static page of SOM Appendix PP (SOMAppendixPPViewModel, no bindable members).
    /// </summary>
    public partial class SOMAppendixPPView : UserControl
    {
        public SOMAppendixPPView()
        {
            InitializeComponent();
        }
    }
}
