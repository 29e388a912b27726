// Stand-in for the TX Text Control library: the word-processing control on a RichTextBox, with the
// members 007 calls. The box holds and shows the text. The formats are kept beside it: one character
// format a character (the box's own format reads are unreliable under Mono) and one paragraph format
// (alignment, list type) a paragraph, because the box has no justified alignment or numbered lists
// (Left/Center/Right are shown, Justify shows as Left, lists are kept and saved but not drawn). An edit
// made in the box is taken in by comparing the text before and after. Loading and saving go through
// Document (RTF, HTML, plain text). Print has no printer here and prints nothing.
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

        /// <summary>Selects the whole text (the box's own SelectAll counts line ends twice here).</summary>
        public new void SelectAll()
        {
            Select(0, TextLength);
        }

        /// <summary>The end of the selection, within the text.</summary>
        internal int SelectionEnd
        {
            get { return Math.Min(SelectionStart + SelectionLength, TextLength); }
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

        /// <summary>The text as last seen, with one character format a character.</summary>
        private string _text = "";
        private readonly List<Run> _formats = new List<Run>();
        private Run _inputFormat;
        private int _inputPosition = -1;

        private static int CountLineEnds(string text, int start, int end)
        {
            var n = 0;
            for (var i = start; i < end && i < text.Length; i++)
                if (text[i] == '\n')
                    n++;
            return n;
        }

        internal int ParagraphAt(int position)
        {
            Sync();
            return CountLineEnds(_text, 0, position);
        }

        /// <summary>The paragraph formats of the paragraphs from the one holding start to the one holding end.</summary>
        internal List<Paragraph> ParagraphFormats(int start, int end)
        {
            var first = ParagraphAt(start);
            return _paragraphFormats.GetRange(first, ParagraphAt(end) - first + 1);
        }

        internal void ShowAlignment(int paragraph)
        {
            var start = 0;
            for (var n = 0; n < paragraph; n++)
                start = _text.IndexOf('\n', start) + 1;
            var a = _paragraphFormats[paragraph].Alignment;
            var shown = a == HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                : a == HorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
            Select(start, 0);
            // Setting a format is slow in the box (it lays the text out again), so only changes are set.
            if (SelectionAlignment != shown)
                SelectionAlignment = shown;
        }

        internal static Run RunOf(Font f)
        {
            return new Run { FontName = f.Name, Size = f.SizeInPoints, Bold = f.Bold, Italic = f.Italic, Underline = f.Underline, Strikeout = f.Strikeout };
        }

        internal static Font FontOf(Run r)
        {
            var style = (r.Bold ? FontStyle.Bold : 0) | (r.Italic ? FontStyle.Italic : 0) | (r.Underline ? FontStyle.Underline : 0) | (r.Strikeout ? FontStyle.Strikeout : 0);
            return new Font(r.FontName, r.Size, style, GraphicsUnit.Point);
        }

        /// <summary>The format of the character at index.</summary>
        internal Run FormatAt(int index)
        {
            Sync();
            return index >= 0 && index < _formats.Count ? _formats[index] : InputFormat(index);
        }

        /// <summary>The text and the formats of its characters from start to end.</summary>
        internal List<Run> FormatsIn(int start, int end, out string text)
        {
            Sync();
            text = _text;
            return _formats.GetRange(start, Math.Max(0, end - start));
        }

        /// <summary>The format text typed at position takes: the one set there, else the one before it.</summary>
        internal Run InputFormat(int position)
        {
            if (position == _inputPosition && _inputFormat != null)
                return _inputFormat;
            if (position > 0 && position <= _formats.Count)
                return _formats[position - 1];
            return _formats.Count > 0 ? _formats[0] : RunOf(Font);
        }

        /// <summary>Sets the format from start to end, showing it in the box; one empty range sets the input format.</summary>
        internal void ChangeFormats(int start, int end, Func<Run, Run> change)
        {
            Sync();
            _internal++;
            try
            {
                if (end <= start)
                {
                    _inputFormat = change(InputFormat(start));
                    _inputPosition = start;
                    SelectionFont = FontOf(_inputFormat);
                    return;
                }
                var selStart = SelectionStart;
                var selLength = SelectionLength;
                var i = start;
                while (i < end)
                {
                    var j = i + 1;
                    while (j < end && _formats[j] == _formats[i])
                        j++;
                    var format = change(_formats[i]);
                    for (var k = i; k < j; k++)
                        _formats[k] = format;
                    Select(i, j - i);
                    SelectionFont = FontOf(format);
                    i = j;
                }
                Select(selStart, selLength);
            }
            finally
            {
                _internal--;
            }
            OnChanged();
        }

        /// <summary>
        /// Takes in an edit made in the box (typing, cut, paste, undo): the changed stretch is found
        /// between the unchanged start and end; new characters take the input format there, new
        /// paragraphs the format of the paragraph they were split from.
        /// </summary>
        private void Sync()
        {
            var text = Text;
            if (text == _text)
                return;
            var p = 0;
            while (p < _text.Length && p < text.Length && _text[p] == text[p])
                p++;
            var e = 0;
            while (e < _text.Length - p && e < text.Length - p && _text[_text.Length - 1 - e] == text[text.Length - 1 - e])
                e++;
            var removed = _text.Length - p - e;
            var inserted = text.Length - p - e;
            var format = InputFormat(p);
            var paragraph = CountLineEnds(_text, 0, p);
            _paragraphFormats.RemoveRange(paragraph + 1, CountLineEnds(_text, p, p + removed));
            for (var n = CountLineEnds(text, p, p + inserted); n > 0; n--)
                _paragraphFormats.Insert(paragraph + 1, new Paragraph { Alignment = _paragraphFormats[paragraph].Alignment, List = _paragraphFormats[paragraph].List });
            _formats.RemoveRange(p, removed);
            for (var n = 0; n < inserted; n++)
                _formats.Insert(p, format);
            _text = text;
            _inputPosition = -1;
        }

        /// <summary>The text from start on, of the given length, with its formats.</summary>
        internal Document ReadDocument(int start, int length)
        {
            Sync();
            var end = Math.Min(start + length, _text.Length);
            var doc = new Document();
            var formats = ParagraphFormats(start, end);
            var paraStart = start == 0 ? 0 : _text.LastIndexOf('\n', start - 1) + 1;
            foreach (var f in formats)
            {
                var paraEnd = _text.IndexOf('\n', paraStart);
                if (paraEnd < 0) paraEnd = _text.Length;
                var p = new Paragraph { Alignment = f.Alignment, List = f.List };
                for (var i = Math.Max(start, paraStart); i < Math.Min(end, paraEnd); i++)
                    p.Runs.Add(_formats[i].CloneFormat(_text.Substring(i, 1)));
                doc.Paragraphs.Add(p);
                paraStart = paraEnd + 1;
            }
            return doc.Normalize();
        }

        /// <summary>
        /// Puts the document in place of the text from start on, of the given length. Runs without a
        /// font take the control's font on a whole load, else the format of the first replaced
        /// character (the input format at start when nothing is replaced); plain text takes that
        /// format whole, so a replacement keeps the format of the text it replaces. The paragraph
        /// holding start keeps its format, unless the whole text is replaced; new paragraphs take the document's.
        /// </summary>
        internal void Replace(int start, int length, Document doc, bool whole)
        {
            Sync();
            _internal++;
            try
            {
                var baseFormat = whole ? RunOf(Font) : length > 0 ? FormatAt(start) : InputFormat(start);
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

                // The formats of the new characters; a line end takes the format before it.
                var formats = new List<Run>();
                var runs = new List<Run>();
                foreach (var p in doc.Paragraphs)
                {
                    if (p != doc.Paragraphs[0])
                        formats.Add(formats.Count > 0 ? formats[formats.Count - 1] : baseFormat);
                    foreach (var r in p.Runs)
                    {
                        var format = (doc.Plain ? baseFormat : r).CloneFormat("");
                        format.FontName = r.FontName ?? baseFormat.FontName;
                        format.Size = r.Size > 0 ? r.Size : baseFormat.Size;
                        runs.Add(format.CloneFormat(r.Text));
                        for (var n = 0; n < r.Text.Length; n++)
                            formats.Add(format);
                    }
                }

                var text = doc.ControlText;
                if (whole)
                    Text = text;
                else
                {
                    Select(start, length);
                    SelectedText = text;
                }
                _formats.RemoveRange(start, Math.Min(length, _formats.Count - start));
                _formats.InsertRange(start, formats);
                _text = Text;
                while (_formats.Count < _text.Length)
                    _formats.Add(baseFormat);
                if (_formats.Count > _text.Length)
                    _formats.RemoveRange(_text.Length, _formats.Count - _text.Length);

                // Setting a font is slow in the box, so the whole text takes the format that covers
                // most of it, and then only the runs of other formats are set.
                Run major = null;
                var cover = new Dictionary<Run, int>();
                foreach (var r in runs)
                {
                    Run same = null;
                    foreach (var k in cover.Keys)
                        if (k.SameFormat(r)) { same = k; break; }
                    if (same == null) cover[same = r] = 0;
                    cover[same] += r.Text.Length;
                    if (major == null || cover[same] > cover[major]) major = same;
                }
                if (major != null)
                {
                    Select(start, text.Length);
                    SelectionFont = FontOf(major);
                }
                var pos = start;
                foreach (var p in doc.Paragraphs)
                {
                    if (p != doc.Paragraphs[0])
                        pos++;
                    foreach (var r in p.Runs)
                    {
                        if (!r.SameFormat(major))
                        {
                            Select(pos, r.Text.Length);
                            SelectionFont = FontOf(formats[pos - start]);
                        }
                        pos += r.Text.Length;
                    }
                }
                for (var n = 0; n < doc.Paragraphs.Count; n++)
                    ShowAlignment(first + n);
                Select(start + text.Length, 0);
                _inputPosition = -1;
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
                Sync();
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
