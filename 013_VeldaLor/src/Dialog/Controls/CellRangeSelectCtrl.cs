/*
 * A user control that shows a cell range as absolute A1 text in a read-only text box and keeps it
 * parsed as a sheet name plus 1-based start and end points. SetParentRangeCtrl stores the parent
 * ICellRangeCtrl and parses the parent's string into SheetName, StartPoint and EndPoint. It then
 * rebuilds the text and pushes it back to the parent. ChangeRange grows or shifts those points,
 * clamps them, and pushes the rebuilt text again. The button hands the current text to the parent
 * for interactive selection. Mode controls both parsing and whether an end cell is written, so it
 * takes effect only for parses and rebuilds that come after it is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using VeldaLor.Util;
using VeldaLor.Interface;
using VeldaLor.RunOrderList.ExcelManage;
using VeldaLor.OCXDefine;
using VeldaLor.UtilStr;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// Summary description for CellRangeSelectCtrl.
	/// </summary>
	public partial class CellRangeSelectCtrl : System.Windows.Forms.UserControl, IVeldaLorDialogInit, ICellRangeSelectCtrl
	{
		// ベース処理１ タイトルラベル
		private System.Windows.Forms.Label CellRangeLabel;
		// ベース処理２ テキストボックス
		private System.Windows.Forms.TextBox CellRangetextBox;
		// ベース処理３ ボタン
		private System.Windows.Forms.Button RangeSelectBtn;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region フィールド

		/// <summary>
		/// Assigned only in SetParentRangeCtrl; ChangeRange and the button handler call it without
		/// a null check, so SetParentRangeCtrl must run before either.
		/// </summary>
		ICellRangeCtrl	m_ipCellRangeCtrl;
		/// <summary>
		/// Passed by ref to AnalysisRangeString, which assigns it only when a sheet prefix is
		/// found, so a string without one keeps the previous name.
		/// </summary>
		string			SheetName;
		/// <summary>
		/// X is the 1-based column and Y the 1-based row of the first cell; EndPoint holds the last
		/// cell the same way.
		/// </summary>
		Point			StartPoint;
		Point			EndPoint;
		CellSelectedMode	Mode;
		bool			m_bDialogCloseWhenCellSelecting = false;
		string			HashDataKey;
		/// <summary>
		/// When true, SetCellSelectMode leaves the label text alone instead of reloading it for the
		/// new mode.
		/// </summary>
		bool			isStaticTitleByMode;
		#endregion
		#region プロパティ
		public Rectangle	RangeRect
		{
			get
			{
				// The end point goes into the width and height arguments as it stands, so Width
				// and Height carry the end column and row, not a span.
				return new Rectangle( StartPoint.X, StartPoint.Y, EndPoint.X, EndPoint.Y );
			}
		}
		public bool	DialogCloseWhenCellSelecting
		{
			get{ return	m_bDialogCloseWhenCellSelecting; }
			set{ m_bDialogCloseWhenCellSelecting = value; }
		}
		#endregion
		#region 正規表現単語
		// シート名
		private readonly	string	SheetNameRegEx	= @"^[^\:\\\/\[\*]*?!";

		// セル範囲表記(開始)
		private readonly	string	StartCellRegEx	= @"^(\$?[A-Za-z]+\$?[1-9][0-9]{0,})?\:";

		// セル範囲表記(終端)
		private readonly	string	EndCellRegEx	=@"^\$?[A-Za-z]+\$?[1-9][0-9]{0,}";
		/// <summary>
		/// Raised only from SetParentRangeCtrl after a successful parse; ChangeRange updates the
		/// parent but does not raise it.
		/// </summary>
		public event SendStringEventHandler OnChangeCellRange;
		private string A1RefMethodRegEx
		{
			get { return ExcelVersionAbsolution.A1RefMethodRegEx; }
		}

		private string R1C1RefMethodRegEx
		{
			get { return ExcelVersionAbsolution.R1C1RefMethodRegEx; }
		}

		private string A1RefNumMethodRegEx
		{
			get { return ExcelVersionAbsolution.A1RefNumMethodRegEx; }
		}

		private string A1RefNumOneMethodRegEx
		{
			get { return ExcelVersionAbsolution.A1RefNumOneMethodRegEx; }
		}

		#endregion

		#region このクラスが使用するリソースのクリーンアップ 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
				// ベース処理３がnullでない場合は、イメージを開放する
				if( RangeSelectBtn != null )
				{
					if( RangeSelectBtn.Image != null )
					{
						RangeSelectBtn.Image.Dispose();
					}
					RangeSelectBtn.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CellRangeSelectCtrl));
			this.CellRangeLabel = new System.Windows.Forms.Label();
			this.CellRangetextBox = new System.Windows.Forms.TextBox();
			this.RangeSelectBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// CellRangeLabel
			// 
			this.CellRangeLabel.AccessibleDescription = resources.GetString("CellRangeLabel.AccessibleDescription");
			this.CellRangeLabel.AccessibleName = resources.GetString("CellRangeLabel.AccessibleName");
			this.CellRangeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangeLabel.Anchor")));
			this.CellRangeLabel.AutoSize = ((bool)(resources.GetObject("CellRangeLabel.AutoSize")));
			this.CellRangeLabel.BackColor = System.Drawing.SystemColors.Control;
			this.CellRangeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangeLabel.Dock")));
			this.CellRangeLabel.Enabled = ((bool)(resources.GetObject("CellRangeLabel.Enabled")));
			this.CellRangeLabel.Font = ((System.Drawing.Font)(resources.GetObject("CellRangeLabel.Font")));
			this.CellRangeLabel.Image = ((System.Drawing.Image)(resources.GetObject("CellRangeLabel.Image")));
			this.CellRangeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellRangeLabel.ImageAlign")));
			this.CellRangeLabel.ImageIndex = ((int)(resources.GetObject("CellRangeLabel.ImageIndex")));
			this.CellRangeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangeLabel.ImeMode")));
			this.CellRangeLabel.Location = ((System.Drawing.Point)(resources.GetObject("CellRangeLabel.Location")));
			this.CellRangeLabel.Name = "CellRangeLabel";
			this.CellRangeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangeLabel.RightToLeft")));
			this.CellRangeLabel.Size = ((System.Drawing.Size)(resources.GetObject("CellRangeLabel.Size")));
			this.CellRangeLabel.TabIndex = ((int)(resources.GetObject("CellRangeLabel.TabIndex")));
			this.CellRangeLabel.Text = resources.GetString("CellRangeLabel.Text");
			this.CellRangeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellRangeLabel.TextAlign")));
			this.CellRangeLabel.Visible = ((bool)(resources.GetObject("CellRangeLabel.Visible")));
			// 
			// CellRangetextBox
			// 
			this.CellRangetextBox.AccessibleDescription = resources.GetString("CellRangetextBox.AccessibleDescription");
			this.CellRangetextBox.AccessibleName = resources.GetString("CellRangetextBox.AccessibleName");
			this.CellRangetextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangetextBox.Anchor")));
			this.CellRangetextBox.AutoSize = ((bool)(resources.GetObject("CellRangetextBox.AutoSize")));
			this.CellRangetextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellRangetextBox.BackgroundImage")));
			this.CellRangetextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangetextBox.Dock")));
			this.CellRangetextBox.Enabled = ((bool)(resources.GetObject("CellRangetextBox.Enabled")));
			this.CellRangetextBox.Font = ((System.Drawing.Font)(resources.GetObject("CellRangetextBox.Font")));
			this.CellRangetextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangetextBox.ImeMode")));
			this.CellRangetextBox.Location = ((System.Drawing.Point)(resources.GetObject("CellRangetextBox.Location")));
			this.CellRangetextBox.MaxLength = ((int)(resources.GetObject("CellRangetextBox.MaxLength")));
			this.CellRangetextBox.Multiline = ((bool)(resources.GetObject("CellRangetextBox.Multiline")));
			this.CellRangetextBox.Name = "CellRangetextBox";
			this.CellRangetextBox.PasswordChar = ((char)(resources.GetObject("CellRangetextBox.PasswordChar")));
			this.CellRangetextBox.ReadOnly = true;
			this.CellRangetextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangetextBox.RightToLeft")));
			this.CellRangetextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("CellRangetextBox.ScrollBars")));
			this.CellRangetextBox.Size = ((System.Drawing.Size)(resources.GetObject("CellRangetextBox.Size")));
			this.CellRangetextBox.TabIndex = ((int)(resources.GetObject("CellRangetextBox.TabIndex")));
			this.CellRangetextBox.Text = resources.GetString("CellRangetextBox.Text");
			this.CellRangetextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("CellRangetextBox.TextAlign")));
			this.CellRangetextBox.Visible = ((bool)(resources.GetObject("CellRangetextBox.Visible")));
			this.CellRangetextBox.WordWrap = ((bool)(resources.GetObject("CellRangetextBox.WordWrap")));
			// 
			// RangeSelectBtn
			// 
			this.RangeSelectBtn.AccessibleDescription = resources.GetString("RangeSelectBtn.AccessibleDescription");
			this.RangeSelectBtn.AccessibleName = resources.GetString("RangeSelectBtn.AccessibleName");
			this.RangeSelectBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RangeSelectBtn.Anchor")));
			this.RangeSelectBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RangeSelectBtn.BackgroundImage")));
			this.RangeSelectBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RangeSelectBtn.Dock")));
			this.RangeSelectBtn.Enabled = ((bool)(resources.GetObject("RangeSelectBtn.Enabled")));
			this.RangeSelectBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RangeSelectBtn.FlatStyle")));
			this.RangeSelectBtn.Font = ((System.Drawing.Font)(resources.GetObject("RangeSelectBtn.Font")));
			this.RangeSelectBtn.Image = ((System.Drawing.Image)(resources.GetObject("RangeSelectBtn.Image")));
			this.RangeSelectBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RangeSelectBtn.ImageAlign")));
			this.RangeSelectBtn.ImageIndex = ((int)(resources.GetObject("RangeSelectBtn.ImageIndex")));
			this.RangeSelectBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RangeSelectBtn.ImeMode")));
			this.RangeSelectBtn.Location = ((System.Drawing.Point)(resources.GetObject("RangeSelectBtn.Location")));
			this.RangeSelectBtn.Name = "RangeSelectBtn";
			this.RangeSelectBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RangeSelectBtn.RightToLeft")));
			this.RangeSelectBtn.Size = ((System.Drawing.Size)(resources.GetObject("RangeSelectBtn.Size")));
			this.RangeSelectBtn.TabIndex = ((int)(resources.GetObject("RangeSelectBtn.TabIndex")));
			this.RangeSelectBtn.Text = resources.GetString("RangeSelectBtn.Text");
			this.RangeSelectBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RangeSelectBtn.TextAlign")));
			this.RangeSelectBtn.Visible = ((bool)(resources.GetObject("RangeSelectBtn.Visible")));
			this.RangeSelectBtn.Click += new System.EventHandler(this.RangeSelectBtn_Click);
			// 
			// CellRangeSelectCtrl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.RangeSelectBtn);
			this.Controls.Add(this.CellRangetextBox);
			this.Controls.Add(this.CellRangeLabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CellRangeSelectCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region IVeldaLorDialogInit メンバ

		/// <summary>
		/// SingleCellSelect gets the single-cell resource text, and every other mode gets the range
		/// text.
		/// </summary>
		public void InitializeString()
		{
			// タイトル文字列の初期化

			// 単一セル指定の場合
			if( Mode == CellSelectedMode.SingleCellSelect )
			{
				this.CellRangeLabel.Text = RemoteStringManager.GetString ( "VeldaLor.Dialog.Controls.CellIndicationSinble" );
			}
			else	// 範囲指定の場合
			{
				this.CellRangeLabel.Text = RemoteStringManager.GetString ( "VeldaLor.Dialog.Controls.CellIndication" );
			}
		}

		public void InitializeControls()
		{
		}

		public void InitializeDataBindings()
		{
		}

		#endregion


		#region ICellRangeSelectCtrl メンバ
		// 親クラスのアドレス取得
		public void SetParentRangeCtrl(ICellRangeCtrl ipCellRangeCtrl)
		{
			// 親クラスのポインタ保持
			m_ipCellRangeCtrl = ipCellRangeCtrl;
			// 親コントロールより選択セル範囲を取得し、解析する
			// 範囲のない（空の、または読めない）文字列はそのまま残す
			if( AnalysisRangeString( m_ipCellRangeCtrl.GetCellRangeParameter(this), ref SheetName ) != VeldaLorErrMgr.VeldaLorOK )
				return;


			// テキストボックスにセットする文字列を作成
			string RangeStr = this.CellRangetextBox.Text;
			// The text box value read above is discarded, because CreateCellString overwrites it
			// from the parsed sheet and points, e.g. Sheet1!$A$1:$C$4.
			CreateCellString( SheetName, StartPoint, EndPoint, ref RangeStr );

			this.CellRangetextBox.Text = RangeStr;
			// 親コントロールにテキストボックスにセットした文字列をセットする
			// アドレスが変更されたことを通知する
			m_ipCellRangeCtrl.SetCellRangeParameter( RangeStr, this );

			if( OnChangeCellRange != null )
			{
				OnChangeCellRange( this, new SendStringEventArgs(RangeStr) );
			}
		}

		// 座標の変化 リモート機能フォームなどから呼ばれる
		public int ChangeRange(int Size, RangeChangeDirection direct, RangeBaseOption option)
		{
			// Always returns 0; out-of-range results are clamped rather than rejected.
			string	RangeStr;

			// サイズ上限値/下限値を超えない
			
			// 上移動
			if( direct == RangeChangeDirection.Vertical )
			{
				switch( option )
				{
					case RangeBaseOption.LeftTop:	// 開始座標の移動
					case RangeBaseOption.RightBottom:		// 終端座標の移動
						// Grows the range by Size rows downward, or upward from the start if that
						// would pass RowMax. Example: rows 5..10 with Size 3 become 5..13; with
						// EndPoint.Y one below RowMax they become 2..10.
						if( EndPoint.Y + Size > ExcelVersionAbsolution.RowMax )
						{
							StartPoint.Y -= Size;
						}
						else
						{
							EndPoint.Y += Size;
						}
						break;

					case RangeBaseOption.RightTop:		// 全て移動
					case RangeBaseOption.LeftBottom:		// 範囲の移動
						// Only the end row moves, and only when the result stays positive and the
						// range spans more than one row, so a single-row range is left unchanged.
						if( EndPoint.Y + Size > 0 && StartPoint.Y != EndPoint.Y )	// マイナスかつシングルポイント
							EndPoint.Y += Size;
						break;
				}
			}
			if( direct == RangeChangeDirection.Horizontal )
			{
				switch( option )
				{
					case RangeBaseOption.LeftTop:	// 開始座標の移動
					case RangeBaseOption.RightBottom:		// 終端座標の移動
						// Same rule for columns against ColumnMax.
						if( EndPoint.X + Size > ExcelVersionAbsolution.ColumnMax )
						{
							StartPoint.X -= Size;
						}
						else
						{
							EndPoint.X += Size;
						}
						break;

					case RangeBaseOption.RightTop:		// 全て移動
					case RangeBaseOption.LeftBottom:		// 範囲の移動
						if( EndPoint.X + Size > 0 && StartPoint.X != EndPoint.X )	// マイナスかつシングルポイント
							EndPoint.X += Size;
						break;
				}
			}

			// Any coordinate at or below zero becomes 1, and end coordinates are capped at the
			// sheet maximum; start coordinates get no upper cap here.
			if( StartPoint.X <= 0 )
				StartPoint.X = 1;
			if( EndPoint.X <= 0 )
				EndPoint.X = 1;
			
			// リミット値になるように
			if( EndPoint.X > ExcelVersionAbsolution.ColumnMax )
				EndPoint.X = ExcelVersionAbsolution.ColumnMax;

			if( StartPoint.Y <= 0 )
				StartPoint.Y = 1;
			if( EndPoint.Y <= 0 )
				EndPoint.Y = 1;
			
			// リミット値になるように
			if( EndPoint.Y > ExcelVersionAbsolution.RowMax )
				EndPoint.Y = ExcelVersionAbsolution.RowMax;

			// Runs after clamping so the span limit applies to the final points before the text is
			// rebuilt and sent to the parent.
			CoordinateSize();
			RangeStr = this.CellRangetextBox.Text;
			CreateCellString( SheetName, StartPoint, EndPoint, ref RangeStr );

			this.CellRangetextBox.Text = RangeStr;
			// アドレスが変更されたことを通知する
			m_ipCellRangeCtrl.SetCellRangeParameter( RangeStr, this );

			return 0;

		}

		//  親からセル範囲をインターフェース経由でもらうメソッド
		public string	GetRangeString()
		{
			return	null;
		}

		//　親からセル範囲をインターフェースから設定される座標範囲を渡す
		public int GetRangeArea(out Point	start, out Point	end)
		{
			start = new Point();
			end   = new Point();

			// Hands back the points from the last parse or ChangeRange.
			start	= StartPoint;
			end  =EndPoint;

			return	0;
		}

		// 選択モード設定
		public void		SetCellSelectMode( CellSelectedMode mode )
		{
			Mode	= mode;
			// A title set through TitleText survives mode changes only while IsStaticTitleText is
			// true.
			if( !isStaticTitleByMode )
			{
				InitializeString();
			}
		}
		#endregion
		#region IVeldaLorCtrl メンバ

		// データ登録キー
		public string		DataKey
		{
			get{ return HashDataKey; }
			set{ HashDataKey = value; }
		}
		#endregion

		#region IVeldaLorDialogInit メンバ
		public string		TitleText
		{
			get
			{
				return CellRangeLabel.Text;
			}
			set
			{
				// A null value is ignored and the current label text is kept.
				if( value != null )
					CellRangeLabel.Text = value;
			}
		}
		public Color		TitleBackColor
		{
			get
			{
				return CellRangeLabel.BackColor;
			}
			set
			{
				CellRangeLabel.BackColor = value;
			}
		}
		public Color		TitleColor
		{
			get
			{
				return CellRangeLabel.ForeColor;
			}
			set
			{
				CellRangeLabel.ForeColor = value;
			}
		}
		public bool		IsStaticTitleText
		{
			get
			{
				return isStaticTitleByMode;
			}
			set
			{
				isStaticTitleByMode = value;
			}
		}
		#endregion

		#region 内部メソッド
		/// <summary>
		/// When the flag is set, the whole form is hidden while the parent runs its selection and
		/// is shown again once the call returns.
		/// </summary>
		private void RangeSelectBtn_Click(object sender, System.EventArgs e)
		{
			// フォームを隠す処理
			if( m_bDialogCloseWhenCellSelecting )
				base.TopLevelControl.Visible = false;
			
			// くりっく時、親に範囲選択の依頼を出す、依頼が終わった時点で一旦帰ってくる
			m_ipCellRangeCtrl.CloseDialogForCellSelect( this.CellRangetextBox.Text, this );
			// フォームを表示する処理
			if( m_bDialogCloseWhenCellSelecting )
				base.TopLevelControl.Visible = true;
		}

		// 渡された文字列を解析し、インスタンスの中に保持する
		private int AnalysisRangeString(string RangeString, ref string sheetname)
		{
			// Parses in three passes, each cutting its match out of RangeString: sheet prefix,
			// start cell, then end cell. Example in range mode: "Sheet1!$A$1:$C$4" gives sheetname
			// Sheet1, start "$A$1" and leaves "$C$4" for the end pass.
			try
			{
				string			StartStr, EndStr, RegularStr;
				Match			RegularMatcher;
				Regex			objReg;
				string		measurestr="";

				// シート名解析
				objReg = new Regex( SheetNameRegEx );
				// Matches the shortest leading run free of : \ / [ * that ends at the first '!',
				// e.g. "Sheet1!"; the '!' is then stripped to leave the name.
				RegularMatcher = objReg.Match( RangeString );
				if( RegularMatcher.Success )
				{
					// シート名と、部分文字列を削除
					sheetname = RegularMatcher.Value.ToString().Replace("!","");
					RangeString = RangeString.Replace( RegularMatcher.Value.ToString(), "" );
				}

				// セル範囲解析
				// セル範囲は、基本的に開始セルと終端セルをコロンで結んだイメージ
				// ただし、単一セルの場合、終端セルは省略されるので、
				// 文字列は、終端セルと同じもののみになる。

				// 単一セル指定の場合
				if( Mode == CellSelectedMode.SingleCellSelect )
				{
					// 終端セル領域を解析
					RegularStr = EndCellRegEx;
				}
				else	// 範囲指定の場合
				{
					// The range pattern needs a trailing colon after an optional cell, so "$A$1:"
					// and a bare leading ":" both match. The single-cell pattern takes just a
					// leading cell and ignores anything after it.
					RegularStr = StartCellRegEx;
				}
				objReg = new Regex( RegularStr );
				RegularMatcher = objReg.Match( RangeString );
				if( RegularMatcher.Success )
				{
					// コロンと開始セル名と、部分文字列を削除
					StartStr = RegularMatcher.Value.ToString().Replace(":","");
					// 測定範囲の条件を取得する (ExcelR1C1対応)
					measurestr = MySubStringUtils.MySubString( RangeString, ":", -1 );
					// Leaves only the text after the colon for the end-cell pass.
					RangeString = RangeString.Replace( RegularMatcher.Value.ToString(), "" );
				}
				else	// 単一セル指定の場合
				{
					// A range-mode string with no colon is read as one cell. Its match becomes
					// both StartStr and RangeString, so the end pass parses the same text and
					// CreateCellString later writes one cell back.
					if( Mode == CellSelectedMode.RangeCellSelect )
					{
						objReg = new Regex( EndCellRegEx );
						RegularMatcher = objReg.Match( RangeString );
						if( RegularMatcher.Success )
						{
							// コロンを削除
							RangeString = 
							StartStr = RegularMatcher.Value.ToString().Replace(":","");
						}
						else
						{
							StartStr = "";
							// ErrThrow is expected to raise an VeldaLorException. The catch
							// below turns it into the return code.
							VeldaLorErrMgr.ErrThrow ( "VeldaLor.InvalidCellRangeIndication", VeldaLorErrMgr.VeldaLorNG );
						}
					}
					else
					{
						// In single mode this is reached when no cell stands at the start of the
						// string.
						StartStr = "";
						VeldaLorErrMgr.ErrThrow ( "VeldaLor.InvalidCellRangeIndication", VeldaLorErrMgr.VeldaLorNG );
					}
				}

				// 開始セル領域を解析、保持
				AnalysysCellString( StartStr, "", out StartPoint );

				
				// 範囲指定の場合
				if( Mode == CellSelectedMode.RangeCellSelect )
				{
					// 終端セル領域を解析
					objReg = new Regex( EndCellRegEx );
					RegularMatcher = objReg.Match( RangeString );
					if( RegularMatcher.Success )
					{
						// コロンを削除
						EndStr = RegularMatcher.Value.ToString().Replace(":","");
					}
					else
						{
							EndStr = "";
							VeldaLorErrMgr.ErrThrow ( "VeldaLor.InvalidCellRangeIndication", VeldaLorErrMgr.VeldaLorNG );
						}
					
					// 解析値を設定
					AnalysysCellString( EndStr, measurestr, out EndPoint );
				}

				// In single mode only StartPoint was parsed, so this caps the span against
				// whatever EndPoint already held.
				CoordinateSize();

			}
			catch( VeldaLorException aex )	// エラー
			{
				// On failure the error code is returned and any points already parsed stay as they
				// are. Success returns VeldaLorOK.
				return aex.ErrCode;
			}

			return	VeldaLorErrMgr.VeldaLorOK;
		}

		// 分解したシート名、Point構造体を文字列に直し、文字列として取得する
		private void CreateCellString( string sheetname, Point startpoint, Point endpoint, ref string cellstring )
		{
			// 開始セルをセット
			cellstring = string.Format( "${0}${1}", ConvertTable.StringGetFromNumber( startpoint.X ), startpoint.Y );

			// 範囲指定の場合需要のあるときだけ終端セルをセットする
			if( Mode == CellSelectedMode.RangeCellSelect )
			{
				// startpointとendpointでどちらか一方の条件が異なる場合に処理する
				if( startpoint != endpoint )
				{
					// 終端セルをセット
					string TemporaryStr = string.Format( "${0}${1}", ConvertTable.StringGetFromNumber( endpoint.X ), endpoint.Y );
					// Example: start (3,5) and end (5,9) in range mode give "$C$5:$E$9", while
					// equal points give just "$C$5". A non-empty sheet name then adds a
					// "Sheet1!"-style prefix.
					cellstring += ( ":" + TemporaryStr );
				}
			}

			// シート名が指定されている場合のみ、シート名をセット
			if( sheetname != null && sheetname.Length != 0 )
				cellstring = sheetname + "!" + cellstring;
		}
		// 選択範囲の大きさが上限を超えた場合は、強制的に切り取る
		private void CoordinateSize()
		{
			// Pulls the end row in so the span is at most MAXIMUMOCXHEIGHT rows, and StartPoint
			// never moves. With a limit of H, rows 10..10+H span H+1 rows, so the end becomes
			// 10+H-1.
			if( EndPoint.Y - StartPoint.Y + 1 > OCXRangeData.MAXIMUMOCXHEIGHT )
				EndPoint.Y = StartPoint.Y + 
					OCXRangeData.MAXIMUMOCXHEIGHT - 1;
			// Same cap for columns with MAXIMUMOCXWIDTH.
			if( EndPoint.X - StartPoint.X + 1 > OCXRangeData.MAXIMUMOCXWIDTH )
				EndPoint.X = StartPoint.X + 
					OCXRangeData.MAXIMUMOCXWIDTH - 1;
		}
		#endregion
	}
}
