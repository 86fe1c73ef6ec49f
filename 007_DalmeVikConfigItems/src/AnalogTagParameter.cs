/*
 * Holds the settings of an analog tag: engineering-unit range, decimal point, unit text, dead
 * band, signal condition, instrument range, simulation mode and, through the base class, scan
 * cycle. Values come in from a default-value schema object (tAnalogParam) through the constructor,
 * or from a tag-config schema tag (tAnalogTag) through SetTagParameter. They go out as a new
 * tAnalogParam from GetSerializationData or as attributes on an XML element from SetXmlAttribute.
 * Enum fields are translated between the tool's enums and each schema's enums by
 * DefaultValueEnumRelation or TagConfigEnumRelation, matching the schema in use. The properties
 * store whatever they are given, and checking is left to the base class Verify.
 */
using System;
using System.Xml;

using DalmeVik.Config.Schemas.TagConfig;
using DalmeVik.Config.Schemas.DefaultValue;

namespace DalmeVik.Config.Items
{
    public sealed class AnalogTagParameter : TagParameter, IAnalogTagParameter
    {
        private double _LowEU;
        /// <summary>
        /// High ends start at 100 and low ends at 0, so a parameter built without input spans 0 to
        /// 100 in both engineering units and instrument range.
        /// </summary>
        private double _HighEU = 100;
        private ushort _DecimalPoint;
        private string _EngineeringUnit;
        private float _DeadBand;
        private SignalConditionType _SignalCondition;
        private double _LowInstrumentRange;
        private double _HighInstrumentRange = 100;
        private SimulationType _Simulation;

        internal AnalogTagParameter(DataType dataType)
            : base(dataType)
        {
        }

        internal AnalogTagParameter(DataType dataType, tAnalogParam param)
            : base(dataType)
        {
            // A null param leaves every field at its default, for example LowEU 0, HighEU 100 and
            // the base ScanCycle of 1, just as the other constructor does.
            if (param == null)
            {
                return;
            }
            LowEU = param.LowEU;
            HighEU = param.HighEU;
            DecimalPoint = param.DecimalPoint;
            EngineeringUnit = param.EngineeringUnit;
            DeadBand = param.DeadBand;
            // Signal condition and simulation are kept as tool enums, so they are converted from
            // the default-value schema's enums here and converted back in GetSerializationData.
            SignalCondition = DefaultValueEnumRelation.ToToolSignalCondition(param.SignalCondition);
            LowInstrumentRange = param.LowInstrumentRange;
            HighInstrumentRange = param.HighInstrumentRange;
            Simulation = DefaultValueEnumRelation.ToToolSimulation(param.Simulation);
            ScanCycle = param.ScanCycle;
        }

        /// <summary>
        /// Mirrors the constructor field by field, so a tAnalogParam read in and written out again
        /// keeps the same values.
        /// </summary>
        internal override object GetSerializationData()
        {
            tAnalogParam param = new tAnalogParam();
            param.LowEU = LowEU;
            param.HighEU = HighEU;
            param.DecimalPoint = DecimalPoint;
            param.EngineeringUnit = EngineeringUnit;
            param.DeadBand = DeadBand;
            param.SignalCondition = DefaultValueEnumRelation.ToSchmaSignalCondition(SignalCondition);
            param.LowInstrumentRange = LowInstrumentRange;
            param.HighInstrumentRange = HighInstrumentRange;
            param.Simulation = DefaultValueEnumRelation.ToSchmaAnalogSimulation(Simulation);
            param.ScanCycle = ScanCycle;
            return param;
        }

