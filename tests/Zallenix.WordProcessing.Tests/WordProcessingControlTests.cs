/*
 * Tests for WordProcessingControl covering loading text in RTF, HTML or plain form and reading it
 * back in each format. They also search for a word and bold it, press toolbar buttons by caption,
 * replace selected text and append text. The Click helper finds a toolbar item by its caption and
 * fails the test when no item matches.
 */
using System.Windows.Forms;
using Xunit;
using Zallenix.WordProcessing;
using Formats = Zallenix.WordProcessing.WordProcessingControl.TextFormats;

namespace Zallenix.WordProcessing.Tests
{
    public class WordProcessingControlTests
    {
        [Theory]
        [InlineData(@"{\rtf1\ansi Hello \b world\b0\par}")]
        [InlineData("<html><body><p>Hello <b>world</b></p></body></html>")]
        [InlineData("Hello world")]
        public void LoadsEachFormatAndSavesEachFormat(string text)
        {
            using (var wp = new WordProcessingControl())
            {
                // No format is passed, so each of the three inputs has to be recognised from its
                // content.
                wp.SetText(text);
                Assert.Equal("Hello world", wp.GetText(Formats.PlainText));
                Assert.StartsWith(@"{\rtf1", wp.GetText(Formats.RTF));
                Assert.Contains("<html>", wp.GetText(Formats.HTML));
                Assert.False(wp.IsEmpty());
            }
        }

        [Fact]
        public void BoldFindsTheTextAndSelectsIt()
        {
            using (var wp = new WordProcessingControl())
            {
                wp.SetText("Hello world, hello World", Formats.Text);
                // The selected text must be exactly "World", so the search is case-sensitive and
                // skips the earlier lowercase "world".
                wp.bold("World", true);
                Assert.Equal("World", wp.GetSelectedText(Formats.Text));
                Assert.Contains(@"\b World", wp.GetSelectedText(Formats.RTF));
                // A word that is not found leaves the previous selection unchanged.
                wp.bold("missing", true);
                Assert.Equal("World", wp.GetSelectedText(Formats.Text));
            }
        }

        [Fact]
        public void ToolbarButtonsFormatTheSelection()
        {
            using (var wp = new WordProcessingControl())
            {
                wp.FontsToolbarVisible = true;
                wp.AlignmentToolbarVisible = true;
                wp.SetText("Hello world", Formats.Text);
                // Passing false here leaves the bold to the toolbar button, and the check below
                // expects it to appear only after the click.
                wp.bold("world", false);
                Click(wp, "Fonts", "Bold");
                Click(wp, "Alignment", "Full Alignment");
                var rtf = wp.GetText(Formats.RTF);
                Assert.Contains(@"\b world", rtf);
                // \qj is the RTF control word for a justified paragraph.
                Assert.Contains(@"\qj", rtf);
            }
        }

        private static void Click(WordProcessingControl wp, string toolbar, string caption)
        {
            // Items are matched by their visible caption, and only the first item that matches is
            // clicked.
            foreach (ToolStripItem item in wp.toolbarsManager.Toolbars[toolbar].Items)
                if (item.Text == caption)
                {
                    item.PerformClick();
                    return;
                }
            Assert.Fail("no tool " + caption + " on " + toolbar);
        }

        [Fact]
        public void SelectedTextIsReplacedInItsFormatAndAppendedTextIsAdded()
        {
            using (var wp = new WordProcessingControl())
            {
                wp.SetText(@"{\rtf1\ansi one \b Dr. Adler\b0\par}");
                wp.bold("Adler", true);
                // The replacement takes on the bold of the text it replaces, as the RTF check
                // below shows.
                wp.SetSelectedText("Clark");
                wp.AppendText(@"{\rtf1\ansi four\par}");
                // The expected text has no break between the replaced word and the appended
                // "four".
                Assert.Equal("one Dr. Clarkfour", wp.GetText(Formats.Text));
                Assert.Contains(@"\b Dr. Clark\plain", wp.GetText(Formats.RTF));
                wp.SetText(null);
                Assert.True(wp.IsEmpty());
            }
        }
    }
}
