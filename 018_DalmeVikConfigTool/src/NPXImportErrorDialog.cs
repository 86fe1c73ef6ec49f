/*
 * Read-only dialog that lists import errors in a grid, with one row per error giving the node or
 * machine, the symbol and the message. Callers use ShowDialog(owner, errorInfos), which fills the
 * grid before the form is shown. OnLoad then writes the localized title, column headers and button
 * text. When the form first becomes visible, a warning message box appears.
 */
namespace DalmeVik.Config.Tool
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DalmeVik.Config.Items;
	using DalmeVik.Config.Xml; 



	/// <summary>
	/// NPXImportErrorDialog ÇäTêõÇµÇΩäTóvÇÃê‡ñæÇ≈Ç∑ÅB
	/// </summary>
	public class NPXImportErrorDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// ï«ÇøÅAçœÇ›ÇÃÉfÉUÉCÉi ïœêîÇ≈Ço
		/// </summary>
		private System.ComponentModel.IContainer components;

		private FlexGridEX grdImportError;
		private System.Windows.Forms.Label lblListTitle;
		private System.Windows.Forms.Button btnClose;



		/// <summary>
		/// The member names double as resource keys for the header cells, and the values are grid
		/// column positions, so the order and the names both matter.
		/// </summary>
		private enum ColIndex
		{
			NodeMachine = 0,
			Symbol,
			ErrorMessage
		}




		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region âÒï˙âÒïœãpé◊óﬁÅX
		/// <summary>
		/// ÉfÉUÉCÉiÇÃÉTÉ|Å[ÉgÇ…ïKóvÇ»ÉÅÉ\ÉbÉhÇ≈Ç∑ÅBÇÃÉÅÉ\ÉbÉhÇÃì‡óeÇ
		/// ÉRÅ[Éhä”èWÉGÉfÉBÉ^Ç≈è¨çXÇµÇ»Ç¢Ç≈â∫Ç≥Ç¢ÅB
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NPXImportErrorDialog));
			this.lblListTitle = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.grdImportError = new DalmeVik.Config.Tool.FlexGridEX();
			((System.ComponentModel.ISupportInitialize)(this.grdImportError)).BeginInit();
			this.SuspendLayout();
			// 
			// lblListTitle
			// 
			this.lblListTitle.AutoSize = true;
			this.lblListTitle.Location = new System.Drawing.Point(14, 14);
			this.lblListTitle.Name = "lblListTitle";
			this.lblListTitle.Size = new System.Drawing.Size(0, 12);
			this.lblListTitle.TabIndex = 3;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(592, 238);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 21);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// grdImportError
			// 
			this.grdImportError.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdImportError.AllowEditing = false;
			this.grdImportError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			                                                                     | System.Windows.Forms.AnchorStyles.Left) 
			                                                                    | System.Windows.Forms.AnchorStyles.Right)));
			this.grdImportError.ColumnInfo = "3,0,0,0,0,80,Columns:0{Width:175;}\t1{Width:149;}\t";
			this.grdImportError.ExtendLastCol = true;
			this.grdImportError.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.grdImportError.Location = new System.Drawing.Point(10, 29);
			this.grdImportError.Name = "grdImportError";
			this.grdImportError.Rows.Count = 1;
			this.grdImportError.Rows.DefaultSize = 16;
			this.grdImportError.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.grdImportError.Size = new System.Drawing.Size(670, 194);
			this.grdImportError.StyleInfo = resources.GetString("grdImportError.StyleInfo");
			this.grdImportError.TabIndex = 2;
			// 
			// NPXImportErrorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 269);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblListTitle);
			this.Controls.Add(this.grdImportError);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NPXImportErrorDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "NPXImportErrorDialog";
			((System.ComponentModel.ISupportInitialize)(this.grdImportError)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion


		public NPXImportErrorDialog()
		{
			//
			// Windows Ç© ÉfÉUÉCÉi ÉTÉ|Å[ÉgÇ…ïKóvÇ≈Ç∑ÅB
			//
			InitializeComponent();
		}



		/// <summary>
		/// Resources are set before base.OnLoad, so the title and headers are already in place when
		/// Load handlers run.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			this.Initialize(); 

			base.OnLoad (e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown (e);

			string message = this.GetStringResource("Message"); 
			MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
		}
	
		
		private void Initialize()
		{
			this.SetResources();
		}

		private void SetResources()
		{
			Text = GetStringResource("Title");
			this.lblListTitle.Text = GetStringResource("ListTitle");

			string[] names = System.Enum.GetNames(typeof(ColIndex)); 
			for(int i=0; i<names.Length; ++i)
			{
				// Row 0 is the header row, so the headers are written there.
				this.grdImportError[0, i] = this.GetStringResource(names[i]);
			}

			this.btnClose.Text = GetStringResource("Close");
		}

		private string GetStringResource(string name)
		{
			return ConfigResourceManager.GetString(this.GetType(), name); 
		}


		//----------------------------------------------------------
		//	Private Method 
		//----------------------------------------------------------
		private void ShowErrorInfos(ImportErrorInfo[] errorInfos)
		{
			// Clearing first means a null array leaves an empty grid.
			this.grdImportError.Clear(); 

			if(errorInfos == null) return;

			try
			{
				this.grdImportError.Redraw = false; 

				int row = 0; 
				// Rows are sized for every entry and then trimmed to the rows actually written,
				// because null entries and entries without an item are skipped. For example, three
				// entries with one null give Fixed+3 rows, then Fixed+2. Writes go to row+1, which
				// assumes one fixed row.
				this.grdImportError.Rows.Count = this.grdImportError.Rows.Fixed + errorInfos.Length;

				foreach(ImportErrorInfo info in errorInfos)
				{
					if(info == null) continue; 

					ItemManager item = info.ErrorItem; 
					if(item == null) continue; 

					C1.Win.C1FlexGrid.Row drawRow = this.grdImportError.Rows[row+1]; 

					Node node  = item.GetNode(); 
					Machine machine = item.GetMachine(); 
					// A machine's full name is preferred over the node name, and if neither exists
					// the cell stays blank.
					if(machine != null)
					{
						drawRow[(int)ColIndex.NodeMachine] = machine.GetFullName(); 
					}
					else if(node != null)
					{
						drawRow[(int)ColIndex.NodeMachine] = node.Name; 
					}

					ISymbol symbol = item as ISymbol; 
					// Symbols show their full symbol name, and any other item shows its plain
					// Name.
					drawRow[(int)ColIndex.Symbol] = symbol != null ? symbol.FullSymbolName : item.Name;

					drawRow[(int)ColIndex.ErrorMessage] = info.Message; 

					++row; 
				}

				this.grdImportError.Rows.Count = this.grdImportError.Rows.Fixed + row; 
				this.grdImportError.AutoSizeRows(); 
			}
			finally
			{
				// Redraw is turned back on even if filling the grid throws.
				this.grdImportError.Redraw = true; 
			}
		}


		//----------------------------------------------------------
		//	Public Method 
		//----------------------------------------------------------
		public void ShowDialog(IWin32Window owner, ImportErrorInfo[] errorInfos)
		{
			this.ShowErrorInfos(errorInfos); 

			this.ShowDialog(owner); 
		}

	}


	
}
