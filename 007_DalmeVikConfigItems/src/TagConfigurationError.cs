/*
 * Represents verification failures as objects that checks return instead of throwing, each holding
 * the failing item and an error code. The base Message loads its text from ProEasyAPI by code
 * alone, and most subclasses do nothing but fix the code. The InvalidValueError family also stores
 * a parameter name and value. It fills the loaded format with a localized parameter title plus the
 * value, a min/max pair or a list of invalid characters. All state is set once in constructors
 * through private or internal setters.
 */
using System;
using DalmeVik.Config;
using DalmeVik.Config.ProEasy;
using System.Text;

namespace DalmeVik.Config.Items
{
	#region 設定エラー
	/// <summary>
	/// タグ構成エラー(抽象クラス)
	/// </summary>
	public abstract class TagConfigurationError
	{
		// エラーコード
		private int _ErrorCode;

		// エラー対象のアイテムマネージャオブジェクト
		private ItemManager _Source;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">エラーの発生したアイテムマネージャオブジェクト</param>
		/// <param name="errorCode">エラーコード</param>
		protected TagConfigurationError(ItemManager source, int errorCode)
		{
			// Source is assigned through its setter, so passing a null source makes every error
			// constructor throw ArgumentNullException.
			Source = source;
			ErrorCode = errorCode;
		}

		/// <summary>
		/// エラーコード
		/// </summary>
		public int ErrorCode
		{
			get { return _ErrorCode; }
			private set { _ErrorCode = value; }
		}

		/// <summary>
		/// エラーの発生したアイテムマネージャオブジェクト
		/// </summary>
		public ItemManager Source
		{
			get { return _Source; }
			internal set
			{
				if (value == null)
				{
					throw new ArgumentNullException("Source");
				}
				_Source = value;
			}
		}

		/// <summary>
		/// エラー内容
		/// </summary>
		public virtual string Message
		{
			// The text depends only on ErrorCode; subclasses that carry extra data override this
			// to fill the format's placeholders.
			get { return ProEasyAPI.EasyLoadErrorMessage(ErrorCode); }
		}
	}
	#endregion

