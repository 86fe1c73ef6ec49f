using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using DalmeVik.Config.OpcConfiguration;
using DalmeVik.Config.Schemas.TagConfig;
using DalmeVik.Config.Text;

namespace DalmeVik.Config.Items {
    /// <summary>
    /// The basic structure of D2K-Server configuration data. It defines the general configuration frame, and constructs a tree view of the structure.
    /// </summary>
    public class ItemManager : IComparer, ICloneable {
        /// <summary>
        /// Name separator
        /// </summary>
        public static readonly string ITEM_SEPARATOR = ".";
        /// <summary>
        /// Per-machine limits: total tag size 10240 (10 * 1024) and tag count 1000.
        /// </summary>
        private static readonly int MAX_TAGS_SIZE = 1024 * 10;
        private static readonly int MAX_TAGS_COUNT = 1000;
        /// <summary>
        /// The trailing space is kept, so generated names look like "NewTag 1".
        /// </summary>
        private static readonly string NEW_TAGGROUP_NAME = "NewTagGroup ";
        private static readonly string NEW_TAG_NAME = "NewTag ";

        private ItemManager _ParentItem;
        private ItemManagerTable _NormalItems;
        private ItemManagerTable _ErrorItems;
        private string _Name;
        private TagConfig _TagConfiguration;
        protected TagConfigurationError _Error;
        private TagConfigurationError _Warning;
        private bool _Enable = true;

        protected ItemManager() { }

        /// <summary>
        /// Root item
        /// </summary>
        public ItemManager(string name) {
            _Name = name;
        }

        protected ItemManager(TagConfig tagConfig, string name) {
            TagConfiguration = tagConfig;
            _Name = name;
        }

        protected ItemManager(ItemManager parentItem, string name) {
            _Name = name;
            ParentItem = parentItem;
        }

        /// <summary>
        /// Parent item.  Changes the parent item by means of the internal adding/deleting operations of ItemManager.
        /// </summary>
        public ItemManager ParentItem {
            get {
                return _ParentItem;
            }
            internal set {
                _ParentItem = value;
            }
        }
        /// <summary>
        /// Gets or sets the name of the item
        /// </summary>
        public string Name {
            get {
                return _Name;
            }
            set {
                Rename(value);
            }
        }

        /// <summary>
        /// Gets sub-items of this item
        /// </summary>
        public ItemManager[] Items {
            get {
                ArrayList list = new ArrayList();
                list.AddRange(NormalItems);
                list.AddRange(ErrorItems);
                // Normal and error children are merged and sorted by name through Compare, with
                // nulls last.
                list.Sort(this);
                return (ItemManager[])list.ToArray(typeof(ItemManager));
            }
        }

        /// <summary>
        /// Gets collection of normal items
        /// </summary>
        public SortedDictionary<string, ItemManager>.ValueCollection NormalItems {
            get {
                return NormalItemsTable.Values;
            }
        }

        /// <summary>
        /// Gets collection of abnormal items
        /// </summary>
        SortedDictionary<string, ItemManager>.ValueCollection ErrorItems {
            get {
                return ErrorItemsTable.Values;
            }
        }

        /// <summary>
        /// Gets a collection of normal items, sorted by name.  At the Add/Remove methods, the item to maintain these collection internals, although adding or removing items in the collection
        /// change the parent item, does not affect the tag item of the collection.
        /// </summary>
        ItemManagerTable NormalItemsTable {
            get {
                if(_NormalItems == null)
                    _NormalItems = new ItemManagerTable();
                return _NormalItems;
            }
            set {
                _NormalItems = value;
            }
        }

        /// <summary>
        /// Gets a collection of abnormal items, sorted by name
        /// </summary>
        ItemManagerTable ErrorItemsTable {
            get {
                if(_ErrorItems == null)
                    _ErrorItems = new ItemManagerTable();
                return _ErrorItems;
            }
            set {
                _ErrorItems = value;
            }
        }

        /// <summary>
        /// Gets the type of this item
        /// </summary>
        public virtual ItemType ItemType {
            get {
                return ItemType.None;
            }
        }

        /// <summary>
        /// Gets the level of item
        /// </summary>
        public TagLevel TagLevel {
            // Non-tags are level 0, a tag with no parent is level 1, and each tag level below adds
            // one.
            get {
                ITag tag = this as ITag;
                if(tag == null)
                    return TagLevel.Level0;
                ItemManager item = ParentItem;
                if(item == null)
                    return TagLevel.Level1;
                return item.TagLevel + 1;
            }
        }

