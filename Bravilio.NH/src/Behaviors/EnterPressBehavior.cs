/*
 * Runs a bound command when the Enter key is released on a control, with an optional command
 * parameter held in a second attached property. Setting the command attaches a KeyUp handler to
 * the control; on KeyUp the handler rereads both properties from the sender, checks CanExecute and
 * only then executes. The parameter can be set before or after the command, since it is read at
 * key time.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bravilio.NH.Behaviors
{
    /// <summary>
    /// Attachable to events 'KeyUp' -> return validation
    /// e.g. usage: local:EnterPressBehavior.Command="{Binding SaveCommand}"
    /// </summary>
    public static class EnterPressBehavior
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand),
            typeof(EnterPressBehavior),
            new PropertyMetadata(null, new PropertyChangedCallback(OnComandChanged)));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached("CommandParameter",
            typeof(object), typeof(EnterPressBehavior), new PropertyMetadata(null));

        #region -- getter/setter -- 
        public static void SetCommand(DependencyObject element, ICommand value)
        {
            element.SetValue(CommandProperty, value);
        }

        public static ICommand GetCommand(DependencyObject element)
        {
            return (ICommand)element.GetValue(CommandProperty);
        }

        public static void SetCommandParameter(DependencyObject element, object value)
        {
            element.SetValue(CommandParameterProperty, value);
        }

        public static object GetCommandParameter(DependencyObject element)
        {
            return element.GetValue(CommandParameterProperty);
        }
        #endregion

        #region -- Procedures --

        /// <summary>
        /// Check all CommandProperty Object Type, and cast as Control
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnComandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            //control (any inherited object)
            Control control = d as Control;
            // Attaching to anything that is not a Control fails at once with an exception rather
            // than being ignored.
            if (control == null)
                throw new InvalidOperationException(String.Format("can only be attached to {0}", "Control"));

            // Removing first keeps at most one subscription per control however often the command
            // changes, and a null command leaves the handler detached.
            control.KeyUp -= OnKeyUp;

            if (GetCommand(control) != null)
                control.KeyUp += OnKeyUp;
        }

        /// <summary>
        /// On KeyUp, if key is 'Return' then cast 'sender' as a DependencyObject
        /// if true, get command from dependency object
        /// if not null, then get command parameter - which is a function from command; return option
        /// If command and parameter are true, execute the parameter/option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key.Return is the same value as Key.Enter, and the command fires on key release, not
            // key press.
            if (e.Key == Key.Return)
            {
                DependencyObject ob = sender as DependencyObject;
                if (ob == null) return;

                ICommand command = GetCommand(ob);
                if (command == null) return;

                // Null when no parameter was set; the command receives that null as is.
                object commandParameter = GetCommandParameter(ob);

                // A command that reports it cannot run is skipped without any feedback, and the
                // key event is left unhandled.
                if (!command.CanExecute(commandParameter)) return;
                command.Execute(commandParameter);
            }
        }
        #endregion

    }
}