	#region 各種エラー
	/// <summary>
	/// ノードタイプ不一致
	/// </summary>
	public class NodeTypeNotEqualError : TagConfigurationError
	{
		/// <summary>
		/// Each parameterless error class differs only by the code it passes, and its Message is
		/// the plain lookup by that code.
		/// </summary>
		public NodeTypeNotEqualError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_NODETYPE_NOT_EQUAL)
		{ }
	}

	/// <summary>
	/// ノード見つからず
	/// </summary>
	public class NodeNotFoundError : TagConfigurationError
	{
		public NodeNotFoundError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_NODE_NOT_FOUND)
		{ }
	}

	/// <summary>
	/// マシンが見つからない(ファイル内不一致)
	/// </summary>
	public class MachineNotFoundError : TagConfigurationError
	{
		public MachineNotFoundError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_MACHINE_NOT_FOUND)
		{ }
	}

	/// <summary>
	/// シンボルシートが見つからない
	/// </summary>
	public class SymbolSheetNotFoundError : TagConfigurationError
	{
		public SymbolSheetNotFoundError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_SYMBOLSHEET_NOT_FOUND)
		{ }
	}

	/// <summary>
	/// シンボルが見つからない
	/// </summary>
	public class SymbolNotFoundError : TagConfigurationError
	{
		public SymbolNotFoundError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_SYMBOL_NOT_FOUND)
		{ }
	}

	/// <summary>
	/// デバイスアドレス不一致
	/// </summary>
	public class DeviceAddressNotEqualError : TagConfigurationError
	{
		public DeviceAddressNotEqualError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_DEVICEADDRESS_NOT_EQUAL)
		{ }
	}

	/// <summary>
	/// デバイスアドレスが正しくない
	/// </summary>
	public class InvalidDeviceAddressError : TagConfigurationError
	{
		public InvalidDeviceAddressError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_DEVICEADDRESS)
		{ }
	}

	/// <summary>
	/// 名前不一致
	/// </summary>
	public class NameNotEqualError : TagConfigurationError
	{
		public NameNotEqualError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_NOTEQUAL_NAME)
		{ }
	}

	/// <summary>
	/// データ型不一致
	/// </summary>
	public class DataTypeNotEqualError : TagConfigurationError
	{
		public DataTypeNotEqualError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_NOTEQUAL_DATATYPE)
		{ }
	}

	/// <summary>
	/// データ点数不一致
	/// </summary>
	public class DataCountNotEqualError : TagConfigurationError
	{
		public DataCountNotEqualError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_NOTEQUAL_DATACOUNT)
		{ }
	}

	/// <summary>
	/// データ点数が規定外
	/// </summary>
	public class DataCountRangeError : TagConfigurationError
	{
		/// <summary>
		/// Returned by VerifyDeviceTag when DataCount falls outside the data type's MinCount to
		/// MaxCount range.
		/// </summary>
		public DataCountRangeError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_DATACOUNT_RANGE)
		{ }
	}

	/// <summary>
	/// 名前重複
	/// </summary>
	public class DuplicateNameError : TagConfigurationError
	{
		/// <summary>
		/// Returned by VerifyDeviceTag when a level-1 device tag shares its name with an NPX symbol
		/// on the same machine.
		/// </summary>
		public DuplicateNameError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_DUPLICATE_NAME)
		{ }
	}

	/// <summary>
	/// 構造体/ユニオン配列（NPX）
	/// </summary>
	public class NPXGroupArrayError : TagConfigurationError
	{
		/// <summary>
		/// Returned by VerifySymbolTag when a group symbol reports a DataCount above 1.
		/// </summary>
		public NPXGroupArrayError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_NPX_GROUPARRAY)
		{ }
	}

	#region Invalidxxxx
	/// <summary>
	/// 不正値
	/// </summary>
	public class InvalidValueError : TagConfigurationError
	{
		// パラメータ名
		private string _ParamName;

		// 値
		private object _Value;

		/// <summary>
		/// Uses the generic invalid-value code; subclasses pass their own code through the
		/// protected constructor while keeping the same name and value storage.
		/// </summary>
		public InvalidValueError(ItemManager source, string paramName, object value)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALIDVALUE)
		{
			ParamName = paramName;
			Value = value;
		}
		protected InvalidValueError(ItemManager source, string paramName,
									object value, int errorCode)
			: base(source, errorCode)
		{
			ParamName = paramName;
			Value = value;
		}

		/// <summary>
		/// パラメータ名
		/// </summary>
		public string ParamName
		{
			get
			{
				// Null becomes empty so ParamTitle treats a missing name and an empty name the
				// same way.
				if (_ParamName == null)
				{
					return string.Empty;
				}
				return _ParamName;
			}
			private set { _ParamName = value; }
		}

		protected string ParamTitle
		{
			get
			{
				string paramName = ParamName;
				string paramTitle = null;
				// With a name, the ParamName resource format is filled with it; without one, the
				// title is empty and the message's first placeholder shows nothing.
				if (string.IsNullOrEmpty(paramName) == false)
				{
					paramTitle = string.Format(GetStringResource("ParamName"), paramName);
				}
				else
				{
					paramTitle = string.Empty;
				}
			
				return paramTitle;
			}
		}

		/// <summary>
		/// 値
		/// </summary>
		public object Value
		{
			get { return _Value; }
			private set { _Value = value; }
		}

		/// <summary>
		/// エラー内容
		/// </summary>
		public override string Message
		{
			get
			{
				// A null value is shown as an empty string; the format receives the title as {0}
				// and the value text as {1}.
				string values = (Value != null) ? Value.ToString() : string.Empty;
				string format = ProEasyAPI.EasyLoadErrorMessage(ErrorCode);
				return string.Format(format, ParamTitle, values);
			}
		}

		protected string GetStringResource(string name)
		{
			// typeof is fixed here rather than GetType(), so resources are looked up under
			// InvalidValueError even when a subclass calls this.
			return ConfigResourceManager.GetString(typeof(InvalidValueError), name);
		}
	}

	/// <summary>
	/// 無効な列挙値
	/// </summary>
	public class InvalidEnumError : InvalidValueError
	{
		public InvalidEnumError(ItemManager source, string paramName, object value)
			: base(source, paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_ENUM)
		{ }
	}

	/// <summary>
	/// 無効な数値
	/// </summary>
	public class InvalidNumericError : InvalidValueError
	{
		public InvalidNumericError(ItemManager source, string paramName, object value)
			: base(source, paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_NUMERIC)
		{ }
	}

	/// <summary>
	/// 数値フォーマットエラー
	/// </summary>
	public class InvalidNumericFormatError : InvalidValueError
	{
		public InvalidNumericFormatError(ItemManager source, string paramName, object value)
			: base(source, paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_NUMERIC_FORMAT)
		{ }
	}
	/// <summary>
	/// 小数点桁数オーバーエラー
	/// </summary>
	public class InvalidDecimalDigitsError : InvalidValueError
	{
		public InvalidDecimalDigitsError(ItemManager source, string paramName, object value)
			: base(source, paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_DECIMAL_DIGITS)
		{ }
	}

	/// <summary>
	/// 不正範囲エラー
	/// </summary>
	public class InvalidRangeError : InvalidValueError
	{
		// 最小値
		private double _Min;

		// 最大値
		private double _Max;

		public InvalidRangeError(ItemManager source, string paramName,
								object value, double min, double max)
			: base(source, paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_RANGE)
		{
			Min = min;
			Max = max;
		}

		protected InvalidRangeError(ItemManager source, string paramName,
									object value, double min, double max,
									int errorCode)
			: base(source, paramName, value, errorCode)
		{
			Min = min;
			Max = max;
		}

		/// <summary>
		/// 最小値
		/// </summary>
		public double Min
		{
			get { return _Min; }
			private set { _Min = value; }
		}

		/// <summary>
		/// 最大値
		/// </summary>
		public double Max
		{
			get { return _Max; }
			private set { _Max = value; }
		}

		/// <summary>
		/// エラー内容
		/// </summary>
		public override string Message
		{
			get
			{
				// Unlike the base class, this does not pass the value: {0} is the title, {1} the
				// minimum and {2} the maximum. Convert.ToString uses the current culture, so for
				// example 0 and 255 become "0" and "255".
				string format = ProEasyAPI.EasyLoadErrorMessage(ErrorCode);
				return string.Format(format, ParamTitle,
					Convert.ToString(Min), Convert.ToString(Max));
			}
		}
	}

	/// <summary>
	/// 範囲エラー GE LT
	/// </summary>
	public class InvalidRangeGELTError : InvalidRangeError
	{
		/// <summary>
		/// The two range variants and the length error reuse the range message arguments and differ
		/// only by error code.
		/// </summary>
		public InvalidRangeGELTError(ItemManager source, string paramName,
									object value, double min, double max)
			: base(source, paramName, value, min, max, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_RANGE_GE_LT)
		{ }
	}

	/// <summary>
	/// 範囲エラー GT LE
	/// </summary>
	public class InvalidRangeGTLEError : InvalidRangeError
	{
		public InvalidRangeGTLEError(ItemManager source, string paramName,
									object value, double min, double max)
			: base(source, paramName, value, min, max, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_RANGE_GT_LE)
		{ }
	}

	/// <summary>
	/// 文字長エラー
	/// </summary>
	public class InvalidLengthError : InvalidRangeError
	{
		/// <summary>
		/// VerifyDescription creates this error with min 0 and max MaxDescriptionLength, so the
		/// message shows those bounds rather than the text itself.
		/// </summary>
		public InvalidLengthError(ItemManager source, string paramName,
								object value, double min, double max)
			: base(source, paramName, value, min, max, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_LENGHT)
		{ }
	}

	/// <summary>
	/// 不正文字
	/// </summary>
	public class InvalidCharError : InvalidValueError
	{
		// 不正な文字
		private char[] _InvalidChars;

		public InvalidCharError(ItemManager source, string paramName,
								object value, char[] invalidChars)
			: base(source, paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_CHAR)
		{
			InvalidChars = invalidChars;
		}

		/// <summary>
		/// 不正な文字
		/// </summary>
		public char[] InvalidChars
		{
			get
			{
				// Null becomes an empty array so Message can loop without a null check.
				if (_InvalidChars == null)
				{
					return new char[0];
				}
				return _InvalidChars;
			}
			private set { _InvalidChars = value; }
		}
		
		/// <summary>
		/// エラー内容
		/// </summary>
		public override string Message
		{
			get
			{
				// Characters are joined by single spaces with none trailing; for example '<' and
				// '>' give "< >", and an empty array gives an empty string.
				StringBuilder chars = new StringBuilder();
				char[] chrs = InvalidChars;
				for (int i = 0; i < chrs.Length; i++)
				{
					chars.Append(chrs[i]);
					if (i < chrs.Length - 1)
					{
						chars.Append(" ");
					}
				}
				string format = ProEasyAPI.EasyLoadErrorMessage(ErrorCode);
				// {0} is the title and {1} the character list; Value is not part of this message.
				return string.Format(format, ParamTitle, chars.ToString());
			}
		}
	}
	#endregion

	#region バックアップ関連エラー
	/// <summary>
	/// タグ数が多すぎます
	/// </summary>
	public class CacheRecordCountError : TagConfigurationError
	{
		/// <summary>
		/// The count and size errors carry only a code; the limits they refer to are not stored on
		/// the object.
		/// </summary>
		public CacheRecordCountError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_TAGS_COUNT_OVER)
		{ }
	}

	/// <summary>
	/// サイズが大きい
	/// </summary>
	public class CacheSizeError : TagConfigurationError
	{
		public CacheSizeError(ItemManager source)
			: base(source, ConfigErrorCodes.TERRCODE_OPC_TOOL_TAGS_SIZE_OVER)
		{ }
	}
	#endregion
	#endregion
}