        /// <summary>
        /// Tags each indicating: does it support a tag with a symbol (array)
        /// </summary>
        public bool IsSymbolTag {
            get {
                ItemType itemType = this.ItemType;
                return itemType == ItemType.TagGroupWithSymbol || itemType == ItemType.TagWithSymbol;
            }
        }

        /// <summary>
        /// Tags each indicating: does it is a tag
        /// </summary>
        public bool IsTag {
            get {
                return this is ITag;
            }
        }

        /// <summary>
        /// Gets or sets the comment
        /// </summary>
        public virtual string Description {
            get {
                return string.Empty;
            }
            set {

            }
        }

        /// <summary>
        /// Gets the D2K-Server configuration
        /// </summary>
        public TagConfig TagConfiguration {
            get {
                return _TagConfiguration;
            }
            protected set {
                if(value == _TagConfiguration)
                    return;
                _TagConfiguration = value;
            }
        }

        /// <summary>
        /// Item error information
        /// </summary>
        public TagConfigurationError Error {
            get {
                return _Error;
            }
            protected set {
                // Going from null to non-null or back moves the item between the normal and error
                // tables, so it is removed under the old state and added back under the new one.
                // With no parent, the new value is not stored at all.
                if(value != null && _Error != null || value == null && _Error == null) {
                    _Error = value;
                    return;
                }

                ItemManager item = ParentItem;
                if(item == null)
                    return;

                item.Remove(this);
                _Error = value;
                item.InternalAdd(this);
            }
        }

        /// <summary>
        /// Warning message
        /// </summary>
        public TagConfigurationError Warning {
            get {
                return _Warning;
            }
            protected set {
                _Warning = value;
            }
        }

        /// <summary>
        /// Gets the validation results
        /// </summary>
        public ItemVerificationResult VerificationResult {
            get {
                // Error on this item comes first; any error further up makes this item
                // SucceededError.
                if(Error != null)
                    return ItemVerificationResult.Error;
                ItemManager parentItem = ParentItem;
                if(parentItem != null && parentItem.VerificationResult != ItemVerificationResult.Normal)
                    return ItemVerificationResult.SucceededError;
                return ItemVerificationResult.Normal;
            }
        }

        /// <summary>
        /// Tag size
        /// </summary>
        public virtual int TagSize {
            get {
                return 0;
            }
        }

        /// <summary>
        /// All tags size
        /// </summary>
        public int TotalTagsSize {
            get {
                // A disabled item counts as zero size together with its whole subtree; error
                // children are never counted.
                if (!Enable)
                    return 0;
                int value = TagSize;
                foreach(ItemManager item in NormalItems) {
                    if(item == null)
                        continue;
                    value += item.TotalTagsSize;
                }
                return value;
            }
        }

        /// <summary>
        /// Tag count
        /// </summary>
        public virtual int TagCount {
            get {
                return 0;
            }
        }

        /// <summary>
        ///  Count all tags
        /// </summary>
        public int TotalTagsCount {
            get {
                if (!Enable)
                    return 0;
                int value = TagCount;
                foreach(ItemManager item in NormalItems) {
                    if(item == null)
                        continue;
                    value += item.TotalTagsCount;
                }
                return value;
            }
        }

        /// <summary>
        /// Configure whether it is available
        /// </summary>
        public bool Enable {
            get {
                return _Enable;
            }
            set {
                // Marks the configuration changed and passes the value down to all children before
                // the machine's capacity warning is worked out again.
                _Enable = value;
                OnChanged();
                foreach(ItemManager item in Items) {
                    if(item == null)
                        continue;
                    if(item.Enable != value)
                        item.Enable = value;
                }

                Machine machineItem = GetMachine();
                if(machineItem == null)
                    return;
                machineItem.Warning = machineItem.CheckTagCapacity();
            }
        }

        public void CheckTagsSize() {
            CheckTagsSize(null);
        }

        void CheckTagsSize(ItemManager item) {
            Machine machineItem = GetMachine();
            if(machineItem == null)
                return;
            int itemTagsSize = 0;
            if(item != null)
                itemTagsSize = item.TotalTagsSize;
            // Checks the machine total plus the size of the item about to be added. With no item
            // it checks the current total and throws a different exception.
            if(machineItem.TotalTagsSize + itemTagsSize > MAX_TAGS_SIZE) {
                if (item == null)
                    throw new TagsSizeException();
                throw new CheckTagsSizeException();
            }
            // Clears only a cache-size warning once the size fits; other warnings stay.
            if(machineItem.Warning is CacheSizeError)
                machineItem.Warning = null;
        }

