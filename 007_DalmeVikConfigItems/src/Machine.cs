/*
 * Models a device under a Node and holds its symbol sheets, tag groups and tags. One constructor
 * queries ProEasyAPI for the protocol driver name and, if asked, for the device's local and global
 * symbol sheets. The other constructors copy Enable and build children from a schema device record
 * through Initialize. Every child goes through InternalAdd, which drops symbol tags. Verify checks
 * the node and device against ProEasyAPI, and AfterVerify then checks tag capacity.
 */
using System.Collections;
using System.Xml;

using DalmeVik.Config.ProEasy;
using DalmeVik.Config.Schemas.TagConfig;

namespace DalmeVik.Config.Items
{
	/// <summary>
	/// Machine 的摘要描述。
	/// </summary>
	public class Machine :  ItemManager
	{
		/// <summary>
		/// Set only by the ProEasyAPI constructor; the schema constructors leave it null, so
		/// ProtocolName and Description are empty for them.
		/// </summary>
		private string _ProtocolName;

		public Machine(Node node, NPX_MachineInformation machineInfo, bool readAllChildren): base(node, machineInfo.MachineName)
		{
			// GetProtocolDriverName reads Node, which is ParentItem cast to Node; if that cast
			// gives null, the name is empty.
			_ProtocolName = GetProtocolDriverName();

			if(readAllChildren)
			{
				// The flags are combined, so one query returns both local and global sheets.
				SymbolSheet[] items = ReadNpxSymbolSheets(NPX_SymbolSheetTypes.Local | NPX_SymbolSheetTypes.Global);
				AddRange(items);
			}
		}

		/// <summary>
		/// Builds from a schema record; no protocol name is fetched here.
		/// </summary>
		internal Machine(Node node, tProServerEXDevice device): base(node, TagConfigEnumInfo.ToString(device.Name))
		{
			Enable = device.Enable;
			Initialize(device.SymbolSheet, device.TagGroup, device.AnalogTag, device.DigitalTag, device.StringTag);
		}

		internal Machine(Node node, tGP3000Device device): base(node, device.Name)
		{
			Enable = device.Enable;
			Initialize(device.SymbolSheet, device.TagGroup, device.AnalogTag, device.DigitalTag, device.StringTag);
		}

		internal Machine(Node node, tGPDevice device) : base(node, TagConfigEnumInfo.ToString(device.Name))
		{
			Enable = device.Enable;
			Initialize(device.SymbolSheet, device.TagGroup, device.AnalogTag, device.DigitalTag, device.StringTag);
		}

		private string ProtocolName
		{
			get
			{
				if(_ProtocolName == null)
				{
					return string.Empty;
				}
				return _ProtocolName;
			}
		}

		/// <summary>
		/// The setter discards its value, so Description always reflects the protocol driver name.
		/// </summary>
		public override string Description
		{
			get {return ProtocolName;}
			set { }
		}

		public Node Node
		{
			get {return ParentItem as Node;}
		}

		public override ItemType ItemType
		{
			get {return ItemType.Machine;}
		}

		/// <summary>
		/// Children are added in a fixed order: sheets, groups, then analog, digital and string
		/// tags. A null array or a null entry is skipped.
		/// </summary>
		private void Initialize(tSymbolSheet[] tSymbolSheets, tLevel1TagGroup[] tLvl1TagGroups, tAnalogTag[] tAnalogTags, tDigitalTag[] tDigitalTags, tStringTag[] tStringTags)
		{
			if(tSymbolSheets != null)
			{
				foreach(tSymbolSheet tSheet in tSymbolSheets)
				{
					if(tSheet != null)
					{
						SymbolSheet sheet = new SymbolSheet(this, tSheet);
						InternalAdd(sheet);
					}
				}
			}

			if(tLvl1TagGroups != null)
			{
				foreach(tLevel1TagGroup tGroup in tLvl1TagGroups)
				{
					if(tGroup != null)
					{
						TagGroup group = new TagGroup(this, tGroup);
						InternalAdd(group);
					}
				}
			}

			if(tAnalogTags != null)
			{
				foreach(tAnalogTag t in tAnalogTags)
				{
					if(t != null)
					{
						Tag tag = new Tag(this, t);
						InternalAdd(tag);
					}
				}
			}

			if(tDigitalTags != null)
			{
				foreach(tDigitalTag t in tDigitalTags)
				{
					if(t != null)
					{
						Tag tag = new Tag(this, t);
						InternalAdd(tag);
					}
				}
			}

			if(tStringTags != null)
			{
				foreach(tStringTag t in tStringTags)
				{
					if(t != null)
					{
						Tag tag = new Tag(this, t);
						InternalAdd(tag);
					}
				}
			}
		}

		/// <summary>
		/// For example, Name "PLC1" with an empty protocol gives "PLC1 ", with a trailing space.
		/// </summary>
		public override string ToProServerString()
		{
			return Name + " " + ProtocolName;
		}

