/*
 * Starts UpdatePlcInfo on fresh copies of the example protocol folder, either as its own process
 * through Run.Program or as Main inside the test process through Run.MainShowingWindow. It checks
 * the exit code, the en and ja catalogs, and the log and status files written beside the exe.
 * Run.Program deletes those two files before each start, so a null read means that run wrote none.
 */
using System.IO;
using UpdatePlcInfo.Resources;
using Xunit;

namespace UpdatePlcInfo.Tests
{
    /// <summary>
    /// One test a job, from the command line: exit code, catalogs, log and status files, output window.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Exit codes: -1 for a refused command line, 1 for the driver runs below, all of which
        /// report their driver as NG.
        /// </summary>
        private const int OPTION_ERROR = -1;
        private const int CERTIFIED_ERROR = 1;

        [Fact]
        public void NoArguments_ShowUsageInOutputWindow()
        {
            int exit;
            string shown = Run.MainShowingWindow(out exit);

            Assert.Equal(OPTION_ERROR, exit);
            // The usage text takes the program name in both of its placeholders.
            Assert.Contains(string.Format(ConstValue.UsageMessage, "UpdatePlcInfo", "UpdatePlcInfo"), shown);
        }

        [Fact]
        public void BadArgument_ShowsItsErrorEvenWithBraces()
        {
            int exit;
            string shown = Run.MainShowingWindow(out exit, "dir", "-x{0}");

            Assert.Equal(OPTION_ERROR, exit);
            // The bad argument is passed here as a Format argument, so the expected text keeps its
            // {0} as typed.
            Assert.Contains(string.Format(ConstValue.IllegalArgument, "-x{0}"), shown);
        }

        [Fact]
        public void RegisterOneDriver_IsRefusedAndRemovedFromEveryCatalog()
        {
            string dir = Run.CopyOfProtocolDir();

            Assert.Equal(CERTIFIED_ERROR, Run.Program(dir, "SampleDrv.dll", "-q"));

            foreach (string lang in new[] { "en", "ja" })
            {
                Assert.False(Run.HasDriver(dir, lang, "SampleDrv.dll"));
                // Maker 18 must be gone along with SampleDrv.dll, while OldDrv.dll, which exists
                // only in the catalogs, stays.
                Assert.Null(Run.Catalog(dir, lang).SelectSingleNode("/PlcInfo/Maker[@id='18']"));
                Assert.True(Run.HasDriver(dir, lang, "OldDrv.dll"));
            }
            // The status file holds one line per driver: its file name, a comma and NG.
            Assert.Equal("SampleDrv.dll,NG", Run.ReadBesideExe("UpdatePlcInfo.sts").Trim());
            Assert.Contains(string.Format(ConstValue.ErrorCertification, "0012", "0034", "SampleDrv.dll"), Run.ReadBesideExe("UpdatePlcInfo.log"));
        }

        [Fact]
        public void FileMode_RemovesListedAbsentDriversAndCertifiesTheOthers()
        {
            string dir = Run.CopyOfProtocolDir();

            // drivers.txt comes with the copied folder; after the run neither catalog has any
            // Driver element left.
            Assert.Equal(CERTIFIED_ERROR, Run.Program(dir, "-f", Path.Combine(dir, "drivers.txt")));

            foreach (string lang in new[] { "en", "ja" })
            {
                Assert.Null(Run.Catalog(dir, lang).SelectSingleNode("//Driver"));
            }
            Assert.Equal("SampleDrv.dll,NG", Run.ReadBesideExe("UpdatePlcInfo.sts").Trim());
        }

