/*
 * A DataGrid text column whose cells hold stored values but show display texts through a
 * DataGridComboBox. Edit makes the text box read-only, places a 20-pixel arrow button at its right
 * and loads the cell value as SelectedValue. Clicking the button, or the text box while the button
 * is shown, calls Select, which opens a DataGridComboBoxDlg beside the button, kept on screen. A
 * confirmed choice goes through SetValue, which validates action columns, updates SelectedValue
 * and the text box, and sets the editing flag. Commit writes SelectedValue back only when that
 * flag is set, then resizes the column. Edit subscribes to the grid's Scroll event and Commit
 * unsubscribes, so the button hides while the grid scrolls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// DataGridCOmboBoxColumn の概要の説明です。
	/// </summary>
	public class DataGridComboBoxColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// コンボボックス
		/// </summary>
		private DataGridComboBox m_DataGridComboBox;
		/// <summary>
		/// 作成されたコンボボックスのためのボタン
		/// </summary>
		private Button m_Button;
		/// <summary>
		/// SetDataGridInColumn メソッドから取得したソースコレクション
		/// </summary>
		private CurrencyManager m_cmSource;
		/// <summary>
		/// 編集中のテキストボックスの行を格納するための変数。
		/// </summary>
		private int m_intRowNumber;
		/// <summary>
		/// 値が変更されたかどうかの判定のための変数。
		/// </summary>
		private bool m_bEditing;
		/// <summary>
		/// カラムの型
		/// </summary>
		private int m_intColumnType;
		/// <summary>
		/// カラムの位置
		/// </summary>
		private int m_intColumnIndex;
		/// <summary>
		/// 逆三角の描画座標
		/// </summary>
		private static PointF[] sPoint = new PointF[3];
		/// <summary>
		/// 座標を初期化したか
		/// </summary>
		private static bool sIsInitPoints = false;
		/// <summary>
		/// カラムの型
		/// </summary>
		public enum ColumnType
		{
			/// <summary>
			/// Compared with the int column type passed to the constructor. Types 3 to 5 are action
			/// columns, treated specially by Edit, GetSelectionWidth and SetValue.
			/// </summary>
			Trigger = 0,	// トリガ
			Button = 1,		// ボタン
			Command = 2,	// コマンド
			TriggerAction = 3,	// トリガアクション
			ButtonAction = 4,	// ボタンアクション
			CommandAction = 5	// コマンドアクション
		}
		/// ロギング用変数
		private APSTLw.Lw lw = new APSTLw.Lw("DataGridComboBoxColumn");

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dvSource">ソースデータ</param>
		/// <param name="strDisplayMember">表示メンバ</param>
		/// <param name="strValueMember">値メンバ</param>
		/// <param name="intColumnType">カラムの型</param>
		/// <param name="intColumnIndex">カラムの位置</param>
		public DataGridComboBoxColumn(DataView dvSource, string strDisplayMember, string strValueMember, int intColumnType, int intColumnIndex) : base()
		{
			// メンバの初期化
			m_cmSource = null;
			// Only SetValue sets this flag, and Commit or Abort clears it. Commit writes nothing
			// back while it is false.
			m_bEditing = false;
			// コンボボックスの作成
			m_DataGridComboBox = new DataGridComboBox(dvSource, strDisplayMember, strValueMember);
			m_intColumnType = intColumnType;
			m_intColumnIndex = intColumnIndex;

			// ボタンの初期化
			m_Button = new Button();
			m_Button.BackColor = Color.LightGray;
			// Stays hidden until Edit places it beside the current cell.
			m_Button.Visible = false;
			m_Button.Click += new EventHandler(Button_Click);
			m_Button.Paint += new PaintEventHandler(Button_Paint);
			// DataGridTextBox のマウスクリックでコンボボックスが開く
			TextBox.MouseDown += new MouseEventHandler(TextBox_MouseDown);
		}

		/// <summary>
		/// プロパティ
		/// </summary>
		/// <remarks>
		/// 現在行インデックス
		/// </remarks>
		public int CurrentRowIndex
		{
			// The row from the last Edit call. SetValue and IsValidateAction both act on this row.
			get {return m_intRowNumber;}
		}

		/// <summary>
		///  セルの最小の高さを取得します。
		/// </summary>
		protected override int GetMinimumHeight()
		{
			return m_DataGridComboBox.PreferredHeight;
		}

		/// <summary>
		/// 特定のセルの高さを取得します。
		/// </summary>
		protected override int GetPreferredHeight(System.Drawing.Graphics g, object value)
		{
			return m_DataGridComboBox.PreferredHeight;
		}

		/// <summary>
		///  DataGridColumnStyle が現在関連付けられている DataGrid を指定します。
		/// </summary>
		protected override void SetDataGridInColumn(DataGrid value)
		{
			// The button must be a child of the grid, so that the grid-relative bounds set in Edit
			// place it over the cell.
			base.SetDataGridInColumn(value);

			// ボタンが DataGrid の子でない場合
			if (m_Button.Parent == null || m_Button.Parent != value)
			{
				// ボタンをDataGrid の子とする  
				m_Button.Parent = value;
			}
		}

		/// <summary>
		/// コンボボックスからフォーカスを奪います。
		/// </summary>
		protected override void ConcedeFocus()
		{
			base.ConcedeFocus();

			// Hides the button whenever the column gives up focus, Commit included.
			m_Button.Visible = false;
		}

		/// <summary>
		/// 編集を開始します。
		/// </summary>
		protected override void Edit(CurrencyManager source,
			int rowNum,
			Rectangle bounds,
			bool readOnly,
			string instantText,
			bool cellIsVisible)
		{   
			// 基本クラスのメソッド呼び出し
			base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
			// Stored so that SetValue and the duplicate check know the row after Edit returns.
			m_intRowNumber = rowNum;

			// テキストボックスとコンボボックスを配置した座標を算出し、配置する
			m_cmSource = source;
			// Read-only, so the text changes only through SetValue, which keeps the display text
			// and SelectedValue in step.
			this.TextBox.ReadOnly = true;   // タイトル列は編集不可
			this.TextBox.BackColor = Color.White;
			this.TextBox.BorderStyle = BorderStyle.Fixed3D;
			// ボタンサイズは20固定
			int dataGridWidth = this.DataGridTableStyle.DataGrid.Bounds.Width;
			// Caps the text box width at the grid width minus 38, or minus 52 when the vertical
			// bar shows, less 20 for the button. For example, a 400-wide grid with the bar caps at
			// 348, so a 500-wide cell gets a 328-wide box.
			int dataGridRight = dataGridWidth - 38;
			// The grid must be an ExtDataGrid, since the cast result is used directly.
			if ((this.DataGridTableStyle.DataGrid as ExtDataGrid).VertScrollBarVisible)
			{
				dataGridRight = dataGridRight - 14;
			}
			Rectangle adjustBounds = new Rectangle(bounds.X, bounds.Y, Math.Min(bounds.Width, dataGridRight) - 20, bounds.Height);
			this.TextBox.Bounds = adjustBounds;

			// The button starts at the text box's right edge, so it follows the capped width.
			m_Button.Bounds = new Rectangle(this.TextBox.Bounds.Right, bounds.Y, 20, bounds.Height);
			m_Button.Visible = true;
			m_Button.BringToFront();

			// 選択したコンボボックスの設定
			m_DataGridComboBox.SelectedValue = base.GetColumnValueAtRow(source, rowNum);

			// データグリッドのスクロールイベントを補足
			this.DataGridTableStyle.DataGrid.Scroll += new System.EventHandler(DataGrid_Scroll);
		}

		/// <summary>
		/// 値を更新し、ボタンを非表示にし、コンボボックスの選択された値を格納するロジックを持つメソッドです。
		/// </summary>
		protected override bool Commit(CurrencyManager dataSource,
			int rowNum)
		{
			// ボタンにフォーカスがあったらデータグリッドにフォーカスを与える
			if (m_Button.Focused)
			{
				// Moves focus off the button before ConcedeFocus hides it.
				this.DataGridTableStyle.DataGrid.Focus();
			}
			// フォーカスをDataGridTableStyle に与える
			this.ConcedeFocus();
			// 値を変更したかどうか
			if (m_bEditing)
			{
				m_bEditing = false;
				// Calls the base setter directly, so SelectedValue is stored as a value and skips
				// the display-to-value lookup in the override below.
				base.SetColumnValueAtRow(dataSource, rowNum, m_DataGridComboBox.SelectedValue);
				// The width is then recomputed from the new custom display text of this row.
				this.Invalidate();
				// 列サイズ再調整
				UpdateWidth(rowNum, m_DataGridComboBox.FindDisplayMember(true).ToString());
			}
			// データグリッドのスクロールイベント補足解除
			this.DataGridTableStyle.DataGrid.Scroll -= new System.EventHandler(DataGrid_Scroll);

			// Always accepts the commit, even when nothing changed. The Scroll handler is removed
			// with a new delegate, which matches the one added in Edit by target and method.
			return true;
		}

		/// <summary>
		/// 列の幅を調整する。
		/// </summary>
		private void UpdateWidth(int intRow,
			string strNew)
		{
			DataGrid dg = this.DataGridTableStyle.DataGrid;
			Graphics grp = Graphics.FromHwnd(dg.Handle);
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
			
			DataTable dt = (DataTable)dg.DataSource;
			// Counts the rows through ExtDataGrid's list manager. dg[row, column] gives each
			// cell's shown text, and the edited row is measured with strNew instead.
			int rowCount = (dg as ExtDataGrid).ListManagerCount;
			float maxWidth = 0;
			for(int ln = 0; ln < rowCount; ln++)
			{
				string strDispText = ln == intRow ? strNew : dg[ln, m_intColumnIndex].ToString();
				// 文字列の大きさの取得
				maxWidth = Math.Max (grp.MeasureString(strDispText, dg.Font, dg.Width, sf).Width, maxWidth);
			}
			// ヘッダーも含める
			maxWidth = Math.Max (grp.MeasureString(this.HeaderText, dg.Font, dg.Width, sf).Width, maxWidth);
			// 終了
			grp.Dispose();
			// Adds 32 pixels of padding with a floor of 100. For example, a widest text of 150.4
			// gives 182, and one of 40 gives 100.
			this.Width = Math.Max((int)maxWidth + 32, 100);
		}

		/// <summary>
		/// Cancel 以降の編集操作を中止します。
		/// </summary>
		protected override void Abort(int rowNum)
		{
			base.Abort(rowNum);
			// Clearing the flag means a following Commit stores nothing from this edit.
			m_bEditing = false;
		}

		/// <summary>
		/// 変数を除いて基底クラスの実装を呼び出し、指定された DataGridColumn から新しい値を格納します。
		/// </summary>
		protected override void SetColumnValueAtRow(CurrencyManager source,
			int rowNum,
			Object value)
		{
			// Incoming values are display texts and are turned back into stored values. Text with
			// no match is stored as DBNull.
			base.SetColumnValueAtRow (source, rowNum, m_DataGridComboBox.FindValueMember(value));
		}

		/// <summary>
		/// 変数を除いて基底クラスの GetColumnValueAtRow を呼び出し、現在の列の値を返します。
		/// </summary>
		protected override Object GetColumnValueAtRow(CurrencyManager source,
			int rowNum)
		{
			Object objGetValue = base.GetColumnValueAtRow(source, rowNum);
			// Cells show display texts, with custom entries resolved.
			Object objDisplayMember = m_DataGridComboBox.FindDisplayMember(objGetValue, true);
			return objDisplayMember;
		}

		/// <summary>
		/// データグリッドのスクロールイベント
		/// </summary>
		private void DataGrid_Scroll(object sender, System.EventArgs e)
		{
			// Hides the button, whose bounds no longer match the cell once the grid scrolls.
			if (m_Button.Visible)
			{
				m_Button.Visible = false;
			}
		}

		/// <summary>
		/// ボタンのClickイベント（コンボボックスを開く）
		/// </summary>
		private void Button_Click(object sender, EventArgs e)
		{
			// The button is passed on as sender, so SetValue reports it to ColumnStartedEditing.
			Select(sender);
		}

		/// <summary>
		/// ボタンのPaintイベント（逆三角形を描く）
		/// </summary>
		void Button_Paint(object sender, PaintEventArgs e)
		{
			// The points are static, shared by every instance and computed once from the first
			// paint's clip rectangle. Later buttons reuse them whatever their size.
			if (!sIsInitPoints)
			{
				// 中心点
				PointF center = new PointF(e.ClipRectangle.Width / 2 + e.ClipRectangle.X,
											e.ClipRectangle.Height / 2 + e.ClipRectangle.Y);
				// With a 20×18 clip at 0,0, the center is (9,8). The height is 18*4/7 in integers,
				// which is 10, halved to 5, giving the points (13.33,5.5), (4.67,5.5) and (9,13).
				center.X = center.X - 1;
				center.Y = center.Y - 1;
				// 各座標の算出
				float height = Math.Min(e.ClipRectangle.Width, e.ClipRectangle.Height) * 4 / 7 / 2f;
				// 右上、左上、下

				sPoint[0].X = center.X + height * (float)Math.Cos(Math.PI / 6);		// 右上
				sPoint[0].Y = center.Y - height * (float)Math.Sin(Math.PI / 6);
				sPoint[1].X = center.X + height * (float)Math.Cos(5 * Math.PI / 6);		// 左上
				sPoint[1].Y = center.Y - height * (float)Math.Sin(5 * Math.PI / 6);
				sPoint[2].X = center.X;	// 真下
				sPoint[2].Y = center.Y + height;

				sIsInitPoints = true;
			}
			
			// A new brush is made and disposed on each paint.
			SolidBrush brsh = new SolidBrush(Color.Black);
			e.Graphics.FillPolygon (brsh, sPoint);
			brsh.Dispose();
		}

		/// <summary>
		/// パブリックメソッド
		/// </summary>
		public void Edit()
		{
			// 選択された値を取得
			string strSelectedValue = m_DataGridComboBox.SelectedValue.ToString();
			// Only action column types open a dialog; other types return unchanged. SelectedValue
			// must not be null, because ToString is called on it.
			switch((ColumnType)m_intColumnType)
			{
				case ColumnType.TriggerAction :
				case ColumnType.ButtonAction :
				case ColumnType.CommandAction :
				{
					EditAction(strSelectedValue);
				}
				break;
				default:
				return;
			}
		}
		
		/// <summary>
		/// アクション列の編集ダイアログ表示
		/// </summary>
		/// <param name="strSelectedValue">コンボボックスによって選択された値</param>
		private void EditAction(string strSelectedValue)
		{
			// 何も選択されていなかった場合は終了
			if (strSelectedValue.Equals(string.Empty))
			{
				// Nothing to edit when no value is selected.
				return;
			}
			// 内容を分割
			if (strSelectedValue.Equals("excel") || 
				strSelectedValue.Substring(0, 1).Equals("#"))
			{
				// アクション駆動定義ダイアログを取得
				strSelectedValue = OpenExcelDialog(strSelectedValue);
			}
			else
			{
				// Values that are not "excel" and do not start with '#' are split by separator
				// characters and must have a second field. OS, LG, RP and GP open the group
				// dialog; any other kind leaves the value unchanged.
				string[] selectValue = strSelectedValue.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray());
				switch (selectValue[1])
				{
					// OS
					case "OS":
					// ローカルグルーピング
					case "LG":
					// リモートグルーピング
					case "RP":
					// グループグルーピング
					case "GP":
					{
						// グループ構成定義ダイアログを取得
						strSelectedValue = OpenActionAreaDialog(strSelectedValue);
					}
					break;
				}
			}
			// 「（未設定）」を選択したのか
			if (m_DataGridComboBox.SelectedValue.ToString() != strSelectedValue)
			{
				// Applies only a changed result, so cancelling a dialog, or confirming the same
				// string, leaves the cell untouched.
				this.SetValue(null, strSelectedValue);
			}
		}
	
		/// <summary>
		/// アクション駆動定義ダイアログを開く
		/// </summary>
		/// <returns>ダイアログ選択結果</returns>
		private string OpenExcelDialog(string strSelectedValue)
		{
			// The column type goes to the dialog and the current value is preset as its focus
			// string. The dialog's string is taken only on OK.
			using (ExcelOpeFuncDlg excelOpe = new ExcelOpeFuncDlg(m_intColumnType))
			{
				excelOpe.ForcusString = strSelectedValue;
				excelOpe.TopMost = true;
				if (excelOpe.ShowDialog() == DialogResult.OK)
				{
					strSelectedValue = excelOpe.ForcusString;
				}
				return strSelectedValue;
			}
		}

		/// <summary>
		/// グループ構成定義ダイアログを開く
		/// </summary>
		/// <returns>ダイアログ選択結果</returns>
		private string OpenActionAreaDialog(string strSelectedValue)
		{
			// Same pattern as the Excel dialog: the value is preset, and read back only on OK.
			using (ActionAreaDlg areaDlg = new ActionAreaDlg())
			{
				areaDlg.ForcusString = strSelectedValue;
				areaDlg.TopMost = true;
				if (areaDlg.ShowDialog() == DialogResult.OK)
				{
					strSelectedValue = areaDlg.ForcusString;
				}
				return strSelectedValue;
			}
		}

		/// <summary>
		/// パブリックメソッド - Select（DataGridComboBoxDlg を開く）
		/// </summary>
		public void Select(object sender)
		{
			// Rebuilds the custom row first, so the current value is listed and counted.
			m_DataGridComboBox.RefreshSelection();
			// An empty list shows a notice instead of the dialog. The message text is set only for
			// trigger and button columns; other types show an empty message.
			if (m_DataGridComboBox.DataSource.Count < 1)
			{
				string strTitle;
				string strMsg = string.Empty; 
				strTitle = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleInfo");
				// マークを表示する
				if (m_intColumnType == (int)ColumnType.Trigger)
				{
					strMsg = UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrTriggerSelectionNothing");
				}
				else if (m_intColumnType == (int)ColumnType.Button)
				{
					strMsg = UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrButtonSelectionNothing");
				}
				MessageBox.Show(strMsg,
								strTitle,
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
				return;
			}
			// コンボボックス生成
			using (DataGridComboBoxDlg dcbDlg = new DataGridComboBoxDlg(m_DataGridComboBox, m_intColumnType))
			{
				//*****************************************************
				// データグリッドの位置、サイズを求める
				//*****************************************************
				Rectangle rectTextBoxInScr = 
					this.DataGridTableStyle.DataGrid.RectangleToScreen(TextBox.Bounds);
				Rectangle rectBtnInScr = 
					this.DataGridTableStyle.DataGrid.RectangleToScreen(m_Button.Bounds);
				Screen sc = Screen.FromControl(m_Button);
				Rectangle rectScreen = sc.Bounds;
				// The list opens to the right of the button, at its top. For example, with the
				// screen right at 1920, the button right at 1800 and a width of 200, the sum 2000
				// overflows, so X becomes the smaller of 1720 and the text box left, and Y drops
				// to the button's bottom.
				int X = rectBtnInScr.Right;
				int Y = rectBtnInScr.Top;
				int Width = GetSelectionWidth();
				int Height = dcbDlg.Size.Height;
				// 横幅が横画面の枠からはみ出たら
				if (X + Width > rectScreen.Right)
				{
					X = Math.Min(rectScreen.Right - Width, rectTextBoxInScr.Left);
					Y = rectBtnInScr.Bottom;
				}
				// 縦幅が縦画面の枠からはみ出たら
				if (Y + Height > rectScreen.Bottom)
				{
					// ボタンの上に展開した結果の座標
					if (Y == rectBtnInScr.Top)
					{
						// Y still at the button's top means no horizontal shift happened, so the
						// list is pinned to the screen bottom.
						Y = rectScreen.Bottom - Height;
					}
					else
					{
						// After a shift, the list opens above the button instead.
						Y = rectBtnInScr.Top - Height;
					}
				}
				// 位置とサイズを固定する
				dcbDlg.Location = new Point(X, Y);
				dcbDlg.Size = new System.Drawing.Size(Width, Height);
				dcbDlg.TopMost = true;
				// The grid's parent owns the dialog, and only an OK result applies the choice.
				if (dcbDlg.ShowDialog(this.DataGridTableStyle.DataGrid.Parent) == DialogResult.OK)
				{
					// 選択された場合
					SetValue(sender, dcbDlg.SelectedValue.ToString());
				}
			}
		}

		/// <summary>
		/// 選択リストの幅を取得
		/// </summary>
		private int GetSelectionWidth()
		{
			DataGrid dg = this.DataGridTableStyle.DataGrid;
			Graphics grp = Graphics.FromHwnd(dg.Handle);
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);

			DataTable dt = m_DataGridComboBox.DataSource.Table;
			int rowCount = dt.Rows.Count;
			float maxWidth = 0;
			string columnName = string.Empty;
			switch((ColumnType)m_intColumnType)
			{
				case ColumnType.TriggerAction:
				case ColumnType.ButtonAction:
				case ColumnType.CommandAction:
				{
					// Action columns measure 'disp' and all others measure 'id', across every
					// table row, including rows the views filter out.
					columnName = "disp";
				}
				break;
				default:
				{
					columnName = "id";
				}
				break;
			}
			for (int i = 0; i < rowCount; i++)
			{
				string strDispText = dt.Rows[i][columnName].ToString();
				// 文字列の大きさの取得
				maxWidth = Math.Max (grp.MeasureString(strDispText, dg.Font, dg.Width, sf).Width, maxWidth);
			}
			// 終了
			grp.Dispose();
			// Adds 32 pixels of padding but, unlike UpdateWidth, has no minimum.
			return (int)maxWidth + 32;
		}

		/// <summary>
		/// 定義の削除
		/// </summary>
		public void Delete()
		{
			// Clears the cell through SetValue, so the same validation and editing flag apply.
			// DBNull shows as empty text.
			SetValue(null, DBNull.Value);
		}
		
		/// <summary>
		/// 選択した値をセットする
		/// </summary>
		/// <param name="objSelectedValue">セットしたい値</param>
		private void SetValue(object sender, object objSelectedValue)
		{
			// The display text is resolved first, because the duplicate check compares display
			// texts.
			string strSelectedValue = m_DataGridComboBox.FindDisplayMember(objSelectedValue, true).ToString();
			switch ((ColumnType)m_intColumnType)
			{
				case ColumnType.TriggerAction :
				case ColumnType.ButtonAction :
				case ColumnType.CommandAction :
				{
					if (!IsValidateAction(objSelectedValue.ToString(), strSelectedValue))
					{
						// A rejected action leaves both the cell and SelectedValue unchanged.
						return;
					}
				}
				break;
			}
			// Mono's DataGrid adds the new row only when the current cell moves onto it.
			if (m_intRowNumber == m_cmSource.Count) m_cmSource.AddNew();
			// 値を変更
			m_bEditing = true;
			// Only a control sender puts the grid into editing mode. Delete and EditAction pass
			// null and skip this.
			if (sender != null)
			{
				this.ColumnStartedEditing((Control)sender);
			}
			// プロパティーセット
			m_DataGridComboBox.SelectedValue = objSelectedValue;
			// Refreshing after the assignment adds a custom row when the new value has no base
			// entry.
			m_DataGridComboBox.RefreshSelection();
			// テキストボックスへ表示用文字列セット
			this.TextBox.Text = strSelectedValue;
		}

		/// <summary>
		/// 重複チェックを行う
		/// </summary>
		/// <param name="strSelectedValue">選択されたエレメント</param>
		/// <param name="strDispText">選択された表示名</param>
		/// <returns>重複チェック結果</returns>
		private bool IsValidateAction(string strSelectedValue, string strDispText)
		{
			// Column 0 of the row must already have text before any action can be set.
			if (this.DataGridTableStyle.DataGrid[m_intRowNumber, 0].ToString() == string.Empty)
			{
				string strMsg = UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrTriggerSelect");
				string strTitle = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleInfo");
				MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// An empty value passes. Values starting with '#' skip the duplicate scan.
			if (strSelectedValue != string.Empty)
			{
				// exceルールは重複チェックしない
				if (strSelectedValue.Substring(0, 1) != "#")
				{
					// 重複チェック
					for (int i = 1; i <= RunOrderList.ACTION_MAX; i++)
					{
						// Scans columns 1 to ACTION_MAX of the row, skipping this column. An
						// equal, non-empty display text in any other column rejects the choice.
						if (i != m_intColumnIndex)
						{
							string strAction = this.DataGridTableStyle.DataGrid[m_intRowNumber, i].ToString();
							if (strAction != string.Empty && strAction == strDispText)
							{
								string strMsg = UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrSameAction");
								string strTitle = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleInfo");
								MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return false;
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// DataGridTextBox をクリックしたとき
		/// </summary>
		private void TextBox_MouseDown(object sender, MouseEventArgs e)
		{
			// コンボボックスを開く
			if (m_Button.Visible)
			{
				// Only while the button is shown, that is during an edit, does a click on the
				// read-only text box open the list.
				Select(sender);
			}
		}
	}
}
