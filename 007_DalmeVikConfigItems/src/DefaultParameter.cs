/*
 * Holds one lazily built, process-wide table of default tag parameters, one per DataType. On first
 * access it reads UserDefaultValue.xml from the application base directory if that file exists,
 * and otherwise Database\DefaultValue.xml. Each schema entry is wrapped in an analog, digital or
 * string TagParameter. Save turns every entry back into its schema form and always writes the user
 * file, so after one save that file takes precedence on the next start. ChangesScanCycle applies
 * scan-cycle changes to every entry and saves only when one of them reports a change.
 */
using System;
using System.Configuration;
using System.Collections.Generic;

using ToolSchema = DalmeVik.Config.Schemas.DefaultValue;
using DalmeVik.Config.Xml;

namespace DalmeVik.Config.Items {
	
	/// <summary>
	/// ŠeDataTypeƒ^ƒO‚ÌƒfƒtƒHƒ‹ƒgƒp˜ğ‚Ìˆê——
	/// </summary>
	/// <remarks>
	/// DefaultValue.xml‚ğ“Ç‚İæ‚è—˜—p‚·‚é
	/// </remarks>
	public class DefaultParameter {
		
		/// <summary>
		/// Joined to AppDomain.CurrentDomain.BaseDirectory by plain string concatenation.
		/// </summary>
		private static string DEFAULTVALUE_FILE = @"Database\DefaultValue.xml";
		
		private static string USER_DEFAULTVALUE_FILE = @"UserDefaultValue.xml";
		
		private static DefaultParameter _Instance = null;
		
		/// <summary>
		/// C“Ç‰¼­ÒÃİ½Ë°¼®İAÛ°½®İ–¼‚ÆƒNƒ‰ƒX–¼AíŸÌãµ‚Ê‚Ì–‚Ìƒ[ƒN‚ÆƒNƒ‰ƒX‚ğ‘Î‰‚³‚¹‚é
		/// </summary>
		private class DefaultParameterTable : Dictionary<DataType, TagParameter> {
		}
		
		/// <summary>
		/// Keyed by DataType and filled with twelve entries by the constructor; the keys are not
		/// changed afterwards.
		/// </summary>
		private DefaultParameterTable _DefaultParams;
		
		private DefaultParameter() {
			
			string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
			
			string defaultValueFilePath = 
				baseDirectory + DEFAULTVALUE_FILE;
			
			string userDefaultValueFilePath = 
				baseDirectory + USER_DEFAULTVALUE_FILE;
			
			ToolSchema.DefaultValues schemaData = null;
			// The user file wins whenever it exists; the database file is read only as a fallback.
			if (System.IO.File.Exists(userDefaultValueFilePath)) {
				// ƒ†[ƒUƒtƒ@ƒCƒ‹‚ª‚ ‚é
				schemaData = Load(userDefaultValueFilePath);
			}
			else {
				// ‚È‚¢
				schemaData = Load(defaultValueFilePath);
			}
			
			_DefaultParams = new DefaultParameterTable();
			// The ten numeric types become AnalogTagParameter with their own DataType, while Bit
			// and String use their own parameter classes, which set their type themselves.
			_DefaultParams.Add(DataType.SignedWord, 
				new AnalogTagParameter(DataType.SignedWord, schemaData.SignedWord));
			_DefaultParams.Add(DataType.UnsignedWord, 
				new AnalogTagParameter(DataType.UnsignedWord, schemaData.UnsignedWord));
			_DefaultParams.Add(DataType.HEXWord, 
				new AnalogTagParameter(DataType.HEXWord, schemaData.HEXWord));
			_DefaultParams.Add(DataType.BCDWord, 
				new AnalogTagParameter(DataType.BCDWord, schemaData.BCDWord));
			_DefaultParams.Add(DataType.SignedDWord, 
				new AnalogTagParameter(DataType.SignedDWord, schemaData.SignedDWord));
			_DefaultParams.Add(DataType.UnsignedDWord, 
				new AnalogTagParameter(DataType.UnsignedDWord, schemaData.UnsignedDWord));
			_DefaultParams.Add(DataType.HEXDWord, 
				new AnalogTagParameter(DataType.HEXDWord, schemaData.HEXDWord));
			_DefaultParams.Add(DataType.BCDDWord, 
				new AnalogTagParameter(DataType.BCDDWord, schemaData.BCDDWord));
			_DefaultParams.Add(DataType.Float, 
				new AnalogTagParameter(DataType.Float, schemaData.Float));
			_DefaultParams.Add(DataType.Double, 
				new AnalogTagParameter(DataType.Double, schemaData.Double));
			_DefaultParams.Add(DataType.Bit, 
				new DigitalTagParameter(schemaData.Bit));
			_DefaultParams.Add(DataType.String, 
				new StringTagParameter(schemaData.String));
			
		}
		
