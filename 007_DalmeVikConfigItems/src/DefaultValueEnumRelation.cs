/*
 * Translates between the enums of the DefaultValue file schema and the tool's own enums and bool.
 * A lazily built singleton holds one EnumRelationInfo per schema enum type, keyed by that Type.
 * Conversions to the tool side find their table from the runtime type of the boxed schema value.
 * Conversions to the schema side are given the schema type explicitly, because SimulationType
 * appears in the analog, digital and string tables alike, and the tool value alone cannot pick one
 * of them.
 */
using System;

using ToolSchema = DalmeVik.Config.Schemas.DefaultValue;

namespace DalmeVik.Config.Items {
	/// <summary>
	/// ”O‚¸‚¢ƒctƒ‹•Û‘¶ƒ^ƒCƒvŒİŠ·—ğƒNƒ‰ƒX
	/// </summary>
	/// <remarks>
	/// ƒŠƒtƒŒƒNƒVƒ‡ƒ“‚ğg‚¤‚ÆC?ŒŠ‚©‚¯‚Æ‚¡‚Ä‡‚òD
	/// ŒÅ—L‚ÌƒNƒ‰ƒX‚Æ‚µ‚Ä‚Å‚«‚é‚¾‚¯’´’£‚µ‚½‚­‚È‚¢D
	/// ‚Â‚¢‚Å‚Éƒlƒ‰ƒ‚ÆƒRƒ“ƒpƒCƒ‹‚¢‚·‚é‚½‚ß‰oœ–¢‘Î‰
	/// </remarks>
	public class DefaultValueEnumRelation {
		
		private static DefaultValueEnumRelation _Instance;
		
		/// <summary>
		/// Filled once by the constructor and only read afterwards.
		/// </summary>
		private EnumRelationInfoTable _EnumRelations;
		
		private DefaultValueEnumRelation() {
			_EnumRelations = CreateEnumRelations();
		}
		
		private static DefaultValueEnumRelation Instance {
			get {
				Create();
				return _Instance;
			}
		}
		
		private EnumRelationInfoTable EnumRelations {
			get {
				return _EnumRelations;
			}
		}
		
		public static void Create() {
			if (_Instance == null) {
				_Instance = new DefaultValueEnumRelation();
			}
		}
		
		/// <summary>
		/// Builds five tables: signal condition, inverse, and analog, digital and string
		/// simulation. Each Add pairs one schema value with one tool value, and the table is later
		/// asked in either direction.
		/// </summary>
		private EnumRelationInfoTable CreateEnumRelations() {
			
			EnumRelationInfo enumRels = null;
			
			EnumRelationInfoTable enumRelTbl = new EnumRelationInfoTable();
			
			// A new EnumRelationInfo is created before each group, so the groups never share
			// entries.
			enumRels = new EnumRelationInfo();
			
			enumRels.Add(ToolSchema.eSignalCondition.None,
				SignalConditionType.None);
			enumRels.Add(ToolSchema.eSignalCondition.Binary_8Bit,
				SignalConditionType.Binary8Bit);
			enumRels.Add(ToolSchema.eSignalCondition.Binary_12Bit ,
				SignalConditionType.Binary12Bit);
			enumRels.Add(ToolSchema.eSignalCondition.Binary_13Bit ,
				SignalConditionType.Binary13Bit);
			enumRels.Add(ToolSchema.eSignalCondition.Binary_15Bit ,
				SignalConditionType.Binary15Bit);
			enumRels.Add(ToolSchema.eSignalCondition.Linear,
				SignalConditionType.Linear);
			enumRels.Add(ToolSchema.eSignalCondition.SQRT,
				SignalConditionType.SQRT);
			enumRels.Add(ToolSchema.eSignalCondition.BCD_3,
				SignalConditionType.BCD3);
			enumRels.Add(ToolSchema.eSignalCondition.BCD_4,
				SignalConditionType.BCD4);
			enumRels.Add(ToolSchema.eSignalCondition.BCD,
				SignalConditionType.BCD);
			
			enumRelTbl.Add(typeof(ToolSchema.eSignalCondition), 
				enumRels);
			
			enumRels = new EnumRelationInfo();
			
			// eInverse maps to a plain bool, which is why ToToolInverse unboxes its result with a
			// bool cast.
			enumRels.Add(
				ToolSchema.eInverse.False, false);
			enumRels.Add(
				ToolSchema.eInverse.True, true);
			
			enumRelTbl.Add(typeof(ToolSchema.eInverse), 
				enumRels);
			
			enumRels = new EnumRelationInfo();
			
			// The analog table lists six simulation kinds, while the digital and string tables
			// below list two each. A SimulationType missing from one of those tables has no schema
			// counterpart there.
			enumRels.Add(
				ToolSchema.eAnalogSimulation.None, SimulationType.None);
			enumRels.Add(
				ToolSchema.eAnalogSimulation.INC , SimulationType.Increment);
			enumRels.Add(
				ToolSchema.eAnalogSimulation.RND , SimulationType.Random);
			enumRels.Add(
				ToolSchema.eAnalogSimulation.SIN , SimulationType.SIN);
			enumRels.Add(
				ToolSchema.eAnalogSimulation.COS , SimulationType.COS);
			enumRels.Add(
				ToolSchema.eAnalogSimulation.CSV , SimulationType.CSV);
			
			enumRelTbl.Add(typeof(ToolSchema.eAnalogSimulation), 
				enumRels);
			
			enumRels = new EnumRelationInfo();
			
			enumRels.Add(
				ToolSchema.eDigitalSimulation.None, SimulationType.None);
			enumRels.Add(
				ToolSchema.eDigitalSimulation.RND , SimulationType.CSV);
			
			enumRelTbl.Add(typeof(ToolSchema.eDigitalSimulation), 
				enumRels);
			
			enumRels = new EnumRelationInfo();
			
			enumRels.Add(
				ToolSchema.eStringSimulation.None, SimulationType.None);
			enumRels.Add(
				ToolSchema.eStringSimulation.CSV , SimulationType.CSV);
			
			enumRelTbl.Add(typeof(ToolSchema.eStringSimulation), 
				enumRels);
			
			return enumRelTbl;
		}
		
