// Stand-in for the TX Text Control library: the formatted text that is moved between the control
// and the string formats. A document is a list of paragraphs (alignment, list type) holding runs of
// text with one character format each. A run whose FontName is null or Size is 0 takes the font it
// is loaded into. Plain text: paragraphs are joined by CR LF on saving; CR LF, CR or LF end one on loading.
using System.Collections.Generic;
using System.Text;

namespace TXTextControl
{
    internal class Run
    {
        public string Text = "";
        public string FontName;
        public float Size;
        public bool Bold, Italic, Underline, Strikeout;

        public Run CloneFormat(string text)
        {
            return new Run { Text = text, FontName = FontName, Size = Size, Bold = Bold, Italic = Italic, Underline = Underline, Strikeout = Strikeout };
        }

        public bool SameFormat(Run r)
        {
            return FontName == r.FontName && Size == r.Size && Bold == r.Bold && Italic == r.Italic && Underline == r.Underline && Strikeout == r.Strikeout;
        }
    }

    internal class Paragraph
    {
        public HorizontalAlignment Alignment;
        public ListType List;
        public List<Run> Runs = new List<Run>();

        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var r in Runs)
                    sb.Append(r.Text);
                return sb.ToString();
            }
        }
    }

    internal class Document
    {
        public List<Paragraph> Paragraphs = new List<Paragraph>();

        /// <summary>Loaded from plain text: its runs carry no format and take the one they are loaded into.</summary>
        public bool Plain;

        /// <summary>The text as the control holds it: paragraphs joined by LF.</summary>
        public string ControlText
        {
            get
            {
                var parts = new List<string>();
                foreach (var p in Paragraphs)
                    parts.Add(p.Text);
                return string.Join("\n", parts);
            }
        }

        /// <summary>Merges neighbouring runs of one format, drops empty runs, keeps one paragraph at least.</summary>
        public Document Normalize()
        {
            if (Paragraphs.Count == 0)
                Paragraphs.Add(new Paragraph());
            foreach (var p in Paragraphs)
            {
                var runs = new List<Run>();
                foreach (var r in p.Runs)
                {
                    if (r.Text.Length == 0)
                        continue;
                    if (runs.Count > 0 && runs[runs.Count - 1].SameFormat(r))
                        runs[runs.Count - 1].Text += r.Text;
                    else
                        runs.Add(r);
                }
                p.Runs = runs;
            }
            return this;
        }

        public static Document FromPlainText(string text)
        {
            var doc = new Document { Plain = true };
            foreach (var line in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                var p = new Paragraph();
                p.Runs.Add(new Run { Text = line });
                doc.Paragraphs.Add(p);
            }
            return doc.Normalize();
        }

        public string ToPlainText()
        {
            return ControlText.Replace("\n", "\r\n");
        }
    }
}