        public void CheckTagsCount() {
            CheckTagsCount(null);
        }

        void CheckTagsCount(ItemManager item) {
            Machine machineItem = GetMachine();
            if(machineItem == null)
                return;
            int itemTagsCount = 0;
            if(item != null)
                itemTagsCount = item.TotalTagsCount;
            // Same check as for size, but for the tag count limit of 1000.
            if(machineItem.TotalTagsCount + itemTagsCount > MAX_TAGS_COUNT) {
                if (item == null)
                    throw new TagsCountException();
                throw new CheckTagsCountException();
            }
        }

        /// <summary>
        /// Adds an item to the collection
        /// </summary>
        public virtual void Add(ItemManager item) {
            // The limits are checked before anything is added, so a failure leaves the tree as it
            // was.
            CheckTagsSize(item);
            CheckTagsCount(item);

            SymbolTagGroup tagGroup = item as SymbolTagGroup;
            // A symbol tag group that holds a group array cannot be added this way.
            if (tagGroup != null && tagGroup.ContainsGroupArray())
                throw new GroupArrayAppendException(item.Name);
            InternalAdd(item);
        }

        /// <summary>
        /// Adds without the size, count or group-array checks; used by rename, error moves, merge
        /// and rollback.
        /// </summary>
        internal virtual void InternalAdd(ItemManager item) {
            if(item == null)
                return;
            // Names must be unique only within the same table; a normal and an error item can
            // share a name.
            if(Contains(item)) {
                throw new NameExistException(item.Name);
            }

            item.ParentItem = this;
            AssignsTagConfiguration(item);

            // The table is picked from the item's current Error, so Remove and Contains must see
            // the same Error value.
            ItemManagerTable dictionary = item.Error == null ? NormalItemsTable : ErrorItemsTable;

            dictionary.Add(item.Name, item);

            // A child added under a disabled parent is disabled too.
            if(!Enable && item.Enable == true) {
                item.Enable = false;
            }
            OnChanged();
        }

        /// <summary>
        /// Adds a collection of sub-items at once
        /// </summary>
        public virtual void AddRange(ItemManager[] items) {
            // Goes through InternalAdd, so no limit checks are made here.
            if(items == null)
                return;
            foreach(ItemManager item in items) {
                InternalAdd(item);
            }
        }

        void AssignsTagConfiguration(ItemManager item) {
            if(item == null)
                return;

            // With no configuration here, the subtree keeps whatever configuration it already had.
            TagConfig config = TagConfiguration;
            if(config == null)
                return;

            item.TagConfiguration = config;

            foreach(ItemManager childtem in item.Items)
                AssignsTagConfiguration(childtem);
        }

        void ReleaseTagConfiguration(ItemManager item) {
            if(item == null)
                return;

            item.TagConfiguration = null;
            foreach(ItemManager childtem in item.Items)
                ReleaseTagConfiguration(childtem);
        }

        void OnChanged() {
            TagConfig config = TagConfiguration;
            if(config != null)
                config.Changed = true;
        }

        /// <summary>
        /// Imports NPX items into the current node system. NPX's child node replaces the current node collection inside node same name.
        /// </summary>
        public ImportErrorInfo[] Import(ItemManager item) {
            if(item == null)
                return new ImportErrorInfo[0];

            ArrayList errList = new ArrayList();

            try {
                // Import stops without reporting anything under an item that is not normal.
                if(VerificationResult != ItemVerificationResult.Normal)
                    return new ImportErrorInfo[0];

                ItemManager local = GetNormalItem(item.Name);
                if(local != null) {
                    ItemType itemType = local.ItemType;
                    // An existing tag with the same name is left as it is.
                    if(itemType == ItemType.TagWithDevice || itemType == ItemType.TagWithSymbol) {
                        // 导入的是Tag类型，直接返回,不做任何操作
                        return new ImportErrorInfo[0];
                    }
                    if(item.ItemType != local.ItemType)
                        throw new ItemTypeMachedExcepotion();
                }
                else {
                    // 导入的对象不能更新当前配置，因只更新ItemID，确保配置工程独立。
                    item.NormalItemsTable.Clear();

                    if(item is SymbolTagGroup) {
                        SymbolTagGroup tagGroup = (SymbolTagGroup)item;
                        tagGroup.AddRange(tagGroup.GetNPXItems(true));
                        // Symbol tag groups bring in all their NPX children at once and are not
                        // walked further.
                        Add(tagGroup);
                        return new ImportErrorInfo[0];
                    }
                    else
                        Add(item);
                    local = item;
                }

                ItemManager[] items = item.GetNPXItems(false);
                foreach (ItemManager childItem in items) {
                    // Any exception becomes an error entry for the imported item.
                    ImportErrorInfo[] errArr = local.Import(childItem);
                    errList.AddRange(errArr);
                }
            }
            catch(Exception error) {
                ImportErrorInfo err = new ImportErrorInfo(item, error.Message);
                errList.Add(err);
            }

            return (ImportErrorInfo[])errList.ToArray(typeof(ImportErrorInfo));
        }

