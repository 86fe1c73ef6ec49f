/*
 * Exercises the tag configuration library end to end: a configuration read from the project, tags
 * and groups edited, files saved and reloaded, faults found by Verify, the per-type default
 * parameters, wildcard search, import from the project, and the OPC settings with their scan
 * cycles. Tests that change the shared default parameters or OPC settings delete the files those
 * changes are saved to and call Restart in a finally block. This keeps later tests from seeing the
 * changes. Config and Analog build configuration XML in memory, so a test can load a file with
 * chosen faults.
 */
using System;
using System.IO;
using System.Linq;
using DalmeVik.Config.Items;
using DalmeVik.Config.OpcConfiguration;
using DalmeVik.Config.Schemas.Security;
using Xunit;

namespace DalmeVikConfigItems.Tests
{
    /// <summary>
    /// One test for each job of the library, called as the configuration tool calls it.
    /// </summary>
    public class JobTests : TestProgram
    {
        [Fact]
        public void NewConfigurationReadsEveryNodeMachineAndSheetOfTheProject()
        {
            TagConfig config = new TagConfig();

            // Each entry is "category/node", flattened in the order the configuration holds them.
            // The sequence must match exactly, including the order.
            Assert.Equal(new[] { "GP Series/GP1", "GP3000 Series/AGP1", "ProServerEX/PC1", "WinGP/WinGP1" },
                config.RootItem.Items.SelectMany(c => c.Items.Select(n => c.Name + "/" + n.Name)));
            Machine machine = MachineOf(config, "PC1");
            Assert.Equal("Memory Link", machine.Description);
            Assert.Equal(new[] { "Global", "Local" }, machine.Items.Select(i => i.Name));
            // The item ID joins node, device and sheet with dots.
            Assert.Equal("PC1.PLC1.Local", Item<SymbolSheet>(machine, "Local").GetItemID());
            Assert.False(config.NPXInfo.IsEmpty);
            Assert.Equal(1u, config.NPXInfo.BuiledNumber);
            // A freshly read configuration must not count as changed; the last test relies on this
            // flag to detect edits.
            Assert.False(config.Changed);
        }

        [Fact]
        public void TagsAndGroupsAreAddedRenamedEnabledAndDeleted()
        {
            TagConfig config = new TagConfig();
            Machine machine = MachineOf(config, "AGP1");
            // GetNewName picks the first free default name, which the assertion below shows is
            // "NewTagGroup 1" on an empty machine.
            TagGroup group = new TagGroup(machine, machine.GetNewName(ItemType.TagGroup), TagConfigurationElement.DEFAULT_DATA_TYPE);
            machine.Add(group);
            Tag tag = AddTag(group, DataType.Float, "Level", "ls0100", 2);
            SymbolSheet sheet = Item<SymbolSheet>(MachineOf(config, "PC1"), "Local");
            SymbolTagGroup motor = (SymbolTagGroup)TagUtility.CreateInstance(DataType.Group, true, sheet, "Motor");
            motor.SymbolName = "Motor";
            // The group gets its member tags from the project's symbols, not by hand; the three
            // names asserted below come from that read.
            motor.AddRange(TagUtility.ReadNpxSymbols(motor, true));
            sheet.Add(motor);

            Assert.Equal("NewTagGroup 1", group.Name);
            Assert.Equal("AGP1.PLC1.NewTagGroup 1.Level", tag.GetItemID());
            // The 8 comes from the single tag in the machine, a Float with data count 2.
            Assert.Equal(8, machine.TotalTagsSize);
            Assert.Null(tag.Verify());
            Assert.Equal(new[] { "Current", "On", "Speed" }, motor.Items.Select(i => i.Name));
            Assert.Null(motor.Verify());
            Assert.Equal("PC1.PLC1.Local.Motor.Current", motor.Items[0].GetItemID());

            // Renaming a group changes the IDs of the tags under it, because each ID is built from
            // the names along its path.
            group.Name = "Tanks";
            Assert.Equal("AGP1.PLC1.Tanks.Level", tag.GetItemID());

            // Disabling the group disables its tag as well, and the machine's count drops from 1
            // to 0; enabling the group brings it back to 1.
            group.Enable = false;
            Assert.False(tag.Enable);
            Assert.Equal(0, machine.TotalTagsCount);
            group.Enable = true;
            Assert.Equal(1, machine.TotalTagsCount);

            tag.Remove();
            Assert.Empty(group.Items);
            // Every edit above goes through the configuration's own items, so it ends up marked
            // changed.
            Assert.True(config.Changed);
        }

