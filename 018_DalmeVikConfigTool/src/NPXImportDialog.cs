/*
 * Lists the items that the target item's GetNPXItems(false) returns and lets the user pick some of
 * them to import. A symbol tag group that contains a group array is shown in DISABLE_COLOR. That
 * colour is the only thing marking a row as disabled, and it is checked both when OK is enabled
 * and when the selection is collected. TargetItem must be set before the form loads, because
 * OnLoad fills the list. After a successful OK, SelectedItems holds only the chosen enabled items.
 */
namespace DalmeVik.Config.Tool
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DalmeVik.Config.Items;

	/// <summary>
	/// NPXImportDialog を概説する概要の説明です。
	/// </summary>
	public class NPXImportDialog : System.Windows.Forms.Form
	{

		private DalmeVik.Config.Items.ItemManager _TargetItem = null;
		private DalmeVik.Config.Items.ItemManager[] _SelectedItems = null;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblSourceItems;
		private System.Windows.Forms.ListView lvSourceItems;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ColumnHeader headName;
		private System.Windows.Forms.ColumnHeader headDescription;

		/// <summary>
		/// Rows in this colour count as disabled, because the selection and OK handlers compare
		/// ForeColor against it, so changing how rows are coloured changes which items can be
		/// imported.
		/// </summary>
		private static readonly System.Drawing.Color DISABLE_COLOR = System.Drawing.SystemColors.ControlDark; 

		public NPXImportDialog()
		{
			//
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}


		public  DalmeVik.Config.Items.ItemManager TargetItem
		{
			set{ _TargetItem = value; }
			get{ return _TargetItem; }
		}


		public DalmeVik.Config.Items.ItemManager[] SelectedItems
		{
			private set{ _SelectedItems = value; }

			get
			{
				// This never returns null, so callers get an empty array after Cancel or before OK
				// succeeds.
				if(_SelectedItems == null) return new ItemManager[0]; 

				return _SelectedItems;
			}
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			try
			{
				// A failure while filling the list is shown under the form's title, and the form
				// still opens.
				this.Initialize();
			}
			catch(Exception ex)
			{
				ExceptionMessage.Show(ex, this.Text);
			}
		}


		private void Initialize()
		{
			this.lvSourceItems.SmallImageList = ImageResource.ImageList;

			this.SetResources();

			this.SetSourceItems();
		}

		
		private void SetResources()
		{
			Text = GetStringResource("Title");
			this.lblSourceItems.Text = GetStringResource("SourceItems");
			this.headName.Text = GetStringResource("Name");
			this.headDescription.Text = GetStringResource("Description");
			this.btnOK.Text = GetStringResource("OK");
			this.btnCancel.Text = GetStringResource("Cancel");
		}

		private string GetStringResource(string name)
		{
			return ConfigResourceManager.GetString(this.GetType(), name); 
		}


		private void SetSourceItems()
		{
			this.lvSourceItems.Items.Clear();


			// With no target, or when the target is a tag, the list stays empty.
			if(this.TargetItem == null) return; 

			if(this.TargetItem.IsTag) return;


			ItemManager[] items = this.TargetItem.GetNPXItems(false);


			SymbolTagGroup stg;
			bool flag;

			foreach(ItemManager item in items)
			{
				if(item == null) continue; 


				stg = item as SymbolTagGroup;

				flag = true;
				if(stg != null)
				{
					// Only a tag group that contains a group array is disabled, and every other
					// item is enabled.
					flag = ! stg.ContainsGroupArrayNPX();
				}

				ListViewItem lvi = new ListViewItem(new string[]{ item.Name, item.Description }, ImageResource.GetStationExplorerImageIndex(item));
				if(! flag)
				{
					lvi.ForeColor = DISABLE_COLOR;
				}

				// The row keeps its item so that btnOK_Click can get it back from the selection.
				lvi.Tag = item; 

				this.lvSourceItems.Items.Add(lvi);
			}
		}

		private void lvSourceItems_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
		{
			// OK is enabled only if at least one selected row is not disabled, and with nothing
			// selected flag stays true, so OK stays disabled. For example, one grey row and one
			// normal row selected give true & false = false, which enables OK.
			bool flag = true;
			foreach(ListViewItem item in this.lvSourceItems.SelectedItems)
			{
				if(item == null) continue;
				flag &= (item.ForeColor == DISABLE_COLOR);
			}

			if(flag)
				this.btnOK.Enabled = false;
			else
				this.btnOK.Enabled = true;
		}

		private void lvSourceItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+A selects every row, disabled ones included, and the selection events then
			// update the OK button.
			if(e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
			{
				foreach(ListViewItem item in this.lvSourceItems.Items)
				{
					if(item == null) continue; 

					item.Selected = true; 
				}
			}

		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				ArrayList source = new ArrayList(); 
				ItemManager item;
				foreach(ListViewItem viewItem in this.lvSourceItems.SelectedItems)
				{
					if(viewItem == null) continue; 
					// Disabled rows can be selected, so they are skipped here.
					if(viewItem.ForeColor == DISABLE_COLOR) continue; 

					item = viewItem.Tag as DalmeVik.Config.Items.ItemManager; 
					if(item == null) continue; 

					source.Add(item);
				}


				if(source.Count <= 0)
				{
					string text = this.GetStringResource("NotSelectItems"); 
					MessageBox.Show(text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// DialogResult.None keeps the dialog open, overriding the OK result that the
					// button sets on its own.
					this.DialogResult = DialogResult.None; 
					return; 
				}

				// ToArray with the element type builds a real ItemManager array, which is why the
				// cast works.
				this.SelectedItems = (ItemManager[])source.ToArray(typeof(ItemManager)); 
			}
			catch(Exception ex)
			{
				ExceptionMessage.Show(ex, this.Text);
				// After an error the dialog stays open, so the user can retry or cancel.
				this.DialogResult = DialogResult.None; 
			}
		}
			
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// 
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSourceItems = new System.Windows.Forms.Label();
			this.lvSourceItems = new System.Windows.Forms.ListView();
			this.headName = new System.Windows.Forms.ColumnHeader();
			this.headDescription = new System.Windows.Forms.ColumnHeader();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSourceItems
			// 
			this.lblSourceItems.AutoSize = true;
			this.lblSourceItems.Location = new System.Drawing.Point(10, 9);
			this.lblSourceItems.Name = "lblSourceItems";
			this.lblSourceItems.Size = new System.Drawing.Size(35, 12);
			this.lblSourceItems.TabIndex = 0;
			this.lblSourceItems.Text = "label1";
			// 
			// lvSourceItems
			// 
			this.lvSourceItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvSourceItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.headName,
																							this.headDescription});
			this.lvSourceItems.FullRowSelect = true;
			this.lvSourceItems.HideSelection = false;
			this.lvSourceItems.Location = new System.Drawing.Point(8, 25);
			this.lvSourceItems.Name = "lvSourceItems";
			this.lvSourceItems.Size = new System.Drawing.Size(646, 232);
			this.lvSourceItems.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvSourceItems.TabIndex = 1;
			this.lvSourceItems.UseCompatibleStateImageBehavior = false;
			this.lvSourceItems.View = System.Windows.Forms.View.Details;
			this.lvSourceItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvSourceItems_KeyDown);
			this.lvSourceItems.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvSourceItems_ItemSelectionChanged);
			// 
			// headName
			// 
			this.headName.Text = "Name";
			this.headName.Width = 222;
			// 
			// headDescription
			// 
			this.headDescription.Text = "Description";
			this.headDescription.Width = 401;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(566, 279);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 21);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(472, 279);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 21);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// NPXImportDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(666, 312);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lvSourceItems);
			this.Controls.Add(this.lblSourceItems);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NPXImportDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "NPXImportDialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