        /// <summary>
        /// Remove the item from the collection.
        /// Remove the item from the collection.  At the same time, modify the parent item of the item.  And remove the corresponding tag group. If the item is a tag and the OPCItemHandle members
        /// are not zero, add to the viability of the Tag to be deleted list.
        /// </summary>
        public void Remove(ItemManager item) {
            if(item == null)
                return;

            // The parent is cleared and the configuration released before the table entry is
            // dropped; the table comes from item.Error.
            item.ParentItem = null;
            ReleaseTagConfiguration(item);

            if(item.Error == null)
                NormalItemsTable.Remove(item.Name);
            else
                ErrorItemsTable.Remove(item.Name);
            OnChanged();
         }

        /// <summary>
        /// Remove itself from parent item
        /// </summary>
        public void Remove() {
            // The machine is looked up before detaching, since afterwards the parent chain is
            // gone.
            Machine machineItem = GetMachine();
            ItemManager parentItem = ParentItem;
            if(parentItem != null)
                parentItem.Remove(this);
            if(machineItem != null)
                machineItem.Warning = machineItem.CheckTagCapacity();
        }

        /// <summary>
        /// Determines whether the collection contains the specified sub-set items
        /// </summary>
        public bool Contains(ItemManager item) {
            if(item == null)
                return false;
            if(item.Error == null)
                return ContainsNormalItem(item.Name);
            return ContainsErrorItem(item.Name);
        }

        bool ContainsNormalItem(string name) {
            return NormalItemsTable.ContainsKey(name);
        }

        bool ContainsErrorItem(string name) {
            return ErrorItemsTable.ContainsKey(name);
        }

        /// <summary>
        /// Changes the element A in the tree to B. A is changed from the father node and marked as "has been deleted".  B from the father of the node is added to the D2K-Server configuration.
        /// </summary>
        public void ChangeItem(ItemManager oldItem, ItemManager newItem) {
            if(oldItem == null)
                return;
            if(newItem == null)
                return;

            // If adding the new item throws, the old one is put back with InternalAdd and the
            // exception still propagates.
            Remove(oldItem);

            bool ok = false;
            try {
                Add(newItem);
                ok = true;
            }
            finally {
                if (ok == false)
                    InternalAdd(oldItem);
            }
        }
        private static ValidStringValue _ValidName = null;
        /// <summary>
        /// Cached once for all instances from the "Tag" class's "Name" rule.
        /// </summary>
        private ValidStringValue ValidName {
            get {
                if(_ValidName == null) {
                    ValidClass validClass = TagValidValues.GetValidClass("Tag");
                    _ValidName = (ValidStringValue)validClass.GetValidValue("Name");
                }

                return _ValidName;
            }
        }

        /// <summary>
        /// Rename the item
        /// </summary>
        void Rename(string newName) {
            string oldName = Name;

            if(oldName == newName)
                return;
            // The name is checked even for items with no parent; those store it with no clash check.
            ValidName.Verify(newName);

            ItemManager parentItem = ParentItem;
            if(parentItem == null) {
                _Name = newName;
                return;
            }

            // Only normal siblings are checked for a clash.
            if(parentItem.ContainsNormalItem(newName))
                throw new NameExistException(newName);

            parentItem.Remove(this);

            bool ok = false;
            try {
                _Name = newName;
                parentItem.InternalAdd(this);
                ok = true;
                // Past this point ok is already true, so a throw from verification does not
                // restore the old name.
                VerifyAllItems();

                Machine machineItem = GetMachine();
                if(machineItem != null)
                    machineItem.Warning = machineItem.CheckTagCapacity();
            }
            finally {
                if (ok == false) {
                    _Name = oldName;
                    parentItem.InternalAdd(this);
                }
            }
        }