        [Fact]
        public void DriverThatCannotBeLoaded_IsRefusedAndTheListGoesOn()
        {
            string dir = Run.CopyOfProtocolDir();
            // An empty file with a dll name cannot be loaded as a driver.
            File.WriteAllText(Path.Combine(dir, "Broken.dll"), "");
            File.WriteAllText(Path.Combine(dir, "list.txt"), "Broken.dll\nSampleDrv.dll\n");

            Assert.Equal(CERTIFIED_ERROR, Run.Program(dir, "-f", Path.Combine(dir, "list.txt")));

            // Both drivers are NG in list order, so the failure of the first does not stop the
            // second; carriage returns are dropped so either line ending passes.
            Assert.Equal("Broken.dll,NG\nSampleDrv.dll,NG", Run.ReadBesideExe("UpdatePlcInfo.sts").Trim().Replace("\r", ""));
            Assert.Contains(string.Format(ConstValue.ErrorTextCreateDriver, "Broken.dll", 2), Run.ReadBesideExe("UpdatePlcInfo.log"));

            // not quiet: the load error is shown, and no certification text
            int exit;
            // Without -q the window is shown and read back; -nl and -ns leave out the log and
            // status files.
            string shown = Run.MainShowingWindow(out exit, dir, "Broken.dll", "-c", "-nl", "-ns");
            Assert.Equal(CERTIFIED_ERROR, exit);
            Assert.Contains(string.Format(ConstValue.ErrorTextCreateDriver, "Broken.dll", 2), shown);
            // The trimmed first line of the removal message is enough to show that no
            // certification text appeared.
            Assert.DoesNotContain(ConstValue.RemoveMessage.Split('\n')[0].Trim(), shown);
        }

        [Theory]
        [InlineData("dir", "-q", "-f", "list.txt")]
        [InlineData("dir", "-f", "list.txt", "-rebuild")]
        public void QuietBeforeFOrRebuild_IsAnOptionError(params string[] args)
        {
            // -q before -f and -rebuild after -f are both option errors, and no log is written.
            Assert.Equal(OPTION_ERROR, Run.Program(args));

            Assert.Null(Run.ReadBesideExe("UpdatePlcInfo.log"));
        }

        [Fact]
        public void Rebuild_ProcessesEveryDriverOfTheDirectory()
        {
            string dir = Run.CopyOfProtocolDir();

            // With -rebuild and no driver name, every driver in the folder is processed, and
            // SampleDrv.dll is the one there.
            Assert.Equal(CERTIFIED_ERROR, Run.Program(dir, "-rebuild"));

            Assert.Equal("SampleDrv.dll,NG", Run.ReadBesideExe("UpdatePlcInfo.sts").Trim());
            Assert.False(Run.HasDriver(dir, "en", "SampleDrv.dll"));
        }

        [Fact]
        public void OneLanguage_LeavesTheOtherCatalogs()
        {
            string dir = Run.CopyOfProtocolDir();

            // -l ja limits the removal to the ja catalog.
            Assert.Equal(CERTIFIED_ERROR, Run.Program(dir, "SampleDrv.dll", "-l", "ja", "-q"));

            Assert.False(Run.HasDriver(dir, "ja", "SampleDrv.dll"));
            Assert.True(Run.HasDriver(dir, "en", "SampleDrv.dll"));
        }

        [Fact]
        public void ConsoleMode_PutsTheMessageIntoTheOutputWindow()
        {
            string dir = Run.CopyOfProtocolDir();
            int exit;

            // -c puts the message into the output window, which MainShowingWindow reads and
            // closes.
            string shown = Run.MainShowingWindow(out exit, dir, "SampleDrv.dll", "-c", "-nl", "-ns");

            Assert.Equal(CERTIFIED_ERROR, exit);
            // The removal message is filled with the sample driver's maker, series and version.
            Assert.Contains(string.Format(ConstValue.RemoveMessage, "Sample Maker", "Sample Series", "1.00"), shown);
        }

        [Theory]
        [InlineData("-nl", "UpdatePlcInfo.log", "UpdatePlcInfo.sts")]
        [InlineData("-ns", "UpdatePlcInfo.sts", "UpdatePlcInfo.log")]
        public void NoLogOrNoStatus_LeavesThatFileOut(string option, string leftOut, string written)
        {
            string dir = Run.CopyOfProtocolDir();

            // Each row leaves one file out and checks that the other is still written.
            Assert.Equal(CERTIFIED_ERROR, Run.Program(dir, "SampleDrv.dll", "-q", option));

            Assert.Null(Run.ReadBesideExe(leftOut));
            Assert.NotNull(Run.ReadBesideExe(written));
        }

        [Fact]
        public void MissingProtocolDirectory_IsAnOptionError()
        {
            // A folder under the temp path that no copy creates.
            string dir = Path.Combine(Path.GetTempPath(), "NoSuchProtocolDir");

            Assert.Equal(OPTION_ERROR, Run.Program(dir, "SampleDrv.dll", "-q"));

            // The error still reaches the log beside the exe.
            Assert.Contains(string.Format(ConstValue.ErrorTextDirectoryNotFound, dir), Run.ReadBesideExe("UpdatePlcInfo.log"));
        }
    }
}
