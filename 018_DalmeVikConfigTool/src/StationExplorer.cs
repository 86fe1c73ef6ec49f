/*
 * Shows a tag configuration as a tree and turns context-menu choices, the Delete key, in-place
 * renames and enable toggles into public events for the host to handle. ShowTagConfiguration
 * rebuilds the tree as one root node with one child per node category, in the order the
 * configuration gives. A right-click selects the clicked node, sets each menu item's Enabled state
 * from that node's menu dictionary, and only then attaches the menu. The Delete key reuses
 * miDelete.Enabled from the last such update. Rename turns label editing on, and AfterLabelEdit
 * turns it off again.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
	/// <summary>
	/// StationExplorerクラスのの概要の説明です。
	/// </summary>
	public class StationExplorer : System.Windows.Forms.UserControl, IMenu, IRemove
	{
		#region デザイナで生成されたフィールド
		/// <summary>
		/// The control's only child; RootNode treats its first top-level node as the root.
		/// </summary>
		private System.Windows.Forms.TreeView tvStationExplorer;
		private System.Windows.Forms.ContextMenuStrip popupMenu;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		#endregion

		private System.Windows.Forms.ToolStripMenuItem miDelete;
		private System.Windows.Forms.ToolStripMenuItem miRename;
		private System.Windows.Forms.ToolStripMenuItem miModify;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem miAddTagGroup;
		private System.Windows.Forms.ToolStripMenuItem miAddTag;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem miFind;
		#region 加工時iNFARS連携機能のためのコード
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem miNPXSymbolImport;
		/// <summary>
		/// Because CheckOnClick is set, Checked is already flipped when miEnable_Click reads it.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem miEnable;
		/// <summary>
		/// Shown and hidden together with miEnable, so no stray separator heads the menu.
		/// </summary>
		private System.Windows.Forms.ToolStripSeparator miSeparator1;
		#endregion

		public StationExplorer()
		{
			// Only designer resources are applied here; localized menu texts and images come
			// later, from SetResources in OnLoad.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region デザイナ サポートに必要なメソッドです。
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StationExplorer));
			this.tvStationExplorer = new System.Windows.Forms.TreeView();
			this.popupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miEnable = new System.Windows.Forms.ToolStripMenuItem();
			this.miSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.miRename = new System.Windows.Forms.ToolStripMenuItem();
			this.miModify = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.miAddTagGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.miAddTag = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.miFind = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.miNPXSymbolImport = new System.Windows.Forms.ToolStripMenuItem();
			this.popupMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvStationExplorer
			// 
			this.tvStationExplorer.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tvStationExplorer, "tvStationExplorer");
			this.tvStationExplorer.HideSelection = false;
			this.tvStationExplorer.ItemHeight = 17;
			this.tvStationExplorer.Name = "tvStationExplorer";
			this.tvStationExplorer.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvStationExplorer_AfterLabelEdit);
			this.tvStationExplorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvStationExplorer_AfterSelect);
			this.tvStationExplorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvStationExplorer_KeyDown);
			this.tvStationExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvStationExplorer_MouseDown);
			// 
			// popupMenu
			// 
			this.popupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEnable,
            this.miSeparator1,
            this.miDelete,
            this.miRename,
            this.miModify,
            this.toolStripSeparator5,
            this.miAddTagGroup,
            this.miAddTag,
            this.toolStripSeparator6,
            this.miFind,
            this.toolStripSeparator7,
            this.miNPXSymbolImport});
			this.popupMenu.Name = "popupMenu";
			resources.ApplyResources(this.popupMenu, "popupMenu");
			// 
			// miEnable
			// 
			this.miEnable.CheckOnClick = true;
			this.miEnable.Name = "miEnable";
			resources.ApplyResources(this.miEnable, "miEnable");
			this.miEnable.Click += new System.EventHandler(this.miEnable_Click);
			// 
			// miSeparator1
			// 
			this.miSeparator1.Name = "miSeparator1";
			resources.ApplyResources(this.miSeparator1, "miSeparator1");
			// 
			// miDelete
			// 
			this.miDelete.Name = "miDelete";
			resources.ApplyResources(this.miDelete, "miDelete");
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// miRename
			// 
			this.miRename.Name = "miRename";
			resources.ApplyResources(this.miRename, "miRename");
			this.miRename.Click += new System.EventHandler(this.miRename_Click);
			// 
			// miModify
			// 
			this.miModify.Name = "miModify";
			resources.ApplyResources(this.miModify, "miModify");
			this.miModify.Click += new System.EventHandler(this.miModify_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// miAddTagGroup
			// 
			this.miAddTagGroup.Name = "miAddTagGroup";
			resources.ApplyResources(this.miAddTagGroup, "miAddTagGroup");
			this.miAddTagGroup.Click += new System.EventHandler(this.miAddTagGroup_Click);
			// 
			// miAddTag
			// 
			this.miAddTag.Name = "miAddTag";
			resources.ApplyResources(this.miAddTag, "miAddTag");
			this.miAddTag.Click += new System.EventHandler(this.miAddTag_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// miFind
			// 
			this.miFind.Name = "miFind";
			resources.ApplyResources(this.miFind, "miFind");
			this.miFind.Click += new System.EventHandler(this.miFind_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// miNPXSymbolImport
			// 
			this.miNPXSymbolImport.Name = "miNPXSymbolImport";
			resources.ApplyResources(this.miNPXSymbolImport, "miNPXSymbolImport");
			this.miNPXSymbolImport.Click += new System.EventHandler(this.miNPXSymbolImport_Click);
			// 
			// StationExplorer
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tvStationExplorer);
			this.Name = "StationExplorer";
			this.popupMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region イベント
		#region AfterSelectイベント
		/// <summary>
		/// Relays the inner tree's AfterSelect with the tree's own event args, but with this
		/// control as sender.
		/// </summary>
		public event AfterSelectEventHandler AfterSelect;
		public delegate void AfterSelectEventHandler(object sender, TreeViewEventArgs e);
		#endregion
		#region 削除メニュークリックイベント
		public event DeleteMenuClickEventHandler DeleteMenuClick;
		public delegate void DeleteMenuClickEventHandler(object sender, EventArgs e);
		#endregion
		#region 更新(修正)メニュークリックイベント
		public event ModifyMenuClickEventHandler ModifyMenuClick;
		public delegate void ModifyMenuClickEventHandler(object sender, EventArgs e);
		#endregion
		#region タグ登録メニュークリックイベント
		public event AddTagMenuClickEventHandler AddTagMenuClick;
		public delegate void AddTagMenuClickEventHandler(object sender, EventArgs e);
		#endregion
		#region タグ検索メニュークリックイベント
		public event FinTagMenuClickEventHandler FindTagMenuClick;
		public delegate void FinTagMenuClickEventHandler(object sender, EventArgs e);
		#endregion
		#region 加工時iNFARS連携機能のためのコード(2004/04/10追加)
		#region NPXシンボルインポートメニュークリックイベント
		public event NpxSymbolImportClickEventHandler NpxSymbolImportClick;
		public delegate void NpxSymbolImportClickEventHandler(object sender, EventArgs e);
		#endregion
		#endregion
		#region アイテム名変更
		/// <summary>
		/// Raised only when a rename actually changes the label text.
		/// </summary>
		public event ItemNameChangedEventHandler ItemNameChanged;
		public delegate void ItemNameChangedEventHandler(object sender, ItemNameChangedEventArgs e);
		#endregion
		#region 有効/無効変更
		/// <summary>
		/// Carries the toggled node inside TreeViewEventArgs; its Enable value is already updated
		/// when handlers run.
		/// </summary>
		public event ItemEnableChangedEventHandler ItemEnableChanged;
		public delegate void ItemEnableChangedEventHandler(object sender, TreeViewEventArgs e);
		#endregion
		#region タググループ登録メニュークリック
		public event AddTagGroupMenuClickEventHandler AddTagGroupMenuClick;
		public delegate void AddTagGroupMenuClickEventHandler(object sender, EventArgs e);
		#endregion
		#endregion
		#region プロパティ
		#region ツリー
		/// <summary>
		/// Exposes the inner tree; TreeComboBox reads its nodes and ImageList through this
		/// property.
		/// </summary>
		public TreeView View
		{
			get
			{
				return this.tvStationExplorer;
			}
		}
		#endregion
		#region 指定したノード
		public ItemNode SelectedNode
		{
			get
			{
				// The as cast yields null when nothing is selected or the selection is not an
				// ItemNode.
				return this.tvStationExplorer.SelectedNode as ItemNode;
			}
			set
			{
				this.tvStationExplorer.SelectedNode = value;
			}
		}
		#endregion
		#region ルートノード
		/// <summary>
		/// ルートノードを取得する。
		/// </summary>
		public StationExplorerNode RootNode
		{
			get
			{
				// Returns null when the tree is empty or its first node is not a
				// StationExplorerNode.
				if (this.tvStationExplorer.Nodes.Count > 0)
				{
					return this.tvStationExplorer.Nodes[0]
						as StationExplorerNode;
				}

				return null;
			}
			// Replaces the existing first node instead of appending, so the root stays at index 0.
			private set
			{
				if (this.tvStationExplorer.Nodes.Count > 0)
				{
					this.tvStationExplorer.Nodes[0] = value;
				}
				else
				{
					this.tvStationExplorer.Nodes.Add(value);
				}
			}
		}
		#endregion
		#endregion
		#region パブリック メソッド
		public void ShowTagConfiguration(TagConfig config)
		{
			// Runs before the try block, so if building fails the tree is left empty rather than
			// showing old content.
			this.Clear();

			try
			{
				// Suspends redrawing while nodes are added; the finally block restores it even if
				// a call throws.
				this.tvStationExplorer.BeginUpdate();
				StationExplorerNode root = new StationExplorerNode(config.RootItem);
				// Child order follows GetNodeCategoriesOrder, not the order of the nodes inside
				// the configuration.
				foreach (NodeCategory category in config.GetNodeCategoriesOrder())
				{
					root.AddAsNewNode(category);
				}

				// The tree is expanded before it is attached, so it appears fully open in a single
				// redraw.
				root.ExpandAll();

				this.RootNode = root;
			}
			finally
			{
				this.tvStationExplorer.EndUpdate();
			}

		}
		#endregion
		#region プライベート メソッド
		/// <summary>
		/// Menu texts come from ConfigResourceManager menu keys; only four of the items get images.
		/// </summary>
		private void SetResources()
		{
			this.miDelete.Text = ConfigResourceManager.GetMenuString("Edit.Delete");
			this.miRename.Text = ConfigResourceManager.GetMenuString("Edit.Rename");
			this.miModify.Text = ConfigResourceManager.GetMenuString("Edit.Modify");
			this.miAddTagGroup.Text = ConfigResourceManager.GetMenuString("Edit.AddTagGroup");
			this.miAddTag.Text = ConfigResourceManager.GetMenuString("Edit.AddTag");
			this.miFind.Text = ConfigResourceManager.GetMenuString("Edit.TagFind");
			this.miNPXSymbolImport.Text = ConfigResourceManager.GetMenuString("Edit.NPXSymbolImport");
			this.miEnable.Text = ConfigResourceManager.GetMenuString("Edit.Enable");
			this.miDelete.Image = ImageResource.GetImage(ImageIndex.Delete);
			this.miAddTagGroup.Image = ImageResource.GetImage(ImageIndex.NewGroup);
			this.miAddTag.Image = ImageResource.GetImage(ImageIndex.NewTag);
			this.miFind.Image = ImageResource.GetImage(ImageIndex.TagFind);
		}

		private string GetStringResource(string resourceName)
		{
			// Strings are keyed by this control's runtime type; only the rename error message uses
			// this.
			return ConfigResourceManager.GetString(this.GetType(), resourceName);
		}
		/// <summary>
		/// タグ設定ツリーをクリアする。
		/// </summary>
		private void Clear()
		{
			this.tvStationExplorer.Nodes.Clear();
			// Mono's TreeView keeps a selected node below the root after Nodes.Clear().
			this.tvStationExplorer.SelectedNode = null;
		}
		#endregion
		#region オーバーライド
		protected override void OnLoad(System.EventArgs e)
		{
			// Node image indexes resolve only once this ImageList is set; TreeComboBox draws its
			// icons from the same list.
			this.tvStationExplorer.ImageList = ImageResource.ImageList;

			#region 加工時iNFARS連携機能のコード(2004/03/11追加)
			this.SetResources();
			#endregion

			base.OnLoad (e);
		}
		#endregion

		#region イベント発生
		private void OnAfterSelect(TreeViewEventArgs e)
		{
			// Each raise helper checks for subscribers first, so raising with no handlers attached
			// is a no-op.
			if (this.AfterSelect != null)
			{
				this.AfterSelect(this, e);
			}
		}

		private void OnDeleteMenuClick()
		{
			if (this.DeleteMenuClick != null)
			{
				this.DeleteMenuClick(this, new EventArgs());
			}
		}

		private void OnModifyMenuClick()
		{
			if (this.ModifyMenuClick != null)
			{
				this.ModifyMenuClick(this, new EventArgs());
			}
		}

		private void OnAddTagMenuClick()
		{
			if (this.AddTagMenuClick != null)
			{
				this.AddTagMenuClick(this, new EventArgs());
			}
		}

		private void OnFindTagMenuClick()
		{
			if (this.FindTagMenuClick != null)
			{
				this.FindTagMenuClick(this, new EventArgs());
			}
		}

		private void OnNPXSymbolImportClick()
		{
			#region メソッドの説明
			// NPXシンボルインポートメニュークリックイベントを発生させる。
			#endregion
			if (this.NpxSymbolImportClick != null)
			{
				this.NpxSymbolImportClick(this, new EventArgs());
			}
		}

		private void OnItemNameChanged(ItemManager newItem)
		{
			if (this.ItemNameChanged != null)
			{
				this.ItemNameChanged(this,
					new ItemNameChangedEventArgs(newItem));
			}
		}
		private void OnItemEnableChanged(StationExplorerNode node)
		{
			if (this.ItemEnableChanged != null)
			{
				this.ItemEnableChanged(this, new TreeViewEventArgs(node));
			}
		}

		private void OnAddTagGroupMenuClick()
		{
			if (this.AddTagGroupMenuClick != null)
			{
				this.AddTagGroupMenuClick(this, EventArgs.Empty);
			}
		}
		#endregion

		/// <summary>
		/// メニューの使用可否設定
		/// </summary>
		private MenuEnabledDictionary SetMenusEnabled(ItemNode selectedItem)
		{
			// Every item is disabled first, so with no selection nothing stays enabled from an
			// earlier node.
			this.miDelete.Enabled = false;
			this.miRename.Enabled = false;
			this.miModify.Enabled = false;
			this.miAddTagGroup.Enabled = false;
			this.miAddTag.Enabled = false;
			this.miFind.Enabled = false;
			this.miNPXSymbolImport.Enabled = false;
			this.miEnable.Enabled = false;

			if (selectedItem == null) return null;

			// The dictionary is read from SelectedNode, and the argument only decides the null
			// case, so callers must select the node first, as MouseDown does.
			MenuEnabledDictionary menu = this.SelectedNode.GetMenusEnabled();
			
			this.miDelete.Enabled = menu[MenuID.Delete];
			this.miRename.Enabled = menu[MenuID.Rename];
			this.miModify.Enabled = menu[MenuID.Modify];
			this.miAddTagGroup.Enabled = menu[MenuID.AddTagGroup];
			this.miAddTag.Enabled = menu[MenuID.AddTag];
			this.miFind.Enabled = menu[MenuID.Find];
			this.miNPXSymbolImport.Enabled = menu[MenuID.NPXSymbolImport];
			this.miEnable.Enabled = menu[MenuID.Enable];

			return menu;
		}
		#region パブリック メソッド

		public void Rename()
		{
			// Does nothing unless the selection is a StationExplorerNode.
			StationExplorerNode node = this.tvStationExplorer.SelectedNode as 
				StationExplorerNode;
			if(node == null) return;
			// LabelEdit is enabled only for this edit; AfterLabelEdit turns it off once the edit
			// ends.
			this.tvStationExplorer.LabelEdit = true;
			node.BeginEdit();
		}


		public ItemNode Find(ItemManager item)
		{
			// Returns null for a null item or an empty tree; otherwise the search is delegated to
			// the root node.
			if (item == null)
			{
				return null;
			}

			StationExplorerNode root = this.RootNode;
			if (root == null)
			{
				return null;
			}
			return root.Find(item);
		}

		#endregion
		#region インターフェース メソッド
		/// <summary>
		/// メニューの使用可否を取得する。
		/// </summary>
		/// <returns></returns>
		public MenuEnabledDictionary GetMenusEnabled()
		{
			// Besides returning the dictionary, this updates every menu item's Enabled state,
			// which the Delete key then depends on.
			return SetMenusEnabled(this.SelectedNode);
		}

		public ItemNode[] Remove()
		{
			// Detaches the selected node and returns it in a one-element array. It returns an
			// empty array when the selection is not removable, and raises no event.
			StationExplorerNode node = this.tvStationExplorer.SelectedNode as 
				StationExplorerNode;

			if (node == null)
			{
				return new ItemNode[0];
			}

			node.Remove();

			return new ItemNode[] { node };
		}


		#endregion


		#region [tvStationExplorer]イベント
		#region tvStationExplorer_AfterSelect
		private void tvStationExplorer_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.OnAfterSelect(e);
		}
		#endregion
		#endregion

		#region [popupMenu]イベント
		#region miDelete_Click
		private void miDelete_Click(object sender, System.EventArgs e)
		{
			this.OnDeleteMenuClick();
		}
		#endregion
		#region miModify_Click
		private void miModify_Click(object sender, System.EventArgs e)
		{
			this.OnModifyMenuClick();
		}
		#endregion
		#region miAddTag_Click
		private void miAddTag_Click(object sender, System.EventArgs e)
		{
			this.OnAddTagMenuClick();
		}
		#endregion
		#region miNPXSymbolImport_Click
		private void miNPXSymbolImport_Click(object sender, System.EventArgs e)
		{
			#region メソッドの説明
			// 加工時iNFARS連携機能
			// [NPXシンボルインポート]メニュークリックイベントを
			// 自クラスのOnNPXSymbolImportClickメソッドをコールして発生させる。
			#endregion
			
			this.OnNPXSymbolImportClick();

		}
		#endregion

		#region tvStationExplorer_MouseDown
		private void tvStationExplorer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the right button gets special handling; other clicks keep the tree's default
			// behaviour.
			if(e.Button == MouseButtons.Right)
			{
				//右クリックされた場所にあるノードを取得する
				TreeNode node = this.tvStationExplorer.GetNodeAt(e.X, e.Y);

				// Right-clicks on empty space or on other node types detach the menu and return
				// here, leaving the selection untouched. Otherwise the clicked node is selected
				// before SetMenusEnabled, which reads SelectedNode.
				StationExplorerNode itemNode = node as StationExplorerNode;
				if (itemNode == null)
				{
					this.tvStationExplorer.ContextMenuStrip = null;
					return;
				}
				//アクティブにしてポップアップメニューを表示
				this.tvStationExplorer.SelectedNode = node;
				//メニューの使用可否設定
				this.SetMenusEnabled(itemNode);

				// ノードが分類ノードの場合は[有効プロジェクト]のチェックボックスを非表示にする
				if(itemNode.IsRoot || itemNode.IsNodeCategory)
				{
					// Root and category nodes cannot be toggled, so the check item and its
					// separator are hidden for them.
					this.miEnable.Visible = false;
					this.miSeparator1.Visible = false;
				}
				else
				{
					this.miEnable.Visible = true;
					this.miSeparator1.Visible = true;
				}
				// Checked mirrors the node's Enable value even when the item is hidden.
				this.miEnable.Checked = itemNode.Enable;

				// The menu is attached only after a valid node was selected and its items were
				// prepared.
				this.tvStationExplorer.ContextMenuStrip = this.popupMenu;
			}
		}
		#endregion
		#region tvStationExplorer_KeyDown
		private void tvStationExplorer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// miDelete.Enabled holds the state from the last SetMenusEnabled call and is not
			// recomputed here, so Delete acts only after that state was set for the current node.
			if (e.KeyCode == Keys.Delete && this.miDelete.Enabled)
			{
				this.OnDeleteMenuClick();
			}
		}
		#endregion
		#region tvStationExplorer_AfterLabelEdit
		private void tvStationExplorer_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			try
			{
				// The tree's own label update is cancelled, and the text is assigned manually only
				// when the new label is non-null and differs. For example, renaming "A" to "A"
				// raises nothing.
				e.CancelEdit = true;
				StationExplorerNode node = e.Node as StationExplorerNode;
				if(node != null) 
				{
					if(e.Label != null && e.Label != node.Text)
					{
						//アイテムの名前を変更
						node.Text = e.Label;
						// Handlers receive node.Tag as the renamed item.
						this.OnItemNameChanged(node.Tag);
					}
					//名前変更前のノードを選択候補にする
					this.tvStationExplorer.SelectedNode = node;
					node.EndEdit(false);
				}
				// Turned off whether or not a rename happened, so labels cannot be edited again
				// without calling Rename.
				this.tvStationExplorer.LabelEdit = false;
			}
			catch (Exception ex)
			{
				// The reset of LabelEdit is skipped on this path, so BeginEdit can reopen the
				// editor and the user can retry.
				ExceptionMessage.Show(ex, GetStringResource("RenameError"));
				e.Node.BeginEdit();
			}
		}
		#endregion
		#endregion

		#region [miAddTagGroup]イベント
		private void miAddTagGroup_Click(object sender, System.EventArgs e)
		{
			this.OnAddTagGroupMenuClick();
		}
		#endregion
		private void miRename_Click(object sender, System.EventArgs e)
		{
			this.Rename();
		}

		private void miFind_Click(object sender, System.EventArgs e)
		{
			this.OnFindTagMenuClick();
		}

		private void miEnable_Click(object sender, System.EventArgs e)
		{
			// Does nothing unless the selection is a StationExplorerNode.
			StationExplorerNode node = this.SelectedNode as StationExplorerNode;
			if(node == null) return;

			// Takes the new Checked value that CheckOnClick set, then notifies handlers.
			node.Enable = this.miEnable.Checked;

			this.OnItemEnableChanged(node);
		}
	}
}
