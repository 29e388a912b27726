/*
 * Runs a bound command when a selector's selection changes through user interaction. Setting the
 * attached property hooks SelectionChanged, and the handler passes the command an array holding
 * the sender and the event arguments.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Bravilio.NH.Behaviors
{
    public class GeneralSelectionChangedBehaviour
    {
        public static readonly DependencyProperty CommandProperty =
        DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(GeneralSelectionChangedBehaviour),
        new PropertyMetadata(PropertyChangedCallback));

        public static void PropertyChangedCallback(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            Selector selector = (Selector)depObj;

            if (selector != null)
            {
                selector.SelectionChanged -= SelectionChanged;
                selector.SelectionChanged += SelectionChanged;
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


        private static void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 is the control and index 1 the SelectionChangedEventArgs, so the command
            // must unpack its parameter in that order.
            object[] parameter = new object[] { sender, e };

            Selector sel = (Selector)sender;

            if (sel != null)
            {
                // The sender is treated as a ComboBox, and the command runs only while its
                // drop-down is open or it has focus, so selection set from code or bindings while
                // it is idle does not run the command.
                if (((ComboBox)sender).IsDropDownOpen || ((ComboBox)sender).IsFocused)
                {
                    ICommand cmd = sel.GetValue(CommandProperty) as ICommand;

                    if (cmd != null)
                    {
                        cmd.Execute(parameter);
                    }
                }
            }
        }
    }
}
