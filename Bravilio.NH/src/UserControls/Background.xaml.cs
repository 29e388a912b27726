/*
 * WPF user control code-behind; its constructor loads the control's markup-defined content.
 */
using System.Windows.Controls;

namespace Bravilio.NH.UserControls
{
    public partial class Background : UserControl
    {
        public Background()
        {
            // Builds the elements declared in markup, so it runs first.
            InitializeComponent();
        }
    }
}
