/*
 * Shows a modal dialog that lets the user choose between two operations for one action area. The
 * caller sets ForcusString to a separator-delimited value. The setter splits that value to fill
 * the number label, caption the two radio buttons for the type code, and check the button that
 * matches the current operation. When OK is pressed, btn_OK_Click rebuilds the string from the
 * label, the type code and the keyword for the checked button, and the caller reads it back
 * through the same property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using VeldaLor;

using VeldaLor.Util;
using VeldaLor.UtilStr;
using VeldaLor.Interface;

namespace VeldaLor.RunOrderList.Dialog
{
	/// <summary>
	/// ActionAreaDlg の概要の説明です。
	/// </summary>
	public class ActionAreaDlg : System.Windows.Forms.Form, IVeldaLorDialogInit
	{
		private System.Windows.Forms.Label lbl_ActionAreaDlgNo;
		private System.Windows.Forms.RadioButton rdo_First;
		private System.Windows.Forms.RadioButton rdo_Second;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Label lbl_ActionAreaNoNum;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the delimited selection string shared by the setter, InitSetting and btn_OK_Click;
		/// it stays empty until ForcusString is set.
		/// </summary>
		private string m_strActionAreaSelect = "";
		public ActionAreaDlg()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			//文字列初期化
			InitializeString();
			//コントロール初期化
			InitializeControls();
			//データーバインディングの初期化
			InitializeDataBindings();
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

		/// <summary>
		/// Set this after construction: the setter runs InitSetting, which replaces the default
		/// OneShot captions that InitializeString applied in the constructor.
		/// </summary>
		public string ForcusString
		{
			get{return m_strActionAreaSelect;}
			set
			{
				m_strActionAreaSelect = value;
				InitSetting();
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionAreaDlg));
			this.lbl_ActionAreaDlgNo = new System.Windows.Forms.Label();
			this.rdo_First = new System.Windows.Forms.RadioButton();
			this.rdo_Second = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.lbl_ActionAreaNoNum = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbl_ActionAreaDlgNo
			// 
			this.lbl_ActionAreaDlgNo.AccessibleDescription = ((string)(resources.GetObject("lbl_ActionAreaDlgNo.AccessibleDescription")));
			this.lbl_ActionAreaDlgNo.AccessibleName = ((string)(resources.GetObject("lbl_ActionAreaDlgNo.AccessibleName")));
			this.lbl_ActionAreaDlgNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_ActionAreaDlgNo.Anchor")));
			this.lbl_ActionAreaDlgNo.AutoSize = ((bool)(resources.GetObject("lbl_ActionAreaDlgNo.AutoSize")));
			this.lbl_ActionAreaDlgNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_ActionAreaDlgNo.Dock")));
			this.lbl_ActionAreaDlgNo.Enabled = ((bool)(resources.GetObject("lbl_ActionAreaDlgNo.Enabled")));
			this.lbl_ActionAreaDlgNo.Font = ((System.Drawing.Font)(resources.GetObject("lbl_ActionAreaDlgNo.Font")));
			this.lbl_ActionAreaDlgNo.Image = ((System.Drawing.Image)(resources.GetObject("lbl_ActionAreaDlgNo.Image")));
			this.lbl_ActionAreaDlgNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ActionAreaDlgNo.ImageAlign")));
			this.lbl_ActionAreaDlgNo.ImageIndex = ((int)(resources.GetObject("lbl_ActionAreaDlgNo.ImageIndex")));
			this.lbl_ActionAreaDlgNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_ActionAreaDlgNo.ImeMode")));
			this.lbl_ActionAreaDlgNo.Location = ((System.Drawing.Point)(resources.GetObject("lbl_ActionAreaDlgNo.Location")));
			this.lbl_ActionAreaDlgNo.Name = "lbl_ActionAreaDlgNo";
			this.lbl_ActionAreaDlgNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_ActionAreaDlgNo.RightToLeft")));
			this.lbl_ActionAreaDlgNo.Size = ((System.Drawing.Size)(resources.GetObject("lbl_ActionAreaDlgNo.Size")));
			this.lbl_ActionAreaDlgNo.TabIndex = ((int)(resources.GetObject("lbl_ActionAreaDlgNo.TabIndex")));
			this.lbl_ActionAreaDlgNo.Text = resources.GetString("lbl_ActionAreaDlgNo.Text");
			this.lbl_ActionAreaDlgNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ActionAreaDlgNo.TextAlign")));
			this.lbl_ActionAreaDlgNo.Visible = ((bool)(resources.GetObject("lbl_ActionAreaDlgNo.Visible")));
			// 
			// rdo_First
			// 
			this.rdo_First.AccessibleDescription = ((string)(resources.GetObject("rdo_First.AccessibleDescription")));
			this.rdo_First.AccessibleName = ((string)(resources.GetObject("rdo_First.AccessibleName")));
			this.rdo_First.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_First.Anchor")));
			this.rdo_First.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_First.Appearance")));
			this.rdo_First.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_First.BackgroundImage")));
			this.rdo_First.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_First.CheckAlign")));
			this.rdo_First.Checked = true;
			this.rdo_First.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_First.Dock")));
			this.rdo_First.Enabled = ((bool)(resources.GetObject("rdo_First.Enabled")));
			this.rdo_First.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_First.FlatStyle")));
			this.rdo_First.Font = ((System.Drawing.Font)(resources.GetObject("rdo_First.Font")));
			this.rdo_First.Image = ((System.Drawing.Image)(resources.GetObject("rdo_First.Image")));
			this.rdo_First.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_First.ImageAlign")));
			this.rdo_First.ImageIndex = ((int)(resources.GetObject("rdo_First.ImageIndex")));
			this.rdo_First.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_First.ImeMode")));
			this.rdo_First.Location = ((System.Drawing.Point)(resources.GetObject("rdo_First.Location")));
			this.rdo_First.Name = "rdo_First";
			this.rdo_First.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_First.RightToLeft")));
			this.rdo_First.Size = ((System.Drawing.Size)(resources.GetObject("rdo_First.Size")));
			this.rdo_First.TabIndex = ((int)(resources.GetObject("rdo_First.TabIndex")));
			this.rdo_First.TabStop = true;
			this.rdo_First.Text = resources.GetString("rdo_First.Text");
			this.rdo_First.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_First.TextAlign")));
			this.rdo_First.Visible = ((bool)(resources.GetObject("rdo_First.Visible")));
			// 
			// rdo_Second
			// 
			this.rdo_Second.AccessibleDescription = ((string)(resources.GetObject("rdo_Second.AccessibleDescription")));
			this.rdo_Second.AccessibleName = ((string)(resources.GetObject("rdo_Second.AccessibleName")));
			this.rdo_Second.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_Second.Anchor")));
			this.rdo_Second.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_Second.Appearance")));
			this.rdo_Second.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_Second.BackgroundImage")));
			this.rdo_Second.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Second.CheckAlign")));
			this.rdo_Second.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_Second.Dock")));
			this.rdo_Second.Enabled = ((bool)(resources.GetObject("rdo_Second.Enabled")));
			this.rdo_Second.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_Second.FlatStyle")));
			this.rdo_Second.Font = ((System.Drawing.Font)(resources.GetObject("rdo_Second.Font")));
			this.rdo_Second.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Second.Image")));
			this.rdo_Second.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Second.ImageAlign")));
			this.rdo_Second.ImageIndex = ((int)(resources.GetObject("rdo_Second.ImageIndex")));
			this.rdo_Second.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_Second.ImeMode")));
			this.rdo_Second.Location = ((System.Drawing.Point)(resources.GetObject("rdo_Second.Location")));
			this.rdo_Second.Name = "rdo_Second";
			this.rdo_Second.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_Second.RightToLeft")));
			this.rdo_Second.Size = ((System.Drawing.Size)(resources.GetObject("rdo_Second.Size")));
			this.rdo_Second.TabIndex = ((int)(resources.GetObject("rdo_Second.TabIndex")));
			this.rdo_Second.Text = resources.GetString("rdo_Second.Text");
			this.rdo_Second.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Second.TextAlign")));
			this.rdo_Second.Visible = ((bool)(resources.GetObject("rdo_Second.Visible")));
			// 
			// btn_OK
			// 
			this.btn_OK.AccessibleDescription = ((string)(resources.GetObject("btn_OK.AccessibleDescription")));
			this.btn_OK.AccessibleName = ((string)(resources.GetObject("btn_OK.AccessibleName")));
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_OK.Anchor")));
			this.btn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.BackgroundImage")));
			this.btn_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_OK.Dock")));
			this.btn_OK.Enabled = ((bool)(resources.GetObject("btn_OK.Enabled")));
			this.btn_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_OK.FlatStyle")));
			this.btn_OK.Font = ((System.Drawing.Font)(resources.GetObject("btn_OK.Font")));
			this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
			this.btn_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.ImageAlign")));
			this.btn_OK.ImageIndex = ((int)(resources.GetObject("btn_OK.ImageIndex")));
			this.btn_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_OK.ImeMode")));
			this.btn_OK.Location = ((System.Drawing.Point)(resources.GetObject("btn_OK.Location")));
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_OK.RightToLeft")));
			this.btn_OK.Size = ((System.Drawing.Size)(resources.GetObject("btn_OK.Size")));
			this.btn_OK.TabIndex = ((int)(resources.GetObject("btn_OK.TabIndex")));
			this.btn_OK.Text = resources.GetString("btn_OK.Text");
			this.btn_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.TextAlign")));
			this.btn_OK.Visible = ((bool)(resources.GetObject("btn_OK.Visible")));
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.AccessibleDescription = ((string)(resources.GetObject("btn_Cancel.AccessibleDescription")));
			this.btn_Cancel.AccessibleName = ((string)(resources.GetObject("btn_Cancel.AccessibleName")));
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Cancel.Anchor")));
			this.btn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.BackgroundImage")));
			this.btn_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Cancel.Dock")));
			this.btn_Cancel.Enabled = ((bool)(resources.GetObject("btn_Cancel.Enabled")));
			this.btn_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Cancel.FlatStyle")));
			this.btn_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btn_Cancel.Font")));
			this.btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.Image")));
			this.btn_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.ImageAlign")));
			this.btn_Cancel.ImageIndex = ((int)(resources.GetObject("btn_Cancel.ImageIndex")));
			this.btn_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Cancel.ImeMode")));
			this.btn_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btn_Cancel.Location")));
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Cancel.RightToLeft")));
			this.btn_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btn_Cancel.Size")));
			this.btn_Cancel.TabIndex = ((int)(resources.GetObject("btn_Cancel.TabIndex")));
			this.btn_Cancel.Text = resources.GetString("btn_Cancel.Text");
			this.btn_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.TextAlign")));
			this.btn_Cancel.Visible = ((bool)(resources.GetObject("btn_Cancel.Visible")));
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// lbl_ActionAreaNoNum
			// 
			this.lbl_ActionAreaNoNum.AccessibleDescription = ((string)(resources.GetObject("lbl_ActionAreaNoNum.AccessibleDescription")));
			this.lbl_ActionAreaNoNum.AccessibleName = ((string)(resources.GetObject("lbl_ActionAreaNoNum.AccessibleName")));
			this.lbl_ActionAreaNoNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_ActionAreaNoNum.Anchor")));
			this.lbl_ActionAreaNoNum.AutoSize = ((bool)(resources.GetObject("lbl_ActionAreaNoNum.AutoSize")));
			this.lbl_ActionAreaNoNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_ActionAreaNoNum.Cursor = System.Windows.Forms.Cursors.Default;
			this.lbl_ActionAreaNoNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_ActionAreaNoNum.Dock")));
			this.lbl_ActionAreaNoNum.Enabled = ((bool)(resources.GetObject("lbl_ActionAreaNoNum.Enabled")));
			this.lbl_ActionAreaNoNum.Font = ((System.Drawing.Font)(resources.GetObject("lbl_ActionAreaNoNum.Font")));
			this.lbl_ActionAreaNoNum.Image = ((System.Drawing.Image)(resources.GetObject("lbl_ActionAreaNoNum.Image")));
			this.lbl_ActionAreaNoNum.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ActionAreaNoNum.ImageAlign")));
			this.lbl_ActionAreaNoNum.ImageIndex = ((int)(resources.GetObject("lbl_ActionAreaNoNum.ImageIndex")));
			this.lbl_ActionAreaNoNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_ActionAreaNoNum.ImeMode")));
			this.lbl_ActionAreaNoNum.Location = ((System.Drawing.Point)(resources.GetObject("lbl_ActionAreaNoNum.Location")));
			this.lbl_ActionAreaNoNum.Name = "lbl_ActionAreaNoNum";
			this.lbl_ActionAreaNoNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_ActionAreaNoNum.RightToLeft")));
			this.lbl_ActionAreaNoNum.Size = ((System.Drawing.Size)(resources.GetObject("lbl_ActionAreaNoNum.Size")));
			this.lbl_ActionAreaNoNum.TabIndex = ((int)(resources.GetObject("lbl_ActionAreaNoNum.TabIndex")));
			this.lbl_ActionAreaNoNum.Text = resources.GetString("lbl_ActionAreaNoNum.Text");
			this.lbl_ActionAreaNoNum.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ActionAreaNoNum.TextAlign")));
			this.lbl_ActionAreaNoNum.Visible = ((bool)(resources.GetObject("lbl_ActionAreaNoNum.Visible")));
			// 
			// ActionAreaDlg
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lbl_ActionAreaNoNum);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.rdo_Second);
			this.Controls.Add(this.rdo_First);
			this.Controls.Add(this.lbl_ActionAreaDlgNo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ActionAreaDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// 0:動作領域番号、1:区分、2:指定文字列(読取り、書込み)
			string strValue1 = "";
			string strValue2 = "";

			// The type code comes from the stored string rather than from a control, so it must
			// already hold a second field when OK is pressed.
			string strType = MySubStringUtils.MySubString(m_strActionAreaSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 1);

			switch( strType )
			{
				case "OS":
					strValue1 = "Read";
					strValue2 = "Write";
					break;
				case "LG":
					strValue1 = "Logging";
					strValue2 = "ClearArea";
					break;
				case "RP":
					strValue1 = "WriteRecipe";
					strValue2 = "ReadResult";
					break;
				case "GP":
					strValue1 = "Read";
					strValue2 = "ClearArea";
					break;
				// An unknown type leaves both keywords empty, so the result ends in a bare
				// separator, for example "5" + separator + "XX" + separator.
				default:
					break;
			}

			// The number is read back from the label, which InitSetting filled from field 0. For
			// example, the value "3", "LG", "Logging" with the second button chosen becomes "3",
			// "LG", "ClearArea".
			m_strActionAreaSelect = lbl_ActionAreaNoNum.Text + RunOrderListCommon.ROL_VALUE_SEPARATOR 
				+ strType + RunOrderListCommon.ROL_VALUE_SEPARATOR;

			if(rdo_First.Checked == true)
			{
				m_strActionAreaSelect += strValue1;
			}
			else if(rdo_Second.Checked == true)
			{
				m_strActionAreaSelect += strValue2;
			}

			// On a form shown modally, setting DialogResult closes it and returns OK to the
			// caller.
			DialogResult = DialogResult.OK;
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves m_strActionAreaSelect exactly as it was last set.
			DialogResult = DialogResult.Cancel;
		}

		// 初期値設定
		/// <summary>
		/// 読込みと書込み設定（デバイスOneShot） or 読込みとクリア設定（デバイスLogging）or 
		/// 読込みと判定結果書込み設定（レシピ） or LogDataリスト格納（ロギングデータ取得）
		/// </summary>
		private void InitSetting()
		{
			// コントロールの初期化
			lbl_ActionAreaNoNum.Text = MySubStringUtils.MySubString(m_strActionAreaSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 0);

			string strActionType = MySubStringUtils.MySubString(m_strActionAreaSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 1);
			// This third field holds the current operation keyword; these keywords match the ones
			// btn_OK_Click writes.
			string strAddOnNo = MySubStringUtils.MySubString(m_strActionAreaSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 2);

			switch(strActionType)
			{
				case "OS" :		// デバイスOneShot
					rdo_First.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtDeviceOneshotFirst");
					rdo_Second.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtDeviceOneshotSecond");
					// Only the exact second keyword checks rdo_Second; any other value, including
					// an empty one, falls back to rdo_First.
					if(strAddOnNo.Equals("Write") == true)
					{
						rdo_Second.Checked = true;
					}
					else
					{
						rdo_First.Checked = true;
					}
					break;
				case "LG" :		// デバイスLogging
					rdo_First.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtDeviceLoggingFirst");
					rdo_Second.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtDeviceLoggingSecond");
					if(strAddOnNo.Equals("ClearArea") == true)
					{
						rdo_Second.Checked = true;
					}
					else
					{
						rdo_First.Checked = true;
					}
					break;
				case "RP" :		// レシピ
					rdo_First.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtRecipeFirst");
					rdo_Second.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtRecipeSecond");
					if(strAddOnNo.Equals("ReadResult") == true)
					{
						rdo_Second.Checked = true;
					}
					else
					{
						rdo_First.Checked = true;
					}
					break;
				case "GP" :		// ロギングデータ取得
					rdo_First.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtLogdataFirst");
					rdo_Second.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtLogdataSecond");
					if(strAddOnNo.Equals("ClearArea") == true)
					{
						rdo_Second.Checked = true;
					}
					else
					{
						rdo_First.Checked = true;
					}
					break;
				// An unknown type keeps the captions and checked state left by InitializeString
				// and the designer.
				default :
					break;
			}
		}

		// 文字列初期化
		public void InitializeString()
		{
			// These texts overwrite the resource texts loaded by InitializeComponent, so this must
			// run after it, as the constructor does.
			this.btn_OK.Text = RemoteStringManager.GetString("VeldaLor.Dialog.OKButton");
			this.btn_Cancel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CancelButton");
			this.lbl_ActionAreaDlgNo.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ActionAreaNo");
			this.rdo_First.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtDeviceOneshotFirst");
			this.rdo_Second.Text = RemoteStringManager.GetString("VeldaLor.Dialog.RdoTxtDeviceOneshotSecond");
			this.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ActionAreaDlgTitle");
		}

		// コントロール初期化
		public void InitializeControls()
		{
		}

		// データーバインディングの初期化
		public void InitializeDataBindings()
		{
		}

	}
}
