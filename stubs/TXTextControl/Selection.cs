// Stand-in for the TX Text Control library: the current selection of a TextControl. Reading a
// character format gives the format of the first selected character (of the input position when
// nothing is selected); setting one changes every selected character, or the input format.
// Paragraph formats act on every paragraph the selection touches.
using System;
using System.Drawing;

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

        public int Length
        {
            get { return _control.SelectionLength; }
        }

        public string Text
        {
            get { return _control.SelectedText; }
        }

        public bool Bold
        {
            get { return CurrentFont.Bold; }
            set { SetStyle(FontStyle.Bold, value); }
        }

        public bool Italic
        {
            get { return CurrentFont.Italic; }
            set { SetStyle(FontStyle.Italic, value); }
        }

        public bool Strikeout
        {
            get { return CurrentFont.Strikeout; }
            set { SetStyle(FontStyle.Strikeout, value); }
        }

        public FontUnderlineStyle Underline
        {
            get { return CurrentFont.Underline ? FontUnderlineStyle.Single : FontUnderlineStyle.None; }
            set { SetStyle(FontStyle.Underline, value != FontUnderlineStyle.None); }
        }

        public string FontName
        {
            get { return CurrentFont.Name; }
            set { ChangeFonts(f => new Font(value, f.SizeInPoints, f.Style, GraphicsUnit.Point)); }
        }

        /// <summary>Font size in twips (twentieths of a point).</summary>
        public int FontSize
        {
            get { return (int)Math.Round(CurrentFont.SizeInPoints * 20); }
            set { ChangeFonts(f => new Font(f.Name, value / 20f, f.Style, GraphicsUnit.Point)); }
        }

        public void Load(string text, StringStreamType type)
        {
            _control.Replace(_control.SelectionStart, _control.SelectionLength, TextControl.Parse(text, type), false);
        }

        public void Save(out string text, StringStreamType type)
        {
            text = TextControl.Format(_control.ReadDocument(_control.SelectionStart, _control.SelectionLength), type);
        }

        /// <summary>True when every selected character has one font name (or size).</summary>
        public bool IsCommonValueSelected(Attribute attribute)
        {
            return _control.Inspect(() =>
            {
                var start = _control.SelectionStart;
                var end = start + _control.SelectionLength;
                string first = null;
                for (var c = start; c < end; c++)
                {
                    _control.Select(c, 1);
                    if (_control.Text[c] == '\n')
                        continue;
                    var f = _control.SelectionFont ?? _control.Font;
                    var value = attribute == Attribute.FontName ? f.Name : f.SizeInPoints.ToString();
                    if (first == null)
                        first = value;
                    else if (first != value)
                        return false;
                }
                return true;
            });
        }

        private Font CurrentFont
        {
            get
            {
                return _control.Inspect(() =>
                {
                    _control.Select(_control.SelectionStart, _control.SelectionLength > 0 ? 1 : 0);
                    return _control.SelectionFont ?? _control.Font;
                });
            }
        }

        private void SetStyle(FontStyle style, bool on)
        {
            ChangeFonts(f => new Font(f.Name, f.SizeInPoints, on ? f.Style | style : f.Style & ~style, GraphicsUnit.Point));
        }

        private void ChangeFonts(Func<Font, Font> change)
        {
            _control.Inspect(() =>
            {
                var start = _control.SelectionStart;
                var length = _control.SelectionLength;
                if (length == 0 || _control.SelectionFont != null)
                    _control.SelectionFont = change(_control.SelectionFont ?? _control.Font);
                else
                    for (var c = start; c < start + length; c++)
                    {
                        _control.Select(c, 1);
                        _control.SelectionFont = change(_control.SelectionFont ?? _control.Font);
                    }
                return 0;
            });
            _control.OnChanged();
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
                    var formats = _control.ParagraphFormats(start, start + _control.SelectionLength);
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
                foreach (var p in _control.ParagraphFormats(_control.SelectionStart, _control.SelectionStart + _control.SelectionLength))
                    p.List = value;
                _control.OnChanged();
            }
        }
    }
}
