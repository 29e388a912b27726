/*
 * Keeps a popup of check boxes and the SelectedItems dictionary in step in both directions. A new
 * ItemsSource rebuilds the boxes. A new SelectedItems ticks the matching boxes while the updating
 * flag is set, then refreshes the caption. A tick by the user builds a fresh dictionary from the
 * ticked boxes, stores it and raises MCBSelectionChanged. The toggle button and the popup open and
 * close each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Bravilio.Common.Controls
{
    /// <summary>
    /// Drop-down list of check boxes. ItemsSource maps each description to its value; a value may
    /// carry flags after '~' ("code~1" marks an item the user cannot change). SelectedItems holds
    /// the ticked ones, description to code; Text shows their descriptions ("All" when every item
    /// is ticked). MCBSelectionChanged is raised when the user ticks or clears an item.
    /// </summary>
    public class MultiSelectComboBox : UserControl
    {
        /// <summary>
        /// Changing the source rebuilds every box, so ticks are read again from SelectedItems
        /// rather than kept from the old boxes.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(Dictionary<string, object>), typeof(MultiSelectComboBox),
                new FrameworkPropertyMetadata(null, (d, e) => ((MultiSelectComboBox)d).DisplayInControl()));

        /// <summary>
        /// Two-way by default so a bound source receives each dictionary built in OnItemToggled.
        /// The callback runs when a different instance is set, and OnItemToggled always creates a
        /// new one.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(Dictionary<string, object>), typeof(MultiSelectComboBox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((MultiSelectComboBox)d).ShowSelection()));

        /// <summary>
        /// Holds the caption computed by UpdateText. Setting it from outside does not change the
        /// button until the next UpdateText.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(MultiSelectComboBox), new FrameworkPropertyMetadata(string.Empty));

        private readonly ToggleButton button = new ToggleButton { HorizontalContentAlignment = HorizontalAlignment.Left };
        private readonly StackPanel list = new StackPanel();
        /// <summary>
        /// StaysOpen false lets a click outside close the popup. The Closed handler then unchecks
        /// the button so the next click opens it again.
        /// </summary>
        private readonly Popup popup = new Popup { StaysOpen = false };
        /// <summary>
        /// True while ShowSelection writes IsChecked, so the Checked and Unchecked events this
        /// causes are not taken as user ticks.
        /// </summary>
        private bool updating;

        public event EventHandler MCBSelectionChanged;

        public MultiSelectComboBox()
        {
            var root = new Grid();
            root.Children.Add(button);
            popup.PlacementTarget = button;
            popup.Child = new Border { BorderThickness = new Thickness(1), BorderBrush = System.Windows.Media.Brushes.Gray, Background = System.Windows.SystemColors.WindowBrush, Child = new ScrollViewer { Content = list, MaxHeight = 300 } };
            root.Children.Add(popup);
            button.Click += (s, e) => popup.IsOpen = button.IsChecked == true;
            popup.Closed += (s, e) => button.IsChecked = false;
            Content = root;
        }

        public Dictionary<string, object> ItemsSource
        {
            get { return (Dictionary<string, object>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public Dictionary<string, object> SelectedItems
        {
            get { return (Dictionary<string, object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>Rebuilds the check boxes from ItemsSource and shows the current selection.</summary>
        public void DisplayInControl()
        {
            list.Children.Clear();
            if (ItemsSource != null)
            {
                foreach (var item in ItemsSource)
                {
                    // A null value becomes an empty string. Only a second part exactly "1"
                    // disables the box, so "B" or "B~0" stays enabled.
                    string[] parts = (item.Value?.ToString() ?? "").Split('~');
                    var box = new CheckBox { Content = item.Key, Tag = item.Key, Margin = new Thickness(2), IsEnabled = !(parts.Length > 1 && parts[1] == "1") };
                    box.Checked += OnItemToggled;
                    box.Unchecked += OnItemToggled;
                    list.Children.Add(box);
                }
            }
            ShowSelection();
        }

        /// <summary>Clears every ticked item.</summary>
        public void ClearSelectedNodes()
        {
            // Setting a new empty dictionary makes ShowSelection clear every box while updating is
            // set, so MCBSelectionChanged is not raised.
            SelectedItems = new Dictionary<string, object>();
        }

        private IEnumerable<CheckBox> Boxes => list.Children.OfType<CheckBox>();

        private void ShowSelection()
        {
            updating = true;
            var selected = SelectedItems ?? new Dictionary<string, object>();
            foreach (var box in Boxes)
                box.IsChecked = selected.ContainsKey((string)box.Tag);
            updating = false;
            UpdateText();
        }

        private void OnItemToggled(object sender, RoutedEventArgs e)
        {
            if (updating) return;
            // Rebuilt from all ticked boxes each time, not patched. For ItemsSource
            // {"Alpha":"A~1","Beta":"B"} with Beta ticked, the result is {"Beta":"B"}, and the
            // flags after '~' are dropped.
            var selected = new Dictionary<string, object>();
            foreach (var box in Boxes.Where(b => b.IsChecked == true))
                selected[(string)box.Tag] = (ItemsSource[(string)box.Tag]?.ToString() ?? "").Split('~')[0];
            // SetCurrentValue keeps any binding on SelectedItems. The property callback then runs
            // ShowSelection, which ticks the same boxes again and refreshes the caption before the
            // event is raised.
            SetCurrentValue(SelectedItemsProperty, selected);
            MCBSelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateText()
        {
            var selected = SelectedItems ?? new Dictionary<string, object>();
            int total = ItemsSource?.Count ?? 0;
            // With three items and all three selected the caption is "All". With none selected it
            // is empty, and an empty or null ItemsSource never shows "All".
            Text = total > 0 && selected.Count == total ? "All" : string.Join(",", selected.Keys);
            button.Content = Text;
        }
    }
}
