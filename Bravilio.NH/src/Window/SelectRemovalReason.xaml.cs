/*
 * Dialog window built from its XAML markup. Its only logic is cancelling, which closes the window
 * and then, if accessibility is enabled app-wide, shows an information message.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace Bravilio.NH.Window
{
    /// <summary>
    /// Interaction logic for SelectRemovalReason.xaml
    /// </summary>
    public partial class SelectRemovalReason : BaseWindow
    {
        public SelectRemovalReason()
        {
            // Builds the controls declared in the XAML markup.
            this.InitializeComponent();
        }

        #region event handlers

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();

            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Action has been canceled.", "Information");
            }
        }

        #endregion
    }
}
