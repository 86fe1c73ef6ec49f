using System.IO;
using Xunit;

namespace UpdatePlcInfo.Tests
{
    /// <summary>
    /// Registering and removing a driver per language, behind the certification (which refuses
    /// every driver here, so the program itself never reaches DoUpdate).
    /// </summary>
    public class ProcessorTests
    {
        private readonly Logger _log = new Logger(Path.GetTempPath(), true, true);

        private static string ProtocolDirWithoutCatalogs()
        {
            string dir = Run.CopyOfProtocolDir();
            File.Delete(Path.Combine(dir, "DB", "PlcInfo.xml"));
            Directory.Delete(Path.Combine(dir, "DB", "ja"), true);
            return dir;
        }

        [Fact]
        public void DoUpdate_RegistersTheDriverInEachLanguage_DoRemoveTakesItOutAgain()
        {
            string dir = ProtocolDirWithoutCatalogs();
            WakeupParam wp = new WakeupParam(new[] { dir, "SampleDrv.dll" });

            Assert.Equal(ProcessStatusCode.UPDATE_END, new Processor(_log, wp, "").DoUpdate("en", "SampleDrv.dll"));
            Assert.Equal(ProcessStatusCode.UPDATE_END, new Processor(_log, wp, "").DoUpdate("ja", "SampleDrv.dll"));

            Assert.NotNull(Run.Catalog(dir, "en").SelectSingleNode("/PlcInfo/Maker[@name='Sample Maker']/Driver[@dllName='SampleDrv.dll']"));
            Assert.NotNull(Run.Catalog(dir, "ja").SelectSingleNode("/PlcInfo/Maker[@name='サンプルメーカ']/Driver[@name='サンプルシリーズ']"));

            // the refused driver's properties come in the startup culture, yet it leaves every catalog
            Property prop = new Property();
            prop.PLCID = 0x00120034;
            prop.MakerName = "Sample Maker";
            prop.DllName = "SampleDrv.dll";
            new Processor(_log, wp).DoRemove("ja", prop);
            Assert.Null(Run.Catalog(dir, "ja").SelectSingleNode("//Maker"));
        }

        [Fact]
        public void DoUpdate_ReplacesAnUnreadableCatalogOnlyWhenRebuilding()
        {
            string dir = ProtocolDirWithoutCatalogs();
            File.WriteAllText(Path.Combine(dir, "DB", "PlcInfo.xml"), "<PlcInfo");

            Assert.Equal(ProcessStatusCode.XML_ERROR, new Processor(_log, new WakeupParam(new[] { dir, "SampleDrv.dll" })).DoUpdate("en", "SampleDrv.dll"));
            Assert.Equal(ProcessStatusCode.UPDATE_END, new Processor(_log, new WakeupParam(new[] { dir, "-rebuild" })).DoUpdate("en", "SampleDrv.dll"));
            Assert.True(Run.HasDriver(dir, "en", "SampleDrv.dll"));
        }
    }
}
