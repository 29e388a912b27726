// Example for 007: opens a form holding the word-processing control with its toolbars, loads an RTF
// file into it and saves the text as plain text.
//   WordProcessingExample.exe [input.rtf] [output.txt]
// With an output file the form closes once the text is saved; without one it stays open. The plain
// text is printed when the form closes.
using System;
using System.IO;
using System.Windows.Forms;
using Zallenix.WordProcessing;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var input = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.rtf");
        var output = args.Length > 1 ? args[1] : null;

        var form = new Form { Text = "Word processing example", Width = 700, Height = 500 };
        var editor = new WordProcessingControl { Dock = DockStyle.Fill };
        editor.MainMenuVisible = editor.FileToolbarVisible = editor.EditToolbarVisible = editor.FontsToolbarVisible = true;
        editor.AlignmentToolbarVisible = editor.BulletsToolbarVisible = editor.ViewToolbarVisible = editor.MiscToolbarVisible = true;
        form.Controls.Add(editor);

        form.Shown += (s, e) =>
        {
            editor.SetText(File.ReadAllText(input), WordProcessingControl.TextFormats.RTF);
            if (output != null)
            {
                File.WriteAllText(output, editor.GetText(WordProcessingControl.TextFormats.PlainText));
                form.Close();
            }
        };
        form.FormClosing += (s, e) => Console.WriteLine(editor.GetText(WordProcessingControl.TextFormats.PlainText));
        Application.Run(form);
    }
}
