/*
 * Builds small en catalogs in a fresh temp folder and checks how PlcInfos removes drivers and
 * their makers. It also checks that a malformed catalog is left unloaded.
 */
using System;
using System.IO;
using Xunit;

namespace UpdatePlcInfo.Tests
{
    /// <summary>
    /// The catalog rules that removal rests on: a maker goes with its last driver, an unreadable catalog is left alone.
    /// </summary>
    public class PlcInfosTests
    {
        private readonly Logger _log = new Logger(Path.GetTempPath(), true, true);
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "PlcInfosTest_" + Guid.NewGuid().ToString("N"));

        private PlcInfos Catalog(string text)
        {
            Directory.CreateDirectory(Path.Combine(_dir, "DB"));
            File.WriteAllText(Path.Combine(_dir, "DB", "PlcInfo.xml"), text);
            // The en catalog sits directly under DB, the same place Run.Catalog reads it from.
            return new PlcInfos(_log, _dir, "en", false);
        }

        [Fact]
        public void RemoveEntry_RemovesTheMakerWithItsLastDriver()
        {
            PlcInfos pi = Catalog("<PlcInfo><Maker id='18' name='Maker'>"
                + "<Driver id='1179649' dllName='A.dll' /><Driver id='1179650' dllName='B.dll' /></Maker></PlcInfo>");

            pi.RemoveEntry("en", "A.dll");
            Assert.Null(pi.FindDriverNode("A.dll"));
            // 0x12 is the maker's id 18, and the maker survives because B.dll still belongs to it.
            Assert.NotNull(pi.FindMakerNode(0x12, "Maker"));
            pi.RemoveEntry("en", "B.dll");
            // Removing the last driver takes the maker too, leaving PlcInfo with no children.
            Assert.Equal(0, pi.Document.DocumentElement.ChildNodes.Count);
        }

        [Fact]
        public void UnreadableCatalog_IsNotLoaded()
        {
            // The unclosed root makes the XML unreadable, so Document stays null.
            Assert.Null(Catalog("<PlcInfo").Document);
        }
    }
}
