/*
 * Runs a bound command when a TextBox loses focus, so edits can be acted on when the user leaves
 * the field. Only a change to Command subscribes LostFocus. CommandParameter is just stored and
 * then read inside the handler. The command receives CommandParameter when it is set, otherwise
 * the TextBox. The class has no access modifier, so it is internal to its assembly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bravilio.NH.Behaviors
{
    class UserTextBoxChangedBehavoir
    {
        /// <summary>
        /// A change to this property is the only thing that subscribes LostFocus. Binding only
        /// CommandParameter leaves the TextBox unwired.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(UserTextBoxChangedBehavoir),
                new PropertyMetadata(PropertyChangedCallback));
        
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(UserTextBoxChangedBehavoir),
                new PropertyMetadata(PropertyChangedCallback));

        /// <summary>
        /// Only a Command change subscribes LostFocus; repeated Command changes keep a single handler
        /// per text box.
        /// </summary>
        public static void PropertyChangedCallback(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            // The element must be a TextBox, because any other type makes this direct cast throw.
            var textBox = (TextBox)depObj;
            if (textBox != null && args.Property.Name == "Command")
            {
                textBox.LostFocus -= LostFocus;
                textBox.LostFocus += LostFocus;
            }
        }
        public static ICommand GetCommand(UIElement element)
        {
            var prop = (ICommand)element.GetValue(CommandProperty);

            return prop;
        }
        
        public static void SetCommand(UIElement element, ICommand command)
        {
            element.SetValue(CommandProperty, command);
        }

        public static object GetCommandParameter(UIElement element)
        {
            return element.GetValue(CommandParameterProperty);
        }

        public static void SetCommandParameter(UIElement element, object parameter)
        {
            element.SetValue(CommandParameterProperty, parameter);
        }

        private static void LostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = (TextBox) sender;
            if (textBox != null)
            {
                // Focus leaving a TextBox that is not yet loaded is ignored.
                if (!textBox.IsLoaded)
                {
                    return;
                }
                // Both attached values are read when the event fires, so a rebinding after
                // subscription is honoured without resubscribing.
                var command = textBox.GetValue(CommandProperty) as ICommand;
                if (command != null)
                {
                    var parameter = textBox.GetValue(CommandParameterProperty);
                
                    // For example, with no CommandParameter bound, Execute receives the TextBox,
                    // and the command can read its Text. CanExecute is not checked first.
                    if (parameter != null)
                    {
                        command.Execute(parameter);
                    }
                    else
                    {
                        command.Execute(sender);
                    }
               
                }
            }
        }
    }
}
