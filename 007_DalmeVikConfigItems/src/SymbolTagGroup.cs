/*
 * Represents a tag group bound to a symbol: a TagGroup that also implements ISymbol and carries a
 * symbol name and a description. It can be built from a name, from NPX_SymbolInformationEX symbol
 * data, or from the level-1 and level-2 schema groups. The schema constructors build the child
 * tree recursively, and because level 2 carries only tags, nesting stops two group levels deep.
 * Helpers check whether this group or any nested symbol group is an array, either among the stored
 * children or among the items TagUtility reads as NPX symbols. The XML output adds the symbol
 * attributes to the base group element.
 */
using System;
using DalmeVik.Config.Schemas.TagConfig;
using DalmeVik.Config.ProEasy;
using System.Xml;

namespace DalmeVik.Config.Items
{
    public class SymbolTagGroup : TagGroup, ISymbol
    {
        private string _SymbolName;
        private string _Description;

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        public SymbolTagGroup(ItemManager parentItem, string name, DataType dataType)
            : base(parentItem, name, dataType)
        {
        }

        /// <summary>
        /// Name and SymbolName both come from the symbol's name. DataCount passes through
        /// TagGroup's setter, which turns 0 into 1; for example, a count of 4 makes IsArray true.
        /// </summary>
        public SymbolTagGroup(ItemManager parentItem, NPX_SymbolInformationEX symbolInfo)
            : base(parentItem, symbolInfo.SymbolName, DataType.Group)
        {
            SymbolName = symbolInfo.SymbolName;
            DataCount = symbolInfo.DataCount;

            // Keeps the comment whole when it fits, otherwise only its first MaxDescriptionLength
            // characters.
            int length = Math.Min(symbolInfo.Comment.Length, TagUtility.MaxDescriptionLength);
            Description = symbolInfo.Comment.Substring(0, length);
        }

        /// <summary>
        /// Enable and the child items come from the schema; DataCount keeps its default of 1 on
        /// this path.
        /// </summary>
        internal SymbolTagGroup(ItemManager parentItem, tLevel1SymbolTagGroup tTagGroup)
            : base(parentItem, tTagGroup.Name, DataType.Group)
        {
            SymbolName = tTagGroup.SymbolName;
            Description = tTagGroup.Description;
            Enable = tTagGroup.Enable;

            // Children are added through InternalAdd, which drops any item whose ISymbol status
            // differs from this group's.
            Initialize(
                tTagGroup.TagGroup,
                tTagGroup.AnalogTag,
                tTagGroup.DigitalTag,
                tTagGroup.StringTag);
        }

        internal SymbolTagGroup(ItemManager parentItem, tLevel2SymbolTagGroup tTagGroup)
            : base(parentItem, tTagGroup.Name, DataType.Group)
        {
            SymbolName = tTagGroup.SymbolName;
            Description = tTagGroup.Description;
            Enable = tTagGroup.Enable;

            // A level-2 group has no group children in the schema, hence null for the group array.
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
            get { return DalmeVik.Config.Items.ItemType.TagGroupWithSymbol; }
        }

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        private void Initialize(
            tLevel2SymbolTagGroup[] tTagGroups,
            tAnalogSymbolTag[] tAnalogTags,
            tDigitalSymbolTag[] tDigitalTags,
            tStringSymbolTag[] tStringTags)
        {
            //## Tag group
            if (tTagGroups != null)
            {
                // Children are added in a fixed order: nested groups, then analog, digital and
                // string tags. Null array entries are skipped, and each nested group builds its
                // own subtree in its constructor.
                foreach (tLevel2SymbolTagGroup tTagGroup in tTagGroups)
                {
                    if (tTagGroup != null)
                    {
                        SymbolTagGroup tagGroup = new SymbolTagGroup(this, tTagGroup);
                        InternalAdd(tagGroup);
                    }
                }
            }

            //## AnalogTag
            if (tAnalogTags != null)
            {
                foreach (tAnalogSymbolTag tAnalogTag in tAnalogTags)
                {
                    if (tAnalogTag != null)
                    {
                        SymbolTag tag = new SymbolTag(this, tAnalogTag);
                        InternalAdd(tag);
                    }
                }
            }

            //## DigitalTag
            if (tDigitalTags != null)
            {
                foreach (tDigitalSymbolTag tDigitalTag in tDigitalTags)
                {
                    if (tDigitalTag != null)
                    {
                        SymbolTag tag = new SymbolTag(this, tDigitalTag);
                        InternalAdd(tag);
                    }
                }
            }

            //## StringTag
            if (tStringTags != null)
            {
                foreach (tStringSymbolTag tStringTag in tStringTags)
                {
                    if (tStringTag != null)
                    {
                        SymbolTag tag = new SymbolTag(this, tStringTag);
                        InternalAdd(tag);
                    }
                }
            }
        }

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        public bool ContainsGroupArray()
        {
            // A group counts as an array when its DataCount exceeds 1, which answers true without
            // visiting children.
            if (IsArray)
            {
                return true;
            }

            // Recurses only into nested SymbolTagGroup children of NormalItems, ignoring tags and
            // other item kinds; the result is false when no such array exists at any depth.
            foreach (ItemManager item in NormalItems)
            {
                SymbolTagGroup group = item as SymbolTagGroup;
                if (group != null)
                {
                    if (group.ContainsGroupArray())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        public bool ContainsGroupArrayNPX()
        {
            if (IsArray)
            {
                return true;
            }

            // Same walk as ContainsGroupArray, but over the items TagUtility reads as NPX symbols
            // instead of the stored children; each nested group repeats that read for itself.
            ItemManager[] npxItems = GetNPXItems(false);

            foreach (ItemManager item in npxItems)
            {
                SymbolTagGroup group = item as SymbolTagGroup;
                if (group != null)
                {
                    if (group.ContainsGroupArrayNPX())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        //------------------------------------------------------------
        //
        //------------------------------------------------------------
        protected override XmlElement ToInternalXmlElement(XmlDocument config)
        {
            // Starts from TagGroup's element (element name, Name, Enable) and adds the two symbol
            // attributes, so symbol groups share the group element name.
            XmlElement xmlElement = base.ToInternalXmlElement(config);

            xmlElement.SetAttribute("SymbolName", SymbolName);
            xmlElement.SetAttribute("Description", Description);

            return xmlElement;
        }

        //----------------------------------------------------------------------
        //      Verify
        //----------------------------------------------------------------------
        public override TagConfigurationError Verify()
        {
            // Uses the symbol-tag checks rather than the device-tag checks that TagGroup applies.
            TagConfigurationError error = TagUtility.VerifySymbolTag(this);
            return error;
        }

        //----------------------------------------------------------------------
        //      GetNPXItems
        //----------------------------------------------------------------------
        public override ItemManager[] GetNPXItems(bool readAllChildren)
        {
            // Delegates to TagUtility; ContainsGroupArrayNPX relies on this to walk the symbol
            // tree.
            return TagUtility.ReadNpxSymbols(this, readAllChildren);
        }

        //------------------------------------------------------------
        //      ISymbol interface
        //------------------------------------------------------------
        public override String Description
        {
            // A null description reads as empty, so the XML attribute and any display text never
            // get null.
            get { return (_Description != null) ? _Description : string.Empty; }
            set { _Description = value; }
        }
        public String SymbolName
        {
            get { return _SymbolName; }
            set { _SymbolName = value; }
        }
        public string FullSymbolName
        {
            // Computed by TagUtility on each read rather than stored.
            get { return TagUtility.GetFullName(this); }
        }
    }
}