        /// <summary>
        /// Gets the new name for the type of the current item. Returns empty string indicates that the current type of item is unable to operate.
        /// </summary>
        public string GetNewName(ItemType itemType) {
            string newName = null;
            if(itemType == ItemType.TagGroup)
                newName = NEW_TAGGROUP_NAME;
            else if(itemType == ItemType.TagWithDevice)
                newName = NEW_TAG_NAME;
            else return string.Empty;
            
            // Tries suffixes 1 through the number of existing normal items; by pigeonhole one of
            // count+1 candidates is free, e.g. with 3 items and "NewTag 1".."NewTag 3" taken the
            // result is "NewTag 4".
            int count = NormalItemsTable.Keys.Count;  
            for(int i = 1; i <= count; i++) {
                string name = newName + i.ToString();
                if(!NormalItemsTable.ContainsKey(name))
                    return name;
            }

            return newName + (count + 1).ToString();
        }

        /// <summary>
        /// Access/Machine path point location current item/[username].[projectname].[nodename].[tagname]
        /// </summary>
        public string GetItemID() {
            ItemType itemType = this.ItemType;
            // These types add no segment, so an ID starts at the first real item below them.
            if(itemType == ItemType.None || itemType == ItemType.Root || itemType == ItemType.NodeCategory)
                return string.Empty;

            ItemManager parentItem = ParentItem;
            if(parentItem == null)
                return string.Empty;
            string parentItemID = ParentItem.GetItemID();
            if (string.IsNullOrEmpty(parentItemID))
                return this.Name;
            return parentItemID + ITEM_SEPARATOR + this.Name;
        }

        /// <summary>
        /// Access/Machine path point location current item/[username].[projectname].[nodename]
        /// </summary>
        public string GetItemIDPath() {
            ItemManager parentItem = ParentItem;
            if(parentItem == null)
                return string.Empty;
            return parentItem.GetItemID();
        }

        /// <summary>
        /// Access/Machine path point location current item/node0.node1.node2.node3
        /// </summary>
        public string GetLocationString() {
            if(this.ItemType == ItemType.NodeCategory)
                return this.Name;

            // Climbing stops at a NodeCategory or at a parent of type None.
            if(ParentItem == null || ParentItem.ItemType == ItemType.None)
                return this.Name;
            string parentLocationString = ParentItem.GetLocationString();
            if(string.IsNullOrEmpty(parentLocationString))
                return this.Name;
            return parentLocationString + ITEM_SEPARATOR + this.Name;
        }

        /// <summary>
        /// Gets a normal project collection
        /// </summary>
        public ItemManager GetNormalItem(string name) {
            if(ContainsNormalItem(name))
                return NormalItemsTable[name];
            return null;
        }

        /// <summary>
        /// Gets abnormal project collection
        /// </summary>
        public ItemManager GetErrorItem(string name) {
            if(ContainsErrorItem(name))
                return ErrorItemsTable[name];
            return null;
        }

        /// <summary>
        /// Access this level and the error message collection for the child project. When the parameters for, is to the current level and each item error information also includes sub-level item.
        /// For false, this level and only the current error message project collection returned.
        /// </summary>
        public TagConfigurationError[] GetErrors(bool child) {
            ArrayList errList = new ArrayList();

            // 判断验证D2K是否有错
            if(Error != null)
                errList.Add(Error);
            else if(Warning != null) {                                    
                errList.Add(Warning);
            }

            if (child) {
                foreach(ItemManager item in this.Items) {
                    if(item == null)
                        continue;
                    errList.AddRange(item.GetErrors(true));
                }
            }

            return (TagConfigurationError[])errList.ToArray(typeof(TagConfigurationError));
        }

        /// <summary>
        /// OPCTool project name string required for the generation
        /// </summary>
        public virtual string ToOpcString() {
            return Name;
        }

        /// <summary>
        /// D2KServer need generated project name string
        /// </summary>
        public virtual string ToProServerString() {
            return Name;
        }

