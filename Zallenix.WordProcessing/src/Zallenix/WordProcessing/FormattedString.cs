/*
 * Keeps one formatted document in a hidden TX Text Control. Text can be loaded, appended and read
 * back as plain text, RTF or HTML. The constructors create the control's handle and then load the
 * starting text. The single-argument SetText and Append choose a format and pass it to their
 * explicit-format overloads. Dispose releases the control and clears the field.
 */
using System;
using Zallenix.Core.Extensions;

namespace Zallenix.WordProcessing
{
    public class FormattedString : IDisposable
    {
        protected TXTextControl.TextControl _control = new TXTextControl.TextControl();

        public FormattedString()
        {
            // CreateControl must run before any read, because GetText refuses to save from a
            // control that was not created.
            this._control.CreateControl();
            this.SetText("");
        }

        public FormattedString(string defaultText)
        {
            this._control.CreateControl();
            this.SetText(defaultText);
        }

        ~FormattedString()
        {
            // The finalizer passes false, so it only clears the field and never disposes the
            // control.
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool inDisposing)
        {
            if (inDisposing && this._control != null)
                this._control.Dispose();
            // The field is cleared on both paths, so any member called after disposal hits a null
            // control.
            this._control = null;
        }

        public string AsPlain { get { return this.GetText(WordProcessingControl.TextFormats.PlainText); } }
        public string AsRTF { get { return this.GetText(WordProcessingControl.TextFormats.RTF); } }
        public string AsHTML { get { return this.GetText(WordProcessingControl.TextFormats.HTML); } }

        public string GetText(WordProcessingControl.TextFormats inFormat)
        {
            string result = "";
            // Without a created control this throws instead of returning the empty default.
            if (this._control.Created)
                this._control.Save(out result, (TXTextControl.StringStreamType) inFormat);
            else
                throw new Exception("TXTextControl.TextControl was not instantiated, document could not be read.");
            return result;
        }

        public void SetText(string text)
        {
            // RTF is tested before HTML, and text that matches neither check loads as plain text.
            if (text.IsRTF())
                this.SetText(text, WordProcessingControl.TextFormats.RTF);
            else if (text.IsHTML())
                this.SetText(text, WordProcessingControl.TextFormats.HTML);
            else
                this.SetText(text, WordProcessingControl.TextFormats.PlainText);
        }

        public void SetText(string text, WordProcessingControl.TextFormats format)
        {
            this._control.SelectAll();
            // Null or empty text loads an empty plain-text document and ignores the requested
            // format, which clears the content.
            if (text == null || text.Length == 0)
                this._control.Load("", TXTextControl.StringStreamType.PlainText);
            else
                this._control.Load(text, (TXTextControl.StringStreamType) format);
        }

        public void Append(string text)
        {
            if (text.IsRTF())
                this.Append(text, WordProcessingControl.TextFormats.RTF);
            else if (text.IsHTML())
                this.Append(text, WordProcessingControl.TextFormats.HTML);
            else
                this.Append(text, WordProcessingControl.TextFormats.PlainText);
        }

        public void Append(string text, WordProcessingControl.TextFormats format)
        {
            // Null or empty text is skipped and leaves the content unchanged, whereas SetText
            // would clear it.
            if (text != null && text.Length > 0)
                this._control.Append(text, (TXTextControl.StringStreamType) format, TXTextControl.AppendSettings.AutoParagraph);
        }
    }
}
