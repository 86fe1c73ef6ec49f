/*
 * Holds a whole tag configuration as an item tree: a Root whose top-level children are
 * NodeCategory objects, one per NodeType, plus the NPX information. One constructor starts a fresh
 * tree; the other builds the tree from a deserialized TagConfiguration while reporting progress.
 * Load reads the XML file against the schema and hands the result to that second constructor. Save
 * updates the NPX information, refuses to write when it is empty, builds a new XmlDocument in a
 * fixed category order, backs up the old file and then writes. Changed is cleared after
 * construction and after a successful save.
 */
using System;
using System.IO; // File, StreamWriter
using System.Text; // Encoding
using System.Collections;

using System.Data;
using System.Xml;
using System.Xml.Schema;
using DalmeVik.Config.Schemas.TagConfig;
using DalmeVik.Config.IO;
using DalmeVik.Config.Xml;

namespace DalmeVik.Config.Items {
	/// <summary>
	/// deviceCDTag.xml‚ÌŠÇ—ŒnΰÄ²‘S‘Ì‚ğˆµ‚¤ƒRƒ“ƒeƒi
	/// </summary>
	public class TagConfig {
		
		/// <summary>
		/// XMLÇ³°UsŸ°­ÀŞ–¼‰ğŒˆ—p¸Ò°³­ËŞ­¼Ş ¨Ê¨®¨¯™ÙÚŞ‰¼­Uri
		/// </summary>
		/// <remarks>
		/// ÃŞ­¾İÄÚ°×XMLÇ³°(ÀâJ)ƒCƒ“ƒXƒ^ƒ“ƒX—pÇ³°•tU
		/// </remarks>
		public static readonly string XML_NS_SCHEMA = 
			"http://www.w3.org/2001/XMLSchema";
		
		/// <summary>
		/// XMLÇ³°Usÿ³İÀ½ÌŞ±ÄŞºİÀİ–¼‰ğŒˆ—p¸Ò°³­ËŞ­¼Ş ¨Ê¨®¨¯™ÙÚŞ‰¼­Uri
		/// </summary>
		/// <remarks>
		/// ÃŞ­¾İÄÚ°×XMLÇ³°(ÀâJ)ƒCƒ“ƒXƒ^ƒ“ƒX—pÇ³°•tU
		/// </remarks>
		public static readonly string XML_NS_SCHEMA_INSTANCE = 
			"http://www.w3.org/2001/XMLSchema-instance";
		
		/// <summary>
		/// XMLÇ³°—p¸Ò°³­ËŞ­¼Ş ¨Ê¨®¨¯™ÙÚŞ‰¼­Uri
		/// </summary>
		public static readonly string XML_NS_TAGCONFIG = 
			"http://Peltetro/DalmeVik/2006/TagConfig";
		
		/// <summary>
		/// ƒ^ƒOİ’èSƒ}[ƒNƒAƒbƒvXMLƒf[ƒ^ ¾°À½Ä½”Ÿ½ÌŞØ
		/// </summary>
		private static readonly string XML_TAGCONGIG_SCHEMA = 
			@"Schemas\DalmeVik_TagConfig.xsd";
		
		/// <summary>
		/// İÃŞ°À
		/// </summary>
		private NPXInformation _NPXInfo;
		
		/// <summary>
		/// ÙÚŞ¨İÃŞ°À—pà‚İŒ^İè’è
		/// </summary>
		/// <remarks>
		/// F‚ÈŞà¸ŞÆUÇ³Dİ’è‚³‚ê‚ÄC—lˆÚŞ’è‚ÌÛ°½ÜÀÖ‚ŞŒ`œÇ³—“I‚Å‚·B
		/// </remarks>
		private static readonly NodeType[] NodeCategoriesOrder = 
			new NodeType[] { 
								NodeType.ProServerEX, 
								NodeType.AGP, 
								NodeType.WinGP, 
								NodeType.GP
							};
		
