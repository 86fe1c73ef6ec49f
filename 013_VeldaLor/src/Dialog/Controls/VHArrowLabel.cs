/*
 * Turns a label into a single arrow by clipping it to a polygon. VHType 0 gives a downward arrow
 * along the left edge and VHType 1 a rightward arrow along the top edge. RePaint builds seven
 * vertices from the control's size and ArrowRateOfCtrl and sets them as the control's Region, so
 * only the arrow area is shown. It runs on every paint, on every resize and whenever
 * ArrowRateOfCtrl is set.
 */
namespace VeldaLor.Dialog.Controls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// 垂直方向・水平方向矢印
	/// </summary>
	public class VHArrowLabel : System.Windows.Forms.Label
	{
		#region 変数宣言
		/// <summary>垂直水平タイプ</summary>
		private int		m_VHType = 0;
		/// <summary>タメ</summary>
		private	int		m_ArrowRateOfCtrl = 5;
		#endregion

		#region プロパティ
		public int VHType
		{
			get {return m_VHType;}
			set {
				// Values outside 0 to 1 fall back to 0. This setter does not redraw, so a change
				// appears at the next paint or resize.
				if( (0 <= value) && (value <= 1) )
					m_VHType = value;
				else
					m_VHType = 0;
			}
		}
		public int ArrowRateOfCtrl
		{
			get {return m_ArrowRateOfCtrl;}
			set {
				// Accepts 1 to 40 percent; any other value becomes 5, and the shape is rebuilt at
				// once.
				if( (1 <= value) && (value <= 40) )
					m_ArrowRateOfCtrl = value;
				else
					m_ArrowRateOfCtrl = 5;

				RePaint();
			}
		}
		#endregion

		/// <summary>
		/// 必要なデザイナ変数。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VHArrowLabel()
		{
			// このコードは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// 透明な背景色を使えるようにする
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// 背景を透明色にする
			this.BackColor = Color.FromArgb( 0x040000FF );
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

		#region Component Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region 描画
		/// <summary>
		/// 矢印を描画する
		/// </summary>
		private void RePaint()
		{
			GraphicsPath	RegionPath;
			RegionPath = new GraphicsPath( System.Drawing.Drawing2D.FillMode.Winding );

			// コントロールの描画可能領域計算
			float Length;
			float Width			= this.Width;
			float Height		= this.Height;
			// Held as a float so dividing by 100 keeps the fraction; in integer math 5 / 100 would
			// be 0.
			float ArrowRateOfCtrl	= m_ArrowRateOfCtrl;

			// 矢印のタメ
			if( m_VHType == 0)
				Length			= ArrowRateOfCtrl / 100 * Width;
			else
				Length			= ArrowRateOfCtrl / 100 * Height;
			// Example: a vertical arrow 60 wide at rate 5 gives Length 3 and Thickness 1, so the
			// shaft spans x 1 to 2 and the head is 3 pixels wide and 1.5 tall, tipped at the
			// bottom edge.
			float Thickness		= Length / 3;

			PointF[] PolygonVertices;
			switch(m_VHType)
			{
				case 0:
					// 垂直矢印の頂点
					PolygonVertices = new PointF[ 7 ];
					PolygonVertices[ 0 ] =  new PointF( Length / 3				, 0						);
					PolygonVertices[ 1 ] =  new PointF( Length / 3				, Height - Length / 2	);
					PolygonVertices[ 2 ] =  new PointF( 0						, Height - Length / 2	);
					PolygonVertices[ 3 ] =  new PointF( Length / 2				, Height				);
					PolygonVertices[ 4 ] =  new PointF( Length					, Height - Length / 2	);
					PolygonVertices[ 5 ] =  new PointF( Length / 3 + Thickness	, Height - Length / 2	);
					PolygonVertices[ 6 ] =  new PointF( Length / 3 + Thickness	, 0						);
					RegionPath.AddPolygon( PolygonVertices );
					break;
				case 1:
					// 水平矢印の頂点
					PolygonVertices = new PointF[ 7 ];
					PolygonVertices[ 0 ] =  new PointF( 0		, Length / 3				);
					PolygonVertices[ 1 ] =  new PointF( 0		, Length / 3 + Thickness	);
					PolygonVertices[ 2 ] =  new PointF( Width - Length / 2	, Length / 3 + Thickness );
					PolygonVertices[ 3 ] =  new PointF( Width - Length / 2	, Length					);
					PolygonVertices[ 4 ] =  new PointF( Width				, Length / 2			);
					PolygonVertices[ 5 ] =  new PointF( Width - Length / 2	, 0							);
					PolygonVertices[ 6 ] =  new PointF( Width - Length / 2	, Length / 3				);
					RegionPath.AddPolygon( PolygonVertices );
					break;
			}
			// 矢印描画領域を決定する
			this.Region	= new Region( RegionPath );
			// The Region keeps its own copy of the path's shape, so the path can be disposed here.
			RegionPath.Dispose();
		}

		/// <summary>
		/// オーバーライドして描画処理を行う
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			RePaint();
		}
		/// <summary>
		/// オーバーライドして描画処理を行う
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			RePaint();
		}
		#endregion
	}
}
