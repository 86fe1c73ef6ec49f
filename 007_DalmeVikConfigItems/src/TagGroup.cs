/*
 * Models a plain tag group in the item tree: an ItemManager that also implements ITag so it can
 * sit beside tags, with its data type fixed to Group and no device address. A level-1 schema group
 * builds nested level-2 groups plus analog, digital and string tags, while a level-2 group holds
 * only tags. InternalAdd keeps symbol and non-symbol items from mixing. ToInternalXmlElement
 * writes the group element that SymbolTagGroup extends.
 */
using System;
using DalmeVik.Config.IO;
using DalmeVik.Config.Schemas.TagConfig;
using System.Xml;


namespace DalmeVik.Config.Items
{
    public class TagGroup : ItemManager, ITag
    {
        /// <summary>
        /// Defaults to 1, meaning a single group rather than an array; the setter never stores 0.
        /// </summary>
        private ushort _DataCount = 1;

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        public TagGroup(ItemManager parentItem, string name, DataType dataType)
            : base(parentItem, name)
        {
        }

        /// <summary>
        /// Copies Enable and then builds the children; DataCount is not read from the schema here
        /// and stays 1.
        /// </summary>
        internal TagGroup(ItemManager parentItem, tLevel1TagGroup tTagGroup)
            : base(parentItem, tTagGroup.Name)
        {
            Enable = tTagGroup.Enable;

            Initialize(
                tTagGroup.TagGroup,
                tTagGroup.AnalogTag,
                tTagGroup.DigitalTag,
                tTagGroup.StringTag);
        }

        internal TagGroup(ItemManager parentItem, tLevel2TagGroup tTagGroup)
            : base(parentItem, tTagGroup.Name)
        {
            Enable = tTagGroup.Enable;

            Initialize(
                null,
                tTagGroup.AnalogTag,
                tTagGroup.DigitalTag,
                tTagGroup.StringTag);
        }

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        public override ItemType ItemType
        {
            get { return DalmeVik.Config.Items.ItemType.TagGroup; }
        }

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        private void Initialize(
            tLevel2TagGroup[] tTagGroups,
            tAnalogTag[] tAnalogTags,
            tDigitalTag[] tDigitalTags,
            tStringTag[] tStringTags)
        {
            //## Tag group
            if (tTagGroups != null)
            {
                // Null array entries are skipped. Children are added as nested groups first, then
                // analog, digital and string tags, each through InternalAdd.
                foreach (tLevel2TagGroup tTagGroup in tTagGroups)
                {
                    if (tTagGroup != null)
                    {
                        TagGroup tagGroup = new TagGroup(this, tTagGroup);
                        InternalAdd(tagGroup);
                    }
                }
            }

            //## AnalogTag
            if (tAnalogTags != null)
            {
                foreach (tAnalogTag tAnalogTag in tAnalogTags)
                {
                    if (tAnalogTag != null)
                    {
                        Tag tag = new Tag(this, tAnalogTag);
                        InternalAdd(tag);
                    }
                }
            }

            //## DigitalTag
            if (tDigitalTags != null)
            {
                foreach (tDigitalTag tDigitalTag in tDigitalTags)
                {
                    if (tDigitalTag != null)
                    {
                        Tag tag = new Tag(this, tDigitalTag);
                        InternalAdd(tag);
                    }
                }
            }

            //## StringTag
            if (tStringTags != null)
            {
                foreach (tStringTag tStringTag in tStringTags)
                {
                    if (tStringTag != null)
                    {
                        Tag tag = new Tag(this, tStringTag);
                        InternalAdd(tag);
                    }
                }
            }

        }

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        internal override void InternalAdd(ItemManager newItem)
        {
            // The XOR is true when exactly one side implements ISymbol. In that case a plain group
            // ignores a symbol item and a symbol group ignores a plain one, returning without
            // adding and without an error. Matching kinds go on to ItemManager.InternalAdd.
            if ((this is ISymbol) ^ (newItem is ISymbol))
            {
                return;
            }

            base.InternalAdd(newItem);
        }

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        protected override XmlElement ToInternalXmlElement(XmlDocument config)
        {
            // The element name is the TagType member name for TagGroup, in the tag configuration
            // namespace; SymbolTagGroup reuses this element and adds its own attributes.
            string stag
                = Enum.GetName(typeof(TagType), TagType.TagGroup);

            XmlElement xmlElement
                    = config.CreateElement(null,
                                            stag,
                                            TagConfig.XML_NS_TAGCONFIG);

            xmlElement.SetAttribute("Name", Name);
            // XmlConvert writes Enable as lowercase true or false.
            xmlElement.SetAttribute("Enable", XmlConvert.ToString(Enable));
            return xmlElement;
        }

        //----------------------------------------------------------------------
        //      Verify
        //----------------------------------------------------------------------
        public override TagConfigurationError Verify()
        {
            // Applies the device-tag checks; SymbolTagGroup overrides this with the symbol checks.
            TagConfigurationError error = TagUtility.VerifyDeviceTag(this);
            return error;
        }

        //----------------------------------------------------------------------
        //      ITag Interface Proppty
        //----------------------------------------------------------------------
        public string Name
        {
            // Exposes ItemManager's Name so the group satisfies ITag.
            get { return base.Name; }
            set { base.Name = value; }
        }
        public string DeviceAddress { 
            // A group has no device address: reads give an empty string and writes are ignored,
            // like the DataType setter below.
            get { return string.Empty; }
            set { /*nop*/ }
        }
        public DataType DataType
        {
            get { return DataType.Group; }
            set { /*nop*/ }
        }
        public ushort DataCount
        {
            get { return _DataCount ; }
            // Zero is stored as 1; for example, setting 0 leaves DataCount at 1 and IsArray false.
            set { _DataCount = (value == 0) ? ( ushort ) 1 : value ;  }
        }
        public TagParameter TagParameter
        {
            // Groups carry no tag parameters, so callers get null here.
            get { return null; }
        }

        public bool IsArray
        {
            // True only for a DataCount of 2 or more; for example, 1 gives false and 3 gives true.
            get { return ( DataCount > 1 )? true : false; }
        }

    }
}