		/// <summary>
		/// ÙÚŞ¨İÃŞ°À’l‚ª•ÏX‚³‚ê‚½‚©”»’èİ
		/// </summary>
		private bool _Changed;
		
		/// <summary>
		/// ÙÚŞ¨İÃŞ°À
		/// </summary>
		private Root _RootItem;
		
		/// <summary>
		/// New
		/// </summary>
		public TagConfig() {
			
			// Root «½Â°İª¸Ä¿°Ù‚ğÍŞÌŞ¶Ù¸Ä³­İ½
			Root rootItem = this.RootItem;
			
			// RootItem has already been read above, which creates the Root that the categories
			// below are added to.
			_NPXInfo = new NPXInformation();
			
			Node [] nodes = _NPXInfo.GetNodes(true);
			// Every NodeType gets its own category, and each category is handed the same node
			// array from GetNodes(true).
			foreach (NodeType nodeType in Enum.GetValues(typeof(NodeType))) {
				
				NodeCategory nodeCategory = new NodeCategory(nodeType);
				
				nodeCategory.AddRange(nodes);
				
				rootItem.InternalAdd(nodeCategory);
				
			}
			
			// Reset last, so building the tree leaves the configuration marked unchanged.
			this.Changed = false;
			
		}
		
		/// <summary>
		/// ³ÌÙUÃÞ¼Ş’lŞ½Ş—“
		/// </summary>
		/// <param name="config"></param>
		internal TagConfig(TagConfiguration config) {
			
			// The four categories share the progress range equally. With Rate 100 and StartValue
			// 10, each category adds 25, and a category of 5 nodes adds 5 per node, ending near
			// 110. A missing array adds its whole quarter at once.
			float progressRate = ProgressReporter.Rate / 4f;
			int progressValue = ProgressReporter.StartValue;
			float subProgressValue = 0;
			
			NodeCategory nodeCategory = null;
			
			// Root «½Â°İª¸Ä¿°Ù‚ğÍŞÌŞ¶Ù¸Ä³­İ½
			Root rootItem = this.RootItem;
			
			// NPX information comes from the file. Categories follow in the order ProServerEX,
			// AGP, GP, WinGP, each filled from its own array, with null entries skipped.
			_NPXInfo = new NPXInformation(config.NPXInformation);
			
			nodeCategory = 
				new NodeCategory(NodeType.ProServerEX);
			rootItem.InternalAdd(nodeCategory);
			if (config.ProServerEX != null) {
				
				float subProgressRate = 
					progressRate / config.ProServerEX.Length;
				
				foreach (tProServerEX node in config.ProServerEX) {
					if (node == null) continue;
					nodeCategory.InternalAdd(new Node(node));
					subProgressValue += subProgressRate;
					// The running float sum is truncated to int on each update, so the reported
					// value moves only when the sum passes the next whole number.
					ProgressReporter.ProgressValue = 
						(int)(progressValue + subProgressValue);
				}
			}
			else {
				subProgressValue += progressRate;
				ProgressReporter.ProgressValue = 
					(int)(progressValue + subProgressValue);
			}
			
			nodeCategory = 
				new NodeCategory(NodeType.AGP);
			rootItem.InternalAdd(nodeCategory);
			// The AGP category is filled from the GP3000Series array.
			if (config.GP3000Series != null) {
				
				float subProgressRate = 
					progressRate / config.GP3000Series.Length;
				
				foreach (tGP3000Series node in config.GP3000Series) {
					if (node == null) continue;
					nodeCategory.InternalAdd(new Node(node));
					subProgressValue += subProgressRate;
					ProgressReporter.ProgressValue = 
						(int)(progressValue + subProgressValue);
				}
			}
			else {
				subProgressValue += progressRate;
				ProgressReporter.ProgressValue = 
					(int)(progressValue + subProgressValue);
			}
			
			nodeCategory = 
				new NodeCategory(NodeType.GP);
			rootItem.InternalAdd(nodeCategory);
			if (config.GPSeries != null) {
				
				float subProgressRate = 
					progressRate / config.GPSeries.Length;
				
				foreach (tGPSeries node in config.GPSeries) {
					if (node == null) continue;
					nodeCategory.InternalAdd(new Node(node));
					subProgressValue += subProgressRate;
					ProgressReporter.ProgressValue = 
						(int)(progressValue + subProgressValue);
				}
			}
			else {
				subProgressValue += progressRate;
				ProgressReporter.ProgressValue = 
					(int)(progressValue + subProgressValue);
			}
			
			nodeCategory = 
				new NodeCategory(NodeType.WinGP);
			rootItem.InternalAdd(nodeCategory);
			if (config.WinGP != null) {
				
				float subProgressRate = 
					progressRate / config.WinGP.Length;
				
				foreach (tWinGP node in config.WinGP) {
					if (node == null) continue;
					nodeCategory.InternalAdd(new Node(node));
					subProgressValue += subProgressRate;
					ProgressReporter.ProgressValue = 
						(int)(progressValue + subProgressValue);
				}
			}
			else {
				subProgressValue += progressRate;
				ProgressReporter.ProgressValue = 
					(int)(progressValue + subProgressValue);
			}
			
			// Cleared after loading, so a freshly read file counts as unchanged.
			this.Changed = false;
			
		}
		
