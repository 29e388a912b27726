/*
 * Runs a bound command when a MultiSelectComboBox raises its MCBSelectionChanged event. Setting
 * the attached property subscribes the handler, which looks up the command on the sending control
 * each time and executes it with that control as the parameter.
 */
using Bravilio.Common.Controls;
using System.Windows;
using System.Windows.Input;

namespace Bravilio.NH.Behaviors
{
    public class MCBSelectionChangedBehaviour
    {
        public static readonly DependencyProperty CommandProperty =
        DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(MCBSelectionChangedBehaviour),
        new PropertyMetadata(PropertyChangedCallback));

        public static void PropertyChangedCallback(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            MultiSelectComboBox mcb = (MultiSelectComboBox)depObj;
            if (mcb != null)
            {
                // The command value carried in the change arguments is not used here; it is read
                // again from the control when the event fires.
                mcb.MCBSelectionChanged -= MCBSelectionChanged;
                mcb.MCBSelectionChanged += MCBSelectionChanged;
            }
        }

        public static ICommand GetCommand(UIElement element)
        {
            return (ICommand)element.GetValue(CommandProperty);
        }

        public static void SetCommand(UIElement element, ICommand command)
        {
            element.SetValue(CommandProperty, command);
        }


        private static void MCBSelectionChanged(object sender, System.EventArgs e)
        {
            MultiSelectComboBox mcb = (MultiSelectComboBox)sender;
            if (mcb != null)
            {
                ICommand cmd = mcb.GetValue(CommandProperty) as ICommand;

                if (cmd != null)
                {
                    // The parameter is the control itself rather than any event details, so the
                    // command gets the control and no description of what changed.
                    cmd.Execute(sender);
                }
            }
        }
    }
}
