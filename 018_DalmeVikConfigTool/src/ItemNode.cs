/*
 * Tree nodes that mirror an ItemManager model and keep the tree and the model in step. Each node
 * holds its item in Tag, and its Name is the item name, which Nodes.Find uses as the lookup key.
 * AddItem and AddAsNewNode add to the model and then build child nodes recursively from Items.
 * Update reconciles existing children against the model, and Sort reorders them through the node's
 * own Compare. StationExplorerNode supplies the real child list and images, and colours nodes red
 * or black by verification result, carrying the colour up to ancestors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DalmeVik.Config.Items;
using DalmeVik.Config.Schemas.Security;

namespace DalmeVik.Config.Tool {
	//--------------------------------------------------------------------------
	// Types
	//--------------------------------------------------------------------------
	//--------------------------------------------------------------------------
	#region ItemNode class

	/// <summary>
	/// This class represents a node for station explorer and node list.
	/// </summary>
	public class ItemNode
		: TreeNode,
														IComparer {
		/// <summary>
		/// AssignItem calls the virtual GetImageIndex here, before a subclass constructor body
		/// runs, so overrides may rely only on Tag.
		/// </summary>
		protected internal ItemNode(ItemManager item) {
			AssignItem(item);
		}
		protected virtual ItemNode[] GetNodes(string name) {
			// Searches only direct children, by the Name key that AssignItem set from the item
			// name.
			TreeNode[] nodes = Nodes.Find(name, false);
			if(nodes == null || nodes.Length == 0) return new ItemNode[0];
			return
				(ItemNode[]) new ArrayList(nodes).ToArray(typeof(ItemNode));
		}
		protected virtual ItemNode GetNode(ItemManager item) {
			if(item == null) return null;
			ItemNode[] nodes = GetNodes(item.Name);
			// Several children may share a name, so the match is by item identity.
			foreach(ItemNode n in nodes)
				if(n != null && n.Tag == item) return n;
			return null;
		}
		/// <summary>
		/// To find tag nodes from name.
		/// </summary>
		/// <param name="name">full name. "\" is delimiter.</param>
		/// <returns>found nodes.</returns>
		public ItemNode[] Find(string name) {
			// A null or empty name gives null rather than an empty array.
			if(string.IsNullOrEmpty(name)) return null;
			int pos = name.IndexOf(ItemManager.ITEM_SEPARATOR);
			string head = null, tail = null;
			// The name is split at the first separator. For A, separator, B: head is A and tail is
			// B, and each child named A searches its own children for B. A leading separator makes
			// head empty.
			if(pos > 0) {
				head = name.Substring(0, pos);
				tail = name.Substring(pos+1);
			}
			else if(pos == 0) {
				head = string.Empty;
				tail = name.Substring(pos+1);
			}
			else {
				head = name;
			}
			ItemNode[] nodes = GetNodes(head);
			if(nodes == null) return new ItemNode[0];
			if(tail == null) return nodes;
			ArrayList al = new ArrayList();
			foreach(ItemNode n in nodes)
				if(n != null) al.AddRange(n.Find(tail));
			return (ItemNode[]) al.ToArray(typeof(ItemNode));
		}
		/// <summary>
		/// To find tag nodes from ItemManager object.
		/// </summary>
		/// <param name="item">found ItemManager.</param>
		/// <returns>found nodes. if not found, null is returned.</returns>
		public ItemNode Find(ItemManager item) {
			if(item == null) return null;
			// Resolves the item's location string relative to this node, then picks the node that
			// holds this exact item.
			ItemNode[] nodes = Find(item.GetLocationString());
			foreach(ItemNode n in nodes)
				if(n != null && n.Tag == item) return n;
			return null;
		}
		public override string ToString() {
			ItemManager t = Tag;
			if(t == null) return string.Empty;
			return t.ToProServerString();
		}
		private void AssignItem(ItemManager item) {
			if(item != null) {
				// Tag is set first because ToString and GetImageIndex both read it.
				base.Tag = item;
				base.Text = ToString();
				int imageIndex = GetImageIndex();
				ImageIndex = imageIndex;
				SelectedImageIndex = imageIndex;
				Name = item.Name;
			}
			else {
				base.Text = null;
				ImageIndex = -1;
				SelectedImageIndex = -1;
				base.Tag = null;
				Name = null;
			}
		}
		public ItemNode AddItem(ItemManager newItem) {
			return AddItem(newItem, true);
		}
		public ItemNode AddItem(ItemManager newItem, bool sort) {
			if(newItem == null) return null;
			ItemManager t = Tag;
			// The item is added to the model before its node is built, so the new node's subtree
			// reflects the model.
			t.Add(newItem);
			TreeView tv = TreeView;
			try {
				// BeginUpdate and EndUpdate are paired only when the node is attached to a
				// TreeView, and EndUpdate runs in finally so painting always resumes.
				if(tv != null) tv.BeginUpdate();
				ItemNode x = AddAsNewNode(newItem);
				if(sort) Sort();
				Expand();
				return x;
			}
			finally {
				if(tv != null) tv.EndUpdate();
			}
		}
		protected virtual int GetImageIndex() {
			return -1;
		}
		protected virtual ItemNode CreateInstance(ItemManager newItem) {
			return new ItemNode(newItem);
		}
		protected virtual void AfrerAddAsNewNode(ItemNode newNode) {
		}
		protected virtual void AfterUpdate() {
		}
		protected virtual void AfterChangeItem() {
		}
		public virtual ItemNode AddAsNewNode(ItemManager newItem) {
			if(newItem == null) return null;
			// CreateInstance keeps subclasses building their own node type. Children are added
			// before the hook runs, so hooks fire bottom-up through the new subtree.
			ItemNode node = CreateInstance(newItem);
			Nodes.Add(node);
			foreach(ItemManager i in node.Items) node.AddAsNewNode(i);
			AfrerAddAsNewNode(node);
			return node;
		}
		public void Update() {
			TreeView tv = TreeView;
			TreeNode selected = null;
			try {
				if(tv != null) {
					tv.BeginUpdate();
					// The selection is saved and restored after EndUpdate because removing and
					// re-adding nodes can change it.
					selected = tv.SelectedNode;
				}
				InternalUpdate();
			}
			finally {
				if(tv != null) {
					tv.EndUpdate();
					if(selected != null) {
						tv.SelectedNode = selected;
						selected.EnsureVisible();
					}
				}
			}
		}
		private void InternalUpdate() {
			// An invalid node removes itself instead of refreshing.
			if(!IsValidItem) {
				Remove();
				return;
			}
			AssignItem(Tag);
			bool sort = false;
			ItemNode[] nodes = new ItemNode[Nodes.Count];
			// Children are copied into an array because the loop removes nodes from the live
			// collection.
			Nodes.CopyTo(nodes, 0);
			Hashtable nodeTable = new Hashtable();
			foreach(ItemNode n in nodes) {
				if(n == null) continue;
				ItemManager item = n.Tag;
				// A child whose item is gone or no longer has a parent is dropped.
				if(item == null || item.ParentItem == null) {
					n.Remove();
					continue;
				}
				// Sorting is redone only when a child's name changed or a node was added.
				if(n.Name != item.Name) sort = true;
				n.InternalUpdate();
				nodeTable.Add(item, n);
			}
			// Items in the model without a node get one.
			foreach(ItemManager item in Items) {
				if(item != null && !nodeTable.ContainsKey(item)) {
					AddAsNewNode(item);
					sort = true;
				}
			}
			if(sort) InternalSort();
			AfterUpdate();
		}
		private void InternalSort() {
			ArrayList al = new ArrayList();
			al.AddRange(Nodes);
			// Compare does not read this node's state, so any node can serve as the comparer.
			al.Sort(this);
			Nodes.Clear();
			Nodes.AddRange((TreeNode[]) al.ToArray(typeof(TreeNode)));
		}
		public void Sort() {
			TreeView tv = TreeView;
			TreeNode selected = null;
			try {
				if(tv != null) {
					tv.BeginUpdate();
					selected = tv.SelectedNode;
				}
				InternalSort();
			}
			finally {
				if(tv != null) {
					tv.EndUpdate();
					if(selected != null) {
						tv.SelectedNode = selected;
						selected.EnsureVisible();
					}
				}
			}
		}
		private void ChangeItem(ItemManager newItem) {
			ItemManager p = null;
			ItemManager curItem = Tag;
			if(curItem != null) p = curItem.ParentItem;
			// The model swap happens first. Tag is then switched before the parent's Update
			// reconciles children, so this node is matched against the new item and refreshed.
			if(p != null) p.ChangeItem(curItem, newItem);
			base.Tag = newItem;
			ItemNode parent = Parent;
			if(parent != null) parent.Update();
			AfterChangeItem();
		}
		private void Rename(string newName) {
			// Renaming updates the model name, the display text and the Name lookup key, then
			// re-sorts the siblings.
			if(base.Text == newName) return;
			ItemManager item = Tag;
			if(item == null) return;
			item.Name = newName;
			base.Text = newName;
			Name = newName;
			ItemNode parent = Parent;
			if(parent != null) parent.Sort();
		}
		public virtual void Remove() {
			ItemManager t = Tag;
			// Removes the item from the model as well as the node from the tree.
			if(t != null) t.Remove();
			base.Remove();
		}
		public void BeginEdit() {
			TreeView tv = TreeView;
			if(tv != null) {
				// TreeNode.BeginEdit throws unless LabelEdit is on, so it is enabled first. A
				// detached node does nothing.
				tv.LabelEdit = true;
				base.BeginEdit();
			}
		}
		public ItemManager[] FindTag(string pattern) {
			ItemManager node = Tag;
			if(node == null) return new ItemManager[0];
			return node.FindTag(pattern);
		}
		public MenuEnabledDictionary GetMenusEnabled() {
			MenuEnabledDictionary ret = new MenuEnabledDictionary();
			bool isRoot = IsRoot;
			bool isTagWithDevice = IsTagWithDevice;
			bool isTagWithSymbol = IsTagWithSymbol;
			bool isTagGroup = IsTagGroup;
			bool isTagGroupWithSymbol = IsTagGroupWithSymbol;
			bool isTopLevelTag = IsTopLevelTag;
			bool isMachine = IsMachine;
			bool isSymbolSheet = IsSymbolSheet;
			bool isNormal = IsNormal;
			// Delete is allowed for tags with a device and tag groups, and for symbol tags or
			// groups only at Level1. For a Level2 tag group with a normal result: Delete is true,
			// AddTag is true and AddTagGroup is false.
			ret[MenuID.Delete] =
				isTagWithDevice || isTagGroup ||
				((isTagWithSymbol || isTagGroupWithSymbol) && isTopLevelTag);
			ret[MenuID.Rename] = CanModifyName;
			ret[MenuID.Modify] = isTagWithDevice || isTagWithSymbol;
			// Adding is offered only on a normal item. Otherwise the result is false even for an
			// eligible type.
			ret[MenuID.AddTagGroup] = isMachine || (isTagGroup && isTopLevelTag) ?
				isNormal : false;
			ret[MenuID.AddTag] = isMachine || isSymbolSheet || isTagGroup ?
				isNormal : false;
			ret[MenuID.Find] = !isTagWithDevice && !isTagWithSymbol;
			// Symbol import is never offered on the root or on any tag kind. Elsewhere it follows
			// the verification result.
			ret[MenuID.NPXSymbolImport] = (isRoot || isTagWithDevice || isTagWithSymbol || isTagGroup || isTagGroupWithSymbol) ?
				false : isNormal;
			ret[MenuID.Enable] = CanSetEnable();
			return ret;
		}
		private bool CanSetEnable() {
			if(IsRoot) return false;
			if(IsNodeCategory) return false;
			// Symbol tags and groups can be toggled only at the top level.
			if(IsTagWithSymbol || IsTagGroupWithSymbol) {
				if(!IsTopLevelTag) return false;
			}
			if(!IsNormal) return false;
			ItemManager it = Tag;
			if(it == null) return false;
			ItemManager p = it.ParentItem;
			// With a parent, the result follows the parent's Enable, so nothing can be toggled
			// under a disabled parent.
			if(p == null) return true;
			return p.Enable;
		}
		#region Property

		/// <summary>
		/// The base node has no child items, so AddAsNewNode and InternalUpdate build no children
		/// for it.
		/// </summary>
		protected virtual ItemManager[] Items { get { return new ItemManager[0]; } }
		/// <summary>
		/// Hides TreeNode.Tag so that assigning replaces the item in the model. Code in this class
		/// uses base.Tag to bypass that.
		/// </summary>
		public ItemManager Tag {
			get { return base.Tag as ItemManager; }
			set { ChangeItem(value); }
		}
		/// <summary>
		/// Hides TreeNode.Text so that assigning renames the underlying item.
		/// </summary>
		public string Text {
			get { return base.Text; }
			set { Rename(value); }
		}
		/// <summary>
		/// Null when the tree parent is missing or is not an ItemNode.
		/// </summary>
		public ItemNode Parent { get { return base.Parent as ItemNode; } }
		public bool IsRoot {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.Root;
			}
		}
		public bool IsNodeCategory {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.NodeCategory;
			}
		}
		public bool IsTagWithDevice {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.TagWithDevice;
			}
		}
		public bool IsTagWithSymbol {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.TagWithSymbol;
			}
		}
		public bool IsTagGroup {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.TagGroup;
			}
		}
		public bool IsTopLevelTag {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.TagLevel == TagLevel.Level1;
			}
		}
		public bool IsTagGroupWithSymbol {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.TagGroupWithSymbol;
			}
		}
		/// <summary>
		/// Unlike the other type checks, a missing item counts as None.
		/// </summary>
		public bool IsNone {
			get {
				ItemManager node = Tag;
				if(node == null) return true;
				return node.ItemType == ItemType.None;
			}
		}
		public bool IsNode {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.Node;
			}
		}
		public bool IsMachine {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.Machine;
			}
		}
		public bool IsSymbolSheet {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.ItemType == ItemType.SymbolSheet;
			}
		}
		public bool IsNormal {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.VerificationResult == ItemVerificationResult.Normal;
			}
		}
		private bool CanModifyName {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				// A duplicate-name error still allows renaming, so the duplicate can be resolved.
				bool ok1 = IsTagWithDevice && (IsNormal || node.Error is DuplicateNameError);
				bool ok2 = IsTagGroup && (IsNormal || node.Error is DuplicateNameError);
				return (ok1 || ok2);
			}
		}
		protected virtual bool IsValidItem {
			get {
				ItemManager item = Tag;
				return item != null;
			}
		}
		#endregion
		#region Implements of IComparer

		// Sort symbol (tag) name.
		public int Compare(object x, object y) {
			ItemNode xx = x as ItemNode;
			ItemNode yy = y as ItemNode;
			// Null entries sort last.
			if(xx == null && yy == null) return 0;
			if(xx == null) return 1;
			if(yy == null) return -1;
			int comp = string.Compare(xx.Text, yy.Text, false);
			if(comp != 0) return comp;
			// Equal texts put the normal item first. For two nodes named T1 where one is in error,
			// the normal one comes first.
			if(xx.IsNormal == yy.IsNormal) return 0;
			if(xx.IsNormal) return -1;
			return 1;
		}
		#endregion
	}
	#endregion // ItemNode class

	#region StationExplorerNode class

	/// <summary>
	/// This class represents a node for station explorer.
	/// </summary>
	public class StationExplorerNode : ItemNode {
		#region Class data
		private static readonly Color NORMAL_COLOR = Color.Black;
		private static readonly Color ERROR_COLOR = Color.Red;
		#endregion
		public StationExplorerNode(ItemManager item) : base(item) {
		}

		#region Override functions

		/// <summary>
		/// Supplies the model's children, so AddAsNewNode builds the whole subtree.
		/// </summary>
		protected override ItemManager[] Items {
			get {
				ItemManager node = Tag;
				if(node == null) return new ItemManager[0];
				return node.Items;
			}
		}
		public bool Enable {
			get {
				ItemManager node = Tag;
				if(node == null) return false;
				return node.Enable;
			}
			set {
				ItemManager node = Tag;
				if(node == null) return;
				// Writes the model, then refreshes this node and its children.
				node.Enable = value;
				Update();
			}
		}
		protected override ItemNode CreateInstance(ItemManager newItem) {
			return new StationExplorerNode(newItem);
		}
		protected override void AfrerAddAsNewNode(ItemNode newNode) {
			StationExplorerNode n = newNode as StationExplorerNode;
			if(n == null) return;
			// Colours each node as it is added. Hooks run bottom-up, so ancestors see their
			// children's colours.
			n.SetVerificationResultColor();
		}
		protected override int GetImageIndex() {
			return ImageResource.GetStationExplorerImageIndex(Tag);
		}
		protected override void AfterUpdate() {
			SetVerificationResultColor();
		}
		protected override void AfterChangeItem() {
			SetVerificationResultColor();
		}
		public override void Remove() {
			// The parent is captured first because Parent is null after removal. The parent then
			// tries to return to black now that this child is gone.
			StationExplorerNode p = Parent as StationExplorerNode;
			base.Remove();
			if(p != null) p.UpdateItemColor(NORMAL_COLOR);
		}
		#endregion
		#region Update node color

		private void SetVerificationResultColor() {
			ItemManager item = Tag;
			if(item == null) return;
			Color newColor;
			// Error gives red and Normal gives black. Any other result leaves the colour as it is.
			if(item.VerificationResult == ItemVerificationResult.Error) {
				newColor = ERROR_COLOR;
			}
			else if(item.VerificationResult == ItemVerificationResult.Normal) {
				newColor = NORMAL_COLOR;
			}
			else return;
			UpdateItemColor(newColor);
		}
		private void UpdateItemColor(Color color) {
			// The climb stops as soon as a node already has the colour.
			if(ForeColor == color) return;
			// A node turns black only when all of its children are black. A red node turns red
			// unconditionally and passes red to every ancestor. Example: fixing leaf A under group
			// G under machine M turns A black, then G if all of G's children are black, then M
			// likewise.
			if(color == NORMAL_COLOR) {
				foreach(StationExplorerNode n in Nodes)
					if(n.ForeColor != color) return;
			}
			ForeColor = color;
			StationExplorerNode p = Parent as StationExplorerNode;
			if(p == null) return;
			p.UpdateItemColor(color);
		}
		#endregion
		#region Methods for Station explorer

		public ItemNode AddTagGroup() {
			ItemManager item = Tag;
			if(item == null) return null;
			// The model picks a fresh tag-group name. The new group is added, sorted in, and put
			// straight into label edit so the user can rename it.
			string name = item.GetNewName(ItemType.TagGroup);
			TagGroup t = new TagGroup(item, name,
				TagConfigurationElement.DEFAULT_DATA_TYPE);
			ItemNode node = AddItem(t);
			TreeView tv = TreeView;
			if(tv != null) {
				tv.LabelEdit = true;
				node.BeginEdit();
			}
			return node;
		}
		#endregion
	}
	#endregion
}
