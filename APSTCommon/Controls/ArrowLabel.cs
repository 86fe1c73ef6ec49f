using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace APSTCommon.Controls
{
	/// <summary>
	/// A horizontal arrow across the label, in its BackColor: pointing right, or left when Reverse.
	/// ArrowWidth is the length of its head.
	/// </summary>
	public class ArrowLabel : Label
	{
		private int m_ArrowWidth = 10;
		private bool m_Reverse = false;

		public int ArrowWidth
		{
			get { return m_ArrowWidth; }
			set { m_ArrowWidth = value; SetArrow(); }
		}

		public bool Reverse
		{
			get { return m_Reverse; }
			set { m_Reverse = value; SetArrow(); }
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			SetArrow();
		}

		private void SetArrow()
		{
			float w = Width, h = Height, head = Math.Min(m_ArrowWidth, Width), shaft = h / 3;
			PointF[] points = {
				new PointF(0, shaft), new PointF(w - head, shaft), new PointF(w - head, 0), new PointF(w, h / 2),
				new PointF(w - head, h), new PointF(w - head, h - shaft), new PointF(0, h - shaft) };
			if (m_Reverse)
			{
				for (int i = 0; i < points.Length; i++)
				{
					points[i].X = w - points[i].X;
				}
			}
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(points);
			Region = new Region(path);
		}
	}
}
