/*
 * Shapes the control into an arrow-tipped N or Z outline by clipping it to a region rather than by
 * drawing on it. RePaint turns the layout, the arrow rate and the current size into three polygons
 * and assigns them as the Region. It runs on every paint, on every resize and on each change of
 * the arrow rate, while a ZNType change takes effect only at the next paint or resize.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// 前後の矢印ラベルコントロールクラス
	/// </summary>
	public class ZNArrowLabel : System.Windows.Forms.Control
	{
		#region メンバー変数
		private int m_ZNType = 0;					//0 = 左右, 1 = 上下
		private int m_ArrowRateOfCtrl = 5;		//矢印のサイズ %
		private System.ComponentModel.Container components = null;
		#endregion

		#region プロパティ
		/// <summary>
		/// ZNType
		/// </summary>
		public int ZNType
		{
			get { return m_ZNType; }
			set
			{
				// Any value outside 0..1 falls back to 0, so setting 2 yields the left/right
				// layout.
				if(0 <= value && value <= 1)
					m_ZNType = value;
				else
					m_ZNType = 0;
			}
		}

		/// <summary>
		/// 矢印レート %
		/// </summary>
		public int ArrowRateOfCtrl
		{
			get { return m_ArrowRateOfCtrl; }
			set
			{
				// Outside 1..40 the rate resets to 5, so 0 and 41 both give 5.
				if(1 <= value && value <= 40)
					m_ArrowRateOfCtrl = value;
				else
					m_ArrowRateOfCtrl = 5;
				RePaint();
			}
		}
		#endregion

		public ZNArrowLabel()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			BackColor = Color.FromArgb(0x040000FF);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		private void RePaint()
		{
			// Winding fill decides how the overlapping polygons combine; under Alternate fill
			// their shared areas would be cut out as holes.
			System.Drawing.Drawing2D.GraphicsPath	gp = new System.Drawing.Drawing2D.GraphicsPath(FillMode.Winding);
			float width, arrowWidth;
			float lblWidth = (float)this.Width;
			float lblHeight = (float)this.Height;
			float ratio = (float)m_ArrowRateOfCtrl;

			// configuration for arrow
			if(0 == m_ZNType)
				width = (ratio/100.0f) * lblWidth;
			else
				width = (ratio/100.0f) * lblHeight;

			// The arrow size is the rate as a percent of the width (layout 0) or the height
			// (layout 1); a 200x100 control at 5% in layout 0 gives width 10 and a bar thickness
			// arrowWidth of about 3.33.
			arrowWidth = width/3;

			switch(m_ZNType)
			{
				case 0:	//left / right
					PointF[] point1 = {	new PointF(width/3,			0),
										new PointF(width/3,			lblHeight),
										new PointF(width/3+arrowWidth,	lblHeight),
										new PointF(width/3+arrowWidth,	0)};
					gp.AddPolygon(point1);

					// In that example the left bar spans x 3.33 to 6.67, and this diagonal joins
					// its bottom to the top of the right bar at x 193.33 to 196.67.
					PointF[] point2 = {	new PointF(width/3,			lblHeight),
										new PointF(width/3+arrowWidth,	lblHeight),
										new PointF(lblWidth-width/3,		0),
										new PointF(lblWidth-(width/3+arrowWidth),	0)};
					gp.AddPolygon(point2);

					// The right bar ends at y 95, which is the height minus width/2, where a head
					// spanning x 190 to 200 points down to its tip at (195, 100).
					PointF[] point3 = {	new PointF(lblWidth-width/3,		0),
										new PointF(lblWidth-(width/3+arrowWidth),	0),
										new PointF(lblWidth-(width/3+arrowWidth), lblHeight-width/2),
										new PointF(lblWidth-width,			lblHeight-width/2),
										new PointF(lblWidth-width/2,		lblHeight),
										new PointF(lblWidth,					lblHeight-width/2),
										new PointF(lblWidth-width/3,		lblHeight-width/2)};
					gp.AddPolygon(point3);
					break;
				case 1:	//up / down
					// Layout 1 is the same figure turned: a top bar, a diagonal to the lower left,
					// then a bottom bar ending in a head that points right.
					PointF[] pointT1 = {	new PointF(0,	width/3),
											new PointF(0,	width/3+arrowWidth),
											new PointF(lblWidth,	width/3+arrowWidth),
											new PointF(lblWidth,	width/3)};
					gp.AddPolygon(pointT1);

					PointF[] pointT2 = {	new PointF(lblWidth,	width/3+arrowWidth),
											new PointF(lblWidth,	width/3),
											new PointF(0,			lblHeight-(arrowWidth+width/3)),
											new PointF(0,			lblHeight-width/3)};
					gp.AddPolygon(pointT2);

					PointF[] pointT3 = {	new PointF(0,			lblHeight-(arrowWidth+width/3)),
											new PointF(0,			lblHeight-width/3),
											new PointF(lblWidth-width/2,	lblHeight-width/3),
											new PointF(lblWidth-width/2,	lblHeight),
											new PointF(lblWidth,			lblHeight-width/2),
											new PointF(lblWidth-width/2,	lblHeight-width),
											new PointF(lblWidth-width/2,	lblHeight-(arrowWidth+width/3))};
					gp.AddPolygon(pointT3);
					break;
			}

			// Only the area inside the path stays visible and responds to the mouse.
			this.Region = new Region(gp);
			gp.Dispose();
		}

		// コントロールの外観を変更
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			RePaint();
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			RePaint();
		}
	}
}
