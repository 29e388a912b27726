// Stand-in for the TX Text Control library: the word-processing control on a RichTextBox, with the
// members 007 calls. Text and character formats live in the RichTextBox; paragraph formats
// (alignment, list type) are kept in a list beside it, one entry a paragraph, because the box has no
// justified alignment or numbered lists (Left/Center/Right are shown, Justify shows as Left, lists
// are kept and saved but not drawn). Loading and saving go through Document (RTF, HTML, plain text).
// Print has no printer here and prints nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TXTextControl
{
    public class TextControl : RichTextBox
    {
        private readonly List<Paragraph> _paragraphFormats = new List<Paragraph> { new Paragraph() };
        private int _internal;
        private EditMode _editMode = EditMode.Edit;

        public event EventHandler Changed;
        public event EventHandler InputPositionChanged;

        public TextControl()
        {
            Selection = new Selection(this);
            Lines = new LineCollection(this);
            TextChars = new TextCharCollection(this);
        }

        public Selection Selection { get; private set; }
        public new LineCollection Lines { get; private set; }
        public TextCharCollection TextChars { get; private set; }
        public StatusBar StatusBar { get; set; }
        public RulerBar RulerBar { get; set; }
        public RulerBar VerticalRulerBar { get; set; }

        /// <summary>Shows special characters; kept only, the box cannot draw them.</summary>
        public bool ControlChars { get; set; }

        public EditMode EditMode
        {
            get { return _editMode; }
            set
            {
                _editMode = value;
                ReadOnly = value != EditMode.Edit;
            }
        }

        /// <summary>Zoom in percent.</summary>
        public new int ZoomFactor
        {
            get { return (int)Math.Round(base.ZoomFactor * 100); }
            set { base.ZoomFactor = value / 100f; }
        }

        public bool CanCopy
        {
            get { return SelectionLength > 0; }
        }

        public new bool CanPaste
        {
            get { return EditMode == EditMode.Edit && Clipboard.ContainsText(); }
        }

        /// <summary>The top-left document point shown in the window.</summary>
        public Point ScrollLocation
        {
            get
            {
                var p = GetPositionFromCharIndex(0);
                return new Point(-p.X, -p.Y);
            }
            set
            {
                var origin = ScrollLocation;
                var index = GetCharIndexFromPosition(new Point(value.X - origin.X, value.Y - origin.Y));
                Select(index, 0);
                ScrollToCaret();
            }
        }

        public void Load(string text, StringStreamType type)
        {
            Replace(0, TextLength, Parse(text, type), true);
        }

        public void Save(out string text, StringStreamType type)
        {
            text = Format(ReadDocument(0, TextLength), type);
        }

        public void Save(string fileName, StreamType type)
        {
            string text;
            Save(out text, (StringStreamType)(int)type);
            File.WriteAllText(fileName, text);
        }

        /// <summary>Adds the text at the end; AutoParagraph starts a new paragraph first, NoUndo drops the undo history.</summary>
        public void Append(string text, StringStreamType type, AppendSettings settings)
        {
            var doc = Parse(text, type);
            if ((settings & AppendSettings.AutoParagraph) != 0 && TextLength > 0)
                doc.Paragraphs.Insert(0, new Paragraph { Alignment = _paragraphFormats[_paragraphFormats.Count - 1].Alignment, List = _paragraphFormats[_paragraphFormats.Count - 1].List });
            Replace(TextLength, 0, doc, false);
            if ((settings & AppendSettings.NoUndo) != 0)
                ClearUndo();
        }

        /// <summary>Index of the first match at or after start, or -1.</summary>
        public int Find(string text, int start, FindOptions options)
        {
            if (string.IsNullOrEmpty(text) || start > TextLength)
                return -1;
            var comparison = (options & FindOptions.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return Text.IndexOf(text, start, comparison);
        }

        public void Find()
        {
            new FindReplaceDialog(this, false).Show(FindForm());
        }

        public void Replace()
        {
            new FindReplaceDialog(this, true).Show(FindForm());
        }

        public void Print(string documentName)
        {
        }

        internal static Document Parse(string text, StringStreamType type)
        {
            switch (type)
            {
                case StringStreamType.RichTextFormat: return RtfFormat.Read(text);
                case StringStreamType.HTMLFormat: return HtmlFormat.Read(text);
                default: return Document.FromPlainText(text);
            }
        }

        internal static string Format(Document doc, StringStreamType type)
        {
            switch (type)
            {
                case StringStreamType.RichTextFormat: return RtfFormat.Write(doc);
                case StringStreamType.HTMLFormat: return HtmlFormat.Write(doc);
                default: return doc.ToPlainText();
            }
        }

        #region Paragraphs and formats

        internal int ParagraphAt(int position)
        {
            var text = Text;
            var n = 0;
            for (var i = 0; i < position && i < text.Length; i++)
                if (text[i] == '\n')
                    n++;
            return n;
        }

        /// <summary>The paragraph formats of the paragraphs from the one holding start to the one holding end.</summary>
        internal List<Paragraph> ParagraphFormats(int start, int end)
        {
            SyncParagraphCount();
            return _paragraphFormats.GetRange(ParagraphAt(start), ParagraphAt(end) - ParagraphAt(start) + 1);
        }

        internal void ShowAlignment(int paragraph)
        {
            var text = Text;
            var start = 0;
            for (var n = 0; n < paragraph; n++)
                start = text.IndexOf('\n', start) + 1;
            var a = _paragraphFormats[paragraph].Alignment;
            Select(start, 0);
            SelectionAlignment = a == HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                : a == HorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
        }

        private void SyncParagraphCount()
        {
            var count = ParagraphAt(TextLength) + 1;
            var caret = Math.Min(ParagraphAt(SelectionStart), count - 1);
            while (_paragraphFormats.Count < count)
            {
                var from = Math.Max(0, Math.Min(caret - (count - _paragraphFormats.Count), _paragraphFormats.Count - 1));
                _paragraphFormats.Insert(from + 1, new Paragraph { Alignment = _paragraphFormats[from].Alignment, List = _paragraphFormats[from].List });
            }
            while (_paragraphFormats.Count > count)
                _paragraphFormats.RemoveAt(Math.Min(caret + 1, _paragraphFormats.Count - 1));
        }

        internal static Run RunOf(Font f)
        {
            return new Run { FontName = f.Name, Size = f.SizeInPoints, Bold = f.Bold, Italic = f.Italic, Underline = f.Underline, Strikeout = f.Strikeout };
        }

        internal static Font FontOf(Run r, Font baseFont)
        {
            var style = (r.Bold ? FontStyle.Bold : 0) | (r.Italic ? FontStyle.Italic : 0) | (r.Underline ? FontStyle.Underline : 0) | (r.Strikeout ? FontStyle.Strikeout : 0);
            return new Font(r.FontName ?? baseFont.Name, r.Size > 0 ? r.Size : baseFont.SizeInPoints, style, GraphicsUnit.Point);
        }

        /// <summary>The text from start on, of the given length, with its formats.</summary>
        internal Document ReadDocument(int start, int length)
        {
            var doc = new Document();
            Inspect(() =>
            {
                var text = Text;
                var formats = ParagraphFormats(start, start + length);
                var end = start + length;
                var paraStart = start == 0 ? 0 : text.LastIndexOf('\n', start - 1) + 1;
                var i = 0;
                while (true)
                {
                    var paraEnd = text.IndexOf('\n', paraStart);
                    if (paraEnd < 0) paraEnd = text.Length;
                    var p = new Paragraph { Alignment = formats[i].Alignment, List = formats[i].List };
                    var s = Math.Max(start, paraStart);
                    var e = Math.Min(end, paraEnd);
                    if (e > s)
                    {
                        Select(s, e - s);
                        if (SelectionFont != null)
                            p.Runs.Add(RunOf(SelectionFont).CloneFormat(text.Substring(s, e - s)));
                        else
                            for (var c = s; c < e; c++)
                            {
                                Select(c, 1);
                                p.Runs.Add(RunOf(SelectionFont ?? Font).CloneFormat(text.Substring(c, 1)));
                            }
                    }
                    doc.Paragraphs.Add(p);
                    i++;
                    if (paraEnd >= end || paraEnd >= text.Length)
                        break;
                    paraStart = paraEnd + 1;
                }
                return 0;
            });
            return doc.Normalize();
        }

        /// <summary>
        /// Puts the document in place of the text from start on, of the given length. Runs without a
        /// font take the control's font on a whole load, else the font at start. The paragraph holding
        /// start keeps its format, unless the whole text is replaced; new paragraphs take the document's.
        /// </summary>
        internal void Replace(int start, int length, Document doc, bool whole)
        {
            _internal++;
            try
            {
                SyncParagraphCount();
                Select(start, 0);
                var baseFont = whole ? Font : (SelectionFont ?? Font);
                var first = ParagraphAt(start);
                var last = ParagraphAt(start + length);
                _paragraphFormats.RemoveRange(first + 1, last - first);
                if (whole)
                {
                    _paragraphFormats[first].Alignment = doc.Paragraphs[0].Alignment;
                    _paragraphFormats[first].List = doc.Paragraphs[0].List;
                }
                for (var n = 1; n < doc.Paragraphs.Count; n++)
                    _paragraphFormats.Insert(first + n, new Paragraph { Alignment = doc.Paragraphs[n].Alignment, List = doc.Paragraphs[n].List });

                var text = doc.ControlText;
                if (whole)
                    Text = text;
                else
                {
                    Select(start, length);
                    SelectedText = text;
                }

                var pos = start;
                foreach (var p in doc.Paragraphs)
                {
                    foreach (var r in p.Runs)
                    {
                        Select(pos, r.Text.Length);
                        SelectionFont = FontOf(r, baseFont);
                        pos += r.Text.Length;
                    }
                    pos++;
                }
                for (var n = 0; n < doc.Paragraphs.Count; n++)
                    ShowAlignment(first + n);
                Select(start + text.Length, 0);
            }
            finally
            {
                _internal--;
            }
            OnChanged();
        }

        /// <summary>Runs a look at the text that moves the selection, and puts the selection back.</summary>
        internal T Inspect<T>(Func<T> look)
        {
            var start = SelectionStart;
            var length = SelectionLength;
            _internal++;
            try
            {
                return look();
            }
            finally
            {
                Select(start, length);
                _internal--;
            }
        }

        internal void OnChanged()
        {
            if (_internal == 0 && Changed != null)
                Changed(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_internal == 0)
            {
                SyncParagraphCount();
                OnChanged();
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (_internal == 0 && InputPositionChanged != null)
                InputPositionChanged(this, e);
        }

        #endregion
    }

    public class TextChar
    {
        public Rectangle Bounds { get; internal set; }
    }

    public class Line
    {
        public Rectangle TextBounds { get; internal set; }
    }

    /// <summary>The characters, numbered from 1; Bounds in document coordinates.</summary>
    public class TextCharCollection
    {
        private readonly TextControl _control;

        internal TextCharCollection(TextControl control)
        {
            _control = control;
        }

        public int Count
        {
            get { return _control.TextLength; }
        }

        public TextChar this[int number]
        {
            get
            {
                var p = _control.GetPositionFromCharIndex(number - 1);
                var origin = _control.ScrollLocation;
                return new TextChar { Bounds = new Rectangle(p.X + origin.X, p.Y + origin.Y, 1, _control.Font.Height) };
            }
        }
    }

    /// <summary>The lines, numbered from 1; TextBounds in document coordinates.</summary>
    public class LineCollection
    {
        private readonly TextControl _control;

        internal LineCollection(TextControl control)
        {
            _control = control;
        }

        public int Count
        {
            get { return _control.GetLineFromCharIndex(_control.TextLength) + 1; }
        }

        public Line this[int number]
        {
            get
            {
                var p = _control.GetPositionFromCharIndex(_control.GetFirstCharIndexFromLine(number - 1));
                var origin = _control.ScrollLocation;
                return new Line { TextBounds = new Rectangle(p.X + origin.X, p.Y + origin.Y, _control.ClientSize.Width, _control.Font.Height) };
            }
        }
    }
}
