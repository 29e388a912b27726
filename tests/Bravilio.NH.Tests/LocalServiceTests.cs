/*
 * Unit tests for two local services. The constructor makes a fresh temp folder the current
 * directory, and Dispose restores the old directory and removes the folder, so files the services
 * write land there.
 */
using System;
using System.IO;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Xunit;

namespace Bravilio.NH.Tests
{
    public class LocalServiceTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "nhtests-" + Guid.NewGuid().ToString("N"));
        private readonly string oldDir = Environment.CurrentDirectory;

        public LocalServiceTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SampleSizeIsTheRowOfTheVersionWhoseRangeHoldsTheCount()
        {
            var service = new NgsSampleSizeService();

            // Counts 100 and 125 fall in one version-1 row with sample size 23. Count 126 lies
            // past that row and version 2 has no row, so both give null.
            Assert.Equal(23, service.GetNgsSampleSizeForResidentCount(1f, 100).SampleSize);
            Assert.Equal(23, service.GetNgsSampleSizeForResidentCount(1f, 125).SampleSize);
            Assert.Null(service.GetNgsSampleSizeForResidentCount(1f, 126));
            Assert.Null(service.GetNgsSampleSizeForResidentCount(2f, 100));
        }

        [Fact]
        public void LoggedMessagesAreReadBackByModuleAndSubModule()
        {
            var service = new NgsLogService();

            // This entry's message is expected back with | turned into / and the newline into a
            // space. Its level is expected to be the LogLevel argument's.
            Assert.True(service.log(NgsLogging.LogLevel.ERROR, new NgsLogging.LogFields { lvl = 3, subMod = "Transfer", message = "a|b\nc" }));
            service.log(NgsLogging.LogLevel.INFO, new NgsLogging.LogFields { lvl = 5, subMod = "Home", message = "other" });
            service.log(NgsLogging.LogLevel.INFO, new NgsLogging.LogFields { mod = "LTC", lvl = 5, subMod = "Transfer", message = "elsewhere" });

            // An entry without a mod is read under "NGS". The LTC entry with the same sub-module
            // is left out and written to its own LTC.*.log file.
            var read = service.getLogMessages("NGS", "Transfer");

            Assert.Single(read);
            Assert.Equal((int)NgsLogging.LogLevel.ERROR, read[0].lvl);
            Assert.Equal("a/b c", read[0].message);
            Assert.Single(Directory.GetFiles(dir, "LTC.*.log"));
        }
    }
}
