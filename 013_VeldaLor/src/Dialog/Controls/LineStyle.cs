/*
 * Drop-down panel of three line-form choices, built like the line-pattern panel. Each label shows
 * one image, and a click turns its Name into an index through the override below before the base
 * class closes the panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaLor.Util;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// 線の形式選択パネル
	/// </summary>
	public class LineStyle : SelecterOnPanel
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label Front;
		private System.Windows.Forms.Label Rear;
		private System.Windows.Forms.Label Dual;
		private System.Windows.Forms.ImageList LineStyleImg;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LineStyle() : 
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
			// An unknown Name yields 0, so the Front entry becomes the fallback.
			int selected = 0;
			switch(labelname)
			{
				case "Front":	selected = 0; break;
				case "Rear":	selected = 1; break;
				case "Dual":	selected = 2; break;
				default: 
					break;
			}
			base.GetCurrentSelectedPanel(labelname);
			return selected;
		}

		/// <summary>
		/// カレントのイメージリストを取得する。
		/// </summary>
		/// <returns></returns>
		protected override ImageList GetCurrentImageList()
		{
			return this.LineStyleImg;
		}
		#endregion

		/// <summary>
		/// Rear at y 16 and Dual at y 32 sit under Front, with ImageIndex 1 and 2 matching the
		/// switch results.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LineStyle));
			this.LineStyleImg = new System.Windows.Forms.ImageList(this.components);
			this.Front = new System.Windows.Forms.Label();
			this.Rear = new System.Windows.Forms.Label();
			this.Dual = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// LineStyleImg
			// 
			this.LineStyleImg.ImageSize = new System.Drawing.Size(64, 14);
			this.LineStyleImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LineStyleImg.ImageStream")));
			this.LineStyleImg.TransparentColor = System.Drawing.Color.White;
			// 
			// Front
			// 
			this.Front.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Front.BorderStyle = BorderStyle.FixedSingle;
			this.Front.ImageIndex = 0;
			this.Front.ImageList = this.LineStyleImg;
			this.Front.Location = new System.Drawing.Point(0, 0);
			this.Front.Name = "Front";
			this.Front.Size = new System.Drawing.Size(72, 16);
			this.Front.TabIndex = 0;
			this.Front.Click += new System.EventHandler(this.SelectItem_Click);
			this.Front.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.Front.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// Rear
			// 
			this.Rear.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Rear.BorderStyle = BorderStyle.FixedSingle;
			this.Rear.ImageIndex = 1;
			this.Rear.ImageList = this.LineStyleImg;
			this.Rear.Location = new System.Drawing.Point(0, 16);
			this.Rear.Name = "Rear";
			this.Rear.Size = new System.Drawing.Size(72, 16);
			this.Rear.TabIndex = 0;
			this.Rear.Click += new System.EventHandler(this.SelectItem_Click);
			this.Rear.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.Rear.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// Dual
			// 
			this.Dual.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Dual.BorderStyle = BorderStyle.FixedSingle;
			this.Dual.ImageIndex = 2;
			this.Dual.ImageList = this.LineStyleImg;
			this.Dual.Location = new System.Drawing.Point(0, 32);
			this.Dual.Name = "Dual";
			this.Dual.Size = new System.Drawing.Size(72, 16);
			this.Dual.TabIndex = 0;
			this.Dual.Click += new System.EventHandler(this.SelectItem_Click);
			this.Dual.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.Dual.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// LineStyle
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(72, 49);
			this.Controls.Add(this.Front);
			this.Controls.Add(this.Rear);
			this.Controls.Add(this.Dual);
			this.Name = "LineStyle";
			this.Text = "LineKind";
			this.ResumeLayout(false);

		}
	}
}
