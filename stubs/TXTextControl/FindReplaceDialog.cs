// Stand-in for the TX Text Control library: the Find and Replace dialogs. Find Next selects the next
// match after the selection (wrapping to the start); Replace puts the new text in place of a selected
// match and finds the next; Replace All replaces every match.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    internal class FindReplaceDialog : Form
    {
        private readonly TextControl _control;
        private readonly TextBox _find = new TextBox();
        private readonly TextBox _replace = new TextBox();
        private readonly CheckBox _matchCase = new CheckBox { Text = "Match case" };

        public FindReplaceDialog(TextControl control, bool replace)
        {
            _control = control;
            Text = replace ? "Replace" : "Find";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(330, replace ? 120 : 90);
            Controls.Add(new Label { Text = "Find what:", Location = new Point(8, 11), AutoSize = true });
            _find.SetBounds(90, 8, 140, 20);
            Controls.Add(_find);
            var y = 36;
            if (replace)
            {
                Controls.Add(new Label { Text = "Replace with:", Location = new Point(8, 39), AutoSize = true });
                _replace.SetBounds(90, 36, 140, 20);
                Controls.Add(_replace);
                y = 64;
            }
            _matchCase.SetBounds(90, y, 140, 20);
            Controls.Add(_matchCase);
            AddButton("Find Next", 8, (s, e) => FindNext());
            if (replace)
            {
                AddButton("Replace", 36, (s, e) => ReplaceOne());
                AddButton("Replace All", 64, (s, e) => ReplaceAll());
            }
        }

        private void AddButton(string text, int y, EventHandler click)
        {
            var b = new Button { Text = text };
            b.SetBounds(240, y, 82, 24);
            b.Click += click;
            Controls.Add(b);
        }

        private FindOptions Options
        {
            get { return _matchCase.Checked ? FindOptions.MatchCase : FindOptions.None; }
        }

        private bool FindNext()
        {
            var index = _control.Find(_find.Text, _control.SelectionStart + _control.SelectionLength, Options);
            if (index < 0)
                index = _control.Find(_find.Text, 0, Options);
            if (index >= 0)
                _control.Select(index, _find.Text.Length);
            return index >= 0;
        }

        private bool SelectionMatches
        {
            get
            {
                return _control.SelectionLength > 0 && string.Equals(_control.SelectedText, _find.Text,
                    _matchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            }
        }

        private void ReplaceOne()
        {
            if (SelectionMatches)
                _control.Selection.Load(_replace.Text, StringStreamType.PlainText);
            FindNext();
        }

        private void ReplaceAll()
        {
            var index = _control.Find(_find.Text, 0, Options);
            while (index >= 0)
            {
                _control.Select(index, _find.Text.Length);
                _control.Selection.Load(_replace.Text, StringStreamType.PlainText);
                index = _control.Find(_find.Text, index + _replace.Text.Length, Options);
            }
        }
    }
}
