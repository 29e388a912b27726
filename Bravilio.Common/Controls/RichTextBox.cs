using System.Windows.Documents;

namespace Bravilio.Common.Controls
{
    /// <summary>
    /// WPF rich text box that can insert plain text at the caret.
    /// </summary>
    public class RichTextBox : System.Windows.Controls.RichTextBox
    {
        public void InsertText(string text)
        {
            CaretPosition.InsertTextInRun(text);
        }
    }
}
