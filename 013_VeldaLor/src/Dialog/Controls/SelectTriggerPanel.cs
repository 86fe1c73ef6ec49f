/*
 * Shows a small popup next to a given control. It offers two clickable labels and a list of
 * trigger names loaded from resources. The labels behave like hover-highlighted buttons: entering
 * and leaving swap their background between two system colors, and pressing either one shows a
 * message box and closes the popup. Double-clicking a list entry stores its text, closes the popup
 * and exposes that text through SelectedObjName for the caller to read after ShowDialog returns.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Runtime.CompilerServices;

using VeldaLor.Interface;

using APSTCommon.Controls; //領域外クリックイベント対応
using APSTCommon;

using VeldaLor.UtilStr;

namespace VeldaLor.Dialog.Controls
{
	public class SelectTriggerPanel : OutRangeClickPanel, IVeldaLorDialogInit
	{
		private System.Windows.Forms.Label CreateTriggerBtnlabel;
		private System.Windows.Forms.Label SelectTriggerlabel;
		private System.Windows.Forms.ListBox TriggerBtnListBox;
		/// <summary>
		/// 選択されたオブジェクト名
		/// </summary>
		private string m_strSelectedObjName;

		#region レイアウト制御用フィールド

		/// <summary>
		/// 通常時の背景色
		/// </summary>
		private readonly Color DefaultColor = SystemColors.ControlLight;

		/// <summary>
		/// マウス移動時のハイライト色
		/// </summary>
		private readonly Color SelectColor = SystemColors.ControlLightLight;

		#endregion レイアウト制御用フィールド

		/// <summary>
		/// 押下時の背景色
		/// </summary>
		private readonly Color ActiveColor = SystemColors.InactiveCaption;

		private System.ComponentModel.Container components = null;

		public SelectTriggerPanel()
		{
			InitializeComponent();
			// Must run after InitializeComponent because it writes to labels created there; the
			// texts it sets replace the resource texts loaded for both labels.
			InitializeString();
		}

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


		public virtual void ShowDialog(Control control)
		{
			if (control == null)
			{
				return;
			}

			Rectangle bounds = Screen.PrimaryScreen.Bounds;
			// The point (control.Width, 0) is the control's right edge at its top in client
			// coordinates, so after conversion the popup opens just to the right of the control,
			// aligned with its top.
			Point point = new Point( control.Width, 0 );
			Point pointScreen = control.PointToScreen( point );
			this.Location = pointScreen;
			// Modal call that returns only after the popup closes, so the caller can read
			// SelectedObjName immediately afterwards.
			base.ShowDialog( (IWin32Window) control.Parent );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectTriggerPanel));
			this.CreateTriggerBtnlabel = new System.Windows.Forms.Label();
			this.SelectTriggerlabel = new System.Windows.Forms.Label();
			this.TriggerBtnListBox = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// CreateTriggerBtnlabel
			// 
			this.CreateTriggerBtnlabel.AccessibleDescription = resources.GetString("CreateTriggerBtnlabel.AccessibleDescription");
			this.CreateTriggerBtnlabel.AccessibleName = resources.GetString("CreateTriggerBtnlabel.AccessibleName");
			this.CreateTriggerBtnlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CreateTriggerBtnlabel.Anchor")));
			this.CreateTriggerBtnlabel.AutoSize = ((bool)(resources.GetObject("CreateTriggerBtnlabel.AutoSize")));
			this.CreateTriggerBtnlabel.BackColor = System.Drawing.SystemColors.Control;
			this.CreateTriggerBtnlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CreateTriggerBtnlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CreateTriggerBtnlabel.Dock")));
			this.CreateTriggerBtnlabel.Enabled = ((bool)(resources.GetObject("CreateTriggerBtnlabel.Enabled")));
			this.CreateTriggerBtnlabel.Font = ((System.Drawing.Font)(resources.GetObject("CreateTriggerBtnlabel.Font")));
			this.CreateTriggerBtnlabel.Image = ((System.Drawing.Image)(resources.GetObject("CreateTriggerBtnlabel.Image")));
			this.CreateTriggerBtnlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CreateTriggerBtnlabel.ImageAlign")));
			this.CreateTriggerBtnlabel.ImageIndex = ((int)(resources.GetObject("CreateTriggerBtnlabel.ImageIndex")));
			this.CreateTriggerBtnlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CreateTriggerBtnlabel.ImeMode")));
			this.CreateTriggerBtnlabel.Location = ((System.Drawing.Point)(resources.GetObject("CreateTriggerBtnlabel.Location")));
			this.CreateTriggerBtnlabel.Name = "CreateTriggerBtnlabel";
			this.CreateTriggerBtnlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CreateTriggerBtnlabel.RightToLeft")));
			this.CreateTriggerBtnlabel.Size = ((System.Drawing.Size)(resources.GetObject("CreateTriggerBtnlabel.Size")));
			this.CreateTriggerBtnlabel.TabIndex = ((int)(resources.GetObject("CreateTriggerBtnlabel.TabIndex")));
			this.CreateTriggerBtnlabel.Text = resources.GetString("CreateTriggerBtnlabel.Text");
			this.CreateTriggerBtnlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CreateTriggerBtnlabel.TextAlign")));
			this.CreateTriggerBtnlabel.Visible = ((bool)(resources.GetObject("CreateTriggerBtnlabel.Visible")));
			this.CreateTriggerBtnlabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
			this.CreateTriggerBtnlabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
			this.CreateTriggerBtnlabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
			// 
			// SelectTriggerlabel
			// 
			this.SelectTriggerlabel.AccessibleDescription = resources.GetString("SelectTriggerlabel.AccessibleDescription");
			this.SelectTriggerlabel.AccessibleName = resources.GetString("SelectTriggerlabel.AccessibleName");
			this.SelectTriggerlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SelectTriggerlabel.Anchor")));
			this.SelectTriggerlabel.AutoSize = ((bool)(resources.GetObject("SelectTriggerlabel.AutoSize")));
			this.SelectTriggerlabel.BackColor = System.Drawing.SystemColors.Control;
			this.SelectTriggerlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SelectTriggerlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SelectTriggerlabel.Dock")));
			this.SelectTriggerlabel.Enabled = ((bool)(resources.GetObject("SelectTriggerlabel.Enabled")));
			this.SelectTriggerlabel.Font = ((System.Drawing.Font)(resources.GetObject("SelectTriggerlabel.Font")));
			this.SelectTriggerlabel.Image = ((System.Drawing.Image)(resources.GetObject("SelectTriggerlabel.Image")));
			this.SelectTriggerlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectTriggerlabel.ImageAlign")));
			this.SelectTriggerlabel.ImageIndex = ((int)(resources.GetObject("SelectTriggerlabel.ImageIndex")));
			this.SelectTriggerlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SelectTriggerlabel.ImeMode")));
			this.SelectTriggerlabel.Location = ((System.Drawing.Point)(resources.GetObject("SelectTriggerlabel.Location")));
			this.SelectTriggerlabel.Name = "SelectTriggerlabel";
			this.SelectTriggerlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SelectTriggerlabel.RightToLeft")));
			this.SelectTriggerlabel.Size = ((System.Drawing.Size)(resources.GetObject("SelectTriggerlabel.Size")));
			this.SelectTriggerlabel.TabIndex = ((int)(resources.GetObject("SelectTriggerlabel.TabIndex")));
			this.SelectTriggerlabel.Text = resources.GetString("SelectTriggerlabel.Text");
			this.SelectTriggerlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectTriggerlabel.TextAlign")));
			this.SelectTriggerlabel.Visible = ((bool)(resources.GetObject("SelectTriggerlabel.Visible")));
			this.SelectTriggerlabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
			this.SelectTriggerlabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
			this.SelectTriggerlabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
			// 
			// TriggerBtnListBox
			// 
			this.TriggerBtnListBox.AccessibleDescription = resources.GetString("TriggerBtnListBox.AccessibleDescription");
			this.TriggerBtnListBox.AccessibleName = resources.GetString("TriggerBtnListBox.AccessibleName");
			this.TriggerBtnListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TriggerBtnListBox.Anchor")));
			this.TriggerBtnListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TriggerBtnListBox.BackgroundImage")));
			this.TriggerBtnListBox.ColumnWidth = ((int)(resources.GetObject("TriggerBtnListBox.ColumnWidth")));
			this.TriggerBtnListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TriggerBtnListBox.Dock")));
			this.TriggerBtnListBox.Enabled = ((bool)(resources.GetObject("TriggerBtnListBox.Enabled")));
			this.TriggerBtnListBox.Font = ((System.Drawing.Font)(resources.GetObject("TriggerBtnListBox.Font")));
			this.TriggerBtnListBox.HorizontalExtent = ((int)(resources.GetObject("TriggerBtnListBox.HorizontalExtent")));
			this.TriggerBtnListBox.HorizontalScrollbar = ((bool)(resources.GetObject("TriggerBtnListBox.HorizontalScrollbar")));
			this.TriggerBtnListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TriggerBtnListBox.ImeMode")));
			this.TriggerBtnListBox.IntegralHeight = ((bool)(resources.GetObject("TriggerBtnListBox.IntegralHeight")));
			this.TriggerBtnListBox.ItemHeight = ((int)(resources.GetObject("TriggerBtnListBox.ItemHeight")));
			this.TriggerBtnListBox.Items.AddRange(new object[] {
																   resources.GetString("TriggerBtnListBox.Items"),
																   resources.GetString("TriggerBtnListBox.Items1"),
																   resources.GetString("TriggerBtnListBox.Items2"),
																   resources.GetString("TriggerBtnListBox.Items3"),
																   resources.GetString("TriggerBtnListBox.Items4"),
																   resources.GetString("TriggerBtnListBox.Items5"),
																   resources.GetString("TriggerBtnListBox.Items6"),
																   resources.GetString("TriggerBtnListBox.Items7"),
																   resources.GetString("TriggerBtnListBox.Items8"),
																   resources.GetString("TriggerBtnListBox.Items9"),
																   resources.GetString("TriggerBtnListBox.Items10"),
																   resources.GetString("TriggerBtnListBox.Items11")});
			this.TriggerBtnListBox.Location = ((System.Drawing.Point)(resources.GetObject("TriggerBtnListBox.Location")));
			this.TriggerBtnListBox.Name = "TriggerBtnListBox";
			this.TriggerBtnListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TriggerBtnListBox.RightToLeft")));
			this.TriggerBtnListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("TriggerBtnListBox.ScrollAlwaysVisible")));
			this.TriggerBtnListBox.Size = ((System.Drawing.Size)(resources.GetObject("TriggerBtnListBox.Size")));
			this.TriggerBtnListBox.TabIndex = ((int)(resources.GetObject("TriggerBtnListBox.TabIndex")));
			this.TriggerBtnListBox.Visible = ((bool)(resources.GetObject("TriggerBtnListBox.Visible")));
			this.TriggerBtnListBox.DoubleClick += new System.EventHandler(this.TriggerBtnListBox_DoubleClick);
			// 
			// SelectTriggerPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.TriggerBtnListBox);
			this.Controls.Add(this.SelectTriggerlabel);
			this.Controls.Add(this.CreateTriggerBtnlabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SelectTriggerPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		#region IVeldaLorDialogInit メンバ
		/// <summary>
		/// 文字列の初期化処理
		/// </summary>
		public void InitializeString()
		{
			this.SelectTriggerlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SelectTrigger");
			this.CreateTriggerBtnlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CreateButton");
		}

		/// <summary>
		/// IDataBindingの設定
		/// </summary>
		public void InitializeDataBindings()
		{
		}

		/// <summary>
		/// コントロールのプロパティの初期化
		/// </summary>
		public void InitializeControls()
		{
		}
		#endregion


		#region レイアウト制御メソッド
		/// <summary>
		/// マウスポインタがコントロールの領域外になったとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddNodelabel_MouseLeave(object sender, System.EventArgs e)
		{
			// The cast relies on this handler being wired only to Label controls, as
			// InitializeComponent does.
			Label addBtnLabel = (Label) sender;
			addBtnLabel.BackColor = this.DefaultColor;
		}

		/// <summary>
		/// マウスポインタがコントロールの領域に入ったとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddNodelabel_MouseEnter(object sender, System.EventArgs e)
		{
			Label addBtnLabel = (Label) sender;
			addBtnLabel.BackColor = this.SelectColor;
		}

		/// <summary>
		/// マウスのボタンが押下されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Nodelabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( sender.Equals( this.CreateTriggerBtnlabel ) )
			{					
				// マクロ起動トリガボタンの作成処理
				MessageBox.Show("起動条件ボタンを作成");
			}
			else if( sender.Equals( this.SelectTriggerlabel ) )
			{
				// 一覧のマクロ起動ボタンを起動
				MessageBox.Show("起動条件を選択");
			}

			// Reached for any mouse button on either label, so every press dismisses the popup.
			this.Close();
		}
		#endregion

		private void TriggerBtnListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when no entry is selected, so the popup stays open and the
			// stored name keeps its previous value.
			if (TriggerBtnListBox.SelectedIndex < 0)
			{
				return;
			}
			this.m_strSelectedObjName = this.TriggerBtnListBox.Items[TriggerBtnListBox.SelectedIndex].ToString();
			this.Close();
		}

		public string SelectedObjName
		{
			get
			{
				// Null until a list entry has been double-clicked.
				return this.m_strSelectedObjName;
			}
		}
	}
}