		public NPXInformation NPXInfo {
			get {
				return _NPXInfo;
			}
		}
		
		/// <summary>
		/// XŒ³XîÏÀÆİÃŞ°À
		/// </summary>
		public ItemManager[] Items {
			get {
				return this.RootItem.Items;
			}
		}
		
		/// <summary>
		/// ÊŞ°¼Ş­İÃŞ°À
		/// </summary>
		public Root RootItem {
			get {
				// Created on first read with a localized name; both constructors depend on this.
				if (_RootItem == null) {
					_RootItem = new Root(this, GetStringResource("Root"));
				}
				return _RootItem;
			}
		}
		
		/// <summary>
		/// •ÏX—L–³“ÇU“Kß¸U
		/// </summary>
		public bool Changed {
			get {
				return _Changed;
			}
			set {
				_Changed = value ;
			}
		}
		
		/// <summary>
		/// ÀâµŠU“Kß¸U
		/// </summary>
		/// <returns></returns>
		public NodeCategory[] GetNodeCategoriesOrder() {
			
			// Categories are looked up by name in NodeCategoriesOrder order. The result, and
			// therefore the saved XML, lists ProServerEX, AGP, WinGP, GP, which differs from the
			// order in which the loading constructor adds them.
			ArrayList nodeCategories = new ArrayList();
			
			foreach (NodeType type in NodeCategoriesOrder) {
				
				string categoryName = NodeCategory.GetCategoryName(type);
				
				ItemManager topCategoryItem = 
					RootItem.GetNormalItem(categoryName);
				
				// A missing category, or an item of another type under that name, throws
				// DalmeVikException instead of being skipped.
				if (topCategoryItem == null) {
					string message = 
						string.Format(GetStringResource("NodeCategoryNotFound"), 
							categoryName);
					throw new DalmeVikException(new Exception(message));
				}
				
				NodeCategory nodeCategory = topCategoryItem as NodeCategory;
				
				if (nodeCategory == null) {
					string message = 
						string.Format(GetStringResource("NotNodeCategory"), 
							categoryName);
					throw new DalmeVikException(new Exception(message));
				}
				
				nodeCategories.Add(nodeCategory);
				
			}
			
			return 
				(NodeCategory[])(nodeCategories.ToArray(
					typeof(NodeCategory)));
				
		}
		
		private static string GetBaseDirectory() {
			return AppDomain.CurrentDomain.BaseDirectory;
		}
		
