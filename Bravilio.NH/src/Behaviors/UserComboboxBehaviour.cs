/*
 * Runs a bound command whenever a Selector, such as a ComboBox, changes its selection after it has
 * loaded. A change to either attached property subscribes SelectionChanged. The handler reads
 * Command and CommandParameter when the event fires and passes the parameter, or the Selector
 * itself when the parameter is null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Bravilio.NH.Behaviors
{
    public class UserComboboxBehaviour
	{
		public static readonly DependencyProperty CommandProperty =
			DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(UserComboboxBehaviour),
				new PropertyMetadata(PropertyChangedCallback));

		public static readonly DependencyProperty CommandParameterProperty =
			DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(UserComboboxBehaviour),
				new PropertyMetadata(PropertyChangedCallback));

		/// <summary>
		/// Setting Command and CommandParameter both land here; the handler is removed before it is
		/// added, so the command runs once per change.
		/// </summary>
		public static void PropertyChangedCallback(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
		{
			// The element must derive from Selector, because any other type makes this direct cast
			// throw.
			var ucbox = (Selector)depObj;
			if (ucbox != null)
			{
				ucbox.SelectionChanged -= SelectionChanged;
				ucbox.SelectionChanged += SelectionChanged;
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

		private static void SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var ucbox = (Selector)sender;
			if (ucbox != null)
			{
			    // A selection change raised before the control has loaded is dropped, so the
			    // command does not run for it.
			    if (!ucbox.IsLoaded)
			    {
				    return;
			    }
                var command = ucbox.GetValue(CommandProperty) as ICommand;
				if (command != null)
				{
					var parameter = ucbox.GetValue(CommandParameterProperty);
					
					// For example, with no CommandParameter bound, the command receives the
					// Selector that raised the event.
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
