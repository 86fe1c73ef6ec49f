/*
 * Keeps the PlcInfo.xml driver registry for one language under protocolDir\DB, loading the file if
 * it exists or starting an empty document otherwise. Finder methods run XPath queries over the
 * /PlcInfo/Maker/Driver tree, and NewMaker, NewDriver, UpdateDriver, UpdateMaker and RemoveEntry
 * edit the document in memory, each setting _isChanged. Write saves the document to disk only when
 * _isChanged is set, so callers construct the object, check Document for null, make their edits
 * and then call Write. Messages and errors go to the shared Logger.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;

using UpdatePlcInfo.Resources;

namespace UpdatePlcInfo
{
	/// <summary>
	/// GPプラス対応通信ドライバ登録XMLファイル(PlcInfo.xml)処理クラス
	/// </summary>
	public class PlcInfos
	{
		private const string XML_FILE_DIR = "DB";
		private const string XML_FILE_NAME = "PlcInfo.xml";
		private string _langName;
		private string _xmlFileName;
		private Logger _logger;
		private XmlDocument _xmlDoc;
		/// <summary>
		/// Set by every editing path. Write reads it and does not clear it, and creating a fresh
		/// document leaves it false.
		/// </summary>
		bool _isChanged = false;
		
		#region インスタンス生成関係
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="logger">ログファイル処理クラス</param>
		/// <param name="protocolDir">プロトコルライブラリ登録ディレクトリ</param>
		/// <param name="lang">言語名</param>
		/// <param name="rebuild">新規登録指示</param>
		public PlcInfos(Logger logger, string protocolDir, string lang, bool rebuild)
		{
			_isChanged = false;
			_logger = logger;
			_langName = lang;
			// The language check ignores case. An "en..." language uses
			// protocolDir\DB\PlcInfo.xml. Any other language, e.g. "ja", uses
			// protocolDir\DB\ja\PlcInfo.xml, and that subdirectory is created here so a later
			// Write can create the file.
			if ( lang.ToLower().StartsWith("en") )
			{
				_xmlFileName = string.Format( "{0}\\{1}\\{2}", protocolDir, XML_FILE_DIR, XML_FILE_NAME );
			}
			else
			{
				_xmlFileName = string.Format( "{0}\\{1}\\{2}\\{3}", protocolDir, XML_FILE_DIR, lang, XML_FILE_NAME );
				string path = string.Format( "{0}\\{1}\\{2}", protocolDir, XML_FILE_DIR, lang );
				if ( !Directory.Exists(path) )
				{
					Directory.CreateDirectory( path );
				}
			}

			//XMLファイルの存在確認と読み込み
			if ( File.Exists(_xmlFileName) )
			{
				_xmlDoc = new XmlDocument();
				// With no resolver, Load does not fetch external resources such as a referenced
				// DTD.
				_xmlDoc.XmlResolver = null;
				try
				{
					_xmlDoc.Load( _xmlFileName );
				}
				catch( Exception ex )
				{
					// Without rebuild, an unreadable file leaves _xmlDoc null and Document returns
					// null, so every other method would throw. With rebuild, the file is replaced
					// in memory by an empty document, which reaches disk only after an edit sets
					// _isChanged.
					if ( !rebuild )
					{
						Console.WriteLine( string.Format(ConstValue.ErrorTextFileDontRead, _xmlFileName) );
						_logger.Put(string.Format(ConstValue.ErrorTextFileDontRead, _xmlFileName));
						_logger.Put( ex.Message );
						_xmlDoc = null;
					}
					else
					{
						this.CreateNewDocument( lang );
					}
				}
			}
			else
			{
				this.CreateNewDocument( lang );
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// XMLドキュメント
		/// </summary>
		public XmlDocument Document
		{
			get
			{
				return _xmlDoc;
			}
		}
		#endregion

		#region 一般メソッド
		#region 検索関係アクセス
		/// <summary>
		/// PLCメーカノード検索(Idと名称で検索)
		/// </summary>
		/// <param name="makerId">メーカID</param>
		/// <param name="makerName">メーカ名称</param>
		/// <returns>条件一致のノード情報(ノード無し時はnull)</returns>
		public XmlNode FindMakerNode(uint makerId, string makerName)
		{
			// makerId and makerName are placed verbatim inside single quotes, so the name must not
			// contain a single quote. The result is the first match in document order, or null.
			string search = string.Format("/PlcInfo/Maker[@id='{0}' and @name='{1}']", makerId, makerName);
			return _xmlDoc.SelectSingleNode( search );
		}

		/// <summary>
		/// PLCメーカノード検索(Idと形式名で検索)
		/// </summary>
		/// <param name="makerId">検索するメーカID</param>
		/// <param name="makerName">メーカ名称</param>
		/// <param name="plcId">検索する形式ID</param>
		/// <returns>条件一致のノード情報(ノード無し時はnull)</returns>
		public XmlNode FindMakerNode(uint makerId, string makerName, uint plcId)
		{
			//メーカ名称での検索
			XmlNode maker = this.FindMakerNode( makerId, makerName );
			// An exact id and name match wins. Otherwise the lookup falls back to id only, so a
			// maker whose stored name differs can still be found through one of its drivers.
			if ( maker != null )
			{
				return maker;
			}

			//形式IDが含まれているかの検索
			string search = string.Format("/PlcInfo/Maker[@id='{0}']", makerId);
			XmlNodeList makers = _xmlDoc.SelectNodes( search );
			if ( makers != null )
			{
				foreach( XmlNode m in makers )
				{
					// Driver ids hold the maker id in the high 16 bits, as RemoveEntry(string,
					// string) decodes them. For example, searching (5, "B", 0x00050007) returns
					// Maker id 5 named "A" if it has a Driver with id 0x00050007, written in
					// decimal as 327687.
					search = string.Format("Driver[@id='{0}']", plcId);
					XmlNode driver = m.SelectSingleNode( search );
					if ( driver != null )
					{
						return m;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// メーカノードの変更確認
		/// </summary>
		/// <param name="maker">検索済みのメーカノード(indexで渡す)</param>
		/// <param name="makerName">メーカ名称</param>
		/// <returns>変更ありのときtrue</returns>
		public bool IsMakerChange( XmlNode maker, string makerName )
		{
			if ( maker != null )
			{
				// A null maker returns false. The comparison is ordinal and case-sensitive, and
				// the node must carry a name attribute.
				string name = maker.SelectSingleNode("@name").Value;
				if ( !name.Equals(makerName) )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// メーカノード情報の更新
		/// </summary>
		/// <param name="maker">検索済みのメーカノード(indexで渡す)</param>
		/// <param name="makerName">メーカ名称</param>
		public void UpdateMaker( XmlNode maker, string makerName )
		{
			if ( maker != null )
			{
				// Renames in place, keeping the maker's id and drivers. A null maker changes
				// nothing and leaves _isChanged untouched.
				maker.SelectSingleNode("@name").Value = makerName;
				_isChanged = true;
			}
		}

		/// <summary>
		/// メーカのドライバリスト検索
		/// </summary>
		/// <param name="makerId">メーカID</param>
		/// <param name="makerName">メーカ名称</param>
		/// <returns>メーカのドライバリスト</returns>
		public XmlNodeList FindDriverNodesOnMaker(uint makerId, string makerName)
		{
			// Both id and name must match. If they don't, the result is an empty list.
			string search = string.Format("/PlcInfo/Maker[@id='{0}' and @name='{1}']/Driver", makerId, makerName);
			return _xmlDoc.SelectNodes(search);
		}

		/// <summary>
		/// ドライバノード検索(メーカのドライバノードから)
		/// </summary>
		/// <param name="makerId">メーカID</param>
		/// <param name="makerName">メーカ名称</param>
		/// <param name="driver">検索するドライバノード</param>
		/// <returns>同一ハッシュノードが存在する場合のみノードを返却/存在しない場合はnull</returns>
		public XmlNode FindDriverNodeOnMaker(uint makerId, string makerName, XmlNode driver)
		{
			XmlNodeList drivers = FindDriverNodesOnMaker(makerId, makerName);
			foreach( XmlNode drv in drivers )
			{
				// Returns the first listed driver whose GetHashCode equals that of the given node,
				// or null when none does or the maker is absent.
				if ( drv.GetHashCode() == driver.GetHashCode() )
				{
					return drv;
				}
			}
			return null;	//見つからない場合
		}

		/// <summary>
		/// ドライバノード検索(ドライバ名称(DLL)から)
		/// </summary>
		/// <param name="makerId">メーカID</param>
		/// <param name="driverName">ドライバ名称(DLL)</param>
		/// <returns>ドライバノード(一致するノードが無い場合はnull)</returns>
		public XmlNode FindDriverNode(uint makerId, string driverName)
		{
			// Returns the first Driver in document order with this dllName under any Maker with
			// this id, regardless of the maker's name.
			string search = string.Format("/PlcInfo/Maker[@id='{0}']/Driver[@dllName='{1}']", makerId, driverName);
			return _xmlDoc.SelectSingleNode(search);
		}

		/// <summary>
		/// ドライバノード検索(ドライバ名称(DLL)から、メーカは無視)
		/// </summary>
		/// <param name="driverName">ドライバ名称(DLL)</param>
		/// <returns>ドライバノード(一致するノードが無い場合はnull)</returns>
		public XmlNode FindDriverNode(string driverName)
		{
			// Searches every maker, so if the same dllName appears twice, only the first in
			// document order is found.
			string search = string.Format("/PlcInfo/Maker/Driver[@dllName='{0}']", driverName);
			return _xmlDoc.SelectSingleNode(search);
		}
		#endregion

		#region データ保持変更関係
		/// <summary>
		/// XMLファイル名
		/// </summary>
		public string XmlFileName
		{
			get
			{
				return _xmlFileName;
			}
		}

		/// <summary>
		/// XMLファイル出力
		/// </summary>
		/// <returns>true:成功 / false:失敗</returns>
		public bool Write()
		{
			try
			{
				if ( _isChanged )
				{
					// The file is overwritten as UTF-8 with 4-space indentation. When nothing
					// changed, nothing is written and the result is still true.
					XmlTextWriter writer = new XmlTextWriter( _xmlFileName, System.Text.Encoding.GetEncoding("utf-8") );
					writer.Formatting = Formatting.Indented;
					writer.Indentation = 4;
					_xmlDoc.Save( writer );
					writer.Close();
				}
			}
			catch( Exception ex )
			{
				// Any failure while creating or saving is logged, and false is returned instead of
				// throwing.
				_logger.Put( ex.Message );
				return false;
			}
			return true;
		}
		#endregion

		#region 更新関係
		/// <summary>
		/// メーカノード追加
		/// </summary>
		/// <param name="prop">TRドライバのプロパティ情報</param>
		public void NewMaker( Property prop )
		{
			// No check for an existing Maker is made here, so calling it twice with the same
			// property appends a second Maker element.
			XmlElement maker = _xmlDoc.CreateElement("Maker");
			maker.SetAttribute("id", prop.MakerID.ToString() );
			maker.SetAttribute("name", prop.MakerName );
			_xmlDoc.DocumentElement.AppendChild( maker );
			_isChanged = true;
		}

		/// <summary>
		/// ドライバノード(とドライバプロパティ)追加
		/// </summary>
		/// <param name="prop">TRドライバのプロパティ情報</param>
		public void NewDriver( Property prop )
		{
			// The maker must already exist with this id and name, so NewMaker must come first when
			// it is absent. A null maker makes AppendChild throw.
			XmlNode    maker  = FindMakerNode( prop.MakerID, prop.MakerName );
			XmlElement driver = _xmlDoc.CreateElement("Driver");
			driver.SetAttribute("id",         prop.PLCID.ToString());
			driver.SetAttribute("type",       prop.TypeID.ToString());
			driver.SetAttribute("name",       prop.Name);
			driver.SetAttribute("dllName",    prop.DllName);
			driver.SetAttribute("vendorName", prop.VenderName);
			driver.SetAttribute("version",    prop.Version);
			this.NewPropertyNode( driver, "RunTimeVersion",   prop.RunTimeVersion );
			// The key is stored in its Certifier.Encode form, and UpdateDriver compares against
			// that same encoded text.
			this.NewPropertyNode( driver, "AttestationKey",   Certifier.Encode(prop.AttestationKey) );
			this.NewPropertyNode( driver, "StringMode",       prop.StringMode );
			this.NewPropertyNode( driver, "DeviceItemSize",   prop.DeviceItemSize);
			this.NewPropertyNode( driver, "DeviceInfo",       prop.SystemDeviceInfo );
			this.NewPropertyNode( driver, "PortSIO",          prop.PortSIO );
			this.NewPropertyNode( driver, "PortUDP",          prop.PortUDP );
			this.NewPropertyNode( driver, "PortTCP",          prop.PortTCP );
			this.NewPropertyNode( driver, "PortGMU",          prop.PortGMU );
			this.NewPropertyNode( driver, "PortUSB",          prop.PortUSB );
			// The Property children are appended in this order, and each is read back by name in
			// UpdateDriver.
			this.NewPropertyNode( driver, "SoftwarePLC",      prop.IsSoftPlcType.ToString() );
			this.NewPropertyNode( driver, "Platform",         prop.HmiPlatform.ToString() );
			maker.AppendChild( driver );
			_isChanged = true;
		}

		/// <summary>
		/// ドライバプロパティ更新
		/// </summary>
		/// <param name="prop">TRドライバのプロパティ情報</param>
		/// <returns>変更ありのときtrue</returns>
		public bool UpdateDriver( Property prop )
		{
			// The driver must exist, and so must the five attributes and the first nine Property
			// elements read below. Any missing one makes the read throw NullReferenceException.
			XmlNode    driver = this.FindDriverNode( prop.MakerID, prop.DllName );
			string     old_id        = driver.SelectSingleNode("@id").Value;
			string     old_name      = driver.SelectSingleNode("@name").Value;
			string     old_dllName   = driver.SelectSingleNode("@dllName").Value;
			string     old_vendor    = driver.SelectSingleNode("@vendorName").Value;
			string     old_version   = driver.SelectSingleNode("@version").Value;
			string     old_runtime   = driver.SelectSingleNode("Property[@name='RunTimeVersion']").InnerText;
			string     old_atmKey    = driver.SelectSingleNode("Property[@name='AttestationKey']").InnerText;
			string     old_strMode   = driver.SelectSingleNode("Property[@name='StringMode']").InnerText;
			string     old_itemSize  = driver.SelectSingleNode("Property[@name='DeviceItemSize']").InnerText;
			string     old_info      = driver.SelectSingleNode("Property[@name='DeviceInfo']").InnerText;
			string     old_SIO       = driver.SelectSingleNode("Property[@name='PortSIO']").InnerText;
			string     old_UDP       = driver.SelectSingleNode("Property[@name='PortUDP']").InnerText;
			string     old_TCP       = driver.SelectSingleNode("Property[@name='PortTCP']").InnerText;
			string     old_GMU       = driver.SelectSingleNode("Property[@name='PortGMU']").InnerText;
			XmlNode    usb = driver.SelectSingleNode("Property[@name='PortUSB']");
			// PortUSB, SoftwarePLC and Platform may be absent from older files. A missing element
			// reads as an empty string, so it is added only when the new value is non-empty.
			string     old_USB = usb != null ? usb.InnerText : string.Empty;	//フィールド追加、旧PlcInfoファイルの為に暫定対応
			XmlNode    softPlc = driver.SelectSingleNode("Property[@name='SoftwarePLC']");
			string     old_SoftPlc = softPlc != null ? softPlc.InnerText : string.Empty;	//フィールド追加、旧PlcInfoファイルの為に暫定対応
			XmlNode    platform = driver.SelectSingleNode("Property[@name='Platform']");
      // The value 1 stands for an absent Platform element, an empty element or text that does not
      // parse as a ushort. For example, if the element is absent and HmiPlatform is 2, the values
      // differ and UpdatePropertyNode creates Platform with "2".
      ushort     old_Platform = 1; //フィールド追加、旧PlcInfoファイルの為に暫定対応
			if ( platform != null )
			{
				try
				{
					old_Platform = ushort.Parse(platform.ChildNodes.Item(0).Value);
				}
				catch
				{
				}
			}

      // Each field below is compared separately, and only those that differ are rewritten. The
      // result is true if at least one was rewritten.
      bool changed = false;
			if ( !old_id.Equals(prop.PLCID.ToString()) )
			{
				this.UpdateAttribute( driver, "id",         prop.PLCID.ToString() );
				changed = true;
			}
			if ( !old_name.Equals(prop.Name) )
			{
				this.UpdateAttribute( driver, "name",       prop.Name );
				changed = true;
			}
			if ( !old_dllName.Equals(prop.DllName) )
			{
				this.UpdateAttribute( driver, "dllName",    prop.DllName );
				changed = true;
			}
			if ( !old_vendor.Equals(prop.VenderName) )
			{
				this.UpdateAttribute( driver, "vendorName", prop.VenderName );
				changed = true;
			}
			if ( !old_version.Equals(prop.Version) )
			{
				this.UpdateAttribute( driver, "version",    prop.Version );
				changed = true;
			}
			if ( !old_runtime.Equals(prop.RunTimeVersion) )
			{
				this.UpdatePropertyNode( driver, "RunTimeVersion",   prop.RunTimeVersion );
				changed = true;
			}
			// The new key is encoded before comparing, because the stored text is the encoded
			// form.
			string new_atmKey = Certifier.Encode( prop.AttestationKey );
			if ( !old_atmKey.Equals(new_atmKey) )
			{
				this.UpdatePropertyNode( driver, "AttestationKey",   new_atmKey );
				changed = true;
			}
			if ( !old_strMode.Equals(prop.StringMode) )
			{
				this.UpdatePropertyNode( driver, "StringMode",       prop.StringMode );
				changed = true;
			}
			if ( !old_itemSize.Equals(prop.DeviceItemSize) )
			{
				this.UpdatePropertyNode( driver, "DeviceItemSize",   prop.DeviceItemSize );
				changed = true;
			}
			if ( !old_info.Equals(prop.SystemDeviceInfo) )
			{
				this.UpdatePropertyNode( driver, "DeviceInfo",       prop.SystemDeviceInfo );
				changed = true;
			}
			if ( !old_SIO.Equals(prop.PortSIO) )
			{
				this.UpdatePropertyNode( driver, "PortSIO",          prop.PortSIO );
				changed = true;
			}
			if ( !old_UDP.Equals(prop.PortUDP) )
			{
				this.UpdatePropertyNode( driver, "PortUDP",          prop.PortUDP );
				changed = true;
			}
			if ( !old_TCP.Equals(prop.PortTCP) )
			{
				this.UpdatePropertyNode( driver, "PortTCP",          prop.PortTCP );
				changed = true;
			}
			if ( !old_GMU.Equals(prop.PortGMU) )
			{
				this.UpdatePropertyNode( driver, "PortGMU",          prop.PortGMU );
				changed = true;
			}
			if ( !old_USB.Equals(prop.PortUSB) )
			{
				this.UpdatePropertyNode( driver, "PortUSB",          prop.PortUSB );
				changed = true;
			}
			// This comparison ignores case, unlike the others, so stored text differing only in
			// letter case from IsSoftPlcType's ToString counts as unchanged. A missing element
			// reads as "" and is always added.
			if ( string.Compare(old_SoftPlc, prop.IsSoftPlcType.ToString(), true ) != 0 )
			{
				this.UpdatePropertyNode( driver, "SoftwarePLC",          prop.IsSoftPlcType.ToString() );
				changed = true;
			}
			if ( prop.HmiPlatform != old_Platform )
			{
				this.UpdatePropertyNode( driver, "Platform",          prop.HmiPlatform.ToString() );
				changed = true;
			}
			return changed;
		}

		/// <summary>
		/// メーカノードとドライバノードの削除(ドライバプロパティから)
		/// </summary>
		/// <param name="lang">言語</param>
		/// <param name="prop">プロパティ</param>
		public void RemoveEntry( string lang, Property prop )
		{
			// Nothing happens unless a maker matches both id and name. The log shows ids as four
			// hex digits, e.g. MakerID 5 becomes "0005".
			XmlNode maker = FindMakerNode( prop.MakerID, prop.MakerName );
			if ( maker != null )
			{
				XmlNode driver = this.FindDriverNode( prop.MakerID, prop.DllName );
				if ( driver != null )
				{
					maker.RemoveChild( driver );
					_isChanged = true;
					_logger.Put(string.Format(ConstValue.RemoveDriverEntry, prop.MakerID.ToString("X04"), prop.TypeID.ToString("X04"), prop.DllName, lang));
				}
				XmlNodeList drivers = this.FindDriverNodesOnMaker( prop.MakerID, prop.MakerName );
				// A maker left with no drivers is removed as well, so the registry never keeps an
				// empty Maker from this path.
				if ( drivers.Count == 0 )
				{
					_xmlDoc.DocumentElement.RemoveChild( maker );
					_isChanged = true;
					_logger.Put(string.Format(ConstValue.RemoveMakerEntry,	prop.MakerID.ToString("X04"), prop.DllName, lang));
				}
			}
		}

		/// <summary>
		/// ドライバノードの削除(ドライバ名(DLL)削除)
		/// </summary>
		/// <param name="lang">言語</param>
		/// <param name="driverName">ドライバ名称(DLL)</param>
		public void RemoveEntry( string lang, string driverName )
		{
			// This version finds the driver under any maker and uses its actual parent, so the
			// maker's name does not matter.
			XmlNode driver = this.FindDriverNode( driverName );
			if ( driver != null )
			{
				XmlNode maker = driver.ParentNode;
				string idStr;
				uint id;
				try
				{
					idStr = driver.SelectSingleNode("@id").Value;
					id = uint.Parse( idStr );
					// Splits the stored id for the log line. For example, 196626 is 0x00030012,
					// giving maker "0003" and PLC "0012". If the id is missing or doesn't parse,
					// only the log line is skipped and the removal still happens.
					uint makerId  = id >>  16;
					uint pPlcId = id & 0xFFFF;
					_logger.Put(string.Format(ConstValue.RemoveDriverEntry, makerId.ToString("X04"), pPlcId.ToString("X04"), driverName, lang));
				}
				catch{}
				maker.RemoveChild( driver );
				_isChanged = true;

				XmlNodeList drivers = maker.SelectNodes( "Driver" );
				// The parent maker is removed once its last Driver is gone, and a bad maker id
				// suppresses only the log line.
				if ( drivers.Count == 0 )
				{
					try
					{
						string makerIdStr = maker.SelectSingleNode("@id").Value;
						uint   makerId    = uint.Parse( makerIdStr );
						_logger.Put(string.Format(ConstValue.RemoveMakerEntry, makerId.ToString("X04"), driverName, lang));
					}
					catch{}
					_xmlDoc.DocumentElement.RemoveChild( maker );
					_isChanged = true;
				}
			}
		}
		#endregion
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// 新規ファイル生成
		/// </summary>
		/// <param name="lang">形式が言語の場合:ディレクトリ名、それ以外はブランク</param>
		private void CreateNewDocument(string lang)
		{
			_xmlDoc = new XmlDocument();

			// Non-"en" documents sit one directory deeper, in DB\<lang>, so the "../" prefix makes
			// both layouts point to PlcInfoViewer.xsl in DB. The root records the language in its
			// lang attribute.
			string psPath = lang.ToLower().StartsWith("en") ? "" : string.Format( "../");
			string xml = string.Format( "<?xml version=\"1.0\"?>" +
										"<?xml-stylesheet type=\"text/xsl\" href=\"{0}PlcInfoViewer.xsl\"?>" +
			                            "<PlcInfo lang=\"{1}\"></PlcInfo>", psPath, lang );

			_xmlDoc.LoadXml( xml );
			// _isChanged stays false here, so an empty new document is not written until something
			// is added.
			_logger.Put( string.Format(ConstValue.CreatedXmlFile, lang) );
		}

		/// <summary>
		/// 新規プロパティ要素生成
		/// </summary>
		/// <param name="element">ドライバ</param>
		/// <param name="propName">プロパティ名</param>
		/// <param name="propValue">プロパティ値</param>
		private void NewPropertyNode( XmlElement element, string propName, string propValue )
		{
			// Builds <Property name="propName">propValue</Property> at the end of the element's
			// children, and the text is escaped when saved.
			XmlElement property = _xmlDoc.CreateElement("Property");
			XmlText text  = _xmlDoc.CreateTextNode( propValue );
			property.SetAttribute("name", propName );
			property.AppendChild( text );
			element.AppendChild( property );
			_isChanged = true;
		}

		/// <summary>
		/// 属性更新
		/// </summary>
		/// <param name="driver">ドライバ</param>
		/// <param name="propName">プロパティ名</param>
		/// <param name="propValue">プロパティ値</param>
		private void UpdateAttribute( XmlNode driver, string propName, string propValue )
		{
			// The attribute must already exist; a missing one makes the assignment throw.
			XmlNode attr = driver.SelectSingleNode( "@" + propName );
			attr.Value = propValue;
			_isChanged = true;
		}

		/// <summary>
		/// プロパティ更新
		/// </summary>
		/// <param name="driver">ドライバ</param>
		/// <param name="propName">プロパティ名</param>
		/// <param name="propValue">プロパティ値</param>
		private void UpdatePropertyNode( XmlNode driver, string propName, string propValue )
		{
			string search = string.Format("Property[@name='{0}']", propName);
			// Replaces the text of the Property element, creating the element if it is missing.
			XmlNode property = driver.SelectSingleNode(search);
			if ( property == null )
			{
				// A missing Property is appended after the existing ones, so in upgraded older
				// files its position differs from that of newly created drivers.
				this.NewPropertyNode( (XmlElement)driver, propName, propValue );
				return;
			}
			property.InnerText = propValue;
			_isChanged = true;
		}
		#endregion
	}
}
