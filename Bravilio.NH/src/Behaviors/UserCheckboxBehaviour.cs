/*
 * Lets XAML bind a command to a CheckBox so that a user click runs it. Setting Command makes
 * PropertyChangedCallback subscribe the Click handler. Click then reads Command and
 * CommandParameter at the moment of the click, so later changes to either value take effect
 * without resubscribing. The command receives CommandParameter when it is set, otherwise the
 * CheckBox itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bravilio.NH.Behaviors
{
    public class UserCheckboxBehaviour
    {
        /// <summary>
        /// Only a change to this property subscribes Click, so a CheckBox with just
        /// CommandParameter set never runs anything.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(UserCheckboxBehaviour),
                new PropertyMetadata(PropertyChangedCallback));
        
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(UserCheckboxBehaviour),
                new PropertyMetadata(PropertyChangedCallback));

        /// <summary>
        /// CommandParameter shares this callback, so the property name check keeps it from
        /// subscribing Click; each Command change keeps a single handler.
        /// </summary>
        public static void PropertyChangedCallback(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            // These properties must be attached to a CheckBox, because any other element makes
            // this direct cast throw before the null check is reached.
            var checkBox = (CheckBox)depObj;
            if (checkBox != null && args.Property.Name == "Command")
            {
                checkBox.Click -= Click;
                checkBox.Click += Click;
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

        private static void Click(object sender, RoutedEventArgs e)
        {
            var chBox = (CheckBox) sender;
            if (chBox != null)
            {
                // A click on a CheckBox that is not yet loaded is ignored, and no command runs for
                // it.
                if (!chBox.IsLoaded)
                {
                    return;
                }
                // The command is read here rather than stored at subscription time, so the latest
                // bound value is the one executed.
                var command = chBox.GetValue(CommandProperty) as ICommand;
                if (command != null)
                {
                    var parameter = chBox.GetValue(CommandParameterProperty);
                
                    // For example, with no CommandParameter bound, the value is null and Execute
                    // receives the clicked CheckBox. CanExecute is not consulted before Execute
                    // runs.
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
