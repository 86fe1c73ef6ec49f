/*
 * Maps the tag-configuration XML document onto XmlSerializer classes and gives the schema text of
 * its enum values. The root holds the NPX information and four arrays of nodes, each node holds
 * one or more devices, and each device holds symbol sheets, tag groups up to two levels deep, and
 * analog, digital and string tags. Each symbol sheet holds a parallel tree built from the symbol
 * variants of those groups and tags. TagConfigEnumInfo scans this namespace's enums by reflection
 * once and maps each value to its [XmlEnum] text or member name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

// Classes of the tag-configuration document (Schemas\DalmeVik_TagConfig.xsd), in the form xsd.exe /classes /fields
// gives them: one class per complex type, an array for each repeated child, [XmlEnum] for the schema's texts.
namespace DalmeVik.Config.Schemas.TagConfig
{
    [XmlType(Namespace = TagConfiguration.NS)]
    [XmlRoot(Namespace = TagConfiguration.NS, IsNullable = false)]
    public class TagConfiguration
    {
        /// <summary>
        /// Every type in this namespace is bound to it, so elements in any other namespace are not
        /// read into these classes.
        /// </summary>
        internal const string NS = "http://Peltetro/DalmeVik/2006/TagConfig";

        public tNPXInformation NPXInformation;

        /// <summary>
        /// [XmlElement] with no wrapper makes each ProServerEX element a direct child of the root.
        /// When none is present the array stays null rather than empty.
        /// </summary>
        [XmlElement("ProServerEX")]
        public tProServerEX[] ProServerEX;

        [XmlElement("GP3000Series")]
        public tGP3000Series[] GP3000Series;

        [XmlElement("GPSeries")]
        public tGPSeries[] GPSeries;

        [XmlElement("WinGP")]
        public tWinGP[] WinGP;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tNPXInformation
    {
        [XmlAttribute]
        public string BaseFileName;

        [XmlAttribute]
        public uint BuiledNumber;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tProServerEX
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public bool Enable;

        /// <summary>
        /// A ProServerEX node holds a single Device element, while tGP3000Series and tWinGP hold
        /// arrays of devices.
        /// </summary>
        public tProServerEXDevice Device;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tGP3000Series
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public bool Enable;

        /// <summary>
        /// These devices carry a free string Name, unlike tGPDevice and tProServerEXDevice, whose
        /// names come from one-member enums.
        /// </summary>
        [XmlElement("Device")]
        public tGP3000Device[] Device;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tGPSeries
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public bool Enable;

        public tGPDevice Device;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tWinGP
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public bool Enable;

        [XmlElement("Device")]
        public tGP3000Device[] Device;
    }

    /// <summary>
    /// What every device holds: its symbol sheets, tag groups and tags.
    /// </summary>
    [XmlType(Namespace = TagConfiguration.NS)]
    public abstract class tDevice
    {
        /// <summary>
        /// A plain bool attribute with no Specified flag, so it is always written, and a document
        /// that omits it reads as false.
        /// </summary>
        [XmlAttribute]
        public bool Enable;

        [XmlElement("SymbolSheet")]
        public tSymbolSheet[] SymbolSheet;

        /// <summary>
        /// Level-one groups may nest tLevel2TagGroup, which has no TagGroup field, so group nesting
        /// stops at two levels.
        /// </summary>
        [XmlElement("TagGroup")]
        public tLevel1TagGroup[] TagGroup;

        [XmlElement("AnalogTag")]
        public tAnalogTag[] AnalogTag;

        [XmlElement("DigitalTag")]
        public tDigitalTag[] DigitalTag;

        [XmlElement("StringTag")]
        public tStringTag[] StringTag;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tProServerEXDevice : tDevice
    {
        [XmlAttribute]
        public eProServerEXDeviceName Name;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tGP3000Device : tDevice
    {
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tGPDevice : tDevice
    {
        [XmlAttribute]
        public eGPDeviceName Name;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tSymbolSheet
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public bool Enable;

        /// <summary>
        /// This mirrors the device's own tree with the symbol types, which add SymbolName and, on
        /// groups, Description.
        /// </summary>
        [XmlElement("TagGroup")]
        public tLevel1SymbolTagGroup[] TagGroup;

        [XmlElement("AnalogTag")]
        public tAnalogSymbolTag[] AnalogTag;

        [XmlElement("DigitalTag")]
        public tDigitalSymbolTag[] DigitalTag;

        [XmlElement("StringTag")]
        public tStringSymbolTag[] StringTag;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tLevel1TagGroup
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public bool Enable;

        [XmlElement("TagGroup")]
        public tLevel2TagGroup[] TagGroup;

        [XmlElement("AnalogTag")]
        public tAnalogTag[] AnalogTag;

        [XmlElement("DigitalTag")]
        public tDigitalTag[] DigitalTag;

        [XmlElement("StringTag")]
        public tStringTag[] StringTag;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tLevel2TagGroup
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public bool Enable;

        [XmlElement("AnalogTag")]
        public tAnalogTag[] AnalogTag;

        [XmlElement("DigitalTag")]
        public tDigitalTag[] DigitalTag;

        [XmlElement("StringTag")]
        public tStringTag[] StringTag;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tLevel1SymbolTagGroup
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public string SymbolName;

        [XmlAttribute]
        public string Description;

        [XmlAttribute]
        public bool Enable;

        [XmlElement("TagGroup")]
        public tLevel2SymbolTagGroup[] TagGroup;

        [XmlElement("AnalogTag")]
        public tAnalogSymbolTag[] AnalogTag;

        [XmlElement("DigitalTag")]
        public tDigitalSymbolTag[] DigitalTag;

        [XmlElement("StringTag")]
        public tStringSymbolTag[] StringTag;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tLevel2SymbolTagGroup
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public string SymbolName;

        [XmlAttribute]
        public string Description;

        [XmlAttribute]
        public bool Enable;

        [XmlElement("AnalogTag")]
        public tAnalogSymbolTag[] AnalogTag;

        [XmlElement("DigitalTag")]
        public tDigitalSymbolTag[] DigitalTag;

        [XmlElement("StringTag")]
        public tStringSymbolTag[] StringTag;
    }

    /// <summary>
    /// The attributes every tag has.
    /// </summary>
    [XmlType(Namespace = TagConfiguration.NS)]
    public abstract class tTag
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public bool Enable;

        [XmlAttribute]
        public string Description;

        [XmlAttribute]
        public string DeviceAddress;

        /// <summary>
        /// Being ushort, a DataCount or ScanCycle outside 0 to 65535 in the XML makes
        /// deserialization throw.
        /// </summary>
        [XmlAttribute]
        public ushort DataCount;

        [XmlAttribute]
        public ushort ScanCycle;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tAnalogTag : tTag
    {
        [XmlAttribute]
        public eAnalogDataType DataType;

        [XmlAttribute]
        public double LowEU;

        [XmlAttribute]
        public double HighEU;

        [XmlAttribute]
        public ushort DecimalPoint;

        [XmlAttribute]
        public string EngineeringUnit;

        [XmlAttribute]
        public float DeadBand;

        [XmlAttribute]
        public eSignalCondition SignalCondition;

        [XmlAttribute]
        public double LowInstrumentRange;

        [XmlAttribute]
        public double HighInstrumentRange;

        [XmlAttribute]
        public eAnalogSimulation Simulation;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tDigitalTag : tTag
    {
        [XmlAttribute]
        public eDigitalDataType DataType;

        [XmlAttribute]
        public string OpenLabel;

        [XmlAttribute]
        public string CloseLabel;

        [XmlAttribute]
        public eInverse Inverse;

        [XmlAttribute]
        public eDigitalSimulation Simulation;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tStringTag : tTag
    {
        [XmlAttribute]
        public eStringDataType DataType;

        [XmlAttribute]
        public eStringSimulation Simulation;

        [XmlAttribute]
        public bool NullTermination;
    }

    /// <summary>
    /// Because it derives from tAnalogTag, a symbol tag carries every analog attribute plus
    /// SymbolName. The sheet's AnalogTag element reads into this type.
    /// </summary>
    [XmlType(Namespace = TagConfiguration.NS)]
    public class tAnalogSymbolTag : tAnalogTag
    {
        [XmlAttribute]
        public string SymbolName;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tDigitalSymbolTag : tDigitalTag
    {
        [XmlAttribute]
        public string SymbolName;
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public class tStringSymbolTag : tStringTag
    {
        [XmlAttribute]
        public string SymbolName;
    }

    /// <summary>
    /// The name of the one device of a ProServerEX node.
    /// </summary>
    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eProServerEXDeviceName
    {
        /// <summary>
        /// Having a single member, a Name attribute with any text other than PLC1 makes
        /// deserialization throw.
        /// </summary>
        PLC1
    }

    /// <summary>
    /// The name of the one device of a GP-series node.
    /// </summary>
    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eGPDeviceName
    {
        PLC1
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eAnalogDataType
    {
        SignedWord,
        UnsignedWord,
        HEXWord,
        BCDWord,
        SignedDWord,
        UnsignedDWord,
        HEXDWord,
        BCDDWord,
        Float,
        /// <summary>
        /// The document uses the text Double while code uses the member Doble.
        /// TagConfigEnumInfo.ToString returns Double for it.
        /// </summary>
        [XmlEnum("Double")]
        Doble
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eDigitalDataType
    {
        Bit
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eStringDataType
    {
        String
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eSignalCondition
    {
        None,
        /// <summary>
        /// These schema texts begin with digits and cannot be C# identifiers, so [XmlEnum] keeps
        /// the text and the member gets another name; for example, Binary8Bit is written as 8Bit
        /// Binary.
        /// </summary>
        [XmlEnum("8Bit Binary")]
        Binary8Bit,
        [XmlEnum("12Bit Binary")]
        Binary12Bit,
        [XmlEnum("13Bit Binary")]
        Binary13Bit,
        [XmlEnum("15Bit Binary")]
        Binary15Bit,
        Linear,
        SQRT,
        [XmlEnum("3BCD")]
        BCD3,
        [XmlEnum("4BCD")]
        BCD4,
        BCD
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eInverse
    {
        /// <summary>
        /// Written as OFF and ON. The default-value document's eInverse uses False and True
        /// instead.
        /// </summary>
        OFF,
        ON
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eAnalogSimulation
    {
        None,
        Increment,
        Random,
        SIN,
        COS,
        CSV
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eDigitalSimulation
    {
        None,
        CSV
    }

    [XmlType(Namespace = TagConfiguration.NS)]
    public enum eStringSimulation
    {
        None,
        CSV
    }

    /// <summary>
    /// The schema texts of this namespace's enum values, read once from their [XmlEnum] names.
    /// </summary>
    public static class TagConfigEnumInfo
    {
        /// <summary>
        /// Stays null until Create completes. Keys are boxed enum values, and Enum equality
        /// includes the type, so eAnalogSimulation.None and eSignalCondition.None are separate keys
        /// even though both are 0.
        /// </summary>
        private static Dictionary<Enum, string> _Texts;

        public static void Create()
        {
            // Once a scan has finished, later calls return here, so the reflection runs only once.
            if (_Texts != null)
            {
                return;
            }

            // The dictionary is filled locally and assigned only at the end, so an exception
            // during the scan leaves _Texts null and the next call scans again.
            Dictionary<Enum, string> texts = new Dictionary<Enum, string>();
            foreach (Type type in typeof(TagConfigEnumInfo).Assembly.GetTypes())
            {
                // Keeps only enums in exactly this namespace, so same-named enums elsewhere, such
                // as those in Schemas.DefaultValue, are skipped.
                if (!type.IsEnum || type.Namespace != typeof(TagConfigEnumInfo).Namespace)
                {
                    continue;
                }
                // An enum's public static fields are exactly its members; the instance field that
                // holds the value is excluded by these flags.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    XmlEnumAttribute xmlEnum =
                        (XmlEnumAttribute)Attribute.GetCustomAttribute(field, typeof(XmlEnumAttribute));
                    // One entry per member, for example eAnalogDataType.Doble to Double,
                    // eSignalCondition.BCD3 to 3BCD, and eInverse.OFF to OFF.
                    texts.Add((Enum)field.GetValue(null), xmlEnum != null ? xmlEnum.Name : field.Name);
                }
            }
            _Texts = texts;
        }

        public static string ToString(Enum value)
        {
            Create();
            // A value that is not a declared member, such as (eInverse)5, has no entry, so the
            // indexer throws KeyNotFoundException.
            return _Texts[value];
        }
    }
}
