/*
 * Keeps a lazily built registry of DataTypeInfo objects, one per value of the DataType enum,
 * reachable either by enum value or by its resource display text. Building the registry creates
 * each DataTypeInfo, which also asks ProEasyAPI for that type's maximum count. Lookups throw
 * DalmeVikException with a localized message when the key is not registered.
 */
using System;
using System.Reflection; // à‘Nôß±°½—pURL: http://microsoft.com/japan/development/dotnet/column_00_11.asp#section1
using System.Collections; // à‘Nôß±°½—pURL: http://microsoft.com/japan/development/dotnet/column_00_11.asp#section1

namespace DalmeVik.Config.Items {
	/// <summary>
	/// CßÀ–¼Ò§°¼®İˆê——
	/// </summary>
	/// <remarks>
	///Service Monitor Ver.4 ‚Æ Ver.5 ‚ÌƒŒƒWƒXƒ^(DataType)‚ÌƒNƒ‰ƒX‚ğ“Š‚¯‚é‚ÆC
	/// IF w’è‚³‚ê‚½ËŞÂ°á‚É‚¨‚¯‚éƒŒƒWƒXƒ^‚ª‘¶İ‚µ‚È‚¢‚±‚Æ‚ª”­¶‚·‚éD
	/// ‚½‚¾‚µCŠ±’ñ¼°Ä‚Æ‚µ‚Äƒ¢‡î°í‚ª—p‚¢‚ç‚ê‚é@”F¯‚Ì’á‚¢¼°Ä‚Í•”•i‚Æ‚µ‚Äg—pˆÈŠO‰Â”\
	/// ‚Ì·Ì§°Ù‚ğ—˜—p‚Å‚«‚é‚±‚Æ‚©‚çIF‰p¼®İ¼Ş»°ƒŒƒWƒXƒ^‚ÌˆÓ–¡‚ğ‚Â¡–¼Ò§°¼®İ‚ğ’è‹`‚µ
	/// CñŒ»‚·‚éD
	/// 	Enum‚ÌŠeŒÂ‚Éƒ\[ƒX‚ğİ’è‚µ‚Ä‚¢‚é
	/// 	[ URL = http://msdn.microsoft.com/library/ja/default.asp?url=/library/ja/dndotnet/html/dotnetframe.asp ]	
	/// </remarks>
	/// <example>
	/// TypeConverter Description
	/// </example>
	public class ProServerDataType {
		private static ProServerDataType _Instance;
		/// <summary>
		/// The two Hashtables share the same DataTypeInfo objects: one is keyed by display text,
		/// the other by enum value.
		/// </summary>
		private Hashtable _DataTypeStrings;
		private Hashtable _DataTypes;
		
		private ProServerDataType() {
			
			_DataTypeStrings = new Hashtable();
			_DataTypes = new Hashtable();
			DataTypeInfo dataTypeInfo;
			
			// Hashtable.Add throws on a duplicate key, so two enum names with the same resource
			// text, or aliased enum values, stop construction. A null resource text also throws.
			foreach (DataType dataType in Enum.GetValues(typeof(DataType))) {
				
				dataTypeInfo = new DataTypeInfo(dataType, 
					GetStringResource(dataType.ToString()));
				
				_DataTypeStrings.Add(dataTypeInfo.ToString(),dataTypeInfo);
				_DataTypes.Add(dataTypeInfo.DataType, dataTypeInfo);
				
			}
		}
		
		private string GetStringResource(string resourceName) {
			return ConfigResourceManager.GetString(this.GetType(), resourceName);
		}
		
		private static ProServerDataType Instance {
			get {
				Create();
				return ProServerDataType._Instance;
			}
		}
		
		/// <summary>
		/// ¼°Ä‚Æ‚µ‚ÄˆÛî•ñDataType‚ÌÀÜÀŞ¸ƒ[ƒ^
		/// </summary>
		public static void Create() {
			if (_Instance == null) {
				_Instance = new ProServerDataType();
			}
		}
		
		public static bool Contains(DataType dataType) {
			return Instance._DataTypes.Contains(dataType);
		}
		
		public static bool Contains(string dataTypeName) {
			// Hashtable keys use ordinary string equality, so the name must match the resource
			// text exactly, including case.
			return Instance._DataTypeStrings.Contains(dataTypeName);
		}
		
		public static DataTypeInfo GetDataType(DataType dataType) {
			if (!Contains(dataType)) {
				string message = 
					string.Format(
						Instance.GetStringResource("DataTypeNotRegistered"), 
						dataType.ToString());
				throw new DalmeVikException(
					new Exception(message));
			}
			// Only DataTypeInfo values are stored, so this cast always succeeds.
			return (DataTypeInfo)Instance._DataTypes[dataType];
		}
		
		public static DataTypeInfo GetDataType(string dataTypeName) {
			if (!Contains(dataTypeName)) {
				string message = 
					string.Format(
						Instance.GetStringResource("DataTypeNotRegistered"), 
						dataTypeName);
				throw new DalmeVikException(
					new Exception(message));
			}
			return (DataTypeInfo)Instance._DataTypeStrings[dataTypeName];
		}
	}
	
}
