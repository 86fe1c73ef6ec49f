/*
 * Builds a user control with a label and three radio buttons for choosing an alarm kind, and
 * converts between the checked button and a tagAlarmTypeEnum value. The constructor first lays out
 * the controls from resources and then calls InitializeString, which replaces the label and button
 * texts with looked-up strings. The AlarmKind property is the only data path: its getter reads
 * which button is checked, and its setter checks exactly one button. Both directions fall back to
 * ALARMTYPE_ACTIVE.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using VeldaLor.UtilStr;
using VeldaLor.Interface;
using VeldaLor.OCXDefine;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// AlarmKindSelector の概要の説明です。
	/// </summary>
	public class AlarmKindSelector : System.Windows.Forms.UserControl, IVeldaLorDialogInit
	{
		private System.Windows.Forms.RadioButton AlarmActiveBtn;
		private System.Windows.Forms.Label AlarmKindLabel;
		private System.Windows.Forms.RadioButton AlarmHistoryBtn;
		private System.Windows.Forms.RadioButton AlarmLogBtn;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		public AlarmKindSelector()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// InitializeComponent 呼び出しの後に初期化処理を追加
			InitializeString();
		}

		/// <summary> 使用されているリソースをすべてクリーンアップします。 </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlarmKindSelector));
			this.AlarmActiveBtn = new System.Windows.Forms.RadioButton();
			this.AlarmKindLabel = new System.Windows.Forms.Label();
			this.AlarmHistoryBtn = new System.Windows.Forms.RadioButton();
			this.AlarmLogBtn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// AlarmActiveBtn
			// 
			this.AlarmActiveBtn.AccessibleDescription = resources.GetString("AlarmActiveBtn.AccessibleDescription");
			this.AlarmActiveBtn.AccessibleName = resources.GetString("AlarmActiveBtn.AccessibleName");
			this.AlarmActiveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlarmActiveBtn.Anchor")));
			this.AlarmActiveBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AlarmActiveBtn.Appearance")));
			this.AlarmActiveBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlarmActiveBtn.BackgroundImage")));
			this.AlarmActiveBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmActiveBtn.CheckAlign")));
			this.AlarmActiveBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlarmActiveBtn.Dock")));
			this.AlarmActiveBtn.Enabled = ((bool)(resources.GetObject("AlarmActiveBtn.Enabled")));
			this.AlarmActiveBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AlarmActiveBtn.FlatStyle")));
			this.AlarmActiveBtn.Font = ((System.Drawing.Font)(resources.GetObject("AlarmActiveBtn.Font")));
			this.AlarmActiveBtn.Image = ((System.Drawing.Image)(resources.GetObject("AlarmActiveBtn.Image")));
			this.AlarmActiveBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmActiveBtn.ImageAlign")));
			this.AlarmActiveBtn.ImageIndex = ((int)(resources.GetObject("AlarmActiveBtn.ImageIndex")));
			this.AlarmActiveBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlarmActiveBtn.ImeMode")));
			this.AlarmActiveBtn.Location = ((System.Drawing.Point)(resources.GetObject("AlarmActiveBtn.Location")));
			this.AlarmActiveBtn.Name = "AlarmActiveBtn";
			this.AlarmActiveBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlarmActiveBtn.RightToLeft")));
			this.AlarmActiveBtn.Size = ((System.Drawing.Size)(resources.GetObject("AlarmActiveBtn.Size")));
			this.AlarmActiveBtn.TabIndex = ((int)(resources.GetObject("AlarmActiveBtn.TabIndex")));
			this.AlarmActiveBtn.Text = resources.GetString("AlarmActiveBtn.Text");
			this.AlarmActiveBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmActiveBtn.TextAlign")));
			this.AlarmActiveBtn.Visible = ((bool)(resources.GetObject("AlarmActiveBtn.Visible")));
			// 
			// AlarmKindLabel
			// 
			this.AlarmKindLabel.AccessibleDescription = resources.GetString("AlarmKindLabel.AccessibleDescription");
			this.AlarmKindLabel.AccessibleName = resources.GetString("AlarmKindLabel.AccessibleName");
			this.AlarmKindLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlarmKindLabel.Anchor")));
			this.AlarmKindLabel.AutoSize = ((bool)(resources.GetObject("AlarmKindLabel.AutoSize")));
			this.AlarmKindLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlarmKindLabel.Dock")));
			this.AlarmKindLabel.Enabled = ((bool)(resources.GetObject("AlarmKindLabel.Enabled")));
			this.AlarmKindLabel.Font = ((System.Drawing.Font)(resources.GetObject("AlarmKindLabel.Font")));
			this.AlarmKindLabel.Image = ((System.Drawing.Image)(resources.GetObject("AlarmKindLabel.Image")));
			this.AlarmKindLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmKindLabel.ImageAlign")));
			this.AlarmKindLabel.ImageIndex = ((int)(resources.GetObject("AlarmKindLabel.ImageIndex")));
			this.AlarmKindLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlarmKindLabel.ImeMode")));
			this.AlarmKindLabel.Location = ((System.Drawing.Point)(resources.GetObject("AlarmKindLabel.Location")));
			this.AlarmKindLabel.Name = "AlarmKindLabel";
			this.AlarmKindLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlarmKindLabel.RightToLeft")));
			this.AlarmKindLabel.Size = ((System.Drawing.Size)(resources.GetObject("AlarmKindLabel.Size")));
			this.AlarmKindLabel.TabIndex = ((int)(resources.GetObject("AlarmKindLabel.TabIndex")));
			this.AlarmKindLabel.Text = resources.GetString("AlarmKindLabel.Text");
			this.AlarmKindLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmKindLabel.TextAlign")));
			this.AlarmKindLabel.Visible = ((bool)(resources.GetObject("AlarmKindLabel.Visible")));
			// 
			// AlarmHistoryBtn
			// 
			this.AlarmHistoryBtn.AccessibleDescription = resources.GetString("AlarmHistoryBtn.AccessibleDescription");
			this.AlarmHistoryBtn.AccessibleName = resources.GetString("AlarmHistoryBtn.AccessibleName");
			this.AlarmHistoryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlarmHistoryBtn.Anchor")));
			this.AlarmHistoryBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AlarmHistoryBtn.Appearance")));
			this.AlarmHistoryBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlarmHistoryBtn.BackgroundImage")));
			this.AlarmHistoryBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmHistoryBtn.CheckAlign")));
			this.AlarmHistoryBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlarmHistoryBtn.Dock")));
			this.AlarmHistoryBtn.Enabled = ((bool)(resources.GetObject("AlarmHistoryBtn.Enabled")));
			this.AlarmHistoryBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AlarmHistoryBtn.FlatStyle")));
			this.AlarmHistoryBtn.Font = ((System.Drawing.Font)(resources.GetObject("AlarmHistoryBtn.Font")));
			this.AlarmHistoryBtn.Image = ((System.Drawing.Image)(resources.GetObject("AlarmHistoryBtn.Image")));
			this.AlarmHistoryBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmHistoryBtn.ImageAlign")));
			this.AlarmHistoryBtn.ImageIndex = ((int)(resources.GetObject("AlarmHistoryBtn.ImageIndex")));
			this.AlarmHistoryBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlarmHistoryBtn.ImeMode")));
			this.AlarmHistoryBtn.Location = ((System.Drawing.Point)(resources.GetObject("AlarmHistoryBtn.Location")));
			this.AlarmHistoryBtn.Name = "AlarmHistoryBtn";
			this.AlarmHistoryBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlarmHistoryBtn.RightToLeft")));
			this.AlarmHistoryBtn.Size = ((System.Drawing.Size)(resources.GetObject("AlarmHistoryBtn.Size")));
			this.AlarmHistoryBtn.TabIndex = ((int)(resources.GetObject("AlarmHistoryBtn.TabIndex")));
			this.AlarmHistoryBtn.Text = resources.GetString("AlarmHistoryBtn.Text");
			this.AlarmHistoryBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmHistoryBtn.TextAlign")));
			this.AlarmHistoryBtn.Visible = ((bool)(resources.GetObject("AlarmHistoryBtn.Visible")));
			// 
			// AlarmLogBtn
			// 
			this.AlarmLogBtn.AccessibleDescription = resources.GetString("AlarmLogBtn.AccessibleDescription");
			this.AlarmLogBtn.AccessibleName = resources.GetString("AlarmLogBtn.AccessibleName");
			this.AlarmLogBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlarmLogBtn.Anchor")));
			this.AlarmLogBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AlarmLogBtn.Appearance")));
			this.AlarmLogBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlarmLogBtn.BackgroundImage")));
			this.AlarmLogBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmLogBtn.CheckAlign")));
			this.AlarmLogBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlarmLogBtn.Dock")));
			this.AlarmLogBtn.Enabled = ((bool)(resources.GetObject("AlarmLogBtn.Enabled")));
			this.AlarmLogBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AlarmLogBtn.FlatStyle")));
			this.AlarmLogBtn.Font = ((System.Drawing.Font)(resources.GetObject("AlarmLogBtn.Font")));
			this.AlarmLogBtn.Image = ((System.Drawing.Image)(resources.GetObject("AlarmLogBtn.Image")));
			this.AlarmLogBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmLogBtn.ImageAlign")));
			this.AlarmLogBtn.ImageIndex = ((int)(resources.GetObject("AlarmLogBtn.ImageIndex")));
			this.AlarmLogBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlarmLogBtn.ImeMode")));
			this.AlarmLogBtn.Location = ((System.Drawing.Point)(resources.GetObject("AlarmLogBtn.Location")));
			this.AlarmLogBtn.Name = "AlarmLogBtn";
			this.AlarmLogBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlarmLogBtn.RightToLeft")));
			this.AlarmLogBtn.Size = ((System.Drawing.Size)(resources.GetObject("AlarmLogBtn.Size")));
			this.AlarmLogBtn.TabIndex = ((int)(resources.GetObject("AlarmLogBtn.TabIndex")));
			this.AlarmLogBtn.Text = resources.GetString("AlarmLogBtn.Text");
			this.AlarmLogBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmLogBtn.TextAlign")));
			this.AlarmLogBtn.Visible = ((bool)(resources.GetObject("AlarmLogBtn.Visible")));
			// 
			// AlarmKindSelector
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.AlarmActiveBtn);
			this.Controls.Add(this.AlarmKindLabel);
			this.Controls.Add(this.AlarmHistoryBtn);
			this.Controls.Add(this.AlarmLogBtn);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AlarmKindSelector";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region IVeldaLorDialogInit メンバ
		/// <summary>
		/// Runs from the constructor after InitializeComponent, so these texts overwrite the
		/// resource texts assigned there.
		/// </summary>
		public void InitializeString()
		{
			AlarmKindLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.AlarmKind");		
			AlarmActiveBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMACTIVE");
			AlarmHistoryBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMHISTORY");
			AlarmLogBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMLOG");
		}

		/// <summary>
		/// Both stay empty; they exist only to satisfy IVeldaLorDialogInit.
		/// </summary>
		public void InitializeControls()
		{
		}

		public void InitializeDataBindings()
		{
		}
		#endregion

		//データ
		public tagAlarmTypeEnum AlarmKind
		{
			get
			{
				// Buttons are tested in the order Active, History, Log, and the first checked one
				// decides the result.
				if(AlarmActiveBtn.Checked){
					return tagAlarmTypeEnum.ALARMTYPE_ACTIVE;
				}else if(AlarmHistoryBtn.Checked){
					return tagAlarmTypeEnum.ALARMTYPE_HISTORY;
				}else if(AlarmLogBtn.Checked){
					return tagAlarmTypeEnum.ALARMTYPE_LOG;
				}
				// When no button is checked, for example before the setter has ever run, the
				// getter reports ACTIVE, the same value the setter falls back to.
				return tagAlarmTypeEnum.ALARMTYPE_ACTIVE;
			}
			set
			{
				// All three flags are computed and then all three buttons are assigned, so exactly
				// one button ends up checked whatever was checked before.
				bool b1 = false;
				bool b2 = false;
				bool b3 = false;

				switch(value){
					case tagAlarmTypeEnum.ALARMTYPE_ACTIVE:
						//アクティブ
						b1 = true;
						break;
					case tagAlarmTypeEnum.ALARMTYPE_HISTORY:
						//アラームヒストリー
						b2 = true;
						break;
					case tagAlarmTypeEnum.ALARMTYPE_LOG:
						//アラームログ
						b3 = true;
						break;
					// Any value outside the three cases, such as an out-of-range integer cast to
					// the enum, selects the Active button.
					default:
						b1 = true;
						break;
				}
				AlarmActiveBtn.Checked = b1;
				AlarmHistoryBtn.Checked = b2;
				AlarmLogBtn.Checked = b3;
			}
		}
	}
}
