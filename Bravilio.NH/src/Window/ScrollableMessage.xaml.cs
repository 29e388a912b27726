/*
 * Shows text set through OtherText, which reads and writes the messageText control directly, and
 * closes when OK is clicked.
 */
namespace Bravilio.NH.Window
{
    /// <summary>
    /// Modeless message with scrollable text.
    /// </summary>
    public partial class ScrollableMessage : BaseWindow
    {
        public ScrollableMessage()
        {
            InitializeComponent();
        }

        /// <summary>Text shown.</summary>
        public string OtherText
        {
            // The control exists once the constructor has run, so text can be set before showing.
            get { return messageText.Text; }
            set { messageText.Text = value; }
        }

        private void OK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
    }
}
