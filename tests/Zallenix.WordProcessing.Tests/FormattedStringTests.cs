/*
 * Tests for FormattedString covering conversion between plain text, RTF and HTML, whether text
 * loaded from different formats produces the same RTF, and how appending and clearing behave. Each
 * instance is disposed through using.
 */
using Xunit;
using Zallenix.WordProcessing;

namespace Zallenix.WordProcessing.Tests
{
    public class FormattedStringTests
    {
        [Fact]
        public void ConvertsBetweenPlainRtfAndHtmlAndBack()
        {
            // The CRLF and the characters <, > and & check that line breaks and HTML escaping
            // survive a round trip.
            const string plain = "First line\r\nSecond <line> & more";
            using (var fromPlain = new FormattedString(plain))
            {
                var rtf = fromPlain.AsRTF;
                var html = fromPlain.AsHTML;
                Assert.StartsWith(@"{\rtf1", rtf);
                Assert.Contains("<html>", html);
                using (var fromRtf = new FormattedString(rtf))
                using (var fromHtml = new FormattedString(html))
                {
                    Assert.Equal(plain, fromRtf.AsPlain);
                    Assert.Equal(plain, fromHtml.AsPlain);
                    // Loading the HTML output must produce exactly the same RTF as loading the
                    // plain text, so RTF output depends only on content and formatting.
                    Assert.Equal(rtf, fromHtml.AsRTF);
                }
            }
        }

        [Fact]
        public void EqualTextsLoadedDifferentlyGiveEqualRtf()
        {
            using (var plain = new FormattedString("abc"))
            using (var rtf = new FormattedString(@"{\rtf1\ansi abc\par}"))
            using (var html = new FormattedString("<html><body><p>abc</p></body></html>"))
            using (var otherText = new FormattedString("abd"))
            using (var otherFormat = new FormattedString(@"{\rtf1\ansi \b abc\b0\par}"))
            {
                Assert.Equal(plain.AsRTF, rtf.AsRTF);
                Assert.Equal(plain.AsRTF, html.AsRTF);
                Assert.NotEqual(plain.AsRTF, otherText.AsRTF);
                // Different text or added bold must change the RTF, so the equality in the
                // previous checks is not trivially true.
                Assert.NotEqual(plain.AsRTF, otherFormat.AsRTF);
            }
        }

        [Fact]
        public void AppendStartsANewParagraphAndEmptyTextClears()
        {
            using (var s = new FormattedString(@"{\rtf1\ansi one\par}"))
            {
                s.Append("two");
                // Appending an empty string adds no paragraph break, since the expected text ends
                // at "two" with no trailing CRLF.
                s.Append("");
                Assert.Equal("one\r\ntwo", s.AsPlain);
                s.SetText(null);
                Assert.Equal("", s.AsPlain);
            }
        }
    }
}