        [Fact]
        public void ConfigurationIsSavedAndLoadedBackUnchanged()
        {
            TagConfig config = new TagConfig();
            Machine pc = MachineOf(config, "PC1");
            Import(Item<SymbolSheet>(pc, "Local"));
            Import(Item<SymbolSheet>(pc, "Global"), "SampleGroup1", "SampleGroup3_1");
            Machine agp = MachineOf(config, "AGP1");
            TagGroup tanks = new TagGroup(agp, "Tanks", DataType.Group);
            agp.Add(tanks);
            TagGroup north = new TagGroup(tanks, "North", DataType.Group);
            tanks.Add(north);
            // Two nested groups check that a tag saved deep in the tree comes back in the same
            // place.
            AddTag(north, DataType.BCDDWord, "Volume", "LS10", 1).Description = "North tank";
            AddTag(agp, DataType.Bit, "Pump", "LS20.4", 1);
            AddTag(agp, DataType.String, "Product", "LS30", 12);
            AddTag(MachineOf(config, "GP1"), DataType.UnsignedWord, "Pressure", "LS40", 1);
            // A disabled tag checks that Enable='false' survives the round trip.
            AddTag(MachineOf(config, "WinGP1"), DataType.Bit, "Alarm", "LS50.0", 1).Enable = false;
            string saved = TempFile("config.xml");
            config.Save(saved);

            TagConfig loaded = TagConfig.Load(saved);
            Assert.Empty(loaded.Verify());
            string again = TempFile("again.xml");
            // Saving the loaded copy must give the same bytes as the first save, which the
            // assertions below check.
            loaded.Save(again);
            TagConfig merged = new TagConfig();
            // Merging into a fresh configuration must also keep everything, since its save is
            // compared with the first file too.
            merged.Merge(loaded);
            string opened = TempFile("opened.xml");
            merged.Save(opened);
            // The second save goes over an existing file, and that should leave the ".bak" copy
            // checked at the end.
            merged.Save(opened);

            string text = File.ReadAllText(saved);
            Assert.Contains("<DigitalTag Name=\"Running\"", text);
            Assert.Contains("SymbolName=\"SampleGroup3_2\"", text);
            Assert.Equal(text, File.ReadAllText(again));
            Assert.Equal(text, File.ReadAllText(opened));
            Assert.True(File.Exists(opened + ".bak"));
        }

        [Fact]
        public void ConfigurationOfAnotherProjectOrBuildIsToldApart()
        {
            string saved = TempFile("config.xml");
            new TagConfig().Save(saved);
            string text = File.ReadAllText(saved);
            string otherBuild = TempFile("build.xml");
            // Only the build number is changed; the project name stays the same, so CompareTo
            // should report a different build.
            File.WriteAllText(otherBuild, text.Replace("BuiledNumber=\"1\"", "BuiledNumber=\"2\""));
            string otherProject = TempFile("project.xml");
            // The search text includes the closing quote, so only the attribute value that ends in
            // the project file name is replaced. If no such value is present, the file stays equal
            // and the FileNotEqual assertion fails.
            File.WriteAllText(otherProject, text.Replace("DalmeVik.npx\"", "Other.npx\""));
            NPXInformation current = NPXInformation.GetNPXInfo();

            Assert.Equal(NPXVerificationResult.Equal, TagConfig.Load(saved).NPXInfo.CompareTo(current));
            Assert.Equal(NPXVerificationResult.BuildNumberNotEqual, TagConfig.Load(otherBuild).NPXInfo.CompareTo(current));
            Assert.Equal(NPXVerificationResult.FileNotEqual, TagConfig.Load(otherProject).NPXInfo.CompareTo(current));
        }

