/*
 * Lets the user pick one of four tagCellClsBehaviorEnum values with radio buttons and exposes the
 * choice through eFullCellAction. All four buttons share one CheckedChanged handler, which turns
 * the checked button into an integer code from 0 to 3 and raises CellFullChanged with it. The
 * constructor builds the layout from resources, then replaces the texts with strings from
 * RemoteStringManager. SetBtnsEnableState can narrow the choice to overwrite and new sheet, moving
 * a scroll or loop selection to overwrite and announcing the result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// 記録モードのコントロール
	/// </summary>
	public class CellFullAction : System.Windows.Forms.UserControl, VeldaLor.Interface.IVeldaLorDialogInit
	{
		/// <summary>
		/// Used only by SetBtnsEnableState; a value matching neither case leaves the buttons as
		/// they are.
		/// </summary>
		public enum BtnsEnableState
		{
			/// <summary>全て活性状態</summary>
			AllEnable,
			/// <summary>上書き、シートで継続のみ活性状態</summary>
			OverrideAndReturnSheetEnable
		}

		private System.Windows.Forms.Label CellFullExplainlabel;
		private System.Windows.Forms.RadioButton ClsAndOverWriteBtn;
		private System.Windows.Forms.RadioButton ScrollBtn;
		private System.Windows.Forms.RadioButton NewSheetBtn;
		private System.Windows.Forms.RadioButton LoopBtn;
		/// <summary>
		/// 設計
		/// </summary>
		private System.ComponentModel.Container components = null;		// 必要なデザイナ変数です。

		#region イベント定義
		/// <summary>
		/// Holds the CellFullChanged subscribers, which the add and remove accessors forward to; it
		/// is null while nobody subscribes, so each raise checks it first.
		/// </summary>
		private SendValueEventHandler SendValueEventHandler;
		/// <summary>記録モード変更時呼出しイベント</summary>
		public event SendValueEventHandler CellFullChanged
		{
			add{this.SendValueEventHandler += value;}
			remove{this.SendValueEventHandler -= value;}
		}
		#endregion // イベント定義

		/// <summary>コンストラクタ</summary>
		public CellFullAction()
		{
			// InitializeComponent must run first, because it creates the controls and sets
			// resource texts that InitializeString then overwrites.
			this.InitializeComponent();

			// コントロールの文字列設定
			this.InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless something assigns it, hence the null check.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CellFullAction));
			this.CellFullExplainlabel = new System.Windows.Forms.Label();
			this.ClsAndOverWriteBtn = new System.Windows.Forms.RadioButton();
			this.ScrollBtn = new System.Windows.Forms.RadioButton();
			this.NewSheetBtn = new System.Windows.Forms.RadioButton();
			this.LoopBtn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// CellFullExplainlabel
			// 
			this.CellFullExplainlabel.AccessibleDescription = resources.GetString("CellFullExplainlabel.AccessibleDescription");
			this.CellFullExplainlabel.AccessibleName = resources.GetString("CellFullExplainlabel.AccessibleName");
			this.CellFullExplainlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellFullExplainlabel.Anchor")));
			this.CellFullExplainlabel.AutoSize = ((bool)(resources.GetObject("CellFullExplainlabel.AutoSize")));
			this.CellFullExplainlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellFullExplainlabel.Dock")));
			this.CellFullExplainlabel.Enabled = ((bool)(resources.GetObject("CellFullExplainlabel.Enabled")));
			this.CellFullExplainlabel.Font = ((System.Drawing.Font)(resources.GetObject("CellFullExplainlabel.Font")));
			this.CellFullExplainlabel.Image = ((System.Drawing.Image)(resources.GetObject("CellFullExplainlabel.Image")));
			this.CellFullExplainlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellFullExplainlabel.ImageAlign")));
			this.CellFullExplainlabel.ImageIndex = ((int)(resources.GetObject("CellFullExplainlabel.ImageIndex")));
			this.CellFullExplainlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellFullExplainlabel.ImeMode")));
			this.CellFullExplainlabel.Location = ((System.Drawing.Point)(resources.GetObject("CellFullExplainlabel.Location")));
			this.CellFullExplainlabel.Name = "CellFullExplainlabel";
			this.CellFullExplainlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellFullExplainlabel.RightToLeft")));
			this.CellFullExplainlabel.Size = ((System.Drawing.Size)(resources.GetObject("CellFullExplainlabel.Size")));
			this.CellFullExplainlabel.TabIndex = ((int)(resources.GetObject("CellFullExplainlabel.TabIndex")));
			this.CellFullExplainlabel.Text = resources.GetString("CellFullExplainlabel.Text");
			this.CellFullExplainlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellFullExplainlabel.TextAlign")));
			this.CellFullExplainlabel.Visible = ((bool)(resources.GetObject("CellFullExplainlabel.Visible")));
			// 
			// ClsAndOverWriteBtn
			// 
			this.ClsAndOverWriteBtn.AccessibleDescription = resources.GetString("ClsAndOverWriteBtn.AccessibleDescription");
			this.ClsAndOverWriteBtn.AccessibleName = resources.GetString("ClsAndOverWriteBtn.AccessibleName");
			this.ClsAndOverWriteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ClsAndOverWriteBtn.Anchor")));
			this.ClsAndOverWriteBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ClsAndOverWriteBtn.Appearance")));
			this.ClsAndOverWriteBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ClsAndOverWriteBtn.BackgroundImage")));
			this.ClsAndOverWriteBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ClsAndOverWriteBtn.CheckAlign")));
			this.ClsAndOverWriteBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ClsAndOverWriteBtn.Dock")));
			this.ClsAndOverWriteBtn.Enabled = ((bool)(resources.GetObject("ClsAndOverWriteBtn.Enabled")));
			this.ClsAndOverWriteBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ClsAndOverWriteBtn.FlatStyle")));
			this.ClsAndOverWriteBtn.Font = ((System.Drawing.Font)(resources.GetObject("ClsAndOverWriteBtn.Font")));
			this.ClsAndOverWriteBtn.Image = ((System.Drawing.Image)(resources.GetObject("ClsAndOverWriteBtn.Image")));
			this.ClsAndOverWriteBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ClsAndOverWriteBtn.ImageAlign")));
			this.ClsAndOverWriteBtn.ImageIndex = ((int)(resources.GetObject("ClsAndOverWriteBtn.ImageIndex")));
			this.ClsAndOverWriteBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ClsAndOverWriteBtn.ImeMode")));
			this.ClsAndOverWriteBtn.Location = ((System.Drawing.Point)(resources.GetObject("ClsAndOverWriteBtn.Location")));
			this.ClsAndOverWriteBtn.Name = "ClsAndOverWriteBtn";
			this.ClsAndOverWriteBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ClsAndOverWriteBtn.RightToLeft")));
			this.ClsAndOverWriteBtn.Size = ((System.Drawing.Size)(resources.GetObject("ClsAndOverWriteBtn.Size")));
			this.ClsAndOverWriteBtn.TabIndex = ((int)(resources.GetObject("ClsAndOverWriteBtn.TabIndex")));
			this.ClsAndOverWriteBtn.Text = resources.GetString("ClsAndOverWriteBtn.Text");
			this.ClsAndOverWriteBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ClsAndOverWriteBtn.TextAlign")));
			this.ClsAndOverWriteBtn.Visible = ((bool)(resources.GetObject("ClsAndOverWriteBtn.Visible")));
			this.ClsAndOverWriteBtn.CheckedChanged += new System.EventHandler(this.RdoBtn_CheckedChanged);
			// 
			// ScrollBtn
			// 
			this.ScrollBtn.AccessibleDescription = resources.GetString("ScrollBtn.AccessibleDescription");
			this.ScrollBtn.AccessibleName = resources.GetString("ScrollBtn.AccessibleName");
			this.ScrollBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ScrollBtn.Anchor")));
			this.ScrollBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ScrollBtn.Appearance")));
			this.ScrollBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScrollBtn.BackgroundImage")));
			this.ScrollBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ScrollBtn.CheckAlign")));
			this.ScrollBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ScrollBtn.Dock")));
			this.ScrollBtn.Enabled = ((bool)(resources.GetObject("ScrollBtn.Enabled")));
			this.ScrollBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ScrollBtn.FlatStyle")));
			this.ScrollBtn.Font = ((System.Drawing.Font)(resources.GetObject("ScrollBtn.Font")));
			this.ScrollBtn.Image = ((System.Drawing.Image)(resources.GetObject("ScrollBtn.Image")));
			this.ScrollBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ScrollBtn.ImageAlign")));
			this.ScrollBtn.ImageIndex = ((int)(resources.GetObject("ScrollBtn.ImageIndex")));
			this.ScrollBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ScrollBtn.ImeMode")));
			this.ScrollBtn.Location = ((System.Drawing.Point)(resources.GetObject("ScrollBtn.Location")));
			this.ScrollBtn.Name = "ScrollBtn";
			this.ScrollBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ScrollBtn.RightToLeft")));
			this.ScrollBtn.Size = ((System.Drawing.Size)(resources.GetObject("ScrollBtn.Size")));
			this.ScrollBtn.TabIndex = ((int)(resources.GetObject("ScrollBtn.TabIndex")));
			this.ScrollBtn.Text = resources.GetString("ScrollBtn.Text");
			this.ScrollBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ScrollBtn.TextAlign")));
			this.ScrollBtn.Visible = ((bool)(resources.GetObject("ScrollBtn.Visible")));
			this.ScrollBtn.CheckedChanged += new System.EventHandler(this.RdoBtn_CheckedChanged);
			// 
			// NewSheetBtn
			// 
			this.NewSheetBtn.AccessibleDescription = resources.GetString("NewSheetBtn.AccessibleDescription");
			this.NewSheetBtn.AccessibleName = resources.GetString("NewSheetBtn.AccessibleName");
			this.NewSheetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NewSheetBtn.Anchor")));
			this.NewSheetBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NewSheetBtn.Appearance")));
			this.NewSheetBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NewSheetBtn.BackgroundImage")));
			this.NewSheetBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewSheetBtn.CheckAlign")));
			this.NewSheetBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NewSheetBtn.Dock")));
			this.NewSheetBtn.Enabled = ((bool)(resources.GetObject("NewSheetBtn.Enabled")));
			this.NewSheetBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NewSheetBtn.FlatStyle")));
			this.NewSheetBtn.Font = ((System.Drawing.Font)(resources.GetObject("NewSheetBtn.Font")));
			this.NewSheetBtn.Image = ((System.Drawing.Image)(resources.GetObject("NewSheetBtn.Image")));
			this.NewSheetBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewSheetBtn.ImageAlign")));
			this.NewSheetBtn.ImageIndex = ((int)(resources.GetObject("NewSheetBtn.ImageIndex")));
			this.NewSheetBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NewSheetBtn.ImeMode")));
			this.NewSheetBtn.Location = ((System.Drawing.Point)(resources.GetObject("NewSheetBtn.Location")));
			this.NewSheetBtn.Name = "NewSheetBtn";
			this.NewSheetBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NewSheetBtn.RightToLeft")));
			this.NewSheetBtn.Size = ((System.Drawing.Size)(resources.GetObject("NewSheetBtn.Size")));
			this.NewSheetBtn.TabIndex = ((int)(resources.GetObject("NewSheetBtn.TabIndex")));
			this.NewSheetBtn.Text = resources.GetString("NewSheetBtn.Text");
			this.NewSheetBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewSheetBtn.TextAlign")));
			this.NewSheetBtn.Visible = ((bool)(resources.GetObject("NewSheetBtn.Visible")));
			this.NewSheetBtn.CheckedChanged += new System.EventHandler(this.RdoBtn_CheckedChanged);
			// 
			// LoopBtn
			// 
			this.LoopBtn.AccessibleDescription = resources.GetString("LoopBtn.AccessibleDescription");
			this.LoopBtn.AccessibleName = resources.GetString("LoopBtn.AccessibleName");
			this.LoopBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LoopBtn.Anchor")));
			this.LoopBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("LoopBtn.Appearance")));
			this.LoopBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LoopBtn.BackgroundImage")));
			this.LoopBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoopBtn.CheckAlign")));
			this.LoopBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LoopBtn.Dock")));
			this.LoopBtn.Enabled = ((bool)(resources.GetObject("LoopBtn.Enabled")));
			this.LoopBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("LoopBtn.FlatStyle")));
			this.LoopBtn.Font = ((System.Drawing.Font)(resources.GetObject("LoopBtn.Font")));
			this.LoopBtn.Image = ((System.Drawing.Image)(resources.GetObject("LoopBtn.Image")));
			this.LoopBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoopBtn.ImageAlign")));
			this.LoopBtn.ImageIndex = ((int)(resources.GetObject("LoopBtn.ImageIndex")));
			this.LoopBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LoopBtn.ImeMode")));
			this.LoopBtn.Location = ((System.Drawing.Point)(resources.GetObject("LoopBtn.Location")));
			this.LoopBtn.Name = "LoopBtn";
			this.LoopBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LoopBtn.RightToLeft")));
			this.LoopBtn.Size = ((System.Drawing.Size)(resources.GetObject("LoopBtn.Size")));
			this.LoopBtn.TabIndex = ((int)(resources.GetObject("LoopBtn.TabIndex")));
			this.LoopBtn.Text = resources.GetString("LoopBtn.Text");
			this.LoopBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoopBtn.TextAlign")));
			this.LoopBtn.Visible = ((bool)(resources.GetObject("LoopBtn.Visible")));
			this.LoopBtn.CheckedChanged += new System.EventHandler(this.RdoBtn_CheckedChanged);
			// 
			// CellFullAction
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ClsAndOverWriteBtn);
			this.Controls.Add(this.CellFullExplainlabel);
			this.Controls.Add(this.ScrollBtn);
			this.Controls.Add(this.NewSheetBtn);
			this.Controls.Add(this.LoopBtn);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CellFullAction";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion  // コンポーネント デザイナで生成されたコード

		#region プロパティ定義
		/// <summary>記録モードプロパティ</summary>
		public VeldaLor.OCXDefine.tagCellClsBehaviorEnum eFullCellAction
		{
			get
			{
				// The first checked button wins, in the order overwrite, scroll, new sheet, loop;
				// with none checked the result falls back to overwrite.
				if( this.ClsAndOverWriteBtn.Checked ){
					return OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_CLSANDOVERWRITE; }
				else if( this.ScrollBtn.Checked ){
					return OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_SCROLL; }
				else if( this.NewSheetBtn.Checked ){
					return OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_RETURNSHEET; }
				else if( this.LoopBtn.Checked ){
					return OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_LOOP; }
				else{
					return OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_CLSANDOVERWRITE; }
			}
			set
			{
				// Clearing all four first leaves only the button chosen below checked. Each
				// Checked change fires RdoBtn_CheckedChanged, so one assignment can raise
				// CellFullChanged twice: moving from scroll to loop raises code 0 when scroll
				// clears and code 3 when loop is checked.
				this.ClsAndOverWriteBtn.Checked = false;
				this.ScrollBtn.Checked = false;
				this.NewSheetBtn.Checked = false;
				this.LoopBtn.Checked = false;
				switch( value )
				{
					case OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_CLSANDOVERWRITE:
						this.ClsAndOverWriteBtn.Checked = true;
						break;
					case OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_SCROLL:
						this.ScrollBtn.Checked = true;
						break;
					case OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_RETURNSHEET:
						this.NewSheetBtn.Checked = true;
						break;
					case OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_LOOP:
						this.LoopBtn.Checked = true;
						break;
					// An unknown enum value checks overwrite, matching the getter's fallback.
					default:
						this.ClsAndOverWriteBtn.Checked = true;
						break;
				}
			}
		}
		#endregion // プロパティ

		#region メソッド定義
		/// <summary>文字列初期化</summary>
		public void InitializeString()
		{
			// Texts are looked up by key in RemoteStringManager.
			this.CellFullExplainlabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.CellFullExplain");
			// その他		
			this.ClsAndOverWriteBtn.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ClsAndOverWrite");
			this.ScrollBtn.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Scroll");
			this.NewSheetBtn.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.NewSheet");
			this.LoopBtn.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Loop");
		}

		/// <summary>基底クラスのメソッドOverRide</summary>
		public void InitializeControls()
		{
		}

		/// <summary>基底クラスのメソッドOverRide</summary>
		public void InitializeDataBindings()
		{
		}
		#endregion // メソッド定義

		#region コントロールイベントメソッド定義
		/// <summary>記録モード変更時</summary>
		private void RdoBtn_CheckedChanged(object sender, System.EventArgs e)
		{
			// The codes 0 to 3 are literals in the getter's order, not casts of the enum, so they
			// stay the same if the enum's numbers change.
			int iFullCellAction = 0;
			if( this.ClsAndOverWriteBtn.Checked ){ iFullCellAction = 0; }
			else if( this.ScrollBtn.Checked ) { iFullCellAction = 1; }
			else if( this.NewSheetBtn.Checked ) { iFullCellAction = 2; }
			else if( this.LoopBtn.Checked ) { iFullCellAction = 3; }
			else{ iFullCellAction = 0; }
			
			if( this.SendValueEventHandler != null )
			{
				// The sender is always null, so handlers must read the code from
				// SendValueEventArgs.
				this.SendValueEventHandler(null, new SendValueEventArgs(iFullCellAction));
			}
		}
		#endregion // イベント
    
		#region その他追加メソッド
		///<summary>引数で指定したボタン、ラジオボタン、等の活性状態を変更する</summary>
		///<param name="state">ボタンの活性状態</param>
		public void SetBtnsEnableState(CellFullAction.BtnsEnableState state)
		{
			switch(state)
			{
				case CellFullAction.BtnsEnableState.AllEnable:
				{
					this.ClsAndOverWriteBtn.Enabled = true;
					this.ScrollBtn.Enabled = true;
					this.NewSheetBtn.Enabled = true;
					this.LoopBtn.Enabled = true;
					break;
				}
				case CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable:
				{
					this.ClsAndOverWriteBtn.Enabled = true;
					this.NewSheetBtn.Enabled = true;
					// Disabling a checked radio button does not uncheck it, so a scroll or loop
					// selection is moved to overwrite below through the property setter.
					this.ScrollBtn.Enabled = false;
					this.LoopBtn.Enabled = false;

					if( this.ScrollBtn.Checked ||  this.LoopBtn.Checked )
					{
						this.eFullCellAction = VeldaLor.OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_CLSANDOVERWRITE;
					}

					// This reports code 2 when new sheet stays checked after the step above, otherwise code 0.
					if( this.SendValueEventHandler != null )
					{
						// This raise happens even when nothing changed, and after any events the
						// setter above already raised.
						this.SendValueEventHandler(null, new SendValueEventArgs(this.NewSheetBtn.Checked ? 2 : 0));
					}

					break;
				}
			}
		}		// メソッド終わり
		#endregion // その他メソッド
	}
}
