/*
 * Shows the OPC server's scan cycles from OpcConfig.CurrentConfig. ShowDialog loads the list and
 * fills the list box. On OK it turns the list into a table of changed values, passes it to
 * ChangesScanCycles, saves, and returns the table. Double-click or Modify opens
 * ScanCycleModifyDialog on the selected entry, giving it the whole list, and redraws the list
 * after a change. Only UserScanCycleInfo entries can be chosen for change.
 */
namespace DalmeVik.Config.Tool
{
	using System;
	using System.Windows.Forms;

	using DalmeVik.Config.OpcConfiguration;

	/// <summary>
	/// The list of the OPC server's scan cycles. An entry is changed with ScanCycleModifyDialog; OK applies the
	/// changes to the OPC settings, saves them and hands the changed values on.
	/// </summary>
	public class ScanCycleSetupDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reloaded on every ShowDialog. Its indexes match the list box's, because ShowScanCycles
		/// adds one item per entry in order.
		/// </summary>
		private ScanCycleInfoList _ScanCycleInfos = null;

		private System.Windows.Forms.Label lblScanCycles;
		private System.Windows.Forms.ListBox lstScanCycles;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public ScanCycleSetupDialog()
		{
			InitializeComponent();
			this.SetResources();
		}

		private void SetResources()
		{
			Text = GetStringResource("Title");
			this.lblScanCycles.Text = GetStringResource("ScanCycles");
			this.btnModify.Text = GetStringResource("Modify");
			this.btnOK.Text = GetStringResource("OK");
			this.btnCancel.Text = GetStringResource("Cancel");
		}

		private string GetStringResource(string name)
		{
			return ConfigResourceManager.GetString(this.GetType(), name);
		}

		/// <summary>
		/// Cancel returns null. OK returns the changed values (current value to new value), which the OPC
		/// settings have already taken and saved.
		/// </summary>
		public new ChangedScanCycleValueTable ShowDialog()
		{
			OpcConfig config = OpcConfig.CurrentConfig;
			this._ScanCycleInfos = config.GetScanCycleInfos();
			// Selecting the first entry raises SelectedIndexChanged, which sets whether Modify is
			// enabled.
			this.ShowScanCycles(0);

			// On Cancel, ChangesScanCycles and Save are not called.
			if(base.ShowDialog() != DialogResult.OK) return null;

			ChangedScanCycleValueTable table = this._ScanCycleInfos.ToChangedScanCycleValueTable();
			config.ChangesScanCycles(table);
			config.Save();
			return table;
		}

		/// <summary>
		/// The writable-only entry shows its value; a user entry shows its change too.
		/// </summary>
		private void ShowScanCycles(int selectedIndex)
		{
			this.lstScanCycles.Items.Clear();
			foreach(ScanCycleInfo info in this._ScanCycleInfos)
			{
				this.lstScanCycles.Items.Add(info is UserScanCycleInfo ? info.ToString() : info.CurrentValue.ToString());
			}
			// Runs after the list is refilled, so the Modify button's state is worked out again
			// for the new items.
			this.lstScanCycles.SelectedIndex = selectedIndex;
		}

		private UserScanCycleInfo SelectedScanCycle
		{
			get
			{
				int index = this.lstScanCycles.SelectedIndex;
				// Null when nothing is selected, or, through "as", when the selected entry is not
				// a user entry.
				if(index < 0) return null;
				return this._ScanCycleInfos[index] as UserScanCycleInfo;
			}
		}

		private void ModifySelectedScanCycle()
		{
			UserScanCycleInfo target = this.SelectedScanCycle;
			if(target == null) return;

			ScanCycleModifyDialog dlg = new ScanCycleModifyDialog();
			// A non-null result means the entry changed. The list is rebuilt and keeps the same
			// selected index.
			if(dlg.ShowDialog(this._ScanCycleInfos, target) != null)
			{
				this.ShowScanCycles(this.lstScanCycles.SelectedIndex);
			}
			dlg.Dispose();
		}

		private void lstScanCycles_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.btnModify.Enabled = this.SelectedScanCycle != null;
		}

		private void btnModify_Click(object sender, EventArgs e)
		{
			// Errors are shown under the dialog's title, and the dialog stays open.
			try
			{
				this.ModifySelectedScanCycle();
			}
			catch(Exception ex)
			{
				ExceptionMessage.Show(ex, this.Text);
			}
		}

		/// <summary>
		/// The texts set here are replaced by SetResources after this runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblScanCycles = new System.Windows.Forms.Label();
			this.lstScanCycles = new System.Windows.Forms.ListBox();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblScanCycles
			// 
			this.lblScanCycles.AutoSize = true;
			this.lblScanCycles.Location = new System.Drawing.Point(10, 9);
			this.lblScanCycles.Name = "lblScanCycles";
			this.lblScanCycles.TabIndex = 0;
			this.lblScanCycles.Text = "ScanCycles:";
			// 
			// lstScanCycles
			// 
			this.lstScanCycles.IntegralHeight = false;
			this.lstScanCycles.Location = new System.Drawing.Point(12, 25);
			this.lstScanCycles.Name = "lstScanCycles";
			this.lstScanCycles.Size = new System.Drawing.Size(180, 160);
			this.lstScanCycles.TabIndex = 1;
			this.lstScanCycles.SelectedIndexChanged += new System.EventHandler(this.lstScanCycles_SelectedIndexChanged);
			this.lstScanCycles.DoubleClick += new System.EventHandler(this.btnModify_Click);
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(200, 25);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(88, 21);
			this.btnModify.TabIndex = 2;
			this.btnModify.Text = "Modify...";
			this.btnModify.UseVisualStyleBackColor = true;
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(106, 197);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 21);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(200, 197);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 21);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ScanCycleSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(300, 230);
			this.Controls.Add(this.lblScanCycles);
			this.Controls.Add(this.lstScanCycles);
			this.Controls.Add(this.btnModify);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScanCycleSetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ScanCycle Setup";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