        /// <summary>
        /// Writes the same fields that SetTagParameter reads from a tAnalogTag, using the
        /// tag-config schema's enum names rather than the default-value ones.
        /// </summary>
        internal override void SetXmlAttribute(XmlElement element)
        {
            // Convert.ToString is given the invariant culture, so the XML always uses a "."
            // decimal separator whatever the current locale.
            element.SetAttribute("LowEU", Convert.ToString(LowEU, System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("HighEU", Convert.ToString(HighEU, System.Globalization.CultureInfo.InvariantCulture));
            // DecimalPoint and ScanCycle are unsigned integers, so their text has no decimal
            // separator or sign and needs no culture.
            element.SetAttribute("DecimalPoint", DecimalPoint.ToString());
            element.SetAttribute("EngineeringUnit", EngineeringUnit);
            //DeadBand,OpcServerが小数点第1位まで対応しているため、小数点以下2桁目以下は必ず０にして、小数点第1位の値のみを保存する
            System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
            nfi.NumberDecimalDigits = 1; 
            // A NumberFormatInfo created this way is culture-invariant, so DeadBand is written
            // with a "." separator, no thousands grouping and one decimal. Example: 1234.56 becomes
            // "1234.6".
            element.SetAttribute("DeadBand", DeadBand.ToString("F", nfi));

            // The enum is first mapped to the tag-config schema type and then turned into its XML
            // text by TagConfigEnumInfo.
            Schemas.TagConfig.eSignalCondition condition = TagConfigEnumRelation.ToSchmaSignalCondition(SignalCondition);
            element.SetAttribute("SignalCondition", TagConfigEnumInfo.ToString(condition));
            element.SetAttribute("LowInstrumentRange", Convert.ToString(LowInstrumentRange, System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("HighInstrumentRange", Convert.ToString(HighInstrumentRange, System.Globalization.CultureInfo.InvariantCulture));
            Schemas.TagConfig.eAnalogSimulation simulation = TagConfigEnumRelation.ToSchmaAnalogSimulation(Simulation);
            element.SetAttribute("Simulation", TagConfigEnumInfo.ToString(simulation));
            element.SetAttribute("ScanCycle", ScanCycle.ToString());
        }

        /// <summary>
        /// Loads a tag read from the tag-config schema; unlike the constructor it has no null
        /// check, so a null tTag throws NullReferenceException.
        /// </summary>
        internal void SetTagParameter(tAnalogTag tTag)
        {
            LowEU = tTag.LowEU;
            HighEU = tTag.HighEU;
            DecimalPoint = tTag.DecimalPoint;
            EngineeringUnit = tTag.EngineeringUnit;
            DeadBand = tTag.DeadBand;
            SignalCondition = TagConfigEnumRelation.ToToolSignalCondition(tTag.SignalCondition);
            LowInstrumentRange = tTag.LowInstrumentRange;
            HighInstrumentRange = tTag.HighInstrumentRange;
            Simulation = TagConfigEnumRelation.ToToolSimulation(tTag.Simulation);
            ScanCycle = tTag.ScanCycle;
        }

        #region IAnalogTagParameter メンバ

        /// <summary>
        /// The setters below assign without any check, so a value out of range is only caught when
        /// Verify runs.
        /// </summary>
        public SignalConditionType SignalCondition
        {
            get { return _SignalCondition; }
            set
            {
                _SignalCondition = value;
            }
        }

        public double LowInstrumentRange
        {
            get { return _LowInstrumentRange; }
            set
            {
                _LowInstrumentRange = value;
            }
        }

        public double HighInstrumentRange
        {
            get { return _HighInstrumentRange; }
            set
            {
                _HighInstrumentRange = value;
            }
        }

        public double LowEU
        {
            get { return _LowEU; }
            set
            {
                _LowEU = value;
            }
        }

        public double HighEU
        {
            get { return _HighEU; }
            set
            {
                _HighEU = value;
            }
        }

        public ushort DecimalPoint
        {
            get { return _DecimalPoint; }
            set
            {
                _DecimalPoint = value;
            }
        }

        public string EngineeringUnit
        {
            get { return _EngineeringUnit; }
            set
            {
                _EngineeringUnit = value;
            }
        }

        /// <summary>
        /// DeadBand keeps full float precision in memory; only the XML written by SetXmlAttribute
        /// is cut to one decimal, while GetSerializationData passes it on unrounded.
        /// </summary>
        public float DeadBand
        {
            get { return _DeadBand; }
            set
            {
                _DeadBand = value;
            }
        }

        public SimulationType Simulation
        {
            get { return _Simulation; }
            set
            {
                _Simulation = value;
            }
        }

        #endregion
    }
}
