/*
 * Dialog window built from its XAML markup. Cancelling closes it and, only when the app-wide
 * accessibility flag is set, then shows a modal notice that the action was canceled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Interaction logic for SelectCARemovalReason.xaml
    /// </summary>
    public partial class SelectCARemovalReason : BaseWindow
    {
        public SelectCARemovalReason()
        {
            this.InitializeComponent();
        }

        #region event handlers

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The window closes first, so the notice appears after the dialog is already gone.
            this.Close();

            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Action has been canceled.", "Information");
            }
        }

        #endregion
    }
}
