using System.Windows;
using System.Windows.Controls;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Interaction logic for ScreenResident.xaml
    /// </summary>
    public partial class ScreenResident : BaseWindow
    {
        public ScreenResident()
        {
            this.InitializeComponent();
        }
    }
}