		private string GetProtocolDriverName()
		{
			if(Node == null)
			{
				return string.Empty;
			}

			ProtocolDriverInformation info = ProEasyAPI.GetProtoclDriverInfo(Node.Name,Name);

			return info.ProtoclDriverName;
		}

		private int GetSymbolSheetCount(NPX_SymbolSheetTypes sheetTypes)
		{
			if(Node == null)
			{
				return 0;
			}

			return ProEasyAPI.GetCountOfSymbolSheet(Node.Name, Name, sheetTypes);
		}

		private SymbolSheet[] ReadNpxSymbolSheets(NPX_SymbolSheetTypes sheetTypes)
		{
			ArrayList items = new ArrayList();

			if(Node != null)
			{
				// The count is fetched first so that sheets 0 to count-1 come back in one call.
				// With no node or a zero count, the result is an empty array, not null.
				int count = GetSymbolSheetCount(sheetTypes);
				if(count >0)
				{
					NPX_SymbolSheetInformation[] infos = ProEasyAPI.GetSymbolSheetInfos(Node.Name,Name,sheetTypes,0,count);
					for(int i = 0; i < infos.Length; i++)
					{
						SymbolSheet sheet = new SymbolSheet(this, infos[i]);
						items.Add(sheet);
					}
				}
			}
			return (SymbolSheet[])items.ToArray(typeof(SymbolSheet));
		}

		/// <summary>
		/// The sheets are returned, not added to this machine. With readAllChildren, each sheet
		/// loads and adds its own children.
		/// </summary>
		public override ItemManager[] GetNPXItems(bool readAllChildren)
		{
			SymbolSheet[] sheets = ReadNpxSymbolSheets(NPX_SymbolSheetTypes.Local | NPX_SymbolSheetTypes.Global);

			if(readAllChildren && sheets != null)
			{
				foreach(SymbolSheet sheet in sheets)
				{
					if(sheet != null)
					{
						ItemManager[] items = sheet.GetNPXItems(true);
						sheet.AddRange(items);
					}
				}
			}

			return sheets;
		}

		/// <summary>
		/// Symbol tags are dropped silently, whether they come from Initialize or from AddRange.
		/// </summary>
		internal override void InternalAdd(ItemManager newItem)
		{
			if(newItem.IsSymbolTag)
			{
				return;
			}

			base.InternalAdd (newItem);
		}

		/// <summary>
		/// A null array is a no-op. Each item passes the symbol-tag filter in InternalAdd.
		/// </summary>
		public override void AddRange(ItemManager[] items)
		{
			if(items == null)
			{
				return;
			}

			foreach(ItemManager i in items)
			{
				InternalAdd(i);
			}
		}


		/// <summary>
		/// For example, node "N1" and machine "M1" give "N1", then ITEM_SEPARATOR, then "M1".
		/// </summary>
		public string GetFullName()
		{
			if(Node == null)
			{
				return Name;
			}
			return Node.Name + ITEM_SEPARATOR + Name;
		}

		/// <summary>
		/// Only the Name and Enable attributes are written here, in the TagConfig namespace.
		/// </summary>
		protected override XmlElement ToInternalXmlElement(XmlDocument config)
		{
			XmlElement element = config.CreateElement("Device", TagConfig.XML_NS_TAGCONFIG);
			element.SetAttribute("Name", Name);
			element.SetAttribute("Enable", XmlConvert.ToString(Enable));
			return element;
		}

		/// <summary>
		/// Null means the device was found. Any exception other than the two caught here
		/// propagates.
		/// </summary>
		public override TagConfigurationError Verify()
		{
			TagConfigurationError result = null;

			Node node = Node;
			if(node == null)
			{
				result = new NodeNotFoundError(this);
			}
			else
			{
				try
				{
					ProEasyAPI.GetMachineInfoFromMachineName(node.Name, Name);
				}
				catch(NodeNotFoundException)
				{
					result = new NodeNotFoundError(this);
				}
				catch(MachineNotFoundException)
				{
					result = new MachineNotFoundError(this);
				}
			}
			return result;
		}

		protected override TagConfigurationError AfterVerify()
		{
			return CheckTagCapacity();
		}

		/// <summary>
		/// Each check runs only when there is no error yet or the existing error is of its own
		/// kind. If Error is a CacheSizeError, the count check is skipped. A size failure throws
		/// before the count is checked.
		/// </summary>
		internal TagConfigurationError CheckTagCapacity()
		{
			try
			{
				if(Error == null || Error is CacheSizeError)
				{
					CheckTagsSize();
				}
				if(Error == null || Error is CacheRecordCountError)
				{
					CheckTagsCount();
				}
			}
			catch(TagsSizeException)
			{
				return new CacheSizeError(this);
			}
			catch(TagsCountException)
			{
				return new CacheRecordCountError(this);
			}
			return null;
		}
	}
}
