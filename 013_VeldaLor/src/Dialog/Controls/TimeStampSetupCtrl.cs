/*
 * A user control where three radio buttons choose whether a time stamp is added nowhere, at the
 * front or at the rear, and a drop-down list picks one of two numbered time entries. The
 * constructor builds the layout, fills the labels and list, then sets the list's Enabled state
 * from whichever button is checked. Button clicks turn the list on or off and raise
 * OnChangeTimePosition. List changes raise OnChangeTimeLocation.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using VeldaLor.Interface;
using VeldaLor.UtilStr;
using VeldaLor.Util;
using VeldaLor.OCXDefine;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// 「操作パネル」の「時刻設定」コントロールです。
	/// </summary>
	public class TimeStampSetupCtrl : System.Windows.Forms.UserControl, IVeldaLorDialogInit
	{
		#region フィールド

		private System.Windows.Forms.Label TimeStamplabel;
		private System.Windows.Forms.RadioButton NothingBtn;
		private System.Windows.Forms.RadioButton AddFrontBtn;
		private System.Windows.Forms.RadioButton AddRearBtn;
		private System.Windows.Forms.ComboBox LocatecmbBox;

		#endregion
		#region プロパティ

		/// <summary>
		/// ヘッダでの時刻印字
		/// </summary>
		public bool HeadTimeStamp
		{
			get
			{
				// True only when the front button alone is checked, so with no button checked both
				// HeadTimeStamp and EndTimeStamp return false.
				if( NothingBtn.Checked == false && AddFrontBtn.Checked == true && AddRearBtn.Checked == false )
					return true;
				else
					return false;
			}
			set
			{
				// Setting false checks NothingBtn and also clears a rear selection. Assigning
				// Checked raises CheckedChanged, not Click, so TimeStampPosBtn_Click does not run
				// from these setters.
				NothingBtn.Checked = !(value);
				AddFrontBtn.Checked = (value);
				AddRearBtn.Checked = false;

			}
		}
		/// <summary>
		/// エンドマークでの時刻印字
		/// </summary>
		public bool EndTimeStamp
		{
			get
			{
				if( NothingBtn.Checked == false && AddFrontBtn.Checked == false && AddRearBtn.Checked == true )
					return true;
				else
					return false;
			}
			set
			{
				// Setting false checks NothingBtn and also clears a front selection.
				NothingBtn.Checked = !(value);
				AddFrontBtn.Checked = false;
				AddRearBtn.Checked = (value);
			}
		}

		/// <summary>
		/// 時刻表示位置
		/// </summary>
		public VeldaLor.OCXDefine.tagTimeLocationEnum TimeLocation
		{
			get
			{
				// SelectedValue is the number stored with the chosen entry, 0 or 1 as added in
				// InitializeString, and it is cast to the enum.
				return (VeldaLor.OCXDefine.tagTimeLocationEnum)LocatecmbBox.SelectedValue;
			}
			set
			{
				// The list matches by ValueMember, so the value 1 selects the second entry.
				LocatecmbBox.SelectedValue = (int)value; // 値の変更による例外は発生しない
			}
		}

		#endregion
		#region イベント

		/// <summary>
		/// イベントハンドラ デリゲート
		/// </summary>
		public event EventHandler OnChangeTimeLocation;
		public event EventHandler OnChangeTimePosition;

		#endregion
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TimeStampSetupCtrl()
		{
			// このコールは、Windows フォーム デザイナで必要です。
			InitializeComponent();

			// Runs after InitializeComponent because it writes to the controls created there.
			// Binding the list here can raise SelectedValueChanged before any outside handler is
			// attached.
			InitializeString();
			InitializeControls();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimeStampSetupCtrl));
			this.TimeStamplabel = new System.Windows.Forms.Label();
			this.NothingBtn = new System.Windows.Forms.RadioButton();
			this.AddFrontBtn = new System.Windows.Forms.RadioButton();
			this.AddRearBtn = new System.Windows.Forms.RadioButton();
			this.LocatecmbBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// TimeStamplabel
			// 
			this.TimeStamplabel.AccessibleDescription = resources.GetString("TimeStamplabel.AccessibleDescription");
			this.TimeStamplabel.AccessibleName = resources.GetString("TimeStamplabel.AccessibleName");
			this.TimeStamplabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TimeStamplabel.Anchor")));
			this.TimeStamplabel.AutoSize = ((bool)(resources.GetObject("TimeStamplabel.AutoSize")));
			this.TimeStamplabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TimeStamplabel.Dock")));
			this.TimeStamplabel.Enabled = ((bool)(resources.GetObject("TimeStamplabel.Enabled")));
			this.TimeStamplabel.Font = ((System.Drawing.Font)(resources.GetObject("TimeStamplabel.Font")));
			this.TimeStamplabel.Image = ((System.Drawing.Image)(resources.GetObject("TimeStamplabel.Image")));
			this.TimeStamplabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TimeStamplabel.ImageAlign")));
			this.TimeStamplabel.ImageIndex = ((int)(resources.GetObject("TimeStamplabel.ImageIndex")));
			this.TimeStamplabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TimeStamplabel.ImeMode")));
			this.TimeStamplabel.Location = ((System.Drawing.Point)(resources.GetObject("TimeStamplabel.Location")));
			this.TimeStamplabel.Name = "TimeStamplabel";
			this.TimeStamplabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TimeStamplabel.RightToLeft")));
			this.TimeStamplabel.Size = ((System.Drawing.Size)(resources.GetObject("TimeStamplabel.Size")));
			this.TimeStamplabel.TabIndex = ((int)(resources.GetObject("TimeStamplabel.TabIndex")));
			this.TimeStamplabel.Text = resources.GetString("TimeStamplabel.Text");
			this.TimeStamplabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TimeStamplabel.TextAlign")));
			this.TimeStamplabel.Visible = ((bool)(resources.GetObject("TimeStamplabel.Visible")));
			// 
			// NothingBtn
			// 
			this.NothingBtn.AccessibleDescription = resources.GetString("NothingBtn.AccessibleDescription");
			this.NothingBtn.AccessibleName = resources.GetString("NothingBtn.AccessibleName");
			this.NothingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NothingBtn.Anchor")));
			this.NothingBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NothingBtn.Appearance")));
			this.NothingBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NothingBtn.BackgroundImage")));
			this.NothingBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NothingBtn.CheckAlign")));
			this.NothingBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NothingBtn.Dock")));
			this.NothingBtn.Enabled = ((bool)(resources.GetObject("NothingBtn.Enabled")));
			this.NothingBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NothingBtn.FlatStyle")));
			this.NothingBtn.Font = ((System.Drawing.Font)(resources.GetObject("NothingBtn.Font")));
			this.NothingBtn.Image = ((System.Drawing.Image)(resources.GetObject("NothingBtn.Image")));
			this.NothingBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NothingBtn.ImageAlign")));
			this.NothingBtn.ImageIndex = ((int)(resources.GetObject("NothingBtn.ImageIndex")));
			this.NothingBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NothingBtn.ImeMode")));
			this.NothingBtn.Location = ((System.Drawing.Point)(resources.GetObject("NothingBtn.Location")));
			this.NothingBtn.Name = "NothingBtn";
			this.NothingBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NothingBtn.RightToLeft")));
			this.NothingBtn.Size = ((System.Drawing.Size)(resources.GetObject("NothingBtn.Size")));
			this.NothingBtn.TabIndex = ((int)(resources.GetObject("NothingBtn.TabIndex")));
			this.NothingBtn.Text = resources.GetString("NothingBtn.Text");
			this.NothingBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NothingBtn.TextAlign")));
			this.NothingBtn.Visible = ((bool)(resources.GetObject("NothingBtn.Visible")));
			this.NothingBtn.Click += new System.EventHandler(this.TimeStampPosBtn_Click);
			// 
			// AddFrontBtn
			// 
			this.AddFrontBtn.AccessibleDescription = resources.GetString("AddFrontBtn.AccessibleDescription");
			this.AddFrontBtn.AccessibleName = resources.GetString("AddFrontBtn.AccessibleName");
			this.AddFrontBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddFrontBtn.Anchor")));
			this.AddFrontBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AddFrontBtn.Appearance")));
			this.AddFrontBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddFrontBtn.BackgroundImage")));
			this.AddFrontBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddFrontBtn.CheckAlign")));
			this.AddFrontBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddFrontBtn.Dock")));
			this.AddFrontBtn.Enabled = ((bool)(resources.GetObject("AddFrontBtn.Enabled")));
			this.AddFrontBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddFrontBtn.FlatStyle")));
			this.AddFrontBtn.Font = ((System.Drawing.Font)(resources.GetObject("AddFrontBtn.Font")));
			this.AddFrontBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddFrontBtn.Image")));
			this.AddFrontBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddFrontBtn.ImageAlign")));
			this.AddFrontBtn.ImageIndex = ((int)(resources.GetObject("AddFrontBtn.ImageIndex")));
			this.AddFrontBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddFrontBtn.ImeMode")));
			this.AddFrontBtn.Location = ((System.Drawing.Point)(resources.GetObject("AddFrontBtn.Location")));
			this.AddFrontBtn.Name = "AddFrontBtn";
			this.AddFrontBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddFrontBtn.RightToLeft")));
			this.AddFrontBtn.Size = ((System.Drawing.Size)(resources.GetObject("AddFrontBtn.Size")));
			this.AddFrontBtn.TabIndex = ((int)(resources.GetObject("AddFrontBtn.TabIndex")));
			this.AddFrontBtn.Text = resources.GetString("AddFrontBtn.Text");
			this.AddFrontBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddFrontBtn.TextAlign")));
			this.AddFrontBtn.Visible = ((bool)(resources.GetObject("AddFrontBtn.Visible")));
			this.AddFrontBtn.Click += new System.EventHandler(this.TimeStampPosBtn_Click);
			// 
			// AddRearBtn
			// 
			this.AddRearBtn.AccessibleDescription = resources.GetString("AddRearBtn.AccessibleDescription");
			this.AddRearBtn.AccessibleName = resources.GetString("AddRearBtn.AccessibleName");
			this.AddRearBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddRearBtn.Anchor")));
			this.AddRearBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AddRearBtn.Appearance")));
			this.AddRearBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddRearBtn.BackgroundImage")));
			this.AddRearBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddRearBtn.CheckAlign")));
			this.AddRearBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddRearBtn.Dock")));
			this.AddRearBtn.Enabled = ((bool)(resources.GetObject("AddRearBtn.Enabled")));
			this.AddRearBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddRearBtn.FlatStyle")));
			this.AddRearBtn.Font = ((System.Drawing.Font)(resources.GetObject("AddRearBtn.Font")));
			this.AddRearBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddRearBtn.Image")));
			this.AddRearBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddRearBtn.ImageAlign")));
			this.AddRearBtn.ImageIndex = ((int)(resources.GetObject("AddRearBtn.ImageIndex")));
			this.AddRearBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddRearBtn.ImeMode")));
			this.AddRearBtn.Location = ((System.Drawing.Point)(resources.GetObject("AddRearBtn.Location")));
			this.AddRearBtn.Name = "AddRearBtn";
			this.AddRearBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddRearBtn.RightToLeft")));
			this.AddRearBtn.Size = ((System.Drawing.Size)(resources.GetObject("AddRearBtn.Size")));
			this.AddRearBtn.TabIndex = ((int)(resources.GetObject("AddRearBtn.TabIndex")));
			this.AddRearBtn.Text = resources.GetString("AddRearBtn.Text");
			this.AddRearBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddRearBtn.TextAlign")));
			this.AddRearBtn.Visible = ((bool)(resources.GetObject("AddRearBtn.Visible")));
			this.AddRearBtn.Click += new System.EventHandler(this.TimeStampPosBtn_Click);
			// 
			// LocatecmbBox
			// 
			this.LocatecmbBox.AccessibleDescription = resources.GetString("LocatecmbBox.AccessibleDescription");
			this.LocatecmbBox.AccessibleName = resources.GetString("LocatecmbBox.AccessibleName");
			this.LocatecmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LocatecmbBox.Anchor")));
			this.LocatecmbBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LocatecmbBox.BackgroundImage")));
			this.LocatecmbBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LocatecmbBox.Dock")));
			this.LocatecmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LocatecmbBox.Enabled = ((bool)(resources.GetObject("LocatecmbBox.Enabled")));
			this.LocatecmbBox.Font = ((System.Drawing.Font)(resources.GetObject("LocatecmbBox.Font")));
			this.LocatecmbBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LocatecmbBox.ImeMode")));
			this.LocatecmbBox.IntegralHeight = ((bool)(resources.GetObject("LocatecmbBox.IntegralHeight")));
			this.LocatecmbBox.ItemHeight = ((int)(resources.GetObject("LocatecmbBox.ItemHeight")));
			this.LocatecmbBox.Location = ((System.Drawing.Point)(resources.GetObject("LocatecmbBox.Location")));
			this.LocatecmbBox.MaxDropDownItems = ((int)(resources.GetObject("LocatecmbBox.MaxDropDownItems")));
			this.LocatecmbBox.MaxLength = ((int)(resources.GetObject("LocatecmbBox.MaxLength")));
			this.LocatecmbBox.Name = "LocatecmbBox";
			this.LocatecmbBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LocatecmbBox.RightToLeft")));
			this.LocatecmbBox.Size = ((System.Drawing.Size)(resources.GetObject("LocatecmbBox.Size")));
			this.LocatecmbBox.TabIndex = ((int)(resources.GetObject("LocatecmbBox.TabIndex")));
			this.LocatecmbBox.Text = resources.GetString("LocatecmbBox.Text");
			this.LocatecmbBox.Visible = ((bool)(resources.GetObject("LocatecmbBox.Visible")));
			this.LocatecmbBox.SelectedValueChanged += new System.EventHandler(this.LocatecmbBox_SelectedValueChanged);
			// 
			// TimeStampSetupCtrl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.LocatecmbBox);
			this.Controls.Add(this.NothingBtn);
			this.Controls.Add(this.TimeStamplabel);
			this.Controls.Add(this.AddFrontBtn);
			this.Controls.Add(this.AddRearBtn);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TimeStampSetupCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region 初期化

		/// <summary>
		/// 文字列を初期化する
		/// </summary>
		public void InitializeString()
		{
			TimeStamplabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TimeStamp");
			NothingBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TimeStampNothing");
			AddFrontBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TimeStampFront");
			AddRearBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TimeStampRear");

			// These numbers are the values that TimeLocation converts to and from the enum, so
			// their order and numbering must stay in step with it.
			ArrayList ary = new ArrayList();
			ary.Add( new CmbDataWithNum(0,RemoteStringManager.GetString("VeldaLor.Dialog.GPTime")));
			ary.Add( new CmbDataWithNum(1,RemoteStringManager.GetString("VeldaLor.Dialog.PCTime")));

			LocatecmbBox.DataSource = ary;
			LocatecmbBox.ValueMember = CmbDataWithNum.ValueMember;
			LocatecmbBox.DisplayMember = CmbDataWithNum.DisplayMember;
		}

		/// <summary>
		/// コントロールを初期化する
		/// </summary>
		public void InitializeControls()
		{
			// If no button is checked, the list keeps the Enabled value loaded from resources.
			if( NothingBtn.Checked == true )
			{
				TimeStampPosBtn_Click( NothingBtn, new System.EventArgs() );
			}
			else if( AddFrontBtn.Checked == true )
			{
				TimeStampPosBtn_Click( AddFrontBtn, new System.EventArgs() );
			}
			else if( AddRearBtn.Checked == true )
			{
				TimeStampPosBtn_Click( AddRearBtn, new System.EventArgs() );
			}
		}

		/// <summary>
		/// OCXのプロパティをバインドする
		/// </summary>
		public void InitializeDataBindings()
		{
		}
		#endregion

		#region コントロールイベント

		/// <summary>
		/// 時刻印字位置ボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimeStampPosBtn_Click(object sender, System.EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			// Dispatches on the Name strings set in InitializeComponent, so renaming a control
			// changes which case it reaches.
			switch( rb.Name )
			{
				case "NothingBtn":		// 無し
					LocatecmbBox.Enabled = false;		// コンボボックスを使用不能にする
					break;
				// An empty case falls through, so front and rear both enable the list.
				case "AddFrontBtn":		// 前に付ける

				case "AddRearBtn":		// 後ろに付ける
					LocatecmbBox.Enabled = true;		// コンボボックスを使用可能にする
					break;
				default:
					LocatecmbBox.Enabled = false;		// コンボボックスを使用不能にする
					break;
			}
			// The event fires for every click, even when the selection does not change.
			if( OnChangeTimePosition != null )
				OnChangeTimePosition( sender, e );		// 変更されたことを通知する
		}
		#endregion
		#region 時刻設定

		private void LocatecmbBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Passes the combo box as the sender.
			if( OnChangeTimeLocation != null )
				OnChangeTimeLocation( sender, e );
		}

		#endregion

	}
}