        [Fact]
        public void VerifyMarksItemsThatNoLongerMatchTheProject()
        {
            string file = TempFile("errors.xml");
            // Every node, device, sheet, group and tag below is given exactly one fault. Each
            // fault matches one line of the expected list.
            File.WriteAllText(file, Config(
                "<ProServerEX Name='GP1' Enable='true' />" +
                "<ProServerEX Name='PC9' Enable='true' />" +
                "<ProServerEX Name='PC1' Enable='true'><Device Name='PLC1' Enable='true'><SymbolSheet Name='Local' Enable='true'>" +
                    "<TagGroup Name='Pumps' SymbolName='Pumps' Description='' Enable='true' />" +
                    Analog("Nothing", "LS1", 1, "SignedWord", " SymbolName='Nothing'") +
                    Analog("Running", "LS2000.0", 1, "SignedWord", " SymbolName='Running'") +
                    Analog("Temperatures", "LS2030", 2, "SignedWord", " SymbolName='Temperatures'") +
                    Analog("Speed", "LS999", 1, "SignedWord", " SymbolName='Speed'") +
                    Analog("Level2", "LS2014", 1, "Float", " SymbolName='Level'") +
                "</SymbolSheet></Device></ProServerEX>" +
                "<GP3000Series Name='AGP1' Enable='true'><Device Name='PLC7' Enable='true' /><Device Name='PLC1' Enable='true'>" +
                    "<SymbolSheet Name='Recipes' Enable='true' />" +
                    "<TagGroup Name='Global' Enable='true' />" +
                    Analog("Bad", "LS12.3", 1, "SignedWord", "") +
                    Analog("Big", "LS10", 300, "SignedWord", "") +
                    Analog("Range", "LS20", 1, "SignedWord", "").Replace("LowEU='0'", "LowEU='50'").Replace("HighEU='100'", "HighEU='10'") +
                "</Device></GP3000Series>"));
            TagConfig config = TagConfig.Load(file);

            TagConfigurationError[] errors = config.Verify();

            // The expected lines are sorted ordinally, so the order in which Verify reports errors
            // doesn't matter.
            Assert.Equal(new[]
            {
                "Bad: The device address is invalid.",
                "Big: The data count is out of the range of the data type.",
                "GP1: The node type differs from the network project's.",
                "Global: The name is that of a symbol sheet of the machine.",
                "Level2: The tag name differs from the symbol name.",
                "Nothing: The symbol is not in the network project.",
                "PC9: The node is not in the network project.",
                "PLC7: The machine is not in the network project.",
                "Pumps: The symbol is a group array, which cannot be a tag group.",
                "Range: Low EU: The value must be at least -999999999 and less than 10.",
                "Recipes: The symbol sheet is not in the network project.",
                "Running: The data type differs from the symbol's.",
                "Speed: The device address differs from the symbol's.",
                "Temperatures: The data count differs from the symbol's.",
            }, errors.Select(e => e.Source.Name + ": " + e.Message).OrderBy(m => m, StringComparer.Ordinal));
            // GetErrors must agree with the Verify count. Once an item is marked by Verify, it
            // stays readable afterwards.
            Assert.Equal(errors.Length, config.GetErrors().Length);
            Assert.Equal(ItemVerificationResult.Error, errors.Single(e => e.Source.Name == "PLC7").Source.VerificationResult);

            // The Range tag has LowEU 50 above its HighEU of 10. Setting LowEU to 0 below HighEU
            // clears that fault, and a second Verify must report exactly one error fewer.
            Tag range = (Tag)errors.Single(e => e.Source.Name == "Range").Source;
            range.TagParameter.SetValue("LowEU", "0");
            TagConfigurationError[] again = config.Verify();
            Assert.Null(range.Error);
            Assert.Equal(errors.Length - 1, again.Length);
            Assert.Equal(again.Length, config.GetErrors().Length);
        }