		/// <summary>
		/// ƒfƒtƒHƒ‹ƒgƒp˜ğƒ¿Ò²½Ä™¬İ½‚È‚Ç‚ğ“Ç‚İ–ß‚·
		/// </summary>
		private static ToolSchema.DefaultValues Load(string fileName) {
			
			ToolSchema.DefaultValues result = 
				ConfigSerializer.Deserialize(
					typeof(ToolSchema.DefaultValues), fileName) 
						as ToolSchema.DefaultValues;
			
			// A null result from deserialization is replaced by an empty DefaultValues, so the
			// constructor always gets an object. Its members may then be null;
			// DigitalTagParameter, for one, accepts null by keeping its defaults.
			if (result == null) {
				result = new ToolSchema.DefaultValues();
			}
			
			return result;
			
		}
		
		/// <summary>
		/// ƒfƒtƒHƒ‹ƒgƒp˜ğ¿Ò²½Ä™¬İ½‚È‚Ç‚ğ•Û¶‚·‚é
		/// </summary>
		private void Save(string fileName) {
			
			ToolSchema.DefaultValues value = new ToolSchema.DefaultValues();
			// Each cast must match the class built for that key in the constructor: analog entries
			// give tAnalogParam, Bit gives tDigitalParam and String gives tStringParam.
			value.SignedWord = (ToolSchema.tAnalogParam)_DefaultParams[DataType.SignedWord].GetSerializationData();
			value.UnsignedWord = (ToolSchema.tAnalogParam)_DefaultParams[DataType.UnsignedWord].GetSerializationData();
			value.HEXWord = (ToolSchema.tAnalogParam)_DefaultParams[DataType.HEXWord].GetSerializationData();
			value.BCDWord = (ToolSchema.tAnalogParam)_DefaultParams[DataType.BCDWord].GetSerializationData();
			value.SignedDWord = (ToolSchema.tAnalogParam)_DefaultParams[DataType.SignedDWord].GetSerializationData();
			value.UnsignedDWord = (ToolSchema.tAnalogParam)_DefaultParams[DataType.UnsignedDWord].GetSerializationData();
			value.HEXDWord = (ToolSchema.tAnalogParam)_DefaultParams[DataType.HEXDWord].GetSerializationData();
			value.BCDDWord = (ToolSchema.tAnalogParam)_DefaultParams[DataType.BCDDWord].GetSerializationData();
			value.Float = (ToolSchema.tAnalogParam)_DefaultParams[DataType.Float].GetSerializationData();
			value.Double = (ToolSchema.tAnalogParam)_DefaultParams[DataType.Double].GetSerializationData();
			value.Bit = (ToolSchema.tDigitalParam)_DefaultParams[DataType.Bit].GetSerializationData();
			value.String = (ToolSchema.tStringParam)_DefaultParams[DataType.String].GetSerializationData();
			
			ConfigSerializer.Serialize(value, fileName);
			
		}
		
		public static void Save() {
			
			string fileName = 
				AppDomain.CurrentDomain.BaseDirectory + USER_DEFAULTVALUE_FILE;
			
			// Reading Instance builds the table first if needed, so a Save before any lookup
			// writes the values just loaded from disk.
			Instance.Save(fileName);
			
		}
		
		public static void Create() {
			if (_Instance == null) {
				_Instance = new DefaultParameter();
			}
		}
		
		private static string GetStringResource(string name) {
			return ConfigResourceManager.GetString(typeof(DefaultParameter), name);
		}
		
		/// <summary>
		/// Every static member goes through this property, which calls Create, so callers never
		/// need to call Create first.
		/// </summary>
		private static DefaultParameter Instance {
			get {
				Create();
				return _Instance;
			}
		}
		
		public static TagParameter GetDefaultParameter(DataType type) {
			// An unregistered type throws DalmeVikException with a localized message instead of
			// the dictionary's KeyNotFoundException.
			if (!Contains(type)) {
				string message = string.Format(GetStringResource("DataTypeNotRegistered"), type.ToString());
				throw new DalmeVikException(new Exception(message));
			}
			return Instance._DefaultParams[type];
		}
		
		public static bool Contains(DataType type) {
			return Instance._DefaultParams.ContainsKey(type);
		}
		
		public static void ChangesScanCycle(OpcConfiguration.ChangedScanCycleValueTable chagedValues) {
			if (chagedValues == null) return;
			
			bool changed = false;
			foreach (TagParameter parameter in Instance._DefaultParams.Values) {
				if (parameter == null) continue;
				
				// The |= keeps earlier results: every entry is still visited after one reports a
				// change, and changed stays true.
				changed |= parameter.ChangesScanCycle(chagedValues);
			}
			
			// Writes to the user file, so the new scan cycles become the defaults on the next
			// start.
			if (changed) Save();
		}
	}
}
