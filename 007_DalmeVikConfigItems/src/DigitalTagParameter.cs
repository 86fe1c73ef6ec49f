/*
 * Holds the settings of a Bit tag: on and off labels, inversion, simulation kind and scan cycle,
 * with DataType fixed to Bit. The constructor and GetSerializationData convert these to and from
 * the DefaultValue schema. SetTagParameter reads them from the TagConfig schema, and
 * SetXmlAttribute writes them as attributes of a tag element. Each direction goes through its own
 * enum relation class.
 */
using DefaultValueSchema = DalmeVik.Config.Schemas.DefaultValue;
using TagConfigSchema = DalmeVik.Config.Schemas.TagConfig;

namespace DalmeVik.Config.Items {
	public sealed class DigitalTagParameter : TagParameter, IDigitalTagParameter {
		
		private string _OpenLabel;
		
		private string _CloseLabel;
		
		private bool _Inverse;
		
		private SimulationType _Simulation;
		
		internal DigitalTagParameter() : base(DataType.Bit) {
		}
		
		internal DigitalTagParameter(DefaultValueSchema.tDigitalParam param) : base(DataType.Bit) {
			// A null schema object leaves every property at its field default: null labels,
			// Inverse false, the zero SimulationType value, and ScanCycle as the base class sets
			// it.
			if(param == null) return;
			OpenLabel = param.OpenLabel;
			CloseLabel = param.CloseLabel;
			Inverse = DefaultValueEnumRelation.ToToolInverse(param.Inverse);
			Simulation = DefaultValueEnumRelation.ToToolSimulation(param.Simulation);
			ScanCycle = param.ScanCycle;
		}
		
		internal override object GetSerializationData() {
			
			DefaultValueSchema.tDigitalParam serializationData = new DefaultValueSchema.tDigitalParam();
			
			serializationData.OpenLabel = OpenLabel;
			serializationData.CloseLabel = CloseLabel;
			serializationData.Inverse = 
				DefaultValueEnumRelation.ToSchmaInverse(Inverse);
			serializationData.Simulation = 
				DefaultValueEnumRelation.ToSchmaDigitalSimulation(Simulation);
			
			serializationData.ScanCycle = ScanCycle;
			
			return serializationData;
			
		}
		
		internal override void SetXmlAttribute(global::System.Xml.XmlElement element) {
			
			// Labels are written as given. Enum values are first mapped to the TagConfig schema
			// and written through its string conversion, and ScanCycle is written with ToString.
			element.SetAttribute("OpenLabel", this.OpenLabel);
			
			element.SetAttribute("CloseLabel", this.CloseLabel);
			
			TagConfigSchema.eInverse inverse = 
				TagConfigEnumRelation.ToSchmaInverse(this.Inverse);
			
			element.SetAttribute(
				"Inverse", TagConfigSchema.TagConfigEnumInfo.ToString(inverse));
			
			TagConfigSchema.eDigitalSimulation simulation = 
				TagConfigEnumRelation.ToSchmaDigitalSimulation(this.Simulation);
			
			element.SetAttribute(
				"Simulation", TagConfigSchema.TagConfigEnumInfo.ToString(simulation));
			
			element.SetAttribute("ScanCycle", this.ScanCycle.ToString());
		}
		
		internal void SetTagParameter(TagConfigSchema.tDigitalTag tTag) {
			// tTag must not be null here; every property is overwritten from it.
			OpenLabel = tTag.OpenLabel;
			CloseLabel = tTag.CloseLabel;
			Inverse = TagConfigEnumRelation.ToToolInverse(tTag.Inverse);
			Simulation = TagConfigEnumRelation.ToToolSimulation(tTag.Simulation);
			ScanCycle = tTag.ScanCycle;
		}
		
		/// <summary>
		/// ŠJ—Ìˆæ‚Ìƒ‰ƒxƒ‹ (‚P=ON‚¯‚Ç‚P=OFF)
		/// </summary>
		public string OpenLabel {
			get {
				return this._OpenLabel;
			}
			set {
				this._OpenLabel = value;
			}
		}
		
		/// <summary>
		/// •Â—Ìˆæƒ‰ƒxƒ‹ (‚O=OFF‚¯‚Ç‚O=ON)
		/// </summary>
		public string CloseLabel {
			get {
				return this._CloseLabel;
			}
			set {
				this._CloseLabel = value;
			}
		}
		
		/// <summary>
		/// ”½“]İ’è
		/// </summary>
		public bool Inverse {
			get {
				return this._Inverse;
			}
			set {
				this._Inverse = value;
			}
		}
		
		
		/// <summary>
		/// ƒVƒ~ƒ…ƒŒ[ƒVƒ‡ƒ“İ’è
		/// </summary>
		public SimulationType Simulation {
			get {
				return this._Simulation;
			}
			set {
				this._Simulation = value;
			}
		}
		
	}
	
}