        [Fact]
        public void DefaultParametersAreChangedSavedAndReadBack()
        {
            // Saving the defaults writes this file. It is deleted in the finally block so later
            // tests start from the built-in values.
            string userFile = AppDomain.CurrentDomain.BaseDirectory + "UserDefaultValue.xml";
            try
            {
                TagParameter defaults = DefaultParameter.GetDefaultParameter(DataType.Float);
                Assert.Equal(100.0, defaults.GetValue("HighEU"));
                // Edits go to a clone first and are then copied onto the shared default object;
                // the cloned copy is not registered anywhere.
                TagParameter edited = (TagParameter)defaults.Clone();
                edited.SetValue("HighEU", "250");
                edited.SetValue("EngineeringUnit", "m3");
                edited.CopyTo(defaults);
                DefaultParameter.Save();
                // After Restart the asserts below must find the edited values, which can only come
                // from the file that Save wrote.
                Restart(typeof(DefaultParameter), "_Instance");

                Assert.True(File.Exists(userFile));
                Assert.Equal(250.0, DefaultParameter.GetDefaultParameter(DataType.Float).GetValue("HighEU"));
                Tag tag = new Tag(null, "Level", DataType.Float);
                Assert.Equal("m3", tag.TagParameter.GetValue("EngineeringUnit"));
                // A Double tag still gets HighEU 100, which shows the edit applies to the Float
                // type only.
                Assert.Equal(100.0, new Tag(null, "Flow", DataType.Double).TagParameter.GetValue("HighEU"));
            }
            finally
            {
                File.Delete(userFile);
                Restart(typeof(DefaultParameter), "_Instance");
            }
        }

        [Fact]
        public void TagsAreFoundByAWildcardPattern()
        {
            TagConfig config = new TagConfig();
            Machine machine = MachineOf(config, "AGP1");
            AddTag(machine, DataType.SignedWord, "Speed", "LS1", 1);
            AddTag(machine, DataType.SignedWord, "SpeedSet", "LS2", 1);
            AddTag(machine, DataType.Float, "Level", "LS3", 1);
            Import(Item<SymbolSheet>(MachineOf(config, "PC1"), "Local"), "Speed", "Level");

            // "speed*" matches "Speed" and "SpeedSet" on the machine and the imported "Speed", so
            // the match ignores case. The results are sorted because the assertion fixes a set,
            // not a search order.
            Assert.Equal(new[] { "AGP1.PLC1.Speed", "AGP1.PLC1.SpeedSet", "PC1.PLC1.Local.Speed" },
                config.RootItem.FindTag("speed*").Select(i => i.GetItemID()).OrderBy(s => s));
            // "?" stands for exactly one character, so "?EVEL" matches "Level".
            Assert.Equal(new[] { "AGP1.PLC1.Level" }, machine.FindTag("?EVEL").Select(i => i.GetItemID()));
            // Without wildcards the pattern has to match the whole name, so "peed" finds nothing.
            Assert.Empty(config.RootItem.FindTag("peed"));
        }

        [Fact]
        public void SymbolsNodesMachinesAndSheetsAreImportedFromTheProject()
        {
            TagConfig config = new TagConfig();
            Machine machine = MachineOf(config, "PC1");
            // The Local sheet and WinGP's only node are removed so the imports below have to
            // recreate them from the project.
            machine.Remove(Item<SymbolSheet>(machine, "Local"));
            ItemManager category = config.RootItem.Items.Single(c => c.Name == "WinGP");
            category.Remove(category.Items.Single());

            ImportErrorInfo[] sheetErrors = Import(machine, "Local");
            ImportErrorInfo[] nodeErrors = Import(category);

            SymbolSheet sheet = Item<SymbolSheet>(machine, "Local");
            // The first word of each message is cut off with Split(' ', 2)[1], and the item's name
            // is put in front instead. This makes the comparison independent of that first word.
            Assert.Equal(new[] { "Pumps holds a group array and cannot be added." }, sheetErrors.Select(e => e.ErrorItem.Name + " " + e.Message.Split(new[] { ' ' }, 2)[1]));
            Assert.Equal(15, sheet.Items.Length);
            Assert.Equal(3, Item<SymbolTagGroup>(sheet, "Motor").Items.Length);
            Assert.Empty(nodeErrors);
            Assert.Equal("WinGP1.PLC1.Global.Alarm", category.GetContainedAllItems().Single(i => i.IsTag).GetItemID());
            // Once the missing parts are imported again, the configuration must verify with no
            // errors.
            Assert.Empty(config.Verify());
        }

