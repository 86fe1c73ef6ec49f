/*
 * Represents a symbol sheet under a machine, holding tag groups and symbol tags as children. Built
 * from live sheet information, it starts empty, and GetNPXItems reads its symbols through
 * TagUtility. Built from a tag-config tSymbolSheet, it adds a group for each tag group and a
 * SymbolTag for each analog, digital and string tag, skipping null arrays and null entries.
 * InternalAdd and AddRange accept only items that implement ISymbol. Verify checks the sheet
 * against the live machine, and the sheet answers to ISymbol with its own name.
 */
using System.Xml;

using DalmeVik.Config.Schemas.TagConfig;

namespace DalmeVik.Config.Items
{
    public class SymbolSheet : ItemManager, ISymbol
    {
        public SymbolSheet(Machine machine, ProEasy.NPX_SymbolSheetInformation sheetInfo)
            : base(machine, sheetInfo.SymbolSheetName)
        {
        }

        internal SymbolSheet(Machine machine, tSymbolSheet tSymbolSheet)
            : base(machine, tSymbolSheet.Name)
        {
            // Enable comes from the schema; the live constructor does not set it.
            Enable = tSymbolSheet.Enable;

            if (tSymbolSheet.TagGroup != null)
            {
                SymbolTagGroup group;

                foreach (tLevel1SymbolTagGroup tGroup in tSymbolSheet.TagGroup)
                {
                    if (tGroup == null)
                    {
                        continue;
                    }

                    group = new SymbolTagGroup(this, tGroup);
                    InternalAdd(group);
                }
            }

            if (tSymbolSheet.AnalogTag != null)
            {
                SymbolTag symbol;

                foreach (tAnalogSymbolTag tSymbol in tSymbolSheet.AnalogTag)
                {
                    if (tSymbol == null)
                    {
                        continue;
                    }

                    symbol = new SymbolTag(this, tSymbol);
                    InternalAdd(symbol);
                }
            }

            if (tSymbolSheet.DigitalTag != null)
            {
                SymbolTag symbol;

                foreach (tDigitalSymbolTag tSymbol in tSymbolSheet.DigitalTag)
                {
                    if (tSymbol == null)
                    {
                        continue;
                    }

                    symbol = new SymbolTag(this, tSymbol);
                    InternalAdd(symbol);
                }
            }

            if (tSymbolSheet.StringTag != null)
            {
                SymbolTag symbol;

                foreach (tStringSymbolTag tSymbol in tSymbolSheet.StringTag)
                {
                    if (tSymbol == null)
                    {
                        continue;
                    }

                    symbol = new SymbolTag(this, tSymbol);
                    InternalAdd(symbol);
                }
            }
        }

        public override ItemType ItemType
        {
            get { return ItemType.SymbolSheet; }
        }

        internal override void InternalAdd(ItemManager newItem)
        {
            // Items that are not ISymbol are dropped without error, so a caller cannot tell that
            // an add was ignored.
            if (!(newItem is ISymbol))
            {
                return;
            }

            base.InternalAdd(newItem);
        }

        public override void AddRange(ItemManager[] items)
        {
            // Each item goes through the filtered InternalAdd; a null array adds nothing.
            if (items == null)
            {
                return;
            }

            foreach (ItemManager item in items)
            {
                InternalAdd(item);
            }
        }

        protected override XmlElement ToInternalXmlElement(XmlDocument config)
        {
            XmlElement element = config.CreateElement(null, "SymbolSheet", TagConfig.XML_NS_TAGCONFIG);
            element.SetAttribute("Name", Name);
            element.SetAttribute("Enable", XmlConvert.ToString(Enable));
            return element;
        }

        public override ItemManager[] GetNPXItems(bool readAllChildren)
        {
            return TagUtility.ReadNpxSymbols(this, readAllChildren);
        }

        public override TagConfigurationError Verify()
        {
            TagConfigurationError error = null;
            Machine machine = GetMachine();

            // Without a machine above it, the sheet cannot be looked up through the API, so this
            // is reported before any call.
            if (machine == null)
            {
                error = new MachineNotFoundError(this);
                return error;
            }

            try
            {
                // The count itself is unused; the call matters only for the exceptions below, each
                // mapped to its own error, while any other exception propagates.
                TagUtility.GetSymbolCount(machine.GetFullName(), Name);
            }
            catch (ProEasy.NodeNotFoundException)
            {
                error = new NodeNotFoundError(this);
            }
            catch (ProEasy.MachineNotFoundException)
            {
                error = new MachineNotFoundError(this);
            }
            catch (ProEasy.InvalidSymbolOrDeviceException)
            {
                error = new SymbolSheetNotFoundError(this);
            }

            // Null means the sheet was found.
            return error;
        }

        public static bool ExistsNPX(string nodeMachineName, string symbolSheetName)
        {
            ProEasy.NPX_SymbolInformation symbol;
            try
            {
                // Any exception during the lookup counts as not found. The result is true only
                // when the name refers to an item of kind SymbolSheet, so a tag of the same name
                // gives false.
                symbol = TagUtility.GetSymbolInformation(nodeMachineName, symbolSheetName);
                if (symbol.AppKind == ProEasy.ProEasyDataType.SymbolSheet)
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        #region ISymbol メンバ

        public string SymbolName
        {
            get { return Name; }
            // Setting SymbolName renames the sheet.
            set { Name = value; }
        }

        public string FullSymbolName
        {
            // A sheet's full symbol name is just its own name.
            get { return SymbolName; }
        }

        #endregion
    }
}
