/*
 * A user control that shows the item hierarchy of a tag configuration as a tree under one root
 * node. ShowTagConfiguration rebuilds the tree from the configuration's categories and enabled
 * items. RootNode and Find read the tree back, and SelectedNode reads or sets the selection.
 * Selection changes in the inner TreeView are forwarded through AfterSelect with this control as
 * sender. A right click selects the node under the pointer, and GetMenusEnabled reports no menu
 * items.
 */
using System;
using System.Windows.Forms;

namespace DalmeVik.Config.Tool
{
    /// <summary>
    /// アイテムＩＤの階層を表示するユーザーコントロールです。
    /// </summary>
    public partial class ItemIDView : System.Windows.Forms.UserControl, IMenu
    {
        /// <summary>
        /// ItemIDView を初期化します。
        /// </summary>
        public ItemIDView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ルートノードを取得または設定します。
        /// </summary>
        public ItemIDViewNode RootNode
        {
            get
            {
                // Only the first top-level node is treated as the root. An empty tree yields null,
                // and so does a first node that is not an ItemIDViewNode, because of the as cast.
                if (tvItemIDView.Nodes.Count > 0)
                {
                    return tvItemIDView.Nodes[0] as ItemIDViewNode;
                }
                return null;
            }
            private set
            {
                // Replaces the existing first node in place instead of adding a second top-level
                // node. After Clear the collection is empty, so the Add branch is taken.
                if (tvItemIDView.Nodes.Count > 0)
                {
                    tvItemIDView.Nodes[0] = value;
                }
                else
                {
                    tvItemIDView.Nodes.Add(value);
                }
            }
        }

        /// <summary>
        /// 選択されているノードを取得または設定します。
        /// </summary>
        public ItemNode SelectedNode
        {
            get
            {
                // Null when nothing is selected or when the selected node is not an ItemNode.
                return tvItemIDView.SelectedNode as ItemNode;
            }
            set
            {
                tvItemIDView.SelectedNode = value;
            }

        }
        /// <summary>
        /// Control.Load イベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントデータを格納している EventArgs オブジェクト。</param>
        protected override void OnLoad(EventArgs e)
        {

            // The image list is assigned before base.OnLoad, so Load subscribers already find it
            // set on the tree.
            tvItemIDView.ImageList = ImageResource.ImageList;

            base.OnLoad(e);
        }

        /// <summary>
        /// <see cref="TreeView.AfterSelect">
        /// TreeView.AfterSelect</see>
        /// イベントを発生させます。
        /// </summary>
        /// <param name="e"><see cref="TreeViewEventArgs">
        /// TreeViewEventArgs</see>。</param>
        void OnAfterSelect(TreeViewEventArgs e)
        {
            // With no subscribers the selection change is simply dropped.
            if (d != null)
            {
                // Subscribers receive this control as sender rather than the inner TreeView,
                // together with the tree's own event arguments.
                d(this, e);
            }
        }

        /// <summary>
        /// コントロールの内容をクリアします。
        /// </summary>
        void Clear()
        {
            tvItemIDView.Nodes.Clear();
        }

        /// <summary>
        /// 指定されたＩＤを持つノードを返します。
        /// </summary>
        /// <param name="itemID">ノードのＩＤ。</param>
        /// <returns>１つでも見つかれば<see cref="Item"/>、見つからなければ<see langword="null"/>。</returns>
        public ItemNode Find(string itemID)
        {
            ItemNode root = RootNode;
            // No configuration has been shown yet, so there is nothing to search, whatever the ID.
            if (root == null)
            {
                return null;
            }

            // A null or empty ID stands for the root itself. Find(ItemManager) passes null for a
            // null item, so that case also returns the root.
            if (String.IsNullOrEmpty(itemID))
                return root;
            
            // ItemNode.Find can return several matches. Only the first is used, so with duplicate
            // IDs the caller gets whichever node comes first in that array.
            ItemNode[] node = root.Find(itemID);
            if (node != null && node.Length > 0)
            {
                return node[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 指定されたＩＤを持つノードを返します。
        /// </summary>
        /// <param name="item">ノードのＩＤ。</param>
        /// <returns>１つでも見つかれば<see cref="Item"/>、見つからなければ<see langword="null"/>。</returns>
        public ItemNode Find(Items.ItemManager item)
        {
            string itemID = null;
            // The static Object.Equals is used, so no overloaded == operator or Equals override of
            // ItemManager takes part in the null test.
            if (!Object.Equals(item, null))
            {
                itemID = item.GetItemID();
            }
            return this.Find(itemID);
        }

        /// <summary>
        /// アイテムの階層を表示します。
        /// </summary>
        /// <param name="config"><see cref="TagConfig"/>。</param>
        public void ShowTagConfiguration(Items.TagConfig config)
        {
            // Clearing happens before the try block, so if building fails the view stays empty
            // rather than showing the previous tree.
            this.Clear();
            try
            {
                // Repainting is suspended while nodes are built, and the finally block makes sure
                // EndUpdate is called even when an exception escapes.
                tvItemIDView.BeginUpdate();

                Items.Root root = config.RootItem;

                ItemIDViewNode rootNode = new ItemIDViewNode(config.RootItem);

                // カテゴリー配下のアイテムのノードを作成します。
                foreach (Items.NodeCategory nodeCategory in root.NormalItems)
                {
                    foreach (Items.ItemManager item in nodeCategory.NormalItems)
                    {
                        if (Object.Equals(item, null))
                        {
                            // nullなので何もしない。
                            continue;
                        }

                        // Disableの場合は何もしない
                        if (!item.Enable)
                        {
                            continue;
                        }
                        // ノードを作る。
                        rootNode.AddAsNewNode(item);
                    }
                }
                // ExpandAll runs on the still-detached root, so the whole hierarchy is expanded as
                // soon as it is attached.
                rootNode.ExpandAll();
                this.RootNode = rootNode;
            }
            finally
            {
                tvItemIDView.EndUpdate();
            }
        }

        /// <summary>
        /// メニュー項目のイネーブル状態を取得します。
        /// </summary>
        /// <returns><see cref="IMenu.MenuEnabledDictionary">
        /// IMenu.MenuEnabledDictionary</see>。</returns>
        public MenuEnabledDictionary GetMenusEnabled()
        {
            // A new, empty dictionary is returned on each call, so this view enables no menu items
            // of its own.
            MenuEnabledDictionary dic = new MenuEnabledDictionary();
           return dic;
        }

        /// <summary>
        /// ツリービューのノードが選択されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス。</param>
        /// <param name="e">イベントに関する情報。<see cref="TreeViewEventArgs"/></param>
        void tvItemIDView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Also forwards selection changes made by the right-click handler below.
            this.OnAfterSelect(e);
        }

        /// <summary>
        /// ノードの上でマウスを押下したときに発生します。
        /// 右クリック時には、その位置のノードを選択状態にします。
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス。</param>
        /// <param name="e">イベントに関する情報。<see cref="MouseEventArgs"/></param>
        void tvItemIDView_MouseDown(object sender, MouseEventArgs e)
        {
            // TreeView does not move the selection on a right click by itself, so only the right
            // button is handled here.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            TreeNode node = tvItemIDView.GetNodeAt(e.X, e.Y);
            // A click on empty space below the last node finds no node and leaves the selection
            // unchanged.
            if (node == null)
            {
                return;
            }
            // Setting SelectedNode raises the tree's AfterSelect, so a right click also reaches
            // AfterSelect subscribers.
            tvItemIDView.SelectedNode = node;
        }

    }
}
