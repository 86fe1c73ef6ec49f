using System.Xml.Serialization;

// Classes of the rule table Database\ValidValues.xml, in the form xsd.exe /classes /fields gives them: classes
// of rules, each rule named after the parameter it checks.
namespace DalmeVik.Config.Schemas.ValidValues
{
    [XmlType(Namespace = ValidValues.NS)]
    [XmlRoot(Namespace = ValidValues.NS, IsNullable = false)]
    public class ValidValues
    {
        internal const string NS = "http://Peltetro/DalmeVik/2006/ValidValues";

        [XmlElement("ValidClass")]
        public tValidClass[] ValidClass;
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tValidClass
    {
        [XmlAttribute]
        public string Name;

        public tValidValues Default;

        [XmlElement("Swap")]
        public tTargetParameter[] Swap;
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tValidValues
    {
        [XmlElement("Enum")]
        public tEnumType[] Enum;

        [XmlElement("Numeric")]
        public tNumericType[] Numeric;

        [XmlElement("FixedDecimalPoint")]
        public tFixedDecimalPointType[] FixedDecimalPoint;

        [XmlElement("RangeLow")]
        public tRangeLowType[] RangeLow;

        [XmlElement("RangeHigh")]
        public tRangeHighType[] RangeHigh;

        [XmlElement("Bool")]
        public tBoolType[] Bool;

        [XmlElement("String")]
        public tStringType[] String;

        [XmlElement("RefScanCycle")]
        public tRefScanCycle[] RefScanCycle;
    }

    /// <summary>
    /// A rule that applies instead of the default one while the related parameter has one of the listed values.
    /// </summary>
    [XmlType(Namespace = ValidValues.NS)]
    public class tTargetParameter
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public string RelationParamName;

        [XmlElement("Condition")]
        public tCondition[] Condition;
    }

    /// <summary>
    /// The related parameter's value (its enum name) and the one rule that goes with it.
    /// </summary>
    [XmlType(Namespace = ValidValues.NS)]
    public class tCondition
    {
        [XmlAttribute]
        public string Value;

        public tEnumType Enum;
        public tNumericType Numeric;
        public tFixedDecimalPointType FixedDecimalPoint;
        public tRangeLowType RangeLow;
        public tRangeHighType RangeHigh;
        public tBoolType Bool;
        public tStringType String;
    }

    [XmlType(Namespace = ValidValues.NS)]
    public abstract class tValidValue
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public int DispOrder;
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tEnumType : tValidValue
    {
        [XmlElement("EnumVal")]
        public tEnumValue[] EnumVal;
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tEnumValue
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public long Value;
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tNumericType : tValidValue
    {
        [XmlAttribute]
        public eType Type;

        [XmlAttribute]
        public double MinValue;

        [XmlAttribute]
        public double MaxValue;

        [XmlAttribute]
        public bool MinExclusive;

        [XmlIgnore]
        public bool MinExclusiveSpecified;

        [XmlAttribute]
        public bool MaxExclusive;

        [XmlIgnore]
        public bool MaxExclusiveSpecified;
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tFixedDecimalPointType : tNumericType
    {
        [XmlAttribute]
        public int DecimalDigits;
    }

    /// <summary>
    /// A lower limit whose upper bound is the current value of the parameter MaxValueItem names.
    /// </summary>
    [XmlType(Namespace = ValidValues.NS)]
    public class tRangeLowType : tValidValue
    {
        [XmlAttribute]
        public eType Type;

        [XmlAttribute]
        public double MinValue;

        [XmlAttribute]
        public string MaxValueItem;

        [XmlAttribute]
        public bool MinExclusive;

        [XmlIgnore]
        public bool MinExclusiveSpecified;

        [XmlAttribute]
        public bool MaxExclusive;

        [XmlIgnore]
        public bool MaxExclusiveSpecified;
    }

    /// <summary>
    /// An upper limit whose lower bound is the current value of the parameter MinValueItem names.
    /// </summary>
    [XmlType(Namespace = ValidValues.NS)]
    public class tRangeHighType : tValidValue
    {
        [XmlAttribute]
        public eType Type;

        [XmlAttribute]
        public double MaxValue;

        [XmlAttribute]
        public string MinValueItem;

        [XmlAttribute]
        public bool MinExclusive;

        [XmlIgnore]
        public bool MinExclusiveSpecified;

        [XmlAttribute]
        public bool MaxExclusive;

        [XmlIgnore]
        public bool MaxExclusiveSpecified;
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tBoolType : tValidValue
    {
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tRefScanCycle : tValidValue
    {
    }

    [XmlType(Namespace = ValidValues.NS)]
    public class tStringType : tValidValue
    {
        [XmlAttribute]
        public long MinValue;

        [XmlAttribute]
        public long MaxValue;

        [XmlAttribute]
        public string InvalidChars;
    }

    /// <summary>
    /// The .NET type a numeric value must fit; the text is the type's full name.
    /// </summary>
    [XmlType(Namespace = ValidValues.NS)]
    public enum eType
    {
        [XmlEnum("System.UInt16")]
        SystemUInt16,
        [XmlEnum("System.Int32")]
        SystemInt32,
        [XmlEnum("System.Double")]
        SystemDouble
    }
}
