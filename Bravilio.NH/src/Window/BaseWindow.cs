namespace Bravilio.NH.Window
{
    /// <summary>
    /// Base of the program's dialogs: a window in the application's window style.
    /// </summary>
    public class BaseWindow : System.Windows.Window
    {
        public BaseWindow()
        {
            if (System.Windows.Application.Current?.TryFindResource(typeof(System.Windows.Window)) is System.Windows.Style style)
                Style = style;
        }
    }
}
