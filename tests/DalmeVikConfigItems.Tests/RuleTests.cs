/*
 * Checks the library's tag rules from the outside: parameter values against their allowed ranges
 * and messages, rules that change with a related parameter, name, size and count limits, the enum
 * mappings, save-and-load round trips and refused files. Each test builds its own TagConfig
 * through the TestProgram helpers (MachineOf, AddTag, Item, TempFile) or works on a cloned default
 * parameter. Saved files go to the per-test temporary folder that TestProgram creates and deletes.
 * The tests run one at a time, as the assembly attribute beside TestProgram requires.
 */
using System;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Threading;
using DalmeVik.Config;
using DalmeVik.Config.IO;
using DalmeVik.Config.Items;
using DalmeVik.Config.Xml;
using Xunit;
using TagConfigSchema = DalmeVik.Config.Schemas.TagConfig;

namespace DalmeVikConfigItems.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the parameter rules of ValidValues.xml and their messages, the name and capacity
    /// checks, the enum relations, the schema, and the round trip of each tag kind.
    /// </summary>
    public class RuleTests : TestProgram
    {
        /// <summary>
        /// Each row gives a data type, a parameter, a bad value and the exact message, which starts
        /// with the parameter's display name. For example, "9" is outside DecimalPoint's 0 to 6,
        /// "2.5" is a number but not a whole one, and "1.25" has two decimals where DeadBand allows
        /// one.
        /// </summary>
        [Theory]
        [InlineData(DataType.SignedWord, "DecimalPoint", "9", "Decimal Places: The value must be from 0 to 6.")]
        [InlineData(DataType.SignedWord, "DecimalPoint", "two", "Decimal Places: 'two' is not a number.")]
        [InlineData(DataType.SignedWord, "DecimalPoint", "2.5", "Decimal Places: 2.5 does not fit the parameter's number type.")]
        [InlineData(DataType.Float, "DeadBand", "1.25", "Dead Band (%): The number of decimal places must not exceed 1.")]
        [InlineData(DataType.Double, "LowEU", "100", "Low EU: The value must be at least -999999999 and less than 100.")]
        [InlineData(DataType.Double, "HighEU", "0", "High EU: The value must be more than 0 and at most 999999999.")]
        [InlineData(DataType.Bit, "Simulation", "Random", "Simulation: 'Random' is not one of the allowed values.")]
        [InlineData(DataType.Bit, "OpenLabel", "A label longer than thirty-two chars", "Open Label: The length must be from 0 to 32 characters.")]
        [InlineData(DataType.String, "NullTermination", "maybe", "Null Termination: The value 'maybe' is invalid.")]
        [InlineData(DataType.String, "ScanCycle", "7", "Scan Cycle: '7' is not one of the allowed values.")]
        public void ParameterOutOfItsRuleIsRefusedWithItsMessage(DataType dataType, string name, string value, string message)
        {
            // The test changes a clone, so the object GetDefaultParameter returns keeps its
            // values.
            TagParameter parameter = (TagParameter)DefaultParameter.GetDefaultParameter(dataType).Clone();

            // ThrowsAny also accepts types derived from DalmeVikException, since the rows fail
            // with different kinds of error.
            DalmeVikException error = Assert.ThrowsAny<DalmeVikException>(() => parameter.SetValue(name, value));

            Assert.Equal(message, error.Message);
        }

        [Fact]
        public void ParameterRuleSwapsWithTheValueOfItsRelatedParameter()
        {
            // The high range is set to 1000 while the default signal condition still allows it.
            TagParameter parameter = (TagParameter)DefaultParameter.GetDefaultParameter(DataType.UnsignedWord).Clone();
            parameter.SetValue("HighInstrumentRange", "1000");

            // The display text "8Bit Binary" is accepted and stored as the enum member Binary8Bit.
            parameter.SetValue("SignalCondition", "8Bit Binary");

            Assert.Equal(SignalConditionType.Binary8Bit, parameter.GetValue("SignalCondition"));
            // Changing the signal condition narrows the high range to more than 0 and at most 255.
            // SetValue does not refuse the 1000 already stored; only Verify reports it.
            Assert.Equal("High Instrument Range: The value must be more than 0 and at most 255.",
                Assert.ThrowsAny<DalmeVikException>(() => parameter.Verify()).Message);
            parameter.SetValue("HighInstrumentRange", "255");
            // The sequences are compared in order, so this is also the fixed order of an
            // UnsignedWord tag's parameter names.
            Assert.Equal(new[] { "LowEU", "HighEU", "DecimalPoint", "EngineeringUnit", "DeadBand", "SignalCondition",
                "LowInstrumentRange", "HighInstrumentRange", "Simulation", "ScanCycle" }, parameter.GetParamNames());
        }

        [Fact]
        public void TagNameMustBeValidAndFreeAmongItsSiblings()
        {
            Machine machine = MachineOf(new TagConfig(), "AGP1");
            Tag speed = AddTag(machine, DataType.SignedWord, "Speed", "LS1", 1);
            Tag level = AddTag(machine, DataType.SignedWord, "Level", "LS2", 1);

            // The dot in "Tank.Level" is enough to be refused; the message lists every refused
            // character.
            Assert.Equal("Tag Name: These characters are not allowed: . * ? \" < > | \\ / : ; &",
                Assert.Throws<InvalidCharException>(() => level.Name = "Tank.Level").Message);
            Assert.Equal("Tag Name: The length must be from 1 to 32 characters.",
                Assert.Throws<InvalidLengthException>(() => level.Name = "").Message);
            // A name taken by a sibling is refused.
            Assert.Equal("The name Speed is already used.", Assert.Throws<NameExistException>(() => level.Name = "Speed").Message);
            // After the three refused renames, the tag keeps its old name.
            Assert.Equal("Level", level.Name);
            // The same check applies when a new tag is added, and the first tag still answers to
            // the name.
            Assert.Throws<NameExistException>(() => machine.Add(new Tag(machine, "Speed", DataType.Bit)));
            Assert.Same(speed, machine.GetNormalItem("Speed"));
            // A tag with no parent has no siblings to collide with, so any valid name is accepted.
            Tag loose = new Tag(null, "Flow", DataType.Bit);
            loose.Name = "Flow2";
            Assert.Equal("Flow2", loose.Name);
        }

        [Fact]
        public void MachineRefusesTagsPastItsSizeAndCountLimitsAndGroupArrays()
        {
            TagConfig config = new TagConfig();
            Machine machine = MachineOf(config, "AGP1");
            for (int i = 0; i < 5; i++)
            {
                // Five Double tags of 256 elements each count as 5 × 256 × 8 = 10240 bytes.
                AddTag(machine, DataType.Double, "Big" + i, "LS" + (i * 256), 256);
            }
            // At 10240 there is no room left, so even a single Bit tag is refused by size.
            Assert.Equal(10240, machine.TotalTagsSize);
            Assert.Equal("Adding this item would take the machine's tags over the total size limit.",
                Assert.Throws<CheckTagsSizeException>(() => AddTag(machine, DataType.Bit, "Bit", "LS9000.0", 1)).Message);

            // On a WinGP machine the limit is the number of tags: 1000 small Bit tags are
            // accepted, all at the same address, and the 1001st is refused.
            Machine wingp = MachineOf(config, "WinGP1");
            for (int i = 0; i < 1000; i++)
            {
                AddTag(wingp, DataType.Bit, "Bit" + i, "LS1.0", 1);
            }
            Assert.Equal("Adding this item would take the machine over its tag count limit.",
                Assert.Throws<CheckTagsCountException>(() => AddTag(wingp, DataType.Bit, "Bit1000", "LS1.0", 1)).Message);

            SymbolSheet sheet = Item<SymbolSheet>(MachineOf(config, "PC1"), "Local");
            // Pumps is read from the network project's symbols for PC1's Local sheet. Because it
            // holds a group array, Add refuses it.
            SymbolTagGroup pumps = (SymbolTagGroup)TagUtility.ReadNpxSymbols(sheet, true).Single(i => i.Name == "Pumps");
            Assert.True(pumps.ContainsGroupArrayNPX());
            Assert.Equal("Pumps holds a group array and cannot be added.",
                Assert.Throws<GroupArrayAppendException>(() => sheet.Add(pumps)).Message);
        }

        [Fact]
        public void EnumRelationsMatchTheSchemaTextsAndTheRuleTable()
        {
            // Each signal condition must map to the schema and back through both relation classes.
            // The schema text, the XmlEnum name and the ValidValues rule's name for the numeric
            // value must all agree.
            foreach (SignalConditionType value in Enum.GetValues(typeof(SignalConditionType)))
            {
                TagConfigSchema.eSignalCondition schema = TagConfigEnumRelation.ToSchmaSignalCondition(value);
                Assert.Equal(value, TagConfigEnumRelation.ToToolSignalCondition(schema));
                Assert.Equal(ConfigSerializer.GetXmlEnumAttributeName(value), TagConfigSchema.TagConfigEnumInfo.ToString(schema));
                Assert.Equal(value, DefaultValueEnumRelation.ToToolSignalCondition(DefaultValueEnumRelation.ToSchmaSignalCondition(value)));
                Assert.Equal(ConfigSerializer.GetXmlEnumAttributeName(value), EnumRule(DataType.Float, "SignalCondition").ToName((long)value));
            }
            // For simulation, the schema text and the rule's name are the enum member's own name,
            // not an XmlEnum name.
            foreach (SimulationType value in Enum.GetValues(typeof(SimulationType)))
            {
                TagConfigSchema.eAnalogSimulation schema = TagConfigEnumRelation.ToSchmaAnalogSimulation(value);
                Assert.Equal(value, TagConfigEnumRelation.ToToolSimulation(schema));
                Assert.Equal(value.ToString(), TagConfigSchema.TagConfigEnumInfo.ToString(schema));
                Assert.Equal(value, DefaultValueEnumRelation.ToToolSimulation(DefaultValueEnumRelation.ToSchmaAnalogSimulation(value)));
                Assert.Equal(value.ToString(), EnumRule(DataType.Double, "Simulation").ToName((long)value));
            }
            // Digital and string simulation are checked only for None and CSV.
            foreach (SimulationType value in new[] { SimulationType.None, SimulationType.CSV })
            {
                Assert.Equal(value, TagConfigEnumRelation.ToToolSimulation(TagConfigEnumRelation.ToSchmaDigitalSimulation(value)));
                Assert.Equal(value, TagConfigEnumRelation.ToToolSimulation(TagConfigEnumRelation.ToSchmaStringSimulation(value)));
                Assert.Equal(value, DefaultValueEnumRelation.ToToolSimulation(DefaultValueEnumRelation.ToSchmaDigitalSimulation(value)));
                Assert.Equal(value, DefaultValueEnumRelation.ToToolSimulation(DefaultValueEnumRelation.ToSchmaStringSimulation(value)));
                Assert.Equal(value.ToString(), EnumRule(DataType.Bit, "Simulation").ToName((long)value));
                Assert.Equal(value.ToString(), EnumRule(DataType.String, "Simulation").ToName((long)value));
            }
            // The ten word, double word and floating data types listed must round-trip through the
            // analog schema type, and their schema text is the member name.
            foreach (DataType value in new[] { DataType.SignedWord, DataType.UnsignedWord, DataType.HEXWord, DataType.BCDWord,
                DataType.SignedDWord, DataType.UnsignedDWord, DataType.HEXDWord, DataType.BCDDWord, DataType.Float, DataType.Double })
            {
                TagConfigSchema.eAnalogDataType schema = TagConfigEnumRelation.ToSchmaAnalogDataType(value);
                Assert.Equal(value, TagConfigEnumRelation.ToToolDataType(schema));
                Assert.Equal(value.ToString(), TagConfigSchema.TagConfigEnumInfo.ToString(schema));
            }
            // Inverse is checked only for true.
            Assert.True(TagConfigEnumRelation.ToToolInverse(TagConfigEnumRelation.ToSchmaInverse(true)));
            Assert.True(DefaultValueEnumRelation.ToToolInverse(DefaultValueEnumRelation.ToSchmaInverse(true)));
        }

        [Theory]
        [InlineData(DataType.Double, "LowEU", "-20.5", "HighEU", "80", "EngineeringUnit", "kPa")]
        [InlineData(DataType.Bit, "OpenLabel", "Open", "CloseLabel", "Shut", "Inverse", "True")]
        [InlineData(DataType.String, "NullTermination", "True", "Simulation", "CSV", "ScanCycle", "0")]
        public void EachTagKindKeepsItsParametersThroughSaveAndLoad(DataType dataType,
            string name1, string value1, string name2, string value2, string name3, string value3)
        {
            TagConfig config = new TagConfig();
            // A Bit tag gets a bit address, with a dot and a lowercase device; the other kinds get
            // a word address. The count is 3 so that DataCount is checked too.
            Tag tag = AddTag(MachineOf(config, "AGP1"), dataType, "Tag", dataType == DataType.Bit ? "ls010.5" : "LS010", 3);
            // Quotes and angle brackets must survive XML escaping.
            tag.Description = "A \"quoted\" <description>";
            tag.TagParameter.SetValue(name1, value1);
            tag.TagParameter.SetValue(name2, value2);
            tag.TagParameter.SetValue(name3, value3);
            string file = TempFile("kind.xml");
            config.Save(file);

            Tag loaded = MachineOf(TagConfig.Load(file), "AGP1").Items.OfType<Tag>().Single();

            Assert.Equal(dataType, loaded.DataType);
            Assert.Equal(tag.Description, loaded.Description);
            Assert.Equal(tag.DeviceAddress, loaded.DeviceAddress);
            Assert.Equal(3, loaded.DataCount);
            // All parameter values are compared in name order, not only the three that were set.
            Assert.Equal(tag.TagParameter.GetParamNames().Select(tag.TagParameter.GetValue),
                loaded.TagParameter.GetParamNames().Select(loaded.TagParameter.GetValue));
            // A null result means the loaded tag passes every rule.
            Assert.Null(loaded.Verify());
        }

        [Fact]
        public void AnalogRangesKeepTheirFractionThroughSaveAndLoadWhereTheDecimalSeparatorIsAComma()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the decimal separator is a comma, so SetValue reads "-20,5" as -20.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                TagConfig config = new TagConfig();
                Tag tag = AddTag(MachineOf(config, "AGP1"), DataType.Double, "Tag", "LS010", 1);
                tag.TagParameter.SetValue("LowEU", "-20,5");
                tag.TagParameter.SetValue("LowInstrumentRange", "0,5");
                string file = TempFile("comma.xml");
                config.Save(file);

                // The loaded values are checked as numbers, with their fractions kept.
                Tag loaded = MachineOf(TagConfig.Load(file), "AGP1").Items.OfType<Tag>().Single();

                Assert.Equal(-20.5, Convert.ToDouble(loaded.TagParameter.GetValue("LowEU")));
                Assert.Equal(0.5, Convert.ToDouble(loaded.TagParameter.GetValue("LowInstrumentRange")));
            }
            finally
            {
                // The culture is put back even when an assertion fails, so later tests on this
                // thread keep the original one.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FileBreakingTheSchemaOrMissingIsRefused()
        {
            string file = TempFile("broken.xml");
            // The file is built from a fragment and written in full before Load reads it.
            File.WriteAllText(file, JobTests.Config("<ProServerEX Name='PC1' Enable='true'><Device Name='PLC2' Enable='true' /></ProServerEX>"));
            // TempFile only builds a path, so missing.xml never exists.
            string missing = TempFile("missing.xml");

            // Breaking the schema surfaces as InvalidOperationException or a derived type.
            Assert.ThrowsAny<InvalidOperationException>(() => TagConfig.Load(file));
            // A missing file gives a library exception whose message names the full path.
            Assert.Equal("The file " + missing + " could not be opened.",
                Assert.Throws<DalmeVikFileNotFoundException>(() => TagConfig.Load(missing)).Message);
        }

        private static ValidEnumValue EnumRule(DataType dataType, string name)
        {
            // Looks up the rule class by the data type's name and takes the parameter's rule. The
            // cast fails if that rule is not an enum rule.
            return (ValidEnumValue)TagValidValues.GetValidClass(dataType.ToString()).GetValidValue(name);
        }
    }
}
