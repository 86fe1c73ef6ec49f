#region Using Directives
using DalmeVik.Config;
using DalmeVik.Config.ProEasy;
using DalmeVik.Config.Schemas.TagConfig;
using System.Xml;
#endregion
namespace DalmeVik.Config.Items
{
	/// <summary>
	/// シンボルタグクラス
	/// </summary>
	public class SymbolTag : Tag, ISymbol
	{
		// シンボル名
		private string _SymbolName;

		#region コンストラクタ
		/// <summary>
		/// シンボルタグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="name">名前</param>
		/// <param name="dataType">データ型</param>
		public SymbolTag(ItemManager parentItem, string name, DataType dataType)
			: base(parentItem, name, dataType)
		{
		}

		/// <summary>
		/// シンボルタグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="symbolInfo">NPX_SymbolInformationEX</param>
		public SymbolTag(ItemManager parentItem, NPX_SymbolInformationEX symbolInfo)
			: base(parentItem, symbolInfo.SymbolName, (DataType)symbolInfo.AppKind)
		{
			// The tag name and SymbolName both come from the same symbol, so the name-equality
			// check in VerifySymbolTag passes for tags built here.
			this.SymbolName = symbolInfo.SymbolName;
			// DataType is cast directly from AppKind, so the numeric values of DataType must match
			// the controller's application kind codes.
			DeviceAddress = symbolInfo.DeviceAddress;
			DataCount = symbolInfo.DataCount;
			Description = symbolInfo.Comment;
			// The description comes from the controller comment and may exceed the allowed length,
			// so the result is checked and stored at creation time.
			_Error = TagUtility.VerifyDescription(this);
		}

		/// <summary>
		/// アナログシンボルタグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="tTag">アナログタグ</param>
		internal SymbolTag(ItemManager parentItem, tAnalogSymbolTag tTag)
			: base(parentItem, tTag)
		{
			this.SymbolName = tTag.SymbolName;
		}
		
		/// <summary>
		/// デジタルシンボルタグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="tTag">デジタルタグ</param>
		internal SymbolTag(ItemManager parentItem, tDigitalSymbolTag tTag)
			: base(parentItem, tTag)
		{
			this.SymbolName = tTag.SymbolName;
		}

		/// <summary>
		/// 文字シンボルタグのコンストラクタ
		/// </summary>
		/// <param name="parentItem">親オブジェクト</param>
		/// <param name="tTag">文字タグ</param>
		internal SymbolTag(ItemManager parentItem, tStringSymbolTag tTag)
			: base(parentItem, tTag)
		{
			this.SymbolName = tTag.SymbolName;
		}
		#endregion

		#region オブジェクトモデル
		/// <summary>
		/// 項目種類
		/// </summary>
		public override ItemType ItemType
		{
			get { return ItemType.TagWithSymbol; }
		}
		#endregion

		#region 内部処理
		/// <summary>
		/// XMLエレメントに変換
		/// </summary>
		/// <param name="config">構成定義ドキュメント</param>
		/// <returns>タグのXMLエレメント</returns>
		protected override XmlElement ToInternalXmlElement(XmlDocument config)
		{
			XmlElement retElem = base.ToInternalXmlElement(config);
			// This is added after the base attributes, and the same element name is used as for a
			// device tag of that kind.
			retElem.SetAttribute("SymbolName", SymbolName);
			return retElem;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// シンボル名
		/// </summary>
		public string SymbolName
		{
			get { return _SymbolName; }
			set { _SymbolName = value; }
		}

		/// <summary>
		/// フルシンボル名
		/// </summary>
		public string FullSymbolName
		{
			// The name is built through the chain of parent symbols, joined with ITEM_SEPARATOR.
			get { return TagUtility.GetFullName(this); }
		}
		#endregion
	}
}
