/*
 * When loaded, focuses the facilityName element and calls ShowMenu on the hosting MainWindow.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bravilio.NH.View
{
	public partial class HomeView : UserControl
	{
		public HomeView()
		{
			InitializeComponent();
			// Waits for Loaded so the control is inside a window that GetWindow can find.
			Loaded += HomView_Loaded;
		}

		private void HomView_Loaded(object sender, RoutedEventArgs e)
		{
			facilityName.Focus();
			((MainWindow)System.Windows.Window.GetWindow(this)).ShowMenu();
		}
	}
}