		/// <summary>
		/// The public ToSchma methods only fix the schema type and cast the boxed result back to
		/// that enum.
		/// </summary>
		public static ToolSchema.eSignalCondition ToSchmaSignalCondition(SignalConditionType signalCondition) {
			return (ToolSchema.eSignalCondition)
				ToSchemaEnum(typeof(ToolSchema.eSignalCondition), signalCondition);
		}
		
		public static ToolSchema.eInverse ToSchmaInverse(bool value) {
			return (ToolSchema.eInverse)
				ToSchemaEnum(typeof(ToolSchema.eInverse), value);
		}
		
		public static ToolSchema.eAnalogSimulation ToSchmaAnalogSimulation(SimulationType simType) {
			return (ToolSchema.eAnalogSimulation)
				ToSchemaEnum(typeof(ToolSchema.eAnalogSimulation), simType);
		}
		
		public static ToolSchema.eDigitalSimulation ToSchmaDigitalSimulation(SimulationType simType) {
			return (ToolSchema.eDigitalSimulation)
				ToSchemaEnum(typeof(ToolSchema.eDigitalSimulation), simType);
		}
		
		public static ToolSchema.eStringSimulation ToSchmaStringSimulation(SimulationType simType) {
			return (ToolSchema.eStringSimulation)
				ToSchemaEnum(typeof(ToolSchema.eStringSimulation), simType);
		}
		
		public static SignalConditionType ToToolSignalCondition(ToolSchema.eSignalCondition signalCondition) {
			// Unboxing to SignalConditionType requires the stored tool value to be of exactly that
			// enum type.
			return (SignalConditionType)ToToolEnum(signalCondition);
		}
		
		public static bool ToToolInverse(ToolSchema.eInverse inverse) {
			return (bool)ToToolEnum(inverse);
		}
		
		public static SimulationType ToToolSimulation(ToolSchema.eAnalogSimulation simType) {
			return (SimulationType)ToToolEnum(simType);
		}
		
		public static SimulationType ToToolSimulation(ToolSchema.eDigitalSimulation simType) {
			return (SimulationType)ToToolEnum(simType);
		}
		
		public static SimulationType ToToolSimulation(ToolSchema.eStringSimulation simType) {
			return (SimulationType)ToToolEnum(simType);
		}
		
		private static object ToToolEnum(object schemaEnum) {
			EnumRelationInfoTable enumRelTbl = Instance.EnumRelations;
			// GetType on the boxed enum selects the table, so one helper serves all five schema
			// types.
			EnumRelationInfo enumRels = enumRelTbl[schemaEnum.GetType()];
			return enumRels.ToToolEnum(schemaEnum);
		}
		
		private static object ToSchemaEnum(Type schemEnumType, object toolEnum) {
			EnumRelationInfoTable enumRelTbl = Instance.EnumRelations;
			// The Type argument selects the table, because the tool value's own type is shared by
			// three tables.
			EnumRelationInfo enumRels = enumRelTbl[schemEnumType];
			return enumRels.ToSchemaEnum(toolEnum);
		}
		
	}
	
}
