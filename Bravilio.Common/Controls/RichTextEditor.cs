/*
 * Keeps a rich text box and the RtfText string in step both ways. Edits in the box are saved as
 * RTF into RtfText, and a new RtfText from outside is loaded into the box, either as RTF or as
 * plain text. The shared updating flag stops each direction from triggering the other.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Bravilio.Common.Controls
{
    /// <summary>
    /// Editor holding a Bravilio.Common RichTextBox; its text is exchanged as RTF through the
    /// two-way RtfText property.
    /// </summary>
    public class RichTextEditor : UserControl
    {
        public static readonly DependencyProperty RtfTextProperty =
            DependencyProperty.Register("RtfText", typeof(string), typeof(RichTextEditor),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRtfTextChanged));

        private readonly RichTextBox box = new RichTextBox { AcceptsTab = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
        private bool updating;

        public RichTextEditor()
        {
            Content = box;
            box.TextChanged += (s, e) =>
            {
                if (updating) return;
                updating = true;
                // The whole document is serialised on every change. SetCurrentValue keeps a
                // binding on RtfText in place, and because updating is set, OnRtfTextChanged
                // returns at once instead of reloading the box.
                SetCurrentValue(RtfTextProperty, ToRtf(box.Document));
                updating = false;
            };
        }

        public string RtfText
        {
            get { return (string)GetValue(RtfTextProperty); }
            set { SetValue(RtfTextProperty, value); }
        }

        public RichTextBox TextBox => box;

        public void InsertText(string text)
        {
            box.InsertText(text);
        }

        private static void OnRtfTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = (RichTextEditor)d;
            // Returns when the change came from the box itself. Loading below raises TextChanged,
            // which the flag likewise keeps from writing back.
            if (editor.updating) return;
            editor.updating = true;
            var range = new TextRange(editor.box.Document.ContentStart, editor.box.Document.ContentEnd);
            string rtf = e.NewValue as string;
            // Null or empty clears the box. Text starting with "{\rtf" after leading whitespace is
            // read as RTF from its UTF-8 bytes, and anything else is shown as plain text. RtfText
            // keeps the string as given until the next edit.
            if (string.IsNullOrEmpty(rtf))
                range.Text = "";
            else if (rtf.TrimStart().StartsWith("{\\rtf"))
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(rtf)))
                    range.Load(stream, DataFormats.Rtf);
            else
                range.Text = rtf;
            editor.updating = false;
        }

        private static string ToRtf(FlowDocument document)
        {
            var range = new TextRange(document.ContentStart, document.ContentEnd);
            using (var stream = new MemoryStream())
            {
                range.Save(stream, DataFormats.Rtf);
                // The RTF stream is turned back into a string as UTF-8, the same encoding used
                // when loading.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
