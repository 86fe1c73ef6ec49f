/*
 * Holds a string tag's settings: whether the string is null-terminated, its simulation mode and,
 * through the base class, its scan cycle. Like AnalogTagParameter, it loads from a default-value
 * schema object in the constructor or from a tag-config tag in SetTagParameter. It writes out a
 * new tStringParam or XML attributes, converting the simulation enum for each schema.
 */
using System;

using DalmeVik.Config.Schemas.TagConfig;
using DalmeVik.Config.Schemas.DefaultValue;

namespace DalmeVik.Config.Items
{
    public sealed class StringTagParameter : TagParameter, IStringTagParameter
    {
        private bool _NullTermination;
        private SimulationType _Simulation;

        internal StringTagParameter()
            : base(DataType.String)
        {
        }

        internal StringTagParameter(tStringParam param)
            : base(DataType.String)
        {
            // A null param keeps the defaults: NullTermination false, Simulation the enum's zero
            // value and ScanCycle 1.
            if (param == null)
            {
                return;
            }
            NullTermination = param.NullTermination;
            Simulation = DefaultValueEnumRelation.ToToolSimulation(param.Simulation);
            ScanCycle = param.ScanCycle;
        }

        internal override object GetSerializationData()
        {
            tStringParam param = new tStringParam();
            param.NullTermination = NullTermination;
            // The string schema has its own simulation enum, so ToSchmaStringSimulation is used
            // rather than the analog one.
            param.Simulation = DefaultValueEnumRelation.ToSchmaStringSimulation(Simulation);
            param.ScanCycle = ScanCycle;
            return param;
        }

        internal override void SetXmlAttribute(System.Xml.XmlElement element)
        {
            Schemas.TagConfig.eStringSimulation simulation = TagConfigEnumRelation.ToSchmaStringSimulation(Simulation);
            element.SetAttribute("Simulation", TagConfigEnumInfo.ToString(simulation));
            // XmlConvert writes the flag as lowercase true or false.
            element.SetAttribute("NullTermination", System.Xml.XmlConvert.ToString(NullTermination));
            element.SetAttribute("ScanCycle", ScanCycle.ToString());
        }

        /// <summary>
        /// There is no null check here, so a null tTag throws NullReferenceException.
        /// </summary>
        internal void SetTagParameter(tStringTag tTag)
        {
            Simulation = TagConfigEnumRelation.ToToolSimulation(tTag.Simulation);
            NullTermination = tTag.NullTermination;
            ScanCycle = tTag.ScanCycle;
        }

        #region IStringTagParameter メンバ

        public bool NullTermination
        {
            get { return _NullTermination; }
            set
            {
                _NullTermination = value;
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
