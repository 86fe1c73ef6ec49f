/*
 * Lists the items found for a tag name as one-column rows, each showing an item's location text
 * and station icon, and reports the chosen item to listeners. ShowItemList fills the grid and
 * keeps each ItemManager in its row's UserData. Update and Remove later locate rows by item to
 * keep the list in step with changes. Double-click or Enter on a data row raises ItemSelected with
 * that row's item. The title and column headers come from resources keyed by this type, and the
 * header keys are taken from the ColItem member names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using ItemManager = DalmeVik.Config.Items.ItemManager;

namespace DalmeVik.Config.Tool
{
    /// <summary>
    /// タグ検索結果コントロールです。
    /// </summary>
    public class TagSearchResult : GridWithTitle, IMenu
    {
        private System.ComponentModel.IContainer components;
        #region Form デザイナで生成されたコード

        /// <summary>
        /// リソースをクリーンアップする
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagSearchResult));
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            // 
            // grdList
            // 
            this.grdList.Rows.Count = 1;
            this.grdList.Rows.DefaultSize = 16;
            this.grdList.StyleInfo = resources.GetString("grdList.StyleInfo");
            // 
            // TagSearchResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Name = "TagSearchResult";
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public delegate void ItemSelectedEventHandler(object sender, ItemSelectedEventArgs e);
        /// <summary>
        /// Raised with the ItemManager stored in the current row. Header rows and rows holding no
        /// item raise nothing.
        /// </summary>
        public event ItemSelectedEventHandler ItemSelected;

        public TagSearchResult()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// タイトルを取得または設定します。
        /// </summary>
        private string Title
        {
            get { return this.lblTitle.Text; }
            set
            {
                // Null or empty shows the plain title resource. Otherwise the tag name fills the
                // TitleWithTag format string.
                if (string.IsNullOrEmpty(value))
                {
                    this.lblTitle.Text = GetStringResource("Title");
                    return;
                }
                this.lblTitle.Text = string.Format(GetStringResource("TitleWithTag"), value);
            }
        }

        /// <summary>
        /// 名前からリソースの文字列を取得します。
        /// </summary>
        private string GetStringResource(string name)
        {
            // Looks up resources by the runtime type, so a subclass reads them under its own type.
            return ConfigResourceManager.GetString(this.GetType(), name);
        }

        /// <summary>
        /// コントロールに表示する文字などをリソースから取得し設定します。
        /// </summary>
        private void SetResources()
        {
            this.Title = null;

            C1.Win.C1FlexGrid.Row header = this.grdList.Rows[0];
            foreach (ColItem item in Enum.GetValues(typeof(ColItem)))
            {
                // Each ColItem name is a header resource key and its value is the column index, so
                // Location fills column 0.
                header[(int)item] = GetStringResource(item.ToString());
            }
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void Initialize()
        {
            // Creates one column per ColItem member. This runs before SetResources so that every
            // header cell exists.
            this.grdList.Cols.Count = Enum.GetNames(typeof(ColItem)).Length;
            this.SetResources();
        }

        #region Event
        protected virtual void OnItemSelected(ItemSelectedEventArgs e)
        {
            if (this.ItemSelected != null)
            {
                this.ItemSelected(this, e);
            }
        }
        #endregion

        protected override void OnDoubleClick(EventArgs e)
        {
            // The base call raises the ordinary DoubleClick event before ItemSelected is raised.
            base.OnDoubleClick(e);

            this.OnItemSelected();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Enter)
            {
                this.OnItemSelected();
            }
        }
        private void OnItemSelected()
        {
            int row = this.grdList.Row;
            // Rows.Fixed counts the header rows, so a header row, a negative row (nothing
            // selected) or a row past the end raises nothing.
            if (row < this.grdList.Rows.Fixed || row >= this.grdList.Rows.Count)
            {
                return;
            }

            ItemManager item = this.grdList.Rows[row].UserData as ItemManager;
            if (item == null)
            {
                return;
            }
            OnItemSelected(new ItemSelectedEventArgs(item));
        }

        public override void Clear()
        {
            this.Title = null;
            base.Clear();
        }

        /// <summary>
        /// アイテムを表示します。
        /// </summary>
        public void ShowItemList(string tagName, ItemManager[] items)
        {
            // Clearing first removes the old rows. A null array then leaves an empty list under
            // the tag title.
            this.Clear();
            this.Title = tagName;

            if (items == null)
            {
                return;
            }

            try
            {
                // Redraw stays off while the rows are rewritten and is restored in finally even if
                // a row fails.
                this.grdList.Redraw = false;

                // Allocates one row per item up front, then writes items into consecutive rows,
                // advancing rowCount only when ShowItem accepts an item. For example, with one
                // fixed row and items a, null, b, the grid gets four rows. a goes to row 1
                // (rowCount 1), null is rejected at row 2, b reuses row 2 (rowCount 2), and the
                // count is trimmed to three.
                this.grdList.Rows.Count = this.grdList.Rows.Fixed + items.Length;
                int rowCount = this.grdList.Rows.Fixed - 1;

                C1.Win.C1FlexGrid.Row row;
                foreach (ItemManager item in items)
                {
                    row = this.grdList.Rows[rowCount + 1];

                    if (this.ShowItem(row, item))
                    {
                        rowCount++;
                    }
                }
                this.grdList.Rows.Count = this.grdList.Rows.Fixed + rowCount;

                this.grdList.AutoSizeRows();
            }
            finally
            {
                this.grdList.Redraw = true;
            }
        }

        /// <summary>
        /// 行を表示します。
        /// </summary>
        private bool ShowItem(C1.Win.C1FlexGrid.Row row, ItemManager newItem)
        {
            if (row == null)
            {
                return false;
            }

            if (newItem == null)
            {
                return false;
            }

            int col = 0;
            // Only column 0 is written. UserData holds the item that OnItemSelected reads back.
            row[col] = newItem.GetLocationString();
            row.UserData = newItem;
            this.grdList.SetCellImage(row.Index, col, ImageResource.GetStationExplorerImage(newItem));
            return true;
        }

        /// <summary>
        /// リスト内のアイテムを更新します。
        /// </summary>
        public void Update(ItemManager oldItem, ItemManager newItem)
        {
            if (oldItem == null || newItem == null)
            {
                return;
            }

            // Nothing happens when oldItem has no row in the list.
            C1.Win.C1FlexGrid.Row row = this.grdList.FindRow(oldItem);
            if (row == null)
            {
                return;
            }

            // A changed name removes the row rather than rewriting it.
            if (oldItem.Name != newItem.Name)
            {
                Remove(new ItemManager[] { oldItem });
                return;
            }

            // The row is rewritten only when the icon changes; it leads to the new item in any case.
            row.UserData = newItem;
            if (ImageResource.GetStationExplorerImageIndex(oldItem) != ImageResource.GetStationExplorerImageIndex(newItem))
            {
                this.ShowItem(row, newItem);
            }
        }

        /// <summary>
        /// リストからアイテムを削除します。
        /// </summary>
        public void Remove(ItemManager[] items)
        {
            if (items == null)
            {
                return;
            }

            try
            {
                this.grdList.Redraw = false;

                C1.Win.C1FlexGrid.Row targetRow;
                foreach (ItemManager item in items)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    // Items without a row are skipped, so removing an item twice, or one that was
                    // never listed, has no effect.
                    targetRow = this.grdList.FindRow(item);
                    if (targetRow == null)
                    {
                        continue;
                    }
                    this.grdList.Rows.Remove(targetRow);
                }
            }
            finally
            {
                this.grdList.Redraw = true;
            }
        }

        /// <summary>
        /// Adds no menu states of its own, and a new dictionary is created on each call.
        /// </summary>
        public MenuEnabledDictionary GetMenusEnabled()
        {
            return new MenuEnabledDictionary();
        }

        /// <summary>
        /// Members define the grid columns and their header resource keys, so a new member adds a
        /// column and needs a resource of the same name.
        /// </summary>
        private enum ColItem
        {
            Location = 0,
        }
    }
}
