/*
 * Holds the procedures guide view, which only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Bravilio.NH.View
{
    public partial class ProceduresGuideView : UserControl
    {
        public ProceduresGuideView()
        {
            InitializeComponent();
        }
    }
}
