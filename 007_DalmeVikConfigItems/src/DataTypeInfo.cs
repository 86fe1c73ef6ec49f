/*
 * Describes one DataType value: its display text, and a count range whose minimum is fixed at 0
 * and whose maximum is asked from ProEasyAPI when the object is built. GetDataSize and
 * GetMaxDataCount pass the type to ProEasyAPI as a ushort code. The static GetMaxDataCount first
 * rejects any value outside the enum.
 */
using System;

namespace DalmeVik.Config.Items {
	/// <summary>
	/// ƒf[ƒ^ƒ^ƒCƒv‚Ìî•ñ‚ğˆµ‚¤ƒNƒ‰ƒX
	/// </summary>
	public class DataTypeInfo {
		
		private string _TypeString;
		
		private DataType _DataType = DataType.SignedWord;
		
		private int _MinCount;
		
		private int _MaxCount;
		
		internal DataTypeInfo(DataType dataType, string typeString) {
			
			// DataType has to be set before MaxCount, because GetMaxDataCount reads it.
			this.DataType = dataType;
			_TypeString = typeString;
			
			this.MinCount = 0;
			this.MaxCount = this.GetMaxDataCount();
			
		}
		
		/// <summary>
		/// DataType CßÀİè
		/// </summary>
		public DataType DataType {
			get {
				return this._DataType;
			}
			private set {
				this._DataType = value;
			}
		}
		
		/// <summary>
		/// CßÀÌ’l•ÏŠ·
		/// </summary>
		public override string ToString() {
			return _TypeString;
		}
		
		/// <summary>
		/// ÀrèŠi~j
		/// </summary>
		public int MinCount {
			get {
				return _MinCount ;
			}
			private set {
				_MinCount = value ;
			}
		}
		
		/// <summary>
		/// ÀrèŠiÅ‘å¡j
		/// </summary>
		public int MaxCount {
			get {
				return _MaxCount ;
			}
			private set {
				_MaxCount = value ;
			}
		}
		
		/// <summary>
		/// ƒf[ƒ^¡‚ÌƒoƒCƒg”‚ğƒŒƒWƒXƒ^”‚É‚Ä“Ç‚İæ‚é
		/// </summary>
		public int GetDataSize(int dataCount) {
			// Both arguments are narrowed to ushort outside a checked context, so a count above
			// 65535 wraps; for example, 65536 becomes 0.
			return DalmeVik.Config.ProEasy.ProEasyAPI.GetSizeofBinData(
				(ushort)this.DataType, (ushort)dataCount);
		}
		
		/// <summary>
		/// w’è‚³‚ê‚½ƒf[ƒ^ƒ^ƒCƒv‚ÌÅ‘åƒf[ƒ^Œ”‚ğ•Ô‚·
		/// </summary>
		/// <returns></returns>
		public int GetMaxDataCount() {
			return GetMaxDataCount(this.DataType);
		}
		
		/// <summary>
		/// w’è‚³‚ê‚½ƒf[ƒ^ƒ^ƒCƒv‚ÌÅ‘åƒŒƒWƒXƒ^”‚ğ•Ô‚·
		/// </summary>
		/// <returns></returns>
		public static int GetMaxDataCount(DataType dataType) {
			// Enum.IsDefined catches integers cast to DataType that lie outside the enum before
			// they reach ProEasyAPI.
			if (!Enum.IsDefined(typeof(DataType), dataType)) {
				string message = string.Format(GetStringResource("UnknownDataType"), dataType);
				
				throw new DalmeVikException(new Exception(message));
			}
			return DalmeVik.Config.ProEasy.ProEasyAPI.GetDeviceAccessMaxFormAppkind(
				(ushort)dataType);
		}
		
		private static string GetStringResource(string resourceName) {
			return ConfigResourceManager.GetString(typeof(DataTypeInfo), resourceName);
		}
		
	}
	
}
