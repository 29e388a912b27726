/*
 * Checks that SimpleEncryption turns text into a different string of the same length that decrypts
 * back to the input. Also checks that FileLogger appends timestamped entries, returns itself so
 * calls can be chained, and throws when it has no file name.
 */
using System;
using System.IO;
using Xunit;
using Zallenix.Encryption;
using Zallenix.Logging;

namespace Zallenix.Basics.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void EncryptedTextDiffersAndDecryptsBack()
        {
            const string plain = "Survey 2026: Room 12-B, ~ok~";
            string secret = SimpleEncryption.Encrypt(plain);
            Assert.NotEqual(plain, secret);
            // Equal lengths show that the cipher keeps one output character per input character.
            Assert.Equal(plain.Length, secret.Length);
            Assert.Equal(plain, SimpleEncryption.Decrypt(secret));
        }
    }

    public class FileLoggerTests
    {
        [Fact]
        public void LogAppendsStampedEntriesAndReturnsItself()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            try
            {
                var logger = new FileLogger(file);
                Assert.Same(logger, logger.Log("first").Log("second"));
                string[] lines = File.ReadAllLines(file);
                // Two entries give six lines, so each entry takes three: stamp, text and one more
                // line, which puts "second" at index 3 + 1 = 4.
                Assert.Equal(6, lines.Length);
                // The stamp line has nine asterisks on each side, around a date and a time whose
                // last field has four digits.
                Assert.Matches(@"^\*{9}\d\d/\d\d/\d{4} \d\d:\d\d:\d\d:\d{4}\*{9}$", lines[0]);
                Assert.Equal("first", lines[1]);
                Assert.Equal("second", lines[4]);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void LogWithoutNameThrows()
        {
            // The parameterless constructor leaves no file to write to, so the first Log call
            // throws LoggingException.
            Assert.Throws<LoggingException>(() => new FileLogger().Log("entry"));
        }
    }
}
