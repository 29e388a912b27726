/*
 * Checks that EncryptedFileLogger keeps its log inside an encrypted zip, and that a second logger
 * instance appends to the text already there without leaving a plain copy. Also checks that
 * ExceptionReporter shows an exception's message chain, switches to stack traces, and closes. The
 * reporter test drives the modal form from a WinForms timer: the timer finds the open reporter,
 * reads its text box before and after clicking "More &Detail", then clicks "&Close" so Show
 * returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallenix.Core;

namespace Zallenix.Core.Tests
{
    public class EncryptedFileLoggerTests
    {
        [Fact]
        public void ASecondLoggerAppendsAfterTheTextInTheEncryptedZipAndLeavesNoPlainCopy()
        {
            string log = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N") + ".log");
            // Extracted files go into this directory, which is removed with the using block.
            using (var read = new TemporaryDirectory())
            {
                try
                {
                    new EncryptedFileLogger(log).Log("first entry");
                    // A separate instance on the same file must add to the existing text instead
                    // of replacing it.
                    new EncryptedFileLogger(log).Log("second entry");
                    // No Zallenix.* temp directory may still hold a file named like the log once
                    // logging is done.
                    Assert.DoesNotContain(Directory.GetDirectories(Path.GetTempPath(), "Zallenix.*"), d => File.Exists(Path.Combine(d, Path.GetFileName(log))));

                    using (var zip = new ZipFile { ZipFileName = log })
                    {
                        zip.Open();
                        Assert.Equal(ZipFile.EncryptionTypes.ZALLENIX_ENCRYPTION_VER2, zip.EncryptionType);
                        zip.Extract(read.Path);
                    }
                    string[] lines = File.ReadAllLines(Path.Combine(read.Path, Path.GetFileName(log)));
                    // Six lines means two entries of three lines each, with the second entry after
                    // the first.
                    Assert.Equal(6, lines.Length);
                    Assert.Equal("first entry", lines[1]);
                    Assert.Equal("second entry", lines[4]);
                    // The raw file must not contain the entry text, so the contents are stored
                    // encrypted.
                    Assert.DoesNotContain("first entry", File.ReadAllText(log));
                }
                finally
                {
                    File.Delete(log);
                }
            }
        }
    }

    public class ExceptionReporterTests
    {
        [Fact]
        public void ShowsTheMessageChainThenTheStackTracesAndCloses()
        {
            Exception inner;
            try { throw new InvalidOperationException("inner cause"); }
            catch (Exception e) { inner = e; }
            var outer = new Exception("outer failure", inner);
            string basic = null, detailed = null, caption = null;

            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.OfType<ExceptionReporter>().FirstOrDefault();
                // Ticks can come before Show has created the form; the handler simply waits for
                // the next tick.
                if (form == null)
                    return;
                // Stopped first, so later ticks do not act on the same form while its buttons are
                // being clicked.
                timer.Stop();
                caption = form.Text;
                TextBox text = Descendants(form).OfType<TextBox>().Single();
                Button[] buttons = Descendants(form).OfType<Button>().ToArray();
                basic = text.Text;
                buttons.Single(b => b.Text == "More &Detail").PerformClick();
                detailed = text.Text;
                buttons.Single(b => b.Text == "&Close").PerformClick();
            };
            timer.Start();
            // Show blocks until the Close click; the timer ticks inside its modal loop.
            ExceptionReporter.Show("Transfer", outer);
            timer.Dispose();

            Assert.Equal("Transfer", caption);
            // The basic view lists messages from outer to inner, separated by a blank line.
            Assert.Equal("outer failure\r\n\r\ninner cause", basic);
            Assert.StartsWith("outer failure\r\n - ", detailed);
            Assert.Contains("inner cause\r\n - ", detailed);
            // The inner exception was thrown in this method, so its stack trace, and therefore the
            // detailed view, contains the method's name.
            Assert.Contains(nameof(ShowsTheMessageChainThenTheStackTracesAndCloses), detailed);
        }

        /// <summary>
        /// Walks the control tree depth-first, parent before children, because the text box and
        /// buttons may sit inside containers.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control inParent)
        {
            foreach (Control child in inParent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }
}