		/// <summary>
		/// XMLÌ§²Ù‚©‚çÀÆ°À×İÃŞ°À
		/// </summary>
		/// <param name="fileName">XMLÌ§²Ù¿½Ğ½Ÿ½Ê°½Ì§²Ù–¼ASchemal‚Ìp‚Æ“¯‚¶êŠ‚É‚ ‚é </param>
		/// <returns>TagConfigŞÌ×¸Ä½Ü½Ä××²</returns>
		public static TagConfig Load(string fileName) {
			// ÃŞ­¾İÄÚ°×ÅİÄŞ°(maybe. schemaı°¼®İ‚ªό±àÀŞ½
			// ¸“)@XmlºİÀİ‚É‚Í ¸¢NÏ°ß²ÌŞ±ÄŞºİÀİ‚¨‚æ‚Ñ“¯Ï°Ù§ºİÀİ‚É‚È‚éC–——L‚ÉİÄŞ
			
			TagConfiguration config = ConfigSerializer.Deserialize(
				typeof(TagConfiguration), fileName, 
				GetBaseDirectory() + "\\" + XML_TAGCONGIG_SCHEMA) 
					as TagConfiguration;
			
			// The schema file used by Deserialize above is taken from the application base
			// directory. The result is turned into items by the loading constructor, which also
			// drives ProgressReporter.
			return new TagConfig(config);
				
		}// XMLÌ§²ÙİÃŞ°ÀŞÛ°½Ş
		
		/// <summary>
		/// ÌØº¸İÃŞ°ÀƒÇ[ƒ^‚©‚çXmlDocument‚ğ¶¬‚·‚é
		/// </summary>
		private XmlDocument GetXmlDocument() {
			
			// A new document is built on each call from the current item tree.
			XmlDocument dom = new XmlDocument();
			
			// XML‚ğì¬
			XmlElement root = 
				dom.CreateElement("TagConfiguration", XML_NS_TAGCONFIG);
			dom.AppendChild(root);
			
			// ·İ•î‚Í•t—^‚·
			root.SetAttribute("xmlns:xsi", XML_NS_SCHEMA_INSTANCE);
			// Together with the xmlns:xsi declaration above, this puts schemaLocation in the
			// schema-instance namespace, with the TagConfig namespace as its value.
			root.SetAttribute("schemaLocation", XML_NS_SCHEMA_INSTANCE, 
				XML_NS_TAGCONFIG);
			
			// The NPX element goes first, then every normal item of each category as a direct
			// child of the root.
			XmlElement npxElement = NPXInfo.GetXmlElement(dom) ;
			root.AppendChild(npxElement);
			
			foreach (NodeCategory nodeCategory in GetNodeCategoriesOrder()) {
				foreach (Node item in nodeCategory.NormalItems) {
					root.AppendChild(item.GetXmlElement(dom)); 
				}
			}
			
			return dom;
		}// XMLƒhƒLƒƒƒ‰ƒ‰½??
		
		private string GetStringResource(string resourceName) {
			return ConfigResourceManager.GetString(GetType(), resourceName);
		}
		
		/// <summary>
		/// XMLÌ§²Ù‚É×İÃŞ°ÀŞÛ°½Ş
		/// </summary>
		/// <param name="fileName">×İÃŞ°ÀŞÛ°½‚·‚éÌ§²Ù¿½Ğ½</param>
		public void Save(string fileName) {
			
			NPXInformation npxInfo = NPXInfo;
			// Update is called before IsEmpty is read. When the information is empty,
			// EmptyNPXSaveExcepotion is thrown before Backup is called or anything is written.
			npxInfo.Update();
			if (npxInfo.IsEmpty) throw new EmptyNPXSaveExcepotion();
			
			// ƒhƒLƒƒƒ‰ƒ“ì¬
			XmlDocument dom = GetXmlDocument();
			
			// Backup is called on the target path before serialization replaces the file.
			FileBackup.Backup(fileName);
			
			// ƒhƒLƒƒƒ‰Ã‰»
			ConfigSerializer.Serialize(dom, fileName);
			
			// Reached only when serialization returns normally, so a failed write leaves Changed
			// as it was.
			this.Changed = false;
			
		}// XMLÌ§²Ù‚ÉØº¸Ù°ÀŞÛ°½Ş
		