        /// <summary>
        /// Gets the node managed items
        /// </summary>
        public Node GetNode() {
            if(this.ItemType == ItemType.Node) {
                return this as Node;
            }
            else if(ParentItem != null) {
                return ParentItem.GetNode();
            }
            else
                return null;
        }

        /// <summary>
        /// Gets machine information in the project management
        /// </summary>
        public Machine GetMachine() {
            if(this.ItemType == ItemType.Machine) {
                return this as Machine;
            }
            else if(ParentItem != null) {
                return ParentItem.GetMachine();
            }
            else
                return null;
        }

        /// <summary>
        /// Gets the project management about symbols tables and arrays
        /// </summary>
        public SymbolSheet GetSymbolSheet() {
            if(this.ItemType == ItemType.SymbolSheet) {
                return this as SymbolSheet;
            }
            else if(ParentItem != null) {
                return ParentItem.GetSymbolSheet();
            }
            else
                return null;
        }

        /// <summary>
        /// Creates the current item structure corresponding to the xml element (does not include child items)
        /// </summary>
        protected virtual XmlElement ToInternalXmlElement(XmlDocument config) {
            return null;
        }

        /// <summary>
        ///  XML structure corresponding to the current node (including the child node)
        /// </summary>
        public XmlElement GetXmlElement(XmlDocument config) {
            // Subclasses that leave ToInternalXmlElement returning null make this throw. Error
            // children are never written.
            XmlElement element = ToInternalXmlElement(config);
            foreach(ItemManager childItem in NormalItems) {
                element.AppendChild(childItem.GetXmlElement(config));
            }
            return element;
        }
        
        /// <summary>
        /// Obtains a subset of the NPX, to meet the filter conditions, the method can be overwritten for each level
        /// </summary>
        public virtual ItemManager[] GetNPXItems(bool readAllChildren) {
            return new ItemManager[0];
        }

        /// <summary>
        /// Detect whether are there errors inside (includes child items recursively checked). Device error method tables contain body with the same name, the names of the devices because they will not be able to import DS.
        /// </summary>
        public bool ContainsError() {
            if (Error != null)
                return true;
            else if(ErrorItemsTable.Count > 0)
                return true;

            foreach (ItemManager childItem in NormalItems)
                if (childItem.ContainsError())
                    return true;
            return false;
        }

        /// <summary>
        /// Gets contains all sub-items of this current item
        /// </summary>
        public ItemManager[] GetContainedAllItems() {
            ArrayList containedItems = new ArrayList();
            containedItems.Add(this);
            foreach(ItemManager item in Items) {
                if(item == null)
                    continue;
                ItemManager[] childItems = item.GetContainedAllItems();
                containedItems.AddRange(childItems);
            }
            return (ItemManager[])containedItems.ToArray(typeof(ItemManager));
        }

        /// <summary>
        /// Validation, validation values specified in accordance with the current item.  Return null if validation is successful.
        /// </summary>
        public virtual TagConfigurationError Verify() {
            return null;
        }

        /// <summary>
        /// Project tree included in the number of items
        /// </summary>
        public int AllItemCount {
            get {
                int counter = 1;
                foreach(ItemManager item in NormalItems) {
                    if(item == null)
                        continue;

                    counter += item.AllItemCount;
                }
                return counter;
            }
        }

        /// <summary>
        /// Verify all items (projects) (including child item), and returns all failed list
        /// </summary>
        public TagConfigurationError[] VerifyAllItems() {
            ProgressReporter.Value += ProgressReporter.IncreaseRate;
            ProgressReporter.ProgressValue = (int) (ProgressReporter.StartValue + ProgressReporter.Value);
            ArrayList errArray = new ArrayList();
            TagConfigurationError err = null;

            err = Verify();
            // Children are verified only if this item passes; the list copy guards against
            // children moving tables while verification sets their Error.
            if(err != null) {
                errArray.Add(err);
            }
            else {
                ArrayList arrList = new ArrayList();
                arrList.AddRange(NormalItems);
                arrList.AddRange(ErrorItems);
                foreach (ItemManager child in arrList)
                    if(child != null)
                        errArray.AddRange(child.VerifyAllItems());
            }

            if (err == null)
            {
                err = AfterVerify();
                if(err != null)
                    errArray.Add(err);
            }

            // Cache limit errors become warnings and leave Error as it was; any other result, null
            // included, is stored as Error and can move this item between tables.
            if (err is CacheRecordCountError || err is CacheSizeError) {
                Warning = err;
            }
            else {
                Error = err;

            }

            return (TagConfigurationError[])errArray.ToArray(typeof(TagConfigurationError));
        }

