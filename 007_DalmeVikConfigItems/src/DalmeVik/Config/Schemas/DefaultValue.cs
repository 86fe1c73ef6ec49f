/*
 * Describes, as XmlSerializer classes, the document of default parameters. The root DefaultValues
 * has one element per data type, and each element holds that type's defaults as attributes. The
 * ten numeric types share tAnalogParam, Bit uses tDigitalParam and String uses tStringParam. Every
 * type, the root included, is bound to the namespace NS.
 */
using System.Xml.Serialization;

// Classes of the default-parameter documents (Database\DefaultValue.xml, UserDefaultValue.xml), in the form
// xsd.exe /classes /fields gives them: one parameter set per data type.
namespace DalmeVik.Config.Schemas.DefaultValue
{
    [XmlType(Namespace = DefaultValues.NS)]
    [XmlRoot(Namespace = DefaultValues.NS, IsNullable = false)]
    public class DefaultValues
    {
        /// <summary>
        /// Used by every [XmlType] and by the [XmlRoot] in this namespace, so changing it changes
        /// which documents these classes read and write.
        /// </summary>
        internal const string NS = "http://Peltetro/DalmeVik/2006/DefaultValue";

        /// <summary>
        /// An element missing from the document leaves its field null after deserialization, so
        /// code that reads a type's defaults must check for null.
        /// </summary>
        public tAnalogParam SignedWord;
        public tAnalogParam UnsignedWord;
        public tAnalogParam HEXWord;
        public tAnalogParam BCDWord;
        public tAnalogParam SignedDWord;
        public tAnalogParam UnsignedDWord;
        public tAnalogParam HEXDWord;
        public tAnalogParam BCDDWord;
        public tAnalogParam Float;
        public tAnalogParam Double;
        public tDigitalParam Bit;
        public tStringParam String;
    }

    [XmlType(Namespace = DefaultValues.NS)]
    public class tAnalogParam
    {
        /// <summary>
        /// The numeric and enum attributes have no Specified flag, so the serializer always writes
        /// them, and a missing one reads as 0 or as the enum's first member.
        /// </summary>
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

        [XmlAttribute]
        public ushort ScanCycle;
    }

    [XmlType(Namespace = DefaultValues.NS)]
    public class tDigitalParam
    {
        [XmlAttribute]
        public string OpenLabel;

        [XmlAttribute]
        public string CloseLabel;

        [XmlAttribute]
        public eInverse Inverse;

        [XmlAttribute]
        public eDigitalSimulation Simulation;

        [XmlAttribute]
        public ushort ScanCycle;
    }

    [XmlType(Namespace = DefaultValues.NS)]
    public class tStringParam
    {
        [XmlAttribute]
        public bool NullTermination;

        [XmlAttribute]
        public eStringSimulation Simulation;

        [XmlAttribute]
        public ushort ScanCycle;
    }

    /// <summary>
    /// Without [XmlEnum] the XML text is the member name as written, such as Binary_8Bit. The tag
    /// configuration's eSignalCondition writes 8Bit Binary instead, so a text from one document
    /// does not parse as the other's enum.
    /// </summary>
    [XmlType(Namespace = DefaultValues.NS)]
    public enum eSignalCondition
    {
        None,
        Binary_8Bit,
        Binary_12Bit,
        Binary_13Bit,
        Binary_15Bit,
        Linear,
        SQRT,
        BCD_3,
        BCD_4,
        BCD
    }

    [XmlType(Namespace = DefaultValues.NS)]
    public enum eInverse
    {
        False,
        True
    }

    [XmlType(Namespace = DefaultValues.NS)]
    public enum eAnalogSimulation
    {
        None,
        INC,
        RND,
        SIN,
        COS,
        CSV
    }

    [XmlType(Namespace = DefaultValues.NS)]
    public enum eDigitalSimulation
    {
        None,
        RND
    }

    [XmlType(Namespace = DefaultValues.NS)]
    public enum eStringSimulation
    {
        None,
        CSV
    }
}
