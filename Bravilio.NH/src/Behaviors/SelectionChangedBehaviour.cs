using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace Bravilio.NH.Behaviors
{
    /// <summary>
    /// Attached behaviour that runs Command on a combo box selection change and copies the chosen
    /// value to the matching combo in the other selected grid rows.
    /// </summary>
    public class SelectionChangedBehaviour
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(SelectionChangedBehaviour),
                new PropertyMetadata(PropertyChangedCallback));

        /// <summary>
        /// Runs for every Command change; the handler is detached before it is attached so a
        /// selector holds at most one subscription.
        /// </summary>
        public static void PropertyChangedCallback(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            // The direct cast throws for anything that is not a Selector, so the null check only
            // covers a null object.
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

        /// <summary>
        /// Depth-first search of the visual tree; returns the first T whose Name equals childName,
        /// or the first T at all when childName is null or empty, and null when nothing matches.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, string childName)
           where T : DependencyObject
        {
            // Confirm parent and childName are valid.
            if (parent == null)
            {
                return null;
            }

            T foundChild = null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (var i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                var childType = child as T;
                if (childType == null)
                {
                    // recursively drill down the tree
                    foundChild = FindChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child. 
                    if (foundChild != null)
                    {
                        break;
                    }
                    continue;
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    var frameworkElement = child as FrameworkElement;
                    // If the child's name is set for search
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
                        // if the child's name is of the request name
                        foundChild = (T)child;
                        break;
                    }
                    // recursively drill down the tree
                    foundChild = FindChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child. 
                    if (foundChild != null)
                    {
                        break;
                    }
                    continue;
                }
                else
                {
                    // child element found.
                    foundChild = (T)child;
                    break;
                }
            }
            return foundChild;
        }

        /// <summary>
        /// Yields only rows that currently have a container, so with row virtualization rows
        /// scrolled out of view are skipped.
        /// </summary>
        public static IEnumerable<DataGridRow> GetDataGridRows(DataGrid grid)
        {
            var itemsSource = grid?.ItemsSource;

            // A grid with no ItemsSource yields nothing even if Items holds entries.
            if (null == itemsSource || grid.Items == null)
            {
               yield break;
            }

            for (var i = 0; i < grid.Items.Count; i++)
            {
                var item = grid.Items[i];

                var row = grid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;

                if (row != null)
                {
                    yield return row;
                }
            }
        }

        /// <summary>
        /// Acts only when the user opened the drop-down or the combo has focus, so selection
        /// changes pushed by bindings or by the copy below do not spread further.
        /// </summary>
        private static void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var ucbox = (Selector)sender;
            if (ucbox != null)
            {
                // The casts assume the sender is a ComboBox; other Selectors throw here.
                if (((ComboBox)sender).IsDropDownOpen == true || ((ComboBox)sender).IsFocused == true)
                {
                    // If the IsDropDownOpen is true, this indicates the combobox control was clicked.
                    var parent = (DependencyObject)e.OriginalSource;
                    // Walk up from the source until the hosting DataGridRow is reached; a combo
                    // outside a grid ends with null.
                    while (parent != null && !(parent is DataGridRow))
                    {
                        parent = VisualTreeHelper.GetParent(parent);
                    }

                    var currentRow = parent as DataGridRow;

                    var rows = GetDataGridRows(ItemsControl.ItemsControlFromItemContainer(currentRow) as DataGrid);

                    // Values are compared by their ToString text, so distinct items with equal
                    // text count as the same.
                    var selectedValue = ucbox.SelectedItem?.ToString();

                    foreach (var row in rows)
                    {
                        // If the row is selected, its not the current row that should be changed cause the current row selection should have not been changed.
                        if (row.IsSelected)
                        {
                            // Each selected row is expected to hold a ComboBox named
                            // SurveyorCombo.
                            var combo = FindChild<ComboBox>(row, "SurveyorCombo");
                            // Skips rows that already show the value and the row whose combo
                            // shares the sender's DataContext, which is the row being edited.
                            if (combo.SelectedItem?.ToString() != selectedValue 
                                && combo.DataContext != ((FrameworkElement)sender).DataContext)
                            {
                                // Focusing the target combo lets its own SelectionChanged pass the
                                // focus check and run its command for that row.
                                combo.Focus();
                                combo.SelectedItem = ucbox.SelectedItem;
                                // The edited row is deselected in both branches so it is not
                                // treated as a copy target later.
                                currentRow.IsSelected = false;
                            }
                            else
                            {
                                currentRow.IsSelected = false;
                            }
                        }
                    }

                    // The command runs after the copy, with the sender rather than any parameter.
                    var command = ucbox.GetValue(CommandProperty) as ICommand;
                    if (command != null)
                    {
                        command.Execute(sender);
                    }
                }
            }
        }
    }
}