        /// <summary>
        /// After the operation of the item
        /// </summary>
        protected virtual TagConfigurationError AfterVerify() {
            return null;
        }

        /// <summary>
        /// Import the item (containing child items) to current Item tree, and the current project due to the same name of the sub-project to replace the new project under
        /// </summary>
        public void Merge(ItemManager item) {
            if(item == null)
                return;
            ItemManager ownItem = null;
            if(item.Error == null)
                ownItem = GetNormalItem(item.Name); 
            else
                 ownItem = GetErrorItem(item.Name);

            if(ownItem != null) {
                // Equals compares the runtime type and name, so a same-named item of another type
                // is dropped.
                if(ownItem.Equals(item)) {
                    item.CopyTo(ownItem);
                    foreach(ItemManager childItem in item.Items) {
                        ownItem.Merge(childItem);
                    }
                }
            }
            else
                InternalAdd(item);
        }

        /// <summary>
        /// Replication only information item to item, does not include the sub-project, if the target has been set, don't need to replicate.
        /// </summary>
        void CopyTo(ItemManager item) {
            if(item == null)
                return;

            item.Enable = this.Enable;

            TagConfigurationError err = this.Error;
            // An existing error or warning on the target is kept; when one is copied over, its
            // Source is pointed at the target.
            if(item.Error == null && err != null) {
                err.Source = item;
                item.Error = err;
            }
            err = this.Warning;
            if(item.Warning == null && err != null) {
                err.Source = item;
                item.Warning = err;
            }
        }

        /// <summary>
        /// Test determines whether two nodes are the same
        /// </summary>
        public override bool Equals(object obj) {
            if(obj == null || obj.GetType() != this.GetType())
                return false;
            // Hash code is identity-based while Equals is by name, so equal items can hash
            // differently.
            return this.Name.Equals(((ItemManager)obj).Name);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Find a Tag name of the tag that matches the rear end
        /// </summary>
        public ItemManager[] FindTag(string pattern) {
            PatternMatch patternMatch = new PatternMatch(pattern, StringComparison.CurrentCultureIgnoreCase);
            return FindTag(patternMatch);
        }

        ItemManager[] FindTag(PatternMatch pattern) {
            ArrayList findedItems = new ArrayList();
            // Matching is case-insensitive under the current culture and goes through error
            // children as well.
            if(IsTag && pattern.Match(Name))
                findedItems.Add(this);

            foreach(ItemManager item in Items) {
                if(item == null)
                    continue;

                findedItems.AddRange(item.FindTag(pattern));
            }

            return (ItemManager[])findedItems.ToArray(typeof(ItemManager));
        }

        /// <summary>
        /// The scanning cycle changes the value specified in the property table,
        /// </summary>
        public void ChangesScanCycle(ChangedScanCycleValueTable chagedValues) {

            Tag tag = this as Tag;
            if (tag == null)
                return;

            TagParameter tagParameter = tag.TagParameter;
            if(tagParameter == null)
                return;

            // Marks the configuration changed only when the parameters report a change.
            if(!tagParameter.ChangesScanCycle(chagedValues))
                return;

            TagConfig config = TagConfiguration;
            if(config == null)
                return;
            config.Changed = true;

            return;
        }

        /// <summary>
        /// The scanning cycle changes the value specified in the property table,
        /// allChildren指示是否包括所有子级Tag
        /// </summary>
        public void ChangesScanCycle(ChangedScanCycleValueTable chagedValues, bool allChildren) {
            ChangesScanCycle(chagedValues);
            if (!allChildren)
                return;
            foreach (ItemManager item in Items) {
                if (item == null)
                    continue;
                item.ChangesScanCycle(chagedValues, true);
            }
        }

        public int Compare(object x, object y) {
            ItemManager xItem = x as ItemManager;
            ItemManager yItem = y as ItemManager;
            if (xItem == null && yItem == null)
                return 0;
            if (xItem == null)
                return 1;
            if (yItem == null)
                return -1;
            // Case-sensitive ordinal-free culture comparison; nulls sort last.
            return string.Compare(xItem.Name, yItem.Name, false);
        }


        #region ICloneable 成员

        public object Clone() {
            // Shallow copy: the clone shares the parent, child tables and configuration with the
            // source.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
