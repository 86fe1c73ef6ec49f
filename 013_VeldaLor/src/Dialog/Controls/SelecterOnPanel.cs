/*
 * Base for small pop-up pickers. A subclass supplies a column of labels and an image list, then
 * opens the window beside a control with Show or ShowDialog and reads the choice back afterwards.
 * Hovering a label changes its background. Clicking a label sends its Name through the virtual
 * GetCurrentSelectedPanel, and the returned index is stored as the current selection before the
 * window closes. Img, ImgNum and the indexer all read from the list GetCurrentImageList returns,
 * so a subclass must override it with a non-null list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using VeldaLor.Util;
using APSTCommon.Controls;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// Panelタイプのコントロールをpulldown形式にする。
	/// </summary>
	public class SelecterOnPanel : OutRangeClickPanel
	{
		private static readonly Color DefaultColor = SystemColors.ControlLightLight;
		private static readonly Color SelectColor = SystemColors.ControlLight;

		#region Properties

		/// <summary>
		/// カレントのイメージを返す
		/// </summary>
		public Image Img
		{
			get
			{
				// Example: with three images and selection 3, the check fails and null comes back.
				if(this.GetCurrentImageList().Images.Count > this.SelectedObj)
					return this.GetCurrentImageList().Images[this.SelectedObj];
				else
					return null;
			}
		}
		/// <summary>
		/// イメージの番号を取得・設定する
		/// </summary>
		public int ImgNum
		{
			get
			{
				return this.SelectedObj;
			}
			set
			{
				// Out-of-range values fall back to 0; for example, with three images, setting 5
				// stores 0.
				if(this.GetCurrentImageList().Images.Count > value)
					this.SelectedObj = value;
				else
					this.SelectedObj = 0;
			}
		}
		/// <summary>
		/// パネル選択判定
		/// </summary>
		public bool bGetCurrentSelected
		{
			get{return this.bGetCurrentSelectedPanel;}
		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private int SelectedObj = 0;

		//オブジェクトが選択されているかを判定する
		//true	:選択されている
		//false	:選択されていない
		private bool bGetCurrentSelectedPanel = false;

		#region	Methodds

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SelecterOnPanel()
		{
			// Windows フォーム デザイナ サポートに必要です。

			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelecterOnPanel));
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SelecterOnPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
		}
		#endregion

		/// <summary>
		/// カレントのオブジェクトを取得する。
		/// </summary>
		protected virtual int GetCurrentSelectedPanel(string labelname)
		{
			// Set by every subclass override that calls this base method and never cleared, so it
			// reports whether any pick has been made.
			bGetCurrentSelectedPanel = true;
			return 0;
		}

		/// <summary>
		/// カレントのイメージリストを取得する。
		/// </summary>
		/// <returns></returns>
		protected virtual ImageList GetCurrentImageList()
		{
			return null;
		}

        #region Events

        protected void Selected_MouseEnter(object sender, EventArgs e)
		{
			Label selected = (Label)sender;
			selected.BackColor = SelectColor;
		}

		protected void Selected_MouseLeave(object sender, EventArgs e)
		{
			Label selected = (Label)sender;
			selected.BackColor = DefaultColor;
		}

		protected void SelectItem_Click(object sender, EventArgs e)
		{
			try
			{
				Label selected = (Label)sender;

				// The stored index is what ImgNum and Img report after the window closes.
				this.SelectedObj = GetCurrentSelectedPanel(selected.Name);
			}
			catch(VeldaLorException)
			{
				VeldaLorErrMgr.ErrShow("VeldaLor.CannotConvertToPanelID", VeldaLorErrMgr.VeldaLorNG);
				this.SelectedObj = 0;
			}
			// Closing runs both after success and after the handled error.
			this.Close();
		}
		#endregion

		/// <summary>
		/// 表示する
		/// </summary>
		/// <param name="control">表示基準コントロール</param>
		public void ShowDialog(Control control)
		{
			if(control != null)
			{
				//コントロールの右上に表示する
				Rectangle res = Screen.PrimaryScreen.Bounds;
				Point p = new Point(control.Right, control.Top);
				// Right and Top are in the parent's coordinates, so they are converted to screen
				// coordinates to put this window's corner at the control's top-right. A null
				// control shows nothing.
				Point sp = control.Parent.PointToScreen(p);
				this.Location = sp;

				base.ShowDialog((IWin32Window)control.Parent);
			}
		}

		/// <summary>
		/// 非モーダルウィンドウ表示
		/// </summary>
		/// <param name="control"></param>
		public void Show(Control control)
		{
			if(control != null)
			{
				Rectangle res = Screen.PrimaryScreen.Bounds;
				Point p = new Point(control.Right, control.Top);
				Point sp = control.Parent.PointToScreen(p);
				this.Location = sp;

				this.Show();
			}
		}
		#endregion

		#region インデクサ

		/// <summary>
		/// インデクサ。指定位置のイメージを取得する。
		/// </summary>
		public Image this[int index]
		{
			get
			{
				// Indexes outside 0 to Count minus one return null instead of throwing.
				ImageList ils = GetCurrentImageList();
				if(0 <= index && index < ils.Images.Count)
					return ils.Images[index];
				return null;
			}
		}
		#endregion
	}
}
