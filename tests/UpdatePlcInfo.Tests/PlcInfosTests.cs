using System;
using System.IO;
using System.Xml;
using Xunit;

namespace UpdatePlcInfo.Tests
{
    /// <summary>
    /// The catalog rules: makers and drivers added, updated and removed, files per language.
    /// </summary>
    public class PlcInfosTests
    {
        private readonly Logger _log = new Logger(Path.GetTempPath(), true, true);
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "PlcInfosTest_" + Guid.NewGuid().ToString("N"));

        private static Property Driver(uint plcId, string maker, string dllName)
        {
            Property p = new Property();
            p.PLCID = plcId;
            p.MakerName = maker;
            p.Name = "Series " + dllName;
            p.DllName = dllName;
            p.Version = "1.00";
            return p;
        }

        private PlcInfos Catalog(string lang)
        {
            return new PlcInfos(_log, _dir, lang, false);
        }

        [Fact]
        public void NewMakerAndDriver_AreWrittenToTheLanguagesCatalogOnly()
        {
            Directory.CreateDirectory(_dir);
            PlcInfos ja = Catalog("ja");
            ja.NewMaker(Driver(0x00120034, "Maker", "A.dll"));
            ja.NewDriver(Driver(0x00120034, "Maker", "A.dll"));
            Assert.True(ja.Write());
            Assert.True(Catalog("en-US").Write());

            XmlNode driver = Catalog("ja").FindDriverNode(0x12, "A.dll");
            Assert.Equal("1179700", driver.Attributes["id"].Value);
            Assert.Equal("52", driver.Attributes["type"].Value);
            Assert.Equal("Maker", driver.ParentNode.Attributes["name"].Value);
            Assert.Contains("href=\"../PlcInfoViewer.xsl\"", File.ReadAllText(Path.Combine(_dir, "DB", "ja", "PlcInfo.xml")));
            // an unchanged catalog is not written
            Assert.False(File.Exists(Path.Combine(_dir, "DB", "PlcInfo.xml")));
        }

        [Fact]
        public void UpdateDriverAndMaker_ChangeOnlyWhatDiffers()
        {
            PlcInfos pi = Catalog("en");
            Property p = Driver(0x00120034, "Maker", "A.dll");
            pi.NewMaker(p);
            pi.NewDriver(p);

            Assert.False(pi.UpdateDriver(p));
            p.Version = "2.00";
            Assert.True(pi.UpdateDriver(p));
            Assert.Equal("2.00", pi.FindDriverNode("A.dll").Attributes["version"].Value);

            XmlNode maker = pi.FindMakerNode(0x12, "Maker");
            Assert.False(pi.IsMakerChange(maker, "Maker"));
            Assert.True(pi.IsMakerChange(maker, "Renamed"));
            pi.UpdateMaker(maker, "Renamed");
            Assert.Same(maker, pi.FindMakerNode(0x12, "Renamed"));
            // a maker under another name is still found through its driver's PLC ID
            Assert.Same(maker, pi.FindMakerNode(0x12, "Other", 0x00120034));
            Assert.Null(pi.FindMakerNode(0x12, "Other", 0x00120035));
        }

        [Fact]
        public void RemoveEntry_RemovesTheMakerWithItsLastDriver()
        {
            PlcInfos pi = Catalog("en");
            Property a = Driver(0x00120001, "Maker", "A.dll");
            Property b = Driver(0x00120002, "Maker", "B.dll");
            pi.NewMaker(a);
            pi.NewDriver(a);
            pi.NewDriver(b);

            pi.RemoveEntry("en", a);
            Assert.Null(pi.FindDriverNode("A.dll"));
            Assert.NotNull(pi.FindMakerNode(0x12, "Maker"));
            pi.RemoveEntry("en", "B.dll");
            Assert.Null(pi.FindMakerNode(0x12, "Maker"));
            Assert.Equal(0, pi.Document.DocumentElement.ChildNodes.Count);
        }

        [Fact]
        public void UnreadableCatalog_IsEmptiedOnlyWhenRebuilding()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "DB"));
            File.WriteAllText(Path.Combine(_dir, "DB", "PlcInfo.xml"), "<PlcInfo");

            Assert.Null(Catalog("en").Document);
            PlcInfos rebuilt = new PlcInfos(_log, _dir, "en", true);
            Assert.Equal("PlcInfo", rebuilt.Document.DocumentElement.Name);
            Assert.False(rebuilt.Document.DocumentElement.HasChildNodes);
        }
    }
}