		/// <summary>
		/// Ú°ÀŞ¼½Ìª¸Ä¿°Ù‚ÉÃŞ°ÀŞÛ°½Äİ½Ä­ß¸U
		/// </summary>
		public TagConfigurationError[] Verify() {
			
			Root rootItem = this.RootItem;
			
			// Each verified item advances progress by an equal share; with Rate 100 and 200 items,
			// IncreaseRate is 0.5.
			ProgressReporter.IncreaseRate = 
				ProgressReporter.Rate / (float)rootItem.AllItemCount;
				
			TagConfigurationError [] errors = rootItem.VerifyAllItems();
			
			return errors;
		}
		
		/// <summary>
		/// ÃŞ°ÀŞÛ°½À¯Ä‚ğİÃŞ°À‚É”½‰f‚³‚¹‚é
		/// </summary>
		public void Merge(TagConfig config) {
			
			// A null argument is ignored; otherwise each top-level item of the other configuration
			// is merged into this Root.
			if (config == null) return;
			
			Root rootItem = this.RootItem;
			
			foreach (ItemManager item in config.RootItem.Items) {
				rootItem.Merge(item);
			}
			
		}
		
		public TagConfigurationError[] GetErrors() {
			// Errors are collected from the Root with its boolean argument set to true.
			return this.RootItem.GetErrors(true);
		}
		
		
		/// <summary>
		/// ’Ê_ü‹“Z‹¿Acå‚İ‚Ì½Ş®İ‚ğ•ÏX‚·‚é
		/// </summary>
		/// <param name="chagedValues">•ÏX‘OŠ³±Ù,•ÏX‘Oà¸Şà¸ŞÆ
		/// 0:Ô¸³Ìİ¯î
		/// 1:’ÊíÍİËŞ•—pÔ¸³Ìİ¯î
		/// 2:Ô¸³Ìİ¯î ÍÈşĞ¼Ş¯Ä½“Ğ¼Ş
		/// 3:Ô¸³Ìİ¯î ÍÈşĞ¼Ş¯Ä½“Ğ¼Ş 60ŞÙ³•b
		/// 4:Ô¸³Ìİ¯î ÍÈşĞ¼Ş¯Ä½LAN
		/// </param>
		public void ChangesScanCycle(OpcConfiguration.ChangedScanCycleValueTable chagedValues) {
			// Scan-cycle changes go to the Root with the flag set to true. Unlike
			// DefaultParameter.ChangesScanCycle, this method saves nothing and does not set
			// Changed itself.
			Root rootItem = this.RootItem;
			rootItem.ChangesScanCycle(chagedValues, true);
		}
	} // TagConfigƒNƒ‰ƒX
	
	#region ‚’á”Œ‘Oˆ
	/// <summary>
	/// ‹óß¸Ş—İ¼ÌŞÍÚ°İ½•ÛÍ‚µ‚æ‚¤‚Æ‚µ‚½ExceptionS¯Ê¨³­Namespace¼Ò°ÀT—LU‹üİÊœÎŞ°¼Ş­
	/// </summary>
	public class EmptyNPXSaveExcepotion : DalmeVikException {
		/// <summary>
		/// Passes only the TERRCODE_OPC_TOOL_SAVE_EMPTY_NPX error code to the base exception; Save
		/// throws it when the NPX information is empty.
		/// </summary>
		public EmptyNPXSaveExcepotion() : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_SAVE_EMPTY_NPX) {}
	}
	#endregion
}
