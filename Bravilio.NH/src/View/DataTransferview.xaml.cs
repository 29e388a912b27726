/*
 * Code-behind for a user control that runs a view-model command when a bound text box loses focus.
 * Both handlers read the object behind the text box's Text binding, pass it to their command, and
 * run the command only if CanExecute allows it.
 */
using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Interaction logic for DataTransferView.xaml
    /// </summary>
    public partial class DataTransferView : UserControl
    {
  
        public DataTransferView()
        {
            InitializeComponent();
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)

        {
            TextBox t = sender as TextBox;
            // Runs only when the box is loaded, or is initialized while App.IsClosing is set.
            if (t.IsLoaded || (t.IsInitialized && App.IsClosing) )
            {
                // The binding's DataItem is the source object, used as the command parameter.
                var b = t.GetBindingExpression(TextBox.TextProperty);
                DataTransferViewModel vm = (this.DataContext as DataTransferViewModel);
                if (vm.SetIPCommand.CanExecute(b.DataItem))
                {
                    vm.SetIPCommand.Execute(b.DataItem);
                }
            }
        }

        /// <summary>
        /// Same steps as the handler above, but runs SetSysIdCommand.
        /// </summary>
        private void TextBox2_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t.IsLoaded || (t.IsInitialized && App.IsClosing) )
            {
                var b = t.GetBindingExpression(TextBox.TextProperty);
                DataTransferViewModel vm = (this.DataContext as DataTransferViewModel);
                if (vm.SetSysIdCommand.CanExecute(b.DataItem))
                {
                    vm.SetSysIdCommand.Execute(b.DataItem);
                }
            }
        }
    }

}
