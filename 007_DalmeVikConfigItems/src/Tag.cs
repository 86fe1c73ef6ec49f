/*
 * Models one configuration tag bound to a device address and writes it back as an XML element. A
 * tag is built either from a name and data type or from a parsed schema analog, digital or string
 * tag. Every constructor path sets DataType first, then clones the default TagParameter for that
 * type, then copies the schema fields and parameter values over it. The data type's category
 * (analog, digital or string) chooses both the XML element name and the schema enum used to write
 * the data type. Verify runs the symbol or device checks in TagUtility and then the parameter's
 * own checks, returning one error object or null.
 */
#region Using Directives
using System;

using DalmeVik.Config.Schemas.TagConfig;
using System.Xml;
#endregion

namespace DalmeVik.Config.Items
{
	/// <summary>
	/// タグクラス
	/// </summary>
	public class Tag
		: ItemManager, ITag
	{
		// 説明
		private string _Description;

		// デバイスアドレス
		private string _DeviceAddress;
		
		// データ型
		private DataType _DataType;

		// データ点数
		private ushort _DataCount;

		// パラメータ
		private TagParameter _TagParameter;

		// サイズ
		private int _Size;

		#region コンストラクタ
		/// <summary>
		/// タグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="name">名前</param>
		/// <param name="dataType">データ型</param>
		public Tag(ItemManager parentItem, string name, DataType dataType)
			: base(parentItem, name)
		{
			// DataType must be set before ApplyTagParameter, which picks the default parameter by
			// data type. It must also come before any DataCount assignment, because the DataCount
			// setter computes the size from the current data type.
			this.DataType = dataType;
			// No DataCount is set here, so a tag built through this constructor alone keeps
			// DataCount 0 and size 0 until DataCount is assigned.
			ApplyTagParameter();
		}

		/// <summary>
		/// アナログタグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="tTag">アナログタグ</param>
		internal Tag(ItemManager parentItem, tAnalogTag tTag)
			: this(parentItem, tTag.Name, TagConfigEnumRelation.ToToolDataType(tTag.DataType))
		{
			// By this point the chained constructor has already cloned the default parameter;
			// SetTagParams then overwrites those defaults with the schema values.
			Enable = tTag.Enable;
			SetTagParams(tTag);
		}

		/// <summary>
		/// デジタルタグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="tTag">デジタルタグ</param>
		internal Tag(ItemManager parentItem, tDigitalTag tTag)
			: this(parentItem, tTag.Name, DataType.Bit)
		{
			Enable = tTag.Enable;
			SetTagParams(tTag);
		}

		/// <summary>
		/// 文字タグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="tTag">文字タグ</param>
		internal Tag(ItemManager parentItem, tStringTag tTag)
			: this(parentItem, tTag.Name, DataType.String)
		{
			Enable = tTag.Enable;
			SetTagParams(tTag);
		}
		#endregion

		#region オブジェクトモデル
		/// <summary>
		/// 項目種類
		/// </summary>
		public override ItemType ItemType
		{
			// Plain tags report TagWithDevice, the only item type for which VerifyDeviceTag runs
			// its address, count and description checks; SymbolTag overrides this value.
			get { return ItemType.TagWithDevice; }
		}

		/// <summary>
		/// タグ種類
		/// </summary>
		public TagType TagType
		{
			// Derived from DataType on every read, so changing DataType also changes the XML
			// element name and schema mapping used when writing.
			get { return GetTagType(); }
		}

		/// <summary>
		/// サイズ
		/// </summary>
		public override int TagSize
		{
			// Holds the value computed by the DataCount setter; it is not recomputed when DataType
			// changes later.
			get { return _Size; }
		}
		
		/// <summary>
		/// タグ数
		/// </summary>
		public override int TagCount
		{
			// A single tag counts as one whatever its DataCount.
			get { return 1; }
		}
		#endregion

		#region ローカライズ処理
		/// <summary>
		/// パラメータ名のローカライズ
		/// </summary>
		/// <param name="parameterName">パラメータ名</param>
		/// <returns>パラメータ名のローカライズ</returns>
		public static new string GetLocalName(string parameterName)
		{
			return ConfigResourceManager.GetString(typeof(Tag), parameterName);
		}
		#endregion

		#region 内部処理
		/// <summary>
		/// TagParameterをデフォルト値に初期化します。
		/// </summary>
		private void ApplyTagParameter()
		{
			// Cloning gives this tag its own parameter object, so SetTagParams and later edits
			// leave the default for the data type untouched.
			TagParameter param = DefaultParameter.GetDefaultParameter(this.DataType);
			this.TagParameter = (TagParameter)param.Clone();
		}

		/// <summary>
		/// タグ種類を取得します。
		/// </summary>
		/// <returns>型情報</returns>
		private TagType GetTagType()
		{
			// Starts as None, so any data type not listed below, such as Group, yields None, and
			// GetXmlDataTypeValue then throws for it.
			TagType retTagType = TagType.None;

			DataType dt = this.DataType;
			switch (dt)
			{
				case DalmeVik.Config.Items.DataType.SignedWord:
				case DalmeVik.Config.Items.DataType.UnsignedWord:
				case DalmeVik.Config.Items.DataType.HEXWord:
				case DalmeVik.Config.Items.DataType.BCDWord:
				case DalmeVik.Config.Items.DataType.SignedDWord:
				case DalmeVik.Config.Items.DataType.UnsignedDWord:
				case DalmeVik.Config.Items.DataType.HEXDWord:
				case DalmeVik.Config.Items.DataType.BCDDWord:
				case DalmeVik.Config.Items.DataType.Float:
				case DalmeVik.Config.Items.DataType.Double:
					retTagType = TagType.AnalogTag;
					break;
				case DalmeVik.Config.Items.DataType.Bit:
					retTagType = TagType.DigitalTag;
					break;
				case DalmeVik.Config.Items.DataType.String:
					retTagType = TagType.StringTag;
					break;
				default:
					break;
			}

			return retTagType;
		}

		/// <summary>
		/// アナログタグのパラメータ設定
		/// </summary>
		/// <param name="tTag">アナログタグ(XML)</param>
		protected void SetTagParams(tAnalogTag tTag)
		{
			// The cast throws InvalidCastException if the parameter cloned for this data type is
			// not an AnalogTagParameter; the digital and string overloads depend on the same
			// pairing.
			AnalogTagParameter param = (AnalogTagParameter)(this.TagParameter);

			Description = tTag.Description;
			DeviceAddress = tTag.DeviceAddress;
			DataCount = tTag.DataCount;
			param.SetTagParameter(tTag);
		}

		/// <summary>
		/// デジタルタグのパラメータ設定
		/// </summary>
		/// <param name="tTag">デジタルタグ(XML)</param>
		protected void SetTagParams(tDigitalTag tTag)
		{
			DigitalTagParameter param = (DigitalTagParameter)(this.TagParameter);

			Description = tTag.Description;
			DeviceAddress = tTag.DeviceAddress;
			DataCount = tTag.DataCount;
			param.SetTagParameter(tTag);
		}

		/// <summary>
		/// 文字タグのパラメータ設定
		/// </summary>
		/// <param name="tTag">文字タグ(XML)</param>
		protected void SetTagParams(tStringTag tTag)
		{
			StringTagParameter param = (StringTagParameter)(this.TagParameter);

			Description = tTag.Description;
			DeviceAddress = tTag.DeviceAddress;
			DataCount = tTag.DataCount;
			param.SetTagParameter(tTag);
		}

		/// <summary>
		/// XMLエレメントに変換
		/// </summary>
		/// <param name="config">構成定義ドキュメント</param>
		/// <returns>タグのXMLエレメント</returns>
		protected override XmlElement ToInternalXmlElement(XmlDocument config)
		{
			// タグ種別を要素名に使用する
			string tagTypeName = Enum.GetName(typeof(TagType), TagType);
			// Example: a Float tag has TagType AnalogTag, so the element is named AnalogTag in the
			// tag-config namespace. A None type gives an element named None, and the DataType
			// attribute below then throws.
			XmlElement retElem = config.CreateElement(null, tagTypeName, TagConfig.XML_NS_TAGCONFIG);

			retElem.SetAttribute("Name", Name);
			// XmlConvert writes the bool in XML form, lower-case true or false, rather than
			// Boolean.ToString's True or False.
			retElem.SetAttribute("Enable", XmlConvert.ToString(Enable));
			retElem.SetAttribute("Description", Description);
			retElem.SetAttribute("DeviceAddress", DeviceAddress);
			retElem.SetAttribute("DataType", GetXmlDataTypeValue());
			retElem.SetAttribute("DataCount", DataCount.ToString());

			TagParameter param = this.TagParameter;
			// The parameter adds its own attributes to the same element after the common ones.
			param.SetXmlAttribute(retElem);

			return retElem;
		}

		/// <summary>
		/// XMLデータ型情報文字列取得
		/// </summary>
		/// <returns>データ型文字列</returns>
		private string GetXmlDataTypeValue()
		{
			Enum targetType = null;

			DataType type = this.DataType;

			TagType tagType = this.TagType;
			// The tag category picks the schema enum that DataType is mapped into; analog, digital
			// and string tags each have their own schema data-type set.
			if (tagType == TagType.AnalogTag)
			{
				targetType = TagConfigEnumRelation.ToSchmaAnalogDataType(type);
			}
			else if (tagType == TagType.DigitalTag)
			{
				targetType = TagConfigEnumRelation.ToSchmaDigitalDataType(type);
			}
			else if (tagType == TagType.StringTag)
			{
				targetType = TagConfigEnumRelation.ToSchmaStringDataType(type);
			}
			else
			{
				// Reached for TagType.None, which covers any DataType outside the analog, digital
				// and string cases, including Group.
				string message =
					ConfigResourceManager.GetString(GetType(), "UnknownTagType");
				throw new InvalidParameterException(string.Format(message, tagType));
			}

			return TagConfigEnumInfo.ToString(targetType);
		}
		#endregion
		#region 検証
		/// <summary>
		/// 設定の検証
		/// </summary>
		/// <returns>設定エラー</returns>
		public override TagConfigurationError Verify()
		{
			TagConfigurationError error = null;
			// Symbol-backed and device-backed tags are checked by different rules; each returns an
			// error object or null.
			if (IsSymbolTag)
			{
				error = TagUtility.VerifySymbolTag(this);
			}
			else
			{
				error = TagUtility.VerifyDeviceTag(this);
			}

			// Parameter checks run only after the tag-level checks pass, so one call reports at
			// most one error.
			if (error == null)
			{
				TagParameter param = this.TagParameter;
				error = param.Verify(this);
			}

			return error;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 名前（アイテム名）
		/// </summary>
		public string Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		/// <summary>
		/// 説明
		/// </summary>
		public override string Description
		{
			get
			{
				// Returning an empty string for null lets VerifyDescription read Length and the
				// XML writer set the attribute without separate null checks.
				if (_Description == null)
				{
					return string.Empty;
				}
				return _Description;
			}
			set { _Description = value; }
		}
		
		/// <summary>
		/// デバイスアドレス
		/// </summary>
		public string DeviceAddress
		{
			get
			{
				// Follows the same null-to-empty rule as Description, so the GLC prefix test in
				// NormalizeDeviceAddress never receives null.
				if (_DeviceAddress == null)
				{
					return string.Empty;
				}
				return _DeviceAddress;
			}
			set { _DeviceAddress = value; }
		}

		/// <summary>
		/// データ型
		/// </summary>
		public DataType DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		/// <summary>
		/// データ点数
		/// </summary>
		public ushort DataCount
		{
			get { return _DataCount; }
			set
			{
				// The size is computed from the current DataType through GetDataSize, so assigning
				// DataType afterwards leaves the size computed for the old type.
				DataTypeInfo dt = ProServerDataType.GetDataType(this.DataType);
				_Size = dt.GetDataSize(value);
				_DataCount = value;
			}
		}

		/// <summary>
		/// タグパラメータ
		/// </summary>
		public TagParameter TagParameter
		{
			get { return _TagParameter; }
			// Protected setter, so only this class and its subclasses can replace the parameter
			// object; here ApplyTagParameter does so.
			protected set { _TagParameter = value; }
		}

		/// <summary>
		/// 配列フラグ
		/// </summary>
		public bool IsArray
		{
			// A DataCount of 0 or 1 counts as non-array; 2 or more counts as an array.
			get { return (this.DataCount > 1); }
		}

		#endregion
	}
}
