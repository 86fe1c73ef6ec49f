/*
 * Parses command lines with WakeupParam alone and checks three things. Each bad line must be
 * invalid and carry the ConstValue message named in its row. A surplus argument must be reported
 * as the error itself. A valid line must set the expected values and flags.
 */
using UpdatePlcInfo.Resources;
using Xunit;

namespace UpdatePlcInfo.Tests
{
    /// <summary>
    /// The command line rules: each option's error, and what the accepted options turn on.
    /// </summary>
    public class WakeupParamTests
    {
        /// <summary>
        /// -c and -C count as the same option, and -q after -rebuild is reported as a -q overlap.
        /// </summary>
        [Theory]
        [InlineData("NothingProtocolDirectory", "-q")]
        [InlineData("NothingDriverName", "dir")]
        [InlineData("NothingFileName", "dir", "-f")]
        [InlineData("NothingLangName", "dir", "x.dll", "-l")]
        [InlineData("ExistDriverNameOnFileMode", "dir", "x.dll", "-f", "list.txt")]
        [InlineData("Argument_F_Overlap", "dir", "-f", "a.txt", "-f", "b.txt")]
        [InlineData("Argument_C_Overlap", "dir", "x.dll", "-c", "-C")]
        [InlineData("Argument_Q_Overlap", "dir", "-rebuild", "-q")]
        [InlineData("Argument_L_Overlap", "dir", "x.dll", "-l", "ja", "-l", "en")]
        [InlineData("Argument_NL_Overlap", "dir", "x.dll", "-nl", "-nl")]
        [InlineData("Argument_NS_Overlap", "dir", "x.dll", "-ns", "-ns")]
        public void OptionError_GivesItsMessage(string message, params string[] args)
        {
            WakeupParam wp = new WakeupParam(args);

            Assert.False(wp.IsValid);
            // The expected message is fetched by name from ConstValue's static properties through
            // reflection.
            Assert.Equal(typeof(ConstValue).GetProperty(message).GetValue(null, null), wp.ErrorArg);
        }

        [Fact]
        public void SurplusArgument_IsTheError()
        {
            // A third positional argument after the folder and the driver is returned as the
            // error.
            Assert.Equal("y.dll", new WakeupParam(new[] { "dir", "x.dll", "y.dll" }).ErrorArg);
        }

        [Fact]
        public void DirectMode_TakesDirectoryDriverAndOptions()
        {
            // Options may come before the driver name and in upper case; -nl sets the log file
            // flag and -ns the status file flag.
            WakeupParam wp = new WakeupParam(new[] { "dir", "-L", "ja", "x.dll", "-C", "-NL", "-ns" });

            Assert.True(wp.IsValid);
            Assert.Equal("dir", wp.ProtocolDir);
            Assert.Equal("x.dll", wp.DriverName);
            Assert.Equal("ja", wp.LanguageName);
            Assert.True(wp.IsSelectLang && wp.IsConsoleMode && wp.IsGovernLogFileMode && wp.IsGovernStatusFileMode);
            Assert.False(wp.IsQuietMode || wp.IsFileMode || wp.IsRebuild);
        }
    }
}
