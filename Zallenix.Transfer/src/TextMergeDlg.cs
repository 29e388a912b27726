/*
 * A modal dialog that lets the user build a field's new destination text from its source value and
 * its original destination value. The constructor stores both strings and the field metadata. Load
 * puts the strings into the two word processing controls and decides once whether the dialog works
 * in RTF or in plain text. The Replace, Append and Insert buttons then copy source text into the
 * destination editor in that mode. The stored destination string keeps its original value until OK
 * passes the field size check, so Restore can reload it, and the caller reads the result through
 * DestinationText.
 */
using System;
using System.Windows.Forms;

using Zallenix.Core.Extensions;
using Zallenix.WordProcessing;

namespace Zallenix.Transfer
{
    public partial class TextMergeDlg : Form
    {
        /// <summary>
        /// Field metadata that supplies the description shown in the heading and the maximum length
        /// checked on OK.
        /// </summary>
        protected MDField _fieldInfo;
        protected string _sourceString;
        protected string _destinationString;
        /// <summary>
        /// True when either string was RTF at load; every later get, append and insert uses this
        /// one format for both editors.
        /// </summary>
        protected bool _isRTF;

        public string SourceText
        {
            get
            {
                return _sourceString;
            }
            set
            {
                _sourceString = value;
            }
        }

        /// <summary>
        /// Holds the original destination text until OK succeeds, then the edited text read in the
        /// dialog's chosen format.
        /// </summary>
        public string DestinationText
        {
            get
            {
                return _destinationString;
            }
            set
            {
                _destinationString = value;
            }
        }
        public TextMergeDlg(MDField inField, string inSource, string inDestination)
        {
            InitializeComponent();

            _fieldInfo = inField; 
            _sourceString = inSource;
            _destinationString = inDestination;

            // Fills the placeholder in the designer text, so a column described as Notes gives the
            // heading Merge or Replace Notes.
            _description.Text = _description.Text.Replace("<FIELDDESC>", _fieldInfo.ColumnDescription);
        }

        private void TextMergeDlg_Load(object sender, EventArgs e)
        {
            // Each editor is loaded in the format of its own string, but one RTF string is enough
            // to switch the whole dialog to RTF.
            if (_sourceString.IsRTF())
            {
                _sourceWP.SetText(_sourceString, WordProcessingControl.TextFormats.RTF);
                _isRTF = true; 
            }
            else
            { 
                _sourceWP.SetText(_sourceString, WordProcessingControl.TextFormats.Text);
            }

            
            if (_destinationString.IsRTF())
            {
                _destinationWP.SetText(_destinationString, WordProcessingControl.TextFormats.RTF);
                _isRTF = true;
            }
            else
            {
                _destinationWP.SetText(_destinationString, WordProcessingControl.TextFormats.Text);
            }

            // The formatting toolbars are hidden in plain-text mode because any formatting would
            // be lost when the text is read back as plain text.
            if (!_isRTF)
            {
                _destinationWP.AlignmentToolbarVisible = false;
                _destinationWP.BulletsToolbarVisible = false;
                _destinationWP.FontsToolbarVisible = false;
            }

        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            string destination;

            if (_isRTF)
            {
                destination = _destinationWP.GetText(WordProcessingControl.TextFormats.RTF);
            }
            else
            {
                destination = _destinationWP.GetText(WordProcessingControl.TextFormats.Text);
            }
            // A size part of -1 skips the check. With a limit of 2000 and 2150 characters of text,
            // a message is shown and the dialog stays open so the user can shorten the text. In
            // RTF mode the counted length includes the markup.
            if (_fieldInfo.GetColumnTypeSizePart() != -1)
            {
                if (destination.Length > _fieldInfo.GetColumnTypeSizePart())
                {
                    MessageBox.Show(string.Format("The new destination text has {0} characters but the field can only hold {1} characters.", 
                        destination.Length, 
                        _fieldInfo.GetColumnTypeSizePart()));
                    return;
                }
            }

            // Only at this point is the original overwritten, so a failed size check leaves
            // Restore working.
            _destinationString = destination;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Reloads the untouched original, because _destinationString changes only on a successful
        /// OK.
        /// </summary>
        private void restoreBtn_Click(object sender, EventArgs e)
        {
            if (_destinationString.IsRTF())
            {
                _destinationWP.SetText(_destinationString, WordProcessingControl.TextFormats.RTF);
            }
            else
            {
                _destinationWP.SetText(_destinationString, WordProcessingControl.TextFormats.Text);
            }
        }

        /// <summary>
        /// Puts the whole source into the destination, choosing the format from the source string
        /// itself rather than from _isRTF.
        /// </summary>
        private void replaceBtn_Click(object sender, EventArgs e)
        {
            if (_sourceString.IsRTF())
            {
                _destinationWP.SetText(_sourceString, WordProcessingControl.TextFormats.RTF);
            }
            else
            {
                _destinationWP.SetText(_sourceString, WordProcessingControl.TextFormats.Text);
            }
        }

        /// <summary>
        /// Takes only the selected part of the source, in the dialog's format, and adds it to the
        /// end of the destination; an empty selection does nothing.
        /// </summary>
        private void appendBtn_Click(object sender, EventArgs e)
        {
            string insertText;
            
            if (_isRTF)
            {
                insertText = _sourceWP.GetSelectedText(WordProcessingControl.TextFormats.RTF);
            }
            else
            {
                insertText = _sourceWP.GetSelectedText(WordProcessingControl.TextFormats.Text);
            }

            if (insertText.Length == 0)
            {
                return;
            }

            if (_isRTF)
            {
                _destinationWP.AppendText(insertText, WordProcessingControl.TextFormats.RTF);
            }
            else
            {
                _destinationWP.AppendText(insertText, WordProcessingControl.TextFormats.Text);
            }

        }

        /// <summary>
        /// Works like append, but passes the selection to the destination's InsertText instead of
        /// AppendText.
        /// </summary>
        private void insertBtn_Click(object sender, EventArgs e)
        {
            string insertText;

            if (_isRTF)
            {
                insertText = _sourceWP.GetSelectedText(WordProcessingControl.TextFormats.RTF);
            }
            else
            {
                insertText = _sourceWP.GetSelectedText(WordProcessingControl.TextFormats.Text);
            }

            if (insertText.Length == 0)
            {
                return;
            }

            if (_isRTF)
            {
                _destinationWP.InsertText(insertText, WordProcessingControl.TextFormats.RTF);
            }
            else
            {
                _destinationWP.InsertText(insertText, WordProcessingControl.TextFormats.Text);
            }


        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel and makes it the form's CancelButton,
        /// so setting None when the user declines is what keeps the form open.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            if (MiscTransferMessages.ConfirmTransferCancel())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
            
        }
    }
}
