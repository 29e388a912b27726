// Stand-in for the TX Text Control library: the current selection of a TextControl. Reading a
// character format gives the format of the first selected character (the input format when nothing
// is selected); setting one changes every selected character, or the input format. Paragraph formats
// act on every paragraph the selection touches.
using System;

namespace TXTextControl
{
    public class Selection
    {
        public enum Attribute
        {
            FontName,
            FontSize
        }

        private readonly TextControl _control;

        internal Selection(TextControl control)
        {
            _control = control;
            ParagraphFormat = new ParagraphFormat(control);
            ListFormat = new ListFormat(control);
        }

        public ParagraphFormat ParagraphFormat { get; private set; }
        public ListFormat ListFormat { get; private set; }

        /// <summary>
        /// Only read here; in TX Text Control, Selection.Length can also be set, which changes the
        /// extent of the selection.
        /// </summary>
        public int Length
        {
            get { return _control.SelectionEnd - _control.SelectionStart; }
        }

        /// <summary>
        /// Only read here; in TX Text Control, Selection.Text can also be set, which replaces the
        /// selected text.
        /// </summary>
        public string Text
        {
            get { return _control.SelectedText; }
        }

        public bool Bold
        {
            get { return Current.Bold; }
            set { Change(f => { f.Bold = value; }); }
        }

        public bool Italic
        {
            get { return Current.Italic; }
            set { Change(f => { f.Italic = value; }); }
        }

        public bool Strikeout
        {
            get { return Current.Strikeout; }
            set { Change(f => { f.Strikeout = value; }); }
        }

        public FontUnderlineStyle Underline
        {
            get { return Current.Underline ? FontUnderlineStyle.Single : FontUnderlineStyle.None; }
            set { Change(f => { f.Underline = value != FontUnderlineStyle.None; }); }
        }

        public string FontName
        {
            get { return Current.FontName; }
            set { Change(f => { f.FontName = value; }); }
        }

        /// <summary>Font size in twips (twentieths of a point).</summary>
        public int FontSize
        {
            get { return (int)Math.Round(Current.Size * 20); }
            set { Change(f => { f.Size = value / 20f; }); }
        }

        public void Load(string text, StringStreamType type)
        {
            _control.Replace(_control.SelectionStart, Length, TextControl.Parse(text, type), false);
        }

        public void Save(out string text, StringStreamType type)
        {
            text = TextControl.Format(_control.ReadDocument(_control.SelectionStart, Length), type);
        }

        /// <summary>True when every selected character (line ends aside) has one font name (or size).</summary>
        public bool IsCommonValueSelected(Attribute attribute)
        {
            string text;
            var start = _control.SelectionStart;
            var formats = _control.FormatsIn(start, _control.SelectionEnd, out text);
            Run first = null;
            for (var i = 0; i < formats.Count; i++)
            {
                if (text[start + i] == '\n')
                    continue;
                var f = formats[i];
                if (first == null)
                    first = f;
                else if (attribute == Attribute.FontName ? f.FontName != first.FontName : f.Size != first.Size)
                    return false;
            }
            return true;
        }

        private Run Current
        {
            get { return Length > 0 ? _control.FormatAt(_control.SelectionStart) : _control.InputFormat(_control.SelectionStart); }
        }

        private void Change(Action<Run> change)
        {
            _control.ChangeFormats(_control.SelectionStart, _control.SelectionEnd, f =>
            {
                var changed = f.CloneFormat("");
                change(changed);
                return changed;
            });
        }
    }

    public class ParagraphFormat
    {
        private readonly TextControl _control;

        internal ParagraphFormat(TextControl control)
        {
            _control = control;
        }

        public HorizontalAlignment Alignment
        {
            get { return _control.ParagraphFormats(_control.SelectionStart, _control.SelectionStart)[0].Alignment; }
            set
            {
                _control.Inspect(() =>
                {
                    var start = _control.SelectionStart;
                    var first = _control.ParagraphAt(start);
                    var formats = _control.ParagraphFormats(start, _control.SelectionEnd);
                    for (var n = 0; n < formats.Count; n++)
                    {
                        formats[n].Alignment = value;
                        _control.ShowAlignment(first + n);
                    }
                    return 0;
                });
                _control.OnChanged();
            }
        }
    }

    public class ListFormat
    {
        private readonly TextControl _control;

        internal ListFormat(TextControl control)
        {
            _control = control;
        }

        public ListType Type
        {
            get { return _control.ParagraphFormats(_control.SelectionStart, _control.SelectionStart)[0].List; }
            set
            {
                foreach (var p in _control.ParagraphFormats(_control.SelectionStart, _control.SelectionEnd))
                    p.List = value;
                _control.OnChanged();
            }
        }
    }
}
