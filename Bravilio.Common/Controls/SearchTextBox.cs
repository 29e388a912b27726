using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bravilio.Common.Controls
{
    /// <summary>
    /// Arguments of a search: the keyword typed.
    /// </summary>
    public class SearchEventArgs : RoutedEventArgs
    {
        public SearchEventArgs(RoutedEvent routedEvent) : base(routedEvent) { }

        public string Keyword { get; set; }
    }

    /// <summary>
    /// Text box that raises OnSearch with its text when Enter is pressed or RaiseSearchEvent is called.
    /// </summary>
    public class SearchTextBox : TextBox
    {
        public static readonly RoutedEvent OnSearchEvent =
            EventManager.RegisterRoutedEvent("OnSearch", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SearchTextBox));

        public event RoutedEventHandler OnSearch
        {
            add { AddHandler(OnSearchEvent, value); }
            remove { RemoveHandler(OnSearchEvent, value); }
        }

        public void RaiseSearchEvent()
        {
            RaiseEvent(new SearchEventArgs(OnSearchEvent) { Keyword = Text });
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                RaiseSearchEvent();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }
}
