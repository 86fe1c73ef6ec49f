/*
 * Lets the user edit one user scan cycle in a numeric box and rejects any value already used by
 * another entry in the list. ShowDialog(infos, target) stores the list and the target and seeds
 * the box with the pending modified value, or the current value if there is none. It returns the
 * target on OK and null otherwise. On OK the typed text is parsed and checked against every other
 * entry, and only then stored as the target's ModifyValue. Any failure shows an error and keeps
 * the dialog open.
 */
namespace DalmeVik.Config.Tool
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DalmeVik.Config.Xml; 
	using DalmeVik.Config.OpcConfiguration;

	/// <summary>
	/// ScanCycleModifyDialog ÇäTêõÇµÇΩäTóvÇÃê‡ñæÇ≈Ç∑ÅB
	/// </summary>
	public class ScanCycleModifyDialog : System.Windows.Forms.Form
	{
		private ScanCycleInfoList _ScanCycleInfos = null;
		private UserScanCycleInfo _Target = null;





		/// <summary>
		/// ï«ÇøÅAçœÇ›ÇÃÉfÉUÉCÉiïœêîÇ≈Ço
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.NumericUpDown udScanCycle;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblScanCycle;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;



		public ScanCycleModifyDialog()
		{
			//
			// Windows ÉtÉHÅ[ÉÄ ÉfÉUÉCÉiÉTÉ|Å[ÉgÇ…ïKóvÇ≈Ç∑ÅB
			//
			InitializeComponent();
			this.SetResources();

			// minmax ê›íË
			this.udScanCycle.Minimum = ScanCycleValue.DisplayMinValue;
			// Range, step and precision come from ScanCycleValue and override the designer's
			// DecimalPlaces of 1, because they run after InitializeComponent.
			this.udScanCycle.Maximum = ScanCycleValue.DisplayMaxValue;
			this.udScanCycle.DecimalPlaces = ScanCycleValue.DecimalPlaces; 
			this.udScanCycle.Increment = ScanCycleValue.DisplayUnit; 
		}


		private void SetResources()
		{
			Text = GetStringResource("Title");
			this.lblScanCycle.Text = GetStringResource("ScanCycle"); 
			this.btnOK.Text = GetStringResource("OK");
			this.btnCancel.Text = GetStringResource("Cancel");
		}

		private string GetStringResource(string name)
		{
			return ConfigResourceManager.GetString(this.GetType(), name); 
		}

		public UserScanCycleInfo ShowDialog(ScanCycleInfoList infos, UserScanCycleInfo target)
		{
			if(infos == null) throw new ArgumentNullException("infos"); 
			if(target == null) throw new ArgumentNullException("target"); 

			this._ScanCycleInfos = infos; 
			this._Target = target; 

			// A pending modification wins over the current value, so reopening the dialog shows
			// the last edit.
			ScanCycleValue scanCycle = this._Target.Modified? this._Target.ModifyValue : this._Target.CurrentValue; 
			this.udScanCycle.Value = scanCycle.DisplayValue;  
			// Selecting all the text lets typing replace the value at once.
			this.udScanCycle.Select(0, this.udScanCycle.Text.Length); 

			// A null result means the user did not confirm, and the target's ModifyValue is
			// changed only on the OK path.
			if(this.ShowDialog() != DialogResult.OK) return null;

			return this._Target; 
		}

		/// <summary>
		/// This never returns true: a clash throws ScanCycleDuplicationException, and otherwise the
		/// result is false. The target itself is skipped by reference. A modified user entry is
		/// compared by its ModifyValue, and any other entry by its CurrentValue. ShowDialog must
		/// have stored the list first.
		/// </summary>
		public bool Contains(ScanCycleValue scanCycleValue)
		{
			foreach(ScanCycleInfo info in this._ScanCycleInfos)
			{
				if(info == null) continue; 
				if(this._Target == info) continue; 


				UserScanCycleInfo userInfo = info as UserScanCycleInfo; 
				if(userInfo != null && userInfo.Modified)
				{
					ScanCycleValue userScanCycle = userInfo.ModifyValue; 
					if(userScanCycle.Value == scanCycleValue.Value)
					{
						throw new ScanCycleDuplicationException(); 
					}
				}
				else
				{
					if(info.CurrentValue.Value == scanCycleValue.Value)
					{
						throw new ScanCycleDuplicationException(); 
					}
				}
			}
			

			return false;
		}
			
		/// <summary>
		/// égópíÜÇÃÉäÉ\Å[ÉXÇ…å„èàóùÇé¿çsÇµÇ‹Ç∑ÅB
		/// </summary>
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
		
		#region ÉEÉBÉìÉhÉE ÉtÉHÅ[ÉÄ ÉfÉUÉCÉiÇ≈óêê¨Ç≥ÇÍÇΩÉRÅ[Éh
		/// <summary>
		/// ÉfÉUÉCÉiÉTÉ|Å[ÉgÇ…ïKóvÇ»ÉÅÉ\ÉbÉhÇ≈Ç∑ÅBÇÃÉÅÉ\ÉbÉhÇÃì‡óeÇ
		/// ÉRÅ[Éhä”èWÉGÉfÉBÉ^Ç≈è¨çXÇµÇ»Ç¢Ç≈â∫Ç≥Ç¢ÅB
		/// </summary>
		private void InitializeComponent()
		{
			this.udScanCycle = new System.Windows.Forms.NumericUpDown();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblScanCycle = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udScanCycle)).BeginInit();
			this.SuspendLayout();
			// 
			// udScanCycle
			// 
			this.udScanCycle.DecimalPlaces = 1;
			this.udScanCycle.Location = new System.Drawing.Point(14, 24);
			this.udScanCycle.Name = "udScanCycle";
			this.udScanCycle.Size = new System.Drawing.Size(116, 19);
			this.udScanCycle.TabIndex = 1;
			this.udScanCycle.Leave += new System.EventHandler(this.udScanCycle_Leave);
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(136, 26);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(11, 12);
			this.lblUnit.TabIndex = 2;
			this.lblUnit.Text = "s";
			this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblScanCycle
			// 
			this.lblScanCycle.AutoSize = true;
			this.lblScanCycle.Location = new System.Drawing.Point(12, 9);
			this.lblScanCycle.Name = "lblScanCycle";
			this.lblScanCycle.Size = new System.Drawing.Size(61, 12);
			this.lblScanCycle.TabIndex = 0;
			this.lblScanCycle.Text = "&ScanCycle:";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(11, 67);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 21);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(105, 67);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 21);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ScanCycleModifyDialog
			// 
			this.ClientSize = new System.Drawing.Size(205, 99);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.udScanCycle);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.lblScanCycle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScanCycleModifyDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ScanCycle Modify";
			((System.ComponentModel.ISupportInitialize)(this.udScanCycle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The box text is parsed rather than Value, so what is typed is checked even if the
			// control has not committed it yet, and a parse error goes to the catch path.
			try
			{
				// å¢Ç◊ÇÈíl
				ScanCycleValue newValue = new ScanCycleValue(decimal.Parse(this.udScanCycle.Text)); 

				// èdï°É`ÉFÉbÉN
				this.Contains(newValue); 

				// ómíË
				this._Target.ModifyValue = newValue; 
			}
			catch(Exception ex)
			{
				ExceptionMessage.Show(ex, this.Text); 

				this.udScanCycle.Select(0, this.udScanCycle.Text.Length); 
				this.udScanCycle.Focus(); 

				// DialogResult.None cancels the button's OK result so the user can correct the
				// value.
				this.DialogResult = DialogResult.None; 
			}


		}

		private void udScanCycle_Leave(object sender, EventArgs e)
		{
			// On leaving the box, its text is rewritten from Value, so it shows the value the
			// control actually holds.
			this.udScanCycle.Text = this.udScanCycle.Value.ToString(); 
		}






		/// <summary>
		/// Carries the duplicate-scan-cycle error code for ExceptionMessage to show, and because it
		/// is a DalmeVikException subclass, ExceptionMessage does not log its stack trace.
		/// </summary>
		public class ScanCycleDuplicationException: DalmeVikException
		{
			public ScanCycleDuplicationException()
				: base(ConfigErrorCodes.TERRCODE_OPC_TOOL_DUPLICATION_SCANCYCLE)
			{}

		}
	
	}
}
