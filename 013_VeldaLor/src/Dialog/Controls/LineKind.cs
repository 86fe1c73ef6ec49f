/*
 * Drop-down panel of eight line-pattern choices. Each label shows one picture from the image list.
 * A click passes the label's Name to the base class handler, which maps it to an index and closes
 * the panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaLor.Util;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// 線種選択パネルのユーザコントロール
	/// </summary>
	public class LineKind: SelecterOnPanel
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label Solid;
		private System.Windows.Forms.Label RoundDot;
		private System.Windows.Forms.Label SquarDot;
		private System.Windows.Forms.Label DashDot;
		private System.Windows.Forms.Label LongDash;
		private System.Windows.Forms.Label LongDashDot;
		private System.Windows.Forms.Label LongDashDotDot;
		private System.Windows.Forms.Label Dash;
		private System.Windows.Forms.ImageList LineKindImg;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LineKind() :
			base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ウィンドウ削除
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region カレントオブジェクト取得

		/// <summary>
		/// カレントのオブジェクトを取得する
		/// </summary>
		protected override int GetCurrentSelectedPanel(string labelname)
		{
			// Names not listed here, such as a misspelt Name, fall through to index 0, the Solid
			// entry.
			int selected = 0;
			switch(labelname)
			{
				case "Solid":		selected = 0; break;
				case "RoundDot":	selected = 1; break;
				case "SquarDot":	selected = 2; break;
				case "Dash":		selected = 3; break;
				case "DashDot":		selected = 4; break;
				case "LongDash":	selected = 5; break;
				case "LongDashDot":	selected = 6; break;
				case "LongDashDotDot":
					selected = 7; break;
				default: 
					break;
			}

			// Sets the base class's selection flag; its return value is not used.
			base.GetCurrentSelectedPanel(labelname);
			return selected;
		}

		/// <summary>
		/// カレントのイメージリストを取得する。
		/// </summary>
		/// <returns></returns>
		protected override ImageList GetCurrentImageList()
		{
			return this.LineKindImg;
		}
		#endregion

		/// <summary>
		/// Labels stack 16 pixels apart, from y 0 to 112. Each label's ImageIndex must equal the
		/// index the switch above returns for its Name.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LineKind));
			this.LineKindImg = new System.Windows.Forms.ImageList(this.components);
			this.Solid = new System.Windows.Forms.Label();
			this.RoundDot = new System.Windows.Forms.Label();
			this.SquarDot = new System.Windows.Forms.Label();
			this.Dash = new System.Windows.Forms.Label();
			this.DashDot = new System.Windows.Forms.Label();
			this.LongDash = new System.Windows.Forms.Label();
			this.LongDashDot = new System.Windows.Forms.Label();
			this.LongDashDotDot = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// LineKindImg
			// 
			this.LineKindImg.ImageSize = new System.Drawing.Size(64, 14);
			this.LineKindImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LineKindImg.ImageStream")));
			this.LineKindImg.TransparentColor = System.Drawing.Color.White;
			// 
			// Solid
			// 
			this.Solid.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Solid.BorderStyle = BorderStyle.FixedSingle;
			this.Solid.ImageIndex = 0;
			this.Solid.ImageList = this.LineKindImg;
			this.Solid.Location = new System.Drawing.Point(0, 0);
			this.Solid.Name = "Solid";
			this.Solid.Size = new System.Drawing.Size(72, 16);
			this.Solid.TabIndex = 0;
			this.Solid.Click += new System.EventHandler(this.SelectItem_Click);
			this.Solid.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.Solid.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// RoundDot
			// 
			this.RoundDot.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.RoundDot.BorderStyle = BorderStyle.FixedSingle;
			this.RoundDot.ImageIndex = 1;
			this.RoundDot.ImageList = this.LineKindImg;
			this.RoundDot.Location = new System.Drawing.Point(0, 16);
			this.RoundDot.Name = "RoundDot";
			this.RoundDot.Size = new System.Drawing.Size(72, 16);
			this.RoundDot.TabIndex = 0;
			this.RoundDot.Click += new System.EventHandler(this.SelectItem_Click);
			this.RoundDot.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.RoundDot.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// SquarDot
			// 
			this.SquarDot.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.SquarDot.BorderStyle = BorderStyle.FixedSingle;
			this.SquarDot.ImageIndex = 2;
			this.SquarDot.ImageList = this.LineKindImg;
			this.SquarDot.Location = new System.Drawing.Point(0, 32);
			this.SquarDot.Name = "SquarDot";
			this.SquarDot.Size = new System.Drawing.Size(72, 16);
			this.SquarDot.TabIndex = 0;
			this.SquarDot.Click += new System.EventHandler(this.SelectItem_Click);
			this.SquarDot.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.SquarDot.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// Dash
			// 
			this.Dash.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Dash.BorderStyle = BorderStyle.FixedSingle;
			this.Dash.ImageIndex = 3;
			this.Dash.ImageList = this.LineKindImg;
			this.Dash.Location = new System.Drawing.Point(0, 48);
			this.Dash.Name = "Dash";
			this.Dash.Size = new System.Drawing.Size(72, 16);
			this.Dash.TabIndex = 0;
			this.Dash.Click += new System.EventHandler(this.SelectItem_Click);
			this.Dash.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.Dash.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// DashDot
			// 
			this.DashDot.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.DashDot.BorderStyle = BorderStyle.FixedSingle;
			this.DashDot.ImageIndex = 4;
			this.DashDot.ImageList = this.LineKindImg;
			this.DashDot.Location = new System.Drawing.Point(0, 64);
			this.DashDot.Name = "DashDot";
			this.DashDot.Size = new System.Drawing.Size(72, 16);
			this.DashDot.TabIndex = 0;
			this.DashDot.Click += new System.EventHandler(this.SelectItem_Click);
			this.DashDot.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.DashDot.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// LongDash
			// 
			this.LongDash.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.LongDash.BorderStyle = BorderStyle.FixedSingle;
			this.LongDash.ImageIndex = 5;
			this.LongDash.ImageList = this.LineKindImg;
			this.LongDash.Location = new System.Drawing.Point(0, 80);
			this.LongDash.Name = "LongDash";
			this.LongDash.Size = new System.Drawing.Size(72, 16);
			this.LongDash.TabIndex = 0;
			this.LongDash.Click += new System.EventHandler(this.SelectItem_Click);
			this.LongDash.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.LongDash.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// LongDashDot
			// 
			this.LongDashDot.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.LongDashDot.BorderStyle = BorderStyle.FixedSingle;
			this.LongDashDot.ImageIndex = 6;
			this.LongDashDot.ImageList = this.LineKindImg;
			this.LongDashDot.Location = new System.Drawing.Point(0, 96);
			this.LongDashDot.Name = "LongDashDot";
			this.LongDashDot.Size = new System.Drawing.Size(72, 16);
			this.LongDashDot.TabIndex = 0;
			this.LongDashDot.Click += new System.EventHandler(this.SelectItem_Click);
			this.LongDashDot.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.LongDashDot.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// LongDashDotDot
			// 
			this.LongDashDotDot.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.LongDashDotDot.BorderStyle = BorderStyle.FixedSingle;
			this.LongDashDotDot.ImageIndex = 7;
			this.LongDashDotDot.ImageList = this.LineKindImg;
			this.LongDashDotDot.Location = new System.Drawing.Point(0, 112);
			this.LongDashDotDot.Name = "LongDashDotDot";
			this.LongDashDotDot.Size = new System.Drawing.Size(72, 16);
			this.LongDashDotDot.TabIndex = 0;
			this.LongDashDotDot.Click += new System.EventHandler(this.SelectItem_Click);
			this.LongDashDotDot.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.LongDashDotDot.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// LineKind
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(72, 129);
			this.Controls.Add(this.Solid);
			this.Controls.Add(this.RoundDot);
			this.Controls.Add(this.SquarDot);
			this.Controls.Add(this.Dash);
			this.Controls.Add(this.DashDot);
			this.Controls.Add(this.LongDash);
			this.Controls.Add(this.LongDashDot);
			this.Controls.Add(this.LongDashDotDot);
			this.Name = "LineKind";
			this.Text = "LineKind";
			this.ResumeLayout(false);

		}
	}
}
