/*
 * Lists the tag items under a chosen tree node in a grid, one row per tag, and turns grid and menu
 * actions into this control's own events. Setting TargetNode rebuilds the grid through
 * ShowTagParams, which collects the node itself and its direct children whose Tag is a tag item,
 * fills one row each, and keeps the node in the row's UserData. Selection changes, right clicks
 * and GetMenusEnabled pass the selected rows' nodes to SetMenusEnabled, which sets the popup menu
 * items from those nodes and from the target node. Column count, header text and default widths
 * are set by Initialize, which runs from OnLoad. Remove walks the selection bottom-up and hands
 * back the nodes it removed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DalmeVik.Config.Items;
namespace DalmeVik.Config.Tool
{
	/// <summary>
	/// Tag parameters.
	/// </summary>
	public class TagParameterView : System.Windows.Forms.UserControl, IMenu, IRemove
	{
		/// <summary>
		/// Tag parameters.
		/// </summary>
		private FlexGridEX grdTagParams;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Event

		/// <summary>
		/// Represents the method that will handle the event.
		/// </summary>
		/// <remarks>
		/// arg1: Sender。When this event occurs,it indicates the obejct that reaised this event.
		/// arg2: <c>TagParametersViewEventArgs</c>
		/// </remarks>
		public delegate void AfterSelectEventHandler(object sender, TagParameterViewEventArgs e);

		/// <summary>
		/// Represents the method that will handle the event.
		/// </summary>
		public delegate void DeleteMenuClickEventHandler(object sender, System.EventArgs e);

		/// <summary>
		/// Represents the method that will handle the event.
		/// </summary>
		public delegate void ModifyMenuClickEventHandler(object sender, System.EventArgs e);

		/// <summary>
		/// Represents the method that will handle the event.
		/// </summary>
		public delegate void AddTagMenuClickEventHandler(object sender, System.EventArgs e);

		/// <summary>
		/// Represents the method that will handle the event.
		/// </summary>
		/// <remarks>
		/// arg1: Sender。When this event occurs,it indicates the obejct that reaised this event.
		/// arg2: <c>EventArgs</c>
		/// </remarks>
		public delegate void SelChangeEventHandler(object sender, System.EventArgs e);

		/// <summary>
		/// Event on setting tag.
		/// </summary>
		public event AfterSelectEventHandler AfterSelect;

		/// <summary>
		/// <c>Delete</c>Event that is occurred when clicking menu.
		/// </summary>
		public event DeleteMenuClickEventHandler DeleteMenuClick;

		/// <summary>
		/// <c>Modify</c>Event that is occurred when clicking menu.
		/// </summary>
		public event ModifyMenuClickEventHandler ModifyMenuClick;

		/// <summary>
		/// <c>Add Tag</c>Event that is occurred when clicking menu.
		/// </summary>
		public event AddTagMenuClickEventHandler AddTagMenuClick;

		/// <summary>
		/// Selection cange Event.
		/// </summary>
		public event SelChangeEventHandler SelChange;

		#endregion

		/// <summary>
		/// Tags parameter view constructor.
		/// </summary>
		public TagParameterView()
			: base()
		{
			// Required by Windows Forms designer support.
			this.InitializeComponent();
		}

		/// <summary>
		/// Docked to fill the same space as the grid; ShowTagParamsGrid shows it in the grid's
		/// place when there is nothing to list.
		/// </summary>
		private System.Windows.Forms.Label lblNoItem;
		/// <summary>
		/// Context menu of the grid; the Enabled flags of its three items are set by
		/// SetMenusEnabled, and grdTagParams_KeyDown also checks them.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip popupMenu;
		private System.Windows.Forms.ToolStripMenuItem miDelete;
		private System.Windows.Forms.ToolStripMenuItem miModify;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem miAddTag;

		/// <summary>
		///  List width of tag.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TagParameterColsSize ColsSize
		{
			// Reads back the current width of every grid column by index, including the fixed
			// column 0.
			get
			{
				TagParameterColsSize colsSize = new TagParameterColsSize();
				for (int i = 0; i < this.grdTagParams.Cols.Count; i++)
				{
					colsSize[i] = this.grdTagParams.Cols[i].Width;
				}
				return colsSize;
			}
			set
			{
				// Entries of zero or less, and a null value, leave the matching widths unchanged.
				this.SetColsSize(value);
			}
		}

		/// <summary>
		///  Selected node.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ItemNode SelectedNode
		{
			get
			{
				// The grid's current row; a header row or an index out of range gives null.
				int curRow = this.grdTagParams.Row;
				if (!IsTagRow(curRow))
				{
					return null;
				}
				// ShowTagParams stored the ItemNode here, and the as-cast gives null for anything
				// else.
				ItemNode node = this.grdTagParams.Rows[curRow].UserData as ItemNode;
				return node;
			}
		}

		/// <summary>
		/// The node whose tags are listed; the setter rebuilds the grid on every assignment, even
		/// of the same node.
		/// </summary>
		private ItemNode _TargetNode;
		/// <summary>
		/// Setting or set the selected group.
		/// </summary>
		/// <remarks>
		/// Setting the selected group.
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ItemNode TargetNode
		{
			get { return _TargetNode; }
			set
			{
				this._TargetNode = value;
				this.ShowTagParams();
			}
		}

		/// <summary>
		/// Returns the grid's popup menu, not a menu of the control itself.
		/// </summary>
		public ContextMenuStrip ContextMenuStrip
		{
			get { return this.grdTagParams.ContextMenuStrip; }
		}

		/// <summary>
		/// Displayed as tag row or not.
		/// </summary>
		/// <param name="row">row</param>
		/// <returns>True: It is tag row,False: It isn't tag row.</returns>
		private bool IsTagRow(int row)
		{
			// Rows below Rows.Fixed are headers; with one header row and three tags, rows 1 to 3
			// count as tag rows.
			return (row >= this.grdTagParams.Rows.Fixed &&
					row < this.grdTagParams.Rows.Count);
		}

		#region Control event processing

		/// <summary>
		/// Event on delete menu clicked.
		/// </summary>
		private void OnDeleteMenuClick()
		{
			// Raised only if a handler is attached, with no data beyond the sender.
			if (this.DeleteMenuClick != null) this.DeleteMenuClick(this, new EventArgs());
		}

		/// <summary>
		/// Event on modify menu clicked.
		/// </summary>
		private void OnModifyMenuClick()
		{
			if (this.ModifyMenuClick != null) this.ModifyMenuClick(this, new EventArgs());
		}

		/// <summary>
		/// Event on add tag menu clicked.
		/// </summary>
		private void OnAddTagMenuClick()
		{
			if (this.AddTagMenuClick != null) this.AddTagMenuClick(this, new EventArgs());
		}

		/// <summary>
		/// Event on set register grou.
		/// </summary>
		/// <param name="selectedNode">Selecte node on <c>DeviceTreeView</c>.</param>
		private void OnAfterSelect(ItemNode selectedNode)
		{
			// Wraps the node of the clicked row in TagParameterViewEventArgs.
			if (this.AfterSelect != null) this.AfterSelect(this, new TagParameterViewEventArgs(selectedNode));
		}

		/// <summary>
		/// Event on selection cange.
		/// </summary>
		private void OnSelChange()
		{
			if (this.SelChange != null) this.SelChange(this, new EventArgs());
		}

		/// <summary>
		/// Initialize component.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagParameterView));
			this.lblNoItem = new System.Windows.Forms.Label();
			this.popupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.miModify = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.miAddTag = new System.Windows.Forms.ToolStripMenuItem();
			this.grdTagParams = new DalmeVik.Config.Tool.FlexGridEX();
			this.popupMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTagParams)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNoItem
			// 
			this.lblNoItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNoItem.Location = new System.Drawing.Point(122, 186);
			this.lblNoItem.Name = "lblNoItem";
			this.lblNoItem.Size = new System.Drawing.Size(69, 15);
			this.lblNoItem.TabIndex = 1;
			this.lblNoItem.Text = "No Item";
			this.lblNoItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// popupMenu
			// 
			this.popupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.miDelete,
						this.miModify,
						this.toolStripSeparator4,
						this.miAddTag});
			this.popupMenu.Name = "popupMenu";
			this.popupMenu.Size = new System.Drawing.Size(114, 76);
			// 
			// miDelete
			// 
			this.miDelete.Name = "miDelete";
			this.miDelete.Size = new System.Drawing.Size(113, 22);
			this.miDelete.Text = "Delete";
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// miModify
			// 
			this.miModify.Name = "miModify";
			this.miModify.Size = new System.Drawing.Size(113, 22);
			this.miModify.Text = "Modify";
			this.miModify.Click += new System.EventHandler(this.miModify_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(110, 6);
			// 
			// miAddTag
			// 
			this.miAddTag.Name = "miAddTag";
			this.miAddTag.Size = new System.Drawing.Size(113, 22);
			this.miAddTag.Text = "Add Tag";
			this.miAddTag.Click += new System.EventHandler(this.miAddTag_Click);
			// 
			// grdTagParams
			// 
			this.grdTagParams.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdTagParams.AllowEditing = false;
			this.grdTagParams.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grdTagParams.AutoResize = false;
			this.grdTagParams.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.grdTagParams.ColumnInfo = "5,1,0,0,0,80,Columns:0{TextAlign:LeftCenter;}\t1{TextAlign:LeftCenter;}\t2{TextAli" +
				"gn:LeftCenter;}\t3{TextAlign:LeftCenter;}\t4{TextAlign:LeftCenter;}\t";
			this.grdTagParams.ContextMenuStrip = this.popupMenu;
			this.grdTagParams.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.grdTagParams.Location = new System.Drawing.Point(0, 0);
			this.grdTagParams.Name = "grdTagParams";
			this.grdTagParams.Rows.Count = 1;
			this.grdTagParams.Rows.DefaultSize = 16;
			this.grdTagParams.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.grdTagParams.ShowSort = false;
			this.grdTagParams.Size = new System.Drawing.Size(229, 171);
			this.grdTagParams.StyleInfo = resources.GetString("grdTagParams.StyleInfo");
			this.grdTagParams.TabIndex = 0;
			this.grdTagParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdTagParams_KeyDown);
			this.grdTagParams.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.grdTagParams_BeforeMouseDown);
			this.grdTagParams.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdTagParams_MouseUp);
			this.grdTagParams.SelChange += new System.EventHandler(this.grdTagParams_SelChange);
			this.grdTagParams.Click += new System.EventHandler(this.grdTagParams_Click);
			this.grdTagParams.DoubleClick += new System.EventHandler(this.grdTagParams_DoubleClick);
			// 
			// TagParameterView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdTagParams);
			this.Controls.Add(this.lblNoItem);
			this.Name = "TagParameterView";
			this.Size = new System.Drawing.Size(310, 237);
			this.popupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdTagParams)).EndInit();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Initialize.
		/// </summary>
		private void Initialize()
		{
			// Both fill the same area, and ShowTagParamsGrid keeps just one of them visible.
			this.grdTagParams.Dock = DockStyle.Fill;
			this.lblNoItem.Dock = DockStyle.Fill;

			// Columns come from the TagParamCol names, so the enum order is the column order that
			// ShowTagParam writes by index.
			string[] colNames = Enum.GetNames(typeof(TagParamCol));
			// Leaves only the header row; Cols.Fixed makes column 0 fixed.
			this.grdTagParams.Rows.Count = 1;
			this.grdTagParams.Rows.Fixed = 1;
			this.grdTagParams.Cols.Count = colNames.Length;
			this.grdTagParams.Cols.Fixed = 1;
			// Default widths are applied by column index from _defaultColsSize.
			this.SetColsSize(new TagParameterColsSize(_defaultColsSize));
			// The grid stays hidden until ShowTagParams finds a target it displays.
			this.ShowTagParamsGrid(false);
			for (int i = 0; i < colNames.Length; i++)
			{
				// Each header cell gets the local name of its enum member.
				this.grdTagParams[0, i] = DalmeVik.Config.Items.Tag.GetLocalName(colNames[i]);
			}
			this.SetResources();
		}

		/// <summary>
		/// Setting the resoucres
		/// </summary>
		private void SetResources()
		{
			// Replaces the designer's fixed texts with resource strings and adds menu images.
			this.lblNoItem.Text = this.GetStringResource("NoItem");
			this.miDelete.Text = ConfigResourceManager.GetMenuString("Edit.Delete");
			this.miModify.Text = ConfigResourceManager.GetMenuString("Edit.Modify");
			this.miAddTag.Text = ConfigResourceManager.GetMenuString("Edit.AddTag");
			this.miDelete.Image = ImageResource.GetImage(ImageIndex.Delete);
			this.miAddTag.Image = ImageResource.GetImage(ImageIndex.NewTag);
		}
		#endregion

		/// <summary>
		/// Cleanup.
		/// </summary>
		public void Clear()
		{
			// Row 0 is a header row, so the current row stays on a row that survives the shrink to
			// the fixed rows.
			this.grdTagParams.Row = 0;
			this.grdTagParams.Rows.Count = this.grdTagParams.Rows.Fixed;
		}

		/// <summary>
		/// The view the tag parameters.
		/// </summary>
		/// <param name="show">The true: show the tag paraeters. false: If the n tag paramters, Display 'No item'.</param>
		private void ShowTagParamsGrid(bool show)
		{
			// The grid and the label are always shown in opposite states.
			this.grdTagParams.Visible = show;
			this.lblNoItem.Visible = !show;
			return;
		}

		/// <summary>
		/// Set column width.
		/// </summary>
		/// <param name="colsSize"></param>
		private void SetColsSize(TagParameterColsSize colsSize)
		{
			if (colsSize == null)
			{
				return;
			}
			for (int i = 0; i < this.grdTagParams.Cols.Count; i++)
			{
				// Zero or negative widths are skipped, so that column keeps its width.
				if (0 < colsSize[i])
				{
					this.grdTagParams.Cols[i].Width = colsSize[i];
				}
			}
		}

		#region Util

		/// <summary>
		/// Get string resource.
		/// </summary>
		/// <param name="resourceName">Resource name.</param>
		/// <returns>Value.</returns>
		private string GetStringResource(string resourceName)
		{
			return ConfigResourceManager.GetString(this.GetType(), resourceName);
		}

		/// <summary>
		/// Get the selected nodes.
		/// </summary>
		/// <returns>Selected nodes.</returns>
		private ItemNode[] GetSelectedNodes()
		{
			// In row selection mode the range r1..r2 covers the selected rows.
			CellRange selectedRow = this.grdTagParams.Selection;
			ArrayList selectedNodes = new ArrayList();
			int firstRow = this.grdTagParams.Rows.Fixed;
			// Count minus Fixed; with one header row and Count 4, lastRow is 3, the last tag row.
			int lastRow = this.grdTagParams.Rows.Count - this.grdTagParams.Rows.Fixed;
			// A selection that includes a header row or goes past lastRow yields an empty array.
			if (selectedRow.r1 >= firstRow && selectedRow.r2 <= lastRow)
			{
				for (int i = selectedRow.r1; i <= selectedRow.r2; i++)
				{
					// ToArray with typeof(ItemNode) needs each collected UserData to be an
					// ItemNode or null.
					selectedNodes.Add(this.grdTagParams.Rows[i].UserData);
				}
			}
			return (ItemNode[])selectedNodes.ToArray(typeof(ItemNode));
		}

		/// <summary>
		/// Set the menu enable.
		/// </summary>
		/// <param name="selectedItems">ItemNode.</param>
		/// <param name="outside">true: Outside performing. false: Inside performing.</param>
		private MenuEnabledDictionary SetMenusEnabled(ItemNode[] selectedItems, bool outside)
		{
			// All three items start disabled, so any path that does not set them leaves them off.
			this.miDelete.Enabled = false;
			this.miModify.Enabled = false;
			this.miAddTag.Enabled = false;
			MenuEnabledDictionary menusEnabled = null;
			if (selectedItems != null && 0 < selectedItems.Length)
			{
				if (selectedItems[0] != null)
				{
					// Only the first selected node's menu states stand for the whole selection.
					menusEnabled = selectedItems[0].GetMenusEnabled();
				}
				if (menusEnabled != null)
				{
					// Rename is always turned off in the returned dictionary.
					menusEnabled[MenuID.Rename] = false;
					// Selecting two or more rows disables Modify even when the first node allows
					// it.
					if (2 <= selectedItems.Length)
					{
						menusEnabled[MenuID.Modify] = false;
					}
					this.miDelete.Enabled = menusEnabled[MenuID.Delete];
					this.miModify.Enabled = menusEnabled[MenuID.Modify];
					this.miAddTag.Enabled = menusEnabled[MenuID.AddTag];
				}
			}
			// With a selection and outside true, the target's Add Tag state overrides the
			// selection's; with outside false the first node's state stays. With no usable
			// selection, the target's state is used and a new dictionary holding only AddTag is
			// returned.
			if (this.TargetNode != null)
			{
				MenuEnabledDictionary menusEnabled2 = this.TargetNode.GetMenusEnabled();
				if (menusEnabled != null && outside != false)
				{
					this.miAddTag.Enabled = menusEnabled2[MenuID.AddTag];
					menusEnabled[MenuID.AddTag] = this.miAddTag.Enabled;
				}
				else if (menusEnabled == null)
				{
					this.miAddTag.Enabled = menusEnabled2[MenuID.AddTag];
					menusEnabled = new MenuEnabledDictionary();
					menusEnabled[MenuID.AddTag] = this.miAddTag.Enabled;
				}
			}
			// The result is never null, even with no selection and no target.
			if (menusEnabled == null)
			{
				menusEnabled = new MenuEnabledDictionary();
			}
			return menusEnabled;
		}

		/// <summary>
		/// Display the tagparamter.
		/// </summary>
		private void ShowTagParams()
		{
			try
			{
				bool isDisplay = false;
				// Null targets, and targets other than machine, symbol sheet, tag group (with or
				// without symbol) or tag (with device or symbol), show the No Item label.
				if (this.TargetNode == null)
				{
					isDisplay = false;
				}
				else if (this.TargetNode.IsMachine ||
						 this.TargetNode.IsSymbolSheet ||
						 this.TargetNode.IsTagGroup ||
						 this.TargetNode.IsTagGroupWithSymbol ||
						 this.TargetNode.IsTagWithDevice ||
						 this.TargetNode.IsTagWithSymbol)
				{
					isDisplay = true;
				}
				else
				{
					isDisplay = false;
				}
				// Rows are cleared even when nothing is displayed, so old rows never remain.
				this.Clear();
				if (isDisplay)
				{
					// Drawing is paused during the rebuild; finally turns it back on even if an
					// exception escapes.
					this.grdTagParams.Redraw = false;

					ArrayList nodes = new ArrayList();
					// The target comes first when it is a tag, then its direct child tags; deeper
					// descendants are not listed.
					if (this.TargetNode.Tag is DalmeVik.Config.Items.Tag)
					{
						nodes.Add(this.TargetNode);
					}
					foreach (ItemNode node in this.TargetNode.Nodes)
					{
						if (node.Tag is DalmeVik.Config.Items.Tag)
						{
							nodes.Add(node);
						}
					}
					if (0 < nodes.Count)
					{
						// Rows are allocated for every collected node and then trimmed to the rows
						// actually filled.
						this.grdTagParams.Rows.Count = this.grdTagParams.Rows.Fixed + nodes.Count;
						int rowCount = 0;

						foreach (ItemNode node in nodes)
						{
							if (node != null)
							{
								DalmeVik.Config.Items.Tag tag = node.Tag as DalmeVik.Config.Items.Tag;
								if (tag != null)
								{
									// With one header row, the first tag goes to row 1, the second
									// to row 2, and so on.
									Row row = this.grdTagParams.Rows[this.grdTagParams.Rows.Fixed + rowCount];
									this.ShowTagParam(row, tag);
									row.UserData = node;
									rowCount++;
								}
							}
						}
						this.grdTagParams.Rows.Count = this.grdTagParams.Rows.Fixed + rowCount;
						// Calling the selection handler directly updates menu states and raises
						// SelChange for the new rows.
						this.grdTagParams_SelChange(this, EventArgs.Empty);
					}
					this.grdTagParams.AutoSizeRows();
				}

				this.ShowTagParamsGrid(isDisplay);
			}
			finally
			{
				this.grdTagParams.Redraw = true;
			}
		}

		/// <summary>
		/// Display the tagparamter.
		/// </summary>
		/// <param name="row">Row.</param>
		/// <param name="tag">tag.</param>
		private void ShowTagParam(Row row, DalmeVik.Config.Items.Tag tag)
		{
			// Cells are addressed by casting TagParamCol to int.
			row[(int)TagParamCol.ItemID] = tag.GetItemID();
			row[(int)TagParamCol.Name] = tag.Name;
			// Symbol tags show their symbol name in the DeviceAddress column instead of the device
			// address.
			if (tag is ISymbol)
			{
				row[(int)TagParamCol.DeviceAddress] = ((ISymbol)tag).SymbolName;
			}
			else
			{
				row[(int)TagParamCol.DeviceAddress] = tag.DeviceAddress;
			}
			DataTypeInfo dataType = ProServerDataType.GetDataType(tag.DataType);
			// An unknown data type falls back to the String entry for the displayed text.
			if (dataType == null)
			{
				dataType = ProServerDataType.GetDataType(DataType.String);
			}
			row[(int)TagParamCol.DataType] = dataType.ToString();
			row[(int)TagParamCol.Description] = tag.Description;
		}

		#endregion

		/// <summary>
		/// Refresh this control.
		/// </summary>
		public override void Refresh()
		{
			// The row index is saved before the rebuild and restored only if it is still a tag row
			// afterwards.
			int curRow = this.grdTagParams.Row;
			this.ShowTagParams();
			if (IsTagRow(curRow))
			{
				this.grdTagParams.Row = curRow;
			}
		}

		#region Menu and remove

		/// <summary>
		/// Get the enabled state of the menus for the selected tags.
		/// </summary>
		/// <returns>Enabled state of the menus.</returns>
		public MenuEnabledDictionary GetMenusEnabled()
		{
			ItemNode[] selectedItems = this.GetSelectedNodes();
			// Passes outside as true, so the target node's Add Tag state takes precedence.
			return this.SetMenusEnabled(selectedItems, true);
		}

		/// <summary>
		/// Remove the selected tags.
		/// </summary>
		/// <returns>Removed nodes.</returns>
		public ItemNode[] Remove()
		{
			try
			{
				ArrayList removedNodes = new ArrayList();
				this.grdTagParams.Redraw = false;
				CellRange selection = this.grdTagParams.Selection;
				// Going bottom-up means removing row i does not shift rows not yet visited.
				for (int i = selection.BottomRow; i >= selection.TopRow; i--)
				{
					ItemNode node = this.grdTagParams.Rows[i].UserData as ItemNode;
					// The target's own row, listed when the target is a tag, keeps its grid row
					// although its node is removed and returned.
					bool removeRow = !object.ReferenceEquals(node, this.TargetNode);
					if (node != null)
					{
						node.Remove();
						removedNodes.Add(node);
					}
					if (removeRow)
					{
						this.grdTagParams.Rows.Remove(i);
					}
				}
				return (ItemNode[])removedNodes.ToArray(typeof(ItemNode));
			}
			finally
			{
				this.grdTagParams.Redraw = true;
			}
		}

		#endregion

		#region Virtual override
		/// <summary>
		/// Raises the System.Windows.Forms.UserControl.Load event.
		/// </summary>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			// Column setup happens here rather than in the constructor; a target set before
			// loading is shown again once the columns exist.
			this.Initialize();
			if (this.TargetNode != null)
			{
				this.ShowTagParams();
			}
			base.OnLoad(e);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion
		#region Default setting

		/// <summary>
		/// Tags parameters width.
		/// </summary>
		private static readonly int[] _defaultColsSize = new int[] { 250, 150, 100, 100, 200 };

		#endregion

		/// <summary>
		/// The three menu handlers only forward to the public events.
		/// </summary>
		private void miDelete_Click(object sender, EventArgs e)
		{
			this.OnDeleteMenuClick();
		}

		private void miModify_Click(object sender, EventArgs e)
		{
			this.OnModifyMenuClick();
		}

		private void miAddTag_Click(object sender, EventArgs e)
		{
			this.OnAddTagMenuClick();
		}

		private void grdTagParams_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys follow the menu's enabled states; Delete wins and returns before Return is
			// checked.
			if (e.KeyCode == Keys.Delete && this.miDelete.Enabled)
			{
				this.OnDeleteMenuClick();
				return;
			}

			if (e.KeyCode == Keys.Return && this.miModify.Enabled)
			{
				this.OnModifyMenuClick();
			}
		}

		private void grdTagParams_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking a tag row raises ModifyMenuClick without checking miModify.Enabled.
			int row = this.grdTagParams.Row;
			if (row < this.grdTagParams.Rows.Fixed ||
				row >= this.grdTagParams.Rows.Count)
			{
				return;
			}
			this.OnModifyMenuClick();
		}

		private void grdTagParams_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
		{
			// Only right-clicks adjust the selection before the popup menu opens.
			if (e.Button != MouseButtons.Right)
			{
				return;
			}

			HitTestInfo hitCell = this.grdTagParams.HitTest(e.X, e.Y);
			if (hitCell.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell ||
				hitCell.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.RowSel)
			{
				// A right-click inside the current selection keeps a multi-row selection; one
				// outside it moves to the clicked row.
				if (!this.grdTagParams.Selection.ContainsRow(hitCell.Row))
				{
					this.grdTagParams.Row = hitCell.Row;
				}
			}
			else if (hitCell.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.None)
			{
				this.grdTagParams.Row = this.grdTagParams.Row;
			}
		}

		private void grdTagParams_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Focus is taken on every mouse-up, whatever the button.
			this.grdTagParams.Focus();
			if (e.Button != MouseButtons.Right)
			{
				return;
			}

			ItemNode[] selectedItems = null;

			HitTestInfo hitCell = this.grdTagParams.HitTest(e.X, e.Y);
			if (hitCell.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell ||
				hitCell.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.RowSel)
			{
				// Away from cells, selectedItems stays null, so only the target's Add Tag state
				// can enable a menu item.
				selectedItems = this.GetSelectedNodes();
			}
			this.SetMenusEnabled(selectedItems, false);

		}

		private void grdTagParams_Click(object sender, EventArgs e)
		{
			// MouseRow is the row under the pointer, not the current row; clicks on headers or
			// empty space raise nothing.
			int row = this.grdTagParams.MouseRow;
			if (row < this.grdTagParams.Rows.Fixed ||
				row >= this.grdTagParams.Rows.Count)
			{
				return;
			}
			ItemNode node = this.grdTagParams.Rows[row].UserData as ItemNode;
			this.OnAfterSelect(node);
		}

		private void grdTagParams_SelChange(object sender, EventArgs e)
		{
			ItemNode[] selectedItems = this.GetSelectedNodes();
			// Passes outside as false, so the first selected node's Add Tag state is kept.
			this.SetMenusEnabled(selectedItems, false);
			this.OnSelChange();
		}
	}
}
