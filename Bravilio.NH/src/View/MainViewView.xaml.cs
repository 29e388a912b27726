using System.Windows.Controls;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Static page of the navigation key MainView (the key's view model is MainViewModel; no bindings).
    /// </summary>
    public partial class MainViewView : UserControl
    {
        public MainViewView()
        {
            InitializeComponent();
        }
    }
}
