/*
 * Dialog window built from its XAML markup whose cancel handler closes it, then reports the
 * cancellation in a message box only when the app-wide accessibility flag is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Interaction logic for SelectICRationale.xaml
    /// </summary>
    public partial class SelectICRationale : BaseWindow
    {
        public SelectICRationale()
        {
            this.InitializeComponent();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();

            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Action has been canceled.", "Information");
            }
        }

    }
}