        [Fact]
        public void OpcServerSettingsAndScanCyclesAreSavedAndReadBack()
        {
            // The OPC settings file beside the test assembly is deleted in the finally block along
            // with the user defaults.
            string file = Path.Combine(Path.GetDirectoryName(typeof(TestProgram).Assembly.Location), "OpcConfiguration.xml");
            string userFile = AppDomain.CurrentDomain.BaseDirectory + "UserDefaultValue.xml";
            TagConfig config = new TagConfig();
            Tag tag = AddTag(MachineOf(config, "AGP1"), DataType.SignedWord, "Speed", "LS1", 1);
            // Clearing the flag here means the later check of Changed can only pass if
            // ChangesScanCycle marks the configuration as changed.
            config.Changed = false;
            ChangedScanCycleValueTable table = null;
            try
            {
                OpcConfig settings = OpcConfig.CurrentConfig;
                settings.TagConfiguration.FileName = "Plant.xml";
                settings.Simulation.Enabled = true;
                settings.Simulation.Interval = 500;
                settings.OutputLogDisable = true;
                ScanCycleInfoList infos = settings.GetScanCycleInfos();
                Assert.Equal("Write only", infos[0].CurrentValue.ToString());
                Assert.IsNotType<UserScanCycleInfo>(infos[0]);
                ((UserScanCycleInfo)infos[4]).ModifyValue = new ScanCycleValue(15m / 10);
                table = infos.ToChangedScanCycleValueTable();
                settings.ChangesScanCycles(table);
                settings.Save();
                DefaultParameter.ChangesScanCycle(table);
                config.ChangesScanCycle(table);
                Restart(typeof(OpcConfig), "_CurrentConfig");

                OpcConfig read = OpcConfig.CurrentConfig;
                Assert.Equal("Plant.xml", read.TagConfiguration.FileName);
                Assert.True(read.Simulation.Enabled);
                Assert.Equal(500, read.Simulation.Interval);
                Assert.True(read.OutputLogDisable);
                Assert.Equal(new ushort[] { 0, 1, 2, 5, 15, 20, 30, 50, 100, 300 }, read.ScanCycles);
                Assert.Equal((ushort)15, tag.TagParameter.ScanCycle);
                Assert.True(config.Changed);
                Assert.Equal((ushort)15, DefaultParameter.GetDefaultParameter(DataType.Bit).ScanCycle);
                // "1.5 s" reads back as 15, the same unit that ScanCycle holds.
                Assert.Equal(15L, new Tag(null, "Level", DataType.Float).TagParameter.VerifyParameter("ScanCycle", "1.5 s"));
            }
            finally
            {
                // The table exists only if the run got as far as building it. In that case the
                // reverse table {15, 10} changes the edited cycle back to 10.
                if (table != null)
                {
                    OpcConfig.CurrentConfig.ChangesScanCycles(new ChangedScanCycleValueTable { { 15, 10 } });
                }
                File.Delete(file);
                File.Delete(userFile);
                Restart(typeof(OpcConfig), "_CurrentConfig");
                Restart(typeof(DefaultParameter), "_Instance");
            }
        }

        /// <summary>
        /// Callers write attributes with single quotes; the final Replace turns every single quote
        /// into a double quote, both in the wrapper and in the nodes passed in. The NPXInformation
        /// element is a fixed one with build number 1.
        /// </summary>
        internal static string Config(string nodes)
        {
            return ("<?xml version='1.0' encoding='utf-8'?><TagConfiguration xmlns='http://Peltetro/DalmeVik/2006/TagConfig'>" +
                "<NPXInformation BaseFileName='x' BuiledNumber='1' />" + nodes + "</TagConfiguration>").Replace('\'', '"');
        }

        internal static string Analog(string name, string address, int count, string dataType, string more)
        {
            // Every attribute other than the arguments gets a fixed value. The Range case in
            // VerifyMarksItemsThatNoLongerMatchTheProject depends on the exact text "LowEU='0'"
            // and "HighEU='100'" to replace those values. The extra text in more is placed before
            // the closing " />".
            return "<AnalogTag Name='" + name + "' Enable='true' Description='' DeviceAddress='" + address + "' DataCount='" + count +
                "' ScanCycle='10' DataType='" + dataType + "' LowEU='0' HighEU='100' DecimalPoint='0' EngineeringUnit='' DeadBand='0.0'" +
                " SignalCondition='None' LowInstrumentRange='0' HighInstrumentRange='100' Simulation='None'" + more + " />";
        }
    }
}
