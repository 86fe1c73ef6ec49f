/*
 * Shows a tabbed dialog for editing three run-order tables (trigger, button and command), each
 * bound to its own DataGrid. The constructor refreshes the manager's trigger list, takes the
 * manager's current run-order object, clears the manager's cache, then sets localized texts and
 * builds the grid styles. The Edit, Insert and Clear buttons on every tab share one handler per
 * action, which finds the grid through GetDataGrid and works on its current cell. Column 0 holds
 * the main entry and columns 1 to ACTION_MAX hold action combos. OnOK and the button-tab create
 * path hand m_infRunOrder back to the manager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using VeldaLor.Interface;
using VeldaLor.RunOrderList.Dialog.Controls;
using VeldaLor.UtilStr;
using VeldaLor.Util;
using VeldaLor.CommonIF;

namespace VeldaLor.RunOrderList.Dialog
{
	/// <summary>
	/// 起動列リストのダイアログクラス
	/// </summary>
	public class RunOrderListDlg : RBasicForm, IVeldaLorDialogInit
	{
		//列のデフォルトの幅
		public const int DEFAULT_COLUMN_WIDTH = 100;

		//自クラスで必要なメンバ変数の定義
        private IRunOrder m_infRunOrder = null;
		/// <summary>
		/// Shared manager singleton; it supplies the trigger, button and action selection tables
		/// and receives the edited run order.
		/// </summary>
		private RunOrderListManager m_rolmng = null;

		//各コンボボックスの描画用
		System.Data.DataTable m_tblSelectTrigger = null;
		/// <summary>
		/// Source of the form-button dropdown; it is reloaded each time GetButtonColumnStyle runs.
		/// </summary>
		System.Data.DataTable m_tblSelectButton = null;
		/// <summary>
		/// Source of the action dropdowns; it is loaded once and then reused, so all three grids'
		/// action columns share the same DefaultView.
		/// </summary>
		System.Data.DataTable m_tblSelectAction = null;

		//ダイアログのリストと同期した起動列
		System.Data.DataTable m_tblRunOrderTrigger = null;
		/// <summary>
		/// Tables bound directly to the grids; Insert and Clear change their DataRows in place, so
		/// edits land in the object held by m_infRunOrder.
		/// </summary>
		System.Data.DataTable m_tblRunOrderButton = null;
		System.Data.DataTable m_tblRunOrderCommand = null;

		private System.Windows.Forms.Label lbl_TrgTabMessage;
		private System.Windows.Forms.Button btn_TrgTabEdit;
		private System.Windows.Forms.Button btn_TrgTabInsert;
		private System.Windows.Forms.Button btn_TrgTabClear;
		private System.Windows.Forms.Label lbl_BtnTabMessage;
		private System.Windows.Forms.Button btn_BtnTabEdit;
		private System.Windows.Forms.Button btn_BtnTabInsert;
		private System.Windows.Forms.Button btn_BtnTabClear;
		private System.Windows.Forms.Label lbl_CmdTabMessage;
		private System.Windows.Forms.Button btn_CmdTabEdit;
		private System.Windows.Forms.Button btn_CmdTabInsert;
		private System.Windows.Forms.TabControl tabctl_Main;
		private System.Windows.Forms.TabPage tabpag_Trigger;
		private ExtDataGrid grid_Trigger;
		private System.Windows.Forms.TabPage tabpag_Button;
		private ExtDataGrid grid_Button;
		private System.Windows.Forms.TabPage tabpag_Command;
		private ExtDataGrid grid_Command;
		private System.Windows.Forms.Label lbl_TrgTabComment;
		private System.Windows.Forms.Label lbl_BtnTabComment;
		private System.Windows.Forms.Label lbl_CmdTabComment;
		private System.Windows.Forms.Button btn_TrgTabNew;
		private System.Windows.Forms.Button btn_BtnTabNew;
		private System.Windows.Forms.Button btn_CmdTabClear;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		//コンストラクタ////////////////////////////////////////////////////////////////////////
		/// <summary>
		///	コンストラクタ
		/// </summary>
		public RunOrderListDlg()
		{
			// Controls must exist before the later steps set their texts and styles.
			InitializeComponent();

			// The trigger list is refreshed before the grids are built, so the trigger dropdown
			// created in InitializeControls lists current entries.
			m_rolmng = RunOrderListManager.Instance;

			//起動元一覧を最新の状態にしておく
			m_rolmng.LoadTriggerList();

			//相互参照用オブジェクトのインスタンスも
			//IVeldaLorDialogと型を統一しているので、直接コピーする
			m_infRunOrder = m_rolmng.CurrentRunOrderList;
			// The current run-order reference is captured first, so clearing the manager's cache
			// here does not lose the object this dialog edits.
			m_rolmng.ClearCacheRunOrderList();

			InitializeString();
			InitializeControls();
			// InitializeDataBindings is empty, so the grid bindings are all made in
			// InitiailzeDataGrid.
			InitializeDataBindings();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer components only on an explicit dispose, not on finalization.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		//文字列の初期化////////////////////////////////////////////////////////////////////////
		public void InitializeString()
		{
			// Every visible text, including the Comment label shared by the three tabs, is fetched
			// by key from RemoteStringManager and overrides the designer resource text.
			this.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.DialogName");

			//タブページ
			tabpag_Trigger.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.TriggerPageName");
			tabpag_Button.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.ButtonPageName");
			tabpag_Command.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.CommandPageName");

			//各コメント
			lbl_TrgTabComment.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.Comment");
			lbl_BtnTabComment.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.Comment");
			lbl_CmdTabComment.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.Comment");
			lbl_TrgTabMessage.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.TriggerPageComment");
			lbl_BtnTabMessage.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.ButtonPageComment");
			lbl_CmdTabMessage.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.CommandPageComment");

			//ボタン名
			btn_TrgTabEdit.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.EditButtonName");
			btn_BtnTabEdit.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.EditButtonName");
			btn_CmdTabEdit.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.EditButtonName");
			btn_TrgTabInsert.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.InsertButtonName");
			btn_BtnTabInsert.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.InsertButtonName");
			btn_CmdTabInsert.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.InsertButtonName");
			btn_TrgTabClear.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.ClearButtonName");
			btn_BtnTabClear.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.ClearButtonName");
			btn_CmdTabClear.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.ClearButtonName");

			//各部品の名称
			btn_TrgTabNew.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.NewTriggerCreate");
			btn_BtnTabNew.Text = RemoteStringManager.GetString("VeldaLor.ROLDialog.NewButtonCreate");
		}

		//各部品の初期化////////////////////////////////////////////////////////////////////////
		public void InitializeControls()
		{
			// Only the grids need setup beyond the designer code.
			InitiailzeDataGrid();
		}

		//データバインディングの初期化//////////////////////////////////////////////////////////
		public void InitializeDataBindings()
		{
		}

		//自クラスのDataGridの初期化////////////////////////////////////////////////////////////
		private void InitiailzeDataGrid()
		{
			//データベースと同期するためのデータソースを作り、バインドする
			m_tblRunOrderTrigger = 
				m_infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Trigger);
			// Styles must be added before any width is sized, because AutoSizeColumnWidth finds
			// its column style through the table's TableName, which has to equal the style's
			// MappingName.
			grid_Trigger.DataSource = m_tblRunOrderTrigger;

			//グリッドの表示の仕方を決定する
			grid_Trigger.TableStyles.Add(GetTriggerTableStyle());
			
			//Buttonタブ
			m_tblRunOrderButton =
				m_infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Button);
			grid_Button.DataSource = m_tblRunOrderButton;
			grid_Button.TableStyles.Add(GetButtonTableStyle());

			//Commandタブ
			m_tblRunOrderCommand =
				m_infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Command);
			grid_Command.DataSource = m_tblRunOrderCommand;
			grid_Command.TableStyles.Add(GetCommandTableStyle());

			//カラム幅の調整
			AutoSizeColumnWidth(grid_Trigger, 0);
			// Column 0 is the main column; the loop below sizes action columns 1 to ACTION_MAX, in
			// the same positions GetActionColumnStyles gave them.
			AutoSizeColumnWidth(grid_Button, 0);
			AutoSizeColumnWidth(grid_Command, 0);

			for(int i = 0; i < RunOrderList.ACTION_MAX; i++)
			{
				AutoSizeColumnWidth(grid_Trigger, i + 1);
				AutoSizeColumnWidth(grid_Button, i + 1);
				AutoSizeColumnWidth(grid_Command, i + 1);
			}
		}

		//TriggerRunOrderListを表示するグリッドのスタイル//////////////////////////////////////
		private System.Windows.Forms.DataGridTableStyle GetTriggerTableStyle()
		{
			System.Windows.Forms.DataGridTableStyle grdHistTableStyle =
				new System.Windows.Forms.DataGridTableStyle();

			//スタイル生成のおおもとになるデータの情報
			grdHistTableStyle.MappingName = "TriggerRunOrderList";
			// Sorting is turned off so displayed row order stays the DataTable order; the edit
			// handlers index table rows by the grid row number.
			grdHistTableStyle.AllowSorting = false;

			//グリッドの各カラムのスタイルを作り、引き渡す
			grdHistTableStyle.GridColumnStyles.Add(GetTriggerColumnStyle());
			// Main column first, then the action columns, so the action for index i sits at grid
			// column i + 1.
			grdHistTableStyle.GridColumnStyles.AddRange(
				GetActionColumnStyles(
				DataGridComboBoxColumn.ColumnType.TriggerAction));

			//オブジェクト返却/////////////////////////////
			return grdHistTableStyle;
		}

		//ButtonRunOrderListを表示するグリッドのスタイル//////////////////////////////////////
		private System.Windows.Forms.DataGridTableStyle GetButtonTableStyle()
		{
			System.Windows.Forms.DataGridTableStyle tblstyle =
				new System.Windows.Forms.DataGridTableStyle();

			//スタイル生成のおおもとになるデータの情報
			tblstyle.MappingName = "ButtonRunOrderList";
			tblstyle.AllowSorting = false;

			//グリッドの各カラムのスタイルを作り、引き渡す
			tblstyle.GridColumnStyles.Add(GetButtonColumnStyle());
			tblstyle.GridColumnStyles.AddRange(
				GetActionColumnStyles(
				DataGridComboBoxColumn.ColumnType.ButtonAction));

			//オブジェクト返却/////////////////////////////
			return tblstyle;
		}

		//CommandRunOrderListを表示するグリッドのスタイル//////////////////////////////////////
		private System.Windows.Forms.DataGridTableStyle GetCommandTableStyle()
		{
			// Unlike the other two tabs, column 0 here is a text box column, so the edit and clear
			// handlers cast it differently.
			System.Windows.Forms.DataGridTableStyle tblstyle =
				new System.Windows.Forms.DataGridTableStyle();

			//スタイル生成のおおもとになるデータの情報
			tblstyle.MappingName = "CommandRunOrderList";
			tblstyle.AllowSorting = false;

			//グリッドの各カラムのスタイルを作り、引き渡す

			//コマンドカラム
			tblstyle.GridColumnStyles.Add(GetCommandColumnStyle());
			//アクションカラム
			tblstyle.GridColumnStyles.AddRange(
				GetActionColumnStyles(
				DataGridComboBoxColumn.ColumnType.CommandAction));

			//オブジェクト返却/////////////////////////////
			return tblstyle;
		}

		//TriggerRunOrderListのグリッドの起動元カラム//////////////////////////////////////////
		private DataGridComboBoxColumn GetTriggerColumnStyle()
		{
			//起動元カラムドロップダウンリストのコンボを作る
			//ダイアログの初期化は保持しているインスタンスを開き直すのではなく、
			//再度ロードするという事を忘れずに
			m_tblSelectTrigger = m_rolmng.GetTriggerSelectionTable();
			//idの昇順でソートしておく
			System.Data.DataView dv = m_tblSelectTrigger.DefaultView;
			// Sorting the DefaultView by id orders the dropdown entries by ascending id.
			dv.Sort = "id";

			//DataGridTextBoxColumnを継承したDataGridComboBoxColumnをつくる
			//これがそのままDataGridの各セルに対応する(１行目にあるのは幅を決めるためのもの)
			//ここでDataGridTableStyleに各列が登録される
			//列作成時に各セルの初期値を設定しておき、背景色と中身の初期化に使う

			//主起動列と起動元(0行目右端)
			DataGridComboBoxColumn triggerCol = 
				new DataGridComboBoxColumn(								//コンボ列を生成
				dv, 												//ドロップダウンリストの中身
				"id",												//ドロップダウンリストの値メンバ
				"id",												//初期値
				0, 													//カラムタイプ
				0);													//カラム番号

			//列のマッピング名
			triggerCol.MappingName = RunOrderList.COLNAME_TRIGGER;
			//列のヘッダー名
			triggerCol.HeaderText =
				RemoteStringManager.GetString("VeldaLor.ROLDialog.TriggerColumnName");
			//null文字可
			triggerCol.NullText = "";

			//オブジェクト返却/////////////////////////////
			return triggerCol;
		}

		//ButtonRunOrderListのグリッドのフォームボタンカラム //////////////////////////////////
		private DataGridComboBoxColumn GetButtonColumnStyle()
		{
			//ボタンカラムドロップダウンリストのコンボを作る
			m_tblSelectButton = m_rolmng.GetButtonSelectionTable();
			//idの昇順でソートしておく
			System.Data.DataView dv = m_tblSelectButton.DefaultView;
			// Same as the trigger column: ascending id order; the column type passed below is 1
			// instead of 0.
			dv.Sort = "id";

			//主起動列とフォームボタン(0行目左端)
			DataGridComboBoxColumn buttonCol = 
				new DataGridComboBoxColumn(								//コンボ列を生成
				dv, 												//ドロップダウンリストの中身
				"id",												//ドロップダウンリストの値メンバ
				"id",												//初期値
				1, 													//カラムタイプ
				0);													//カラム番号
			//列のマッピング名
			buttonCol.MappingName = RunOrderList.COLNAME_BUTTON;
			//列のヘッダー名
			buttonCol.HeaderText =
				RemoteStringManager.GetString("VeldaLor.ROLDialog.ButtonColumnName");
			//null文字可
			buttonCol.NullText = "";

			//オブジェクト返却/////////////////////////////
			return buttonCol;
		}

		//CommandRunOrderListのグリッドのコマンドカラム ///////////////////////////////////////
		private System.Windows.Forms.DataGridTextBoxColumn GetCommandColumnStyle()
		{
			//DataGridTextBoxColumnを継承したDataGridTextBoxColumnExtをつくる
			//これがそのままDataGridの各セルに対応する(１行目にあるのは幅を決めるためのもの)
			//ここでDataGridTableStyleに各列が登録される

			//主起動列とコマンド(0行目左端)
			System.Windows.Forms.DataGridTextBoxColumn commandCol
				= new DataGridTextBoxColumnExt(0);
			//列のマッピング名
			commandCol.MappingName = RunOrderList.COLNAME_COMMAND;
			//列のヘッダー名
			commandCol.HeaderText =
				RemoteStringManager.GetString("VeldaLor.ROLDialog.CommandColumnName");
			//null文字可
			commandCol.NullText = "";

			//コントロールの枠を内部影に設定
			((TextBox)commandCol.TextBox).BorderStyle = BorderStyle.Fixed3D;

			//オブジェクト返却/////////////////////////////
			return commandCol;
		}
	
		//各アクション列のグリッドのアクションカラム /////////////////////////////////////////
		private DataGridComboBoxColumn[] GetActionColumnStyles(
			DataGridComboBoxColumn.ColumnType colType)
		{
			//アクションカラムドロップダウンリストのコンボを作る
			if(m_tblSelectAction == null)
			{
				// The table is loaded on the first call only; later calls for the other grids
				// reuse it.
				m_tblSelectAction = m_rolmng.GetOCXSelectionTable();
			}
			System.Data.DataView dv = m_tblSelectAction.DefaultView;

			//DataGridTextBoxColumnを継承したDataGridComboBoxColumnをつくる
			//これがそのままDataGridの各セルに対応する(１行目にあるのは幅を決めるためのもの)
			//ここでDataGridTableStyleに各列が登録される
			//列作成時に各セルの初期値を設定しておき、背景色と中身の初期化に使う

			//コンボのついた列を配列で返すことにする
			DataGridComboBoxColumn[] actionCol = 
				new DataGridComboBoxColumn[RunOrderList.ACTION_MAX];
			//１列ずつ各プロパティを設定していき、完成したオブジェクトを配列にどんどん入れていく
			for(int i = 0; i < RunOrderList.ACTION_MAX; i++)
			{
				// Each action column shows "disp" and stores "id". For i = 0 it maps to
				// COLNAME_ACTION + "0", has header "1" and is grid column 1.
				actionCol[i] = new DataGridComboBoxColumn(					//コンボ列を生成
					dv, 													//ドロップダウンリストの中身
					"disp",													//ドロップダウンリストの表示メンバ
					"id",													//ドロップダウンリストの値メンバ
					(int)colType,											//カラムタイプ
					i + 1);													//カラム番号
				//列のマッピング名
				actionCol[i].MappingName = 
					RunOrderList.COLNAME_ACTION + i.ToString();
				//列のヘッダー名
				actionCol[i].HeaderText = (i + 1).ToString();
				//null文字可
				actionCol[i].NullText = "";
			}

			//オブジェクト返却/////////////////////////////
			return actionCol;
		}

		//ダイアログ操作用ハンドラ////////////////////////////////////////////////////////
		//各タブ共通
		private void tabctl_Main_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//ページ情報を格納する
			TabControl mainpage = (TabControl)sender;
			// Stores the selected tab's name and index in the inherited page-state properties.
			this.ActivePageCtrlName = mainpage.TabPages[mainpage.SelectedIndex].Name;
			this.ActivePageIndex = mainpage.SelectedIndex;
		}


		//TriggerRunOrderList
		private void btn_TrgTabEdit_Click(object sender, System.EventArgs e)
		{
			btn_Edit_Click(sender, e);
		}

		private void btn_TrgTabInsert_Click(object sender, System.EventArgs e)
		{
			btn_Insert_Click(sender, e);
		}

		private void btn_TrgTabClear_Click(object sender, System.EventArgs e)
		{
			btn_Clear_Click(sender, e);
		}

		private void btn_TrgTabNew_Click(object sender, System.EventArgs e)
		{
			// An empty name opens the trigger editor for a new entry; the trigger list is then
			// reloaded so the new entry appears in the dropdown.
			ShowTriggerEditDialog("");
			//起動元リストを更新する 
			LoadTriggerList();
		}
		private void ShowTriggerEditDialog(string name)
		{
			//ダイアログを表示
			SetFormStateWhileShowTriggerDialog();
			// The dialog is hidden and disabled around the call, and restored after it, including
			// TopMost, which the designer sets to true.
			APSTFunctionsCaller caller = new APSTFunctionsCaller(this);
			caller.ShowTriggerEditDialog(name);
			SetFormStateWhileNotShowTriggerDialog();
		}

		//起動元リストの読み込みを行い、各部品を初期化
		private void LoadTriggerList()
		{
			//一覧を最新の状態にしておく
			m_rolmng.LoadTriggerList();
			//グリッドビューを作り直す
			grid_Trigger.TableStyles.Clear();
			// The old style is cleared first because a second style with the same MappingName
			// cannot be added. The rebuilt style calls GetTriggerTableStyle, which fetches the
			// trigger selection table again.
			grid_Trigger.TableStyles.Add(GetTriggerTableStyle());
			//カラム幅調整
			for(int k = 0; k < RunOrderList.ACTION_MAX + 1; k++)
			{
				// k runs from 0 to ACTION_MAX, covering the main column and every action column.
				AutoSizeColumnWidth(grid_Trigger, k);
			}
		}

		//一覧編集画面表示中のフォームの状態を調整する
		private void SetFormStateWhileShowTriggerDialog()
		{
			this.Visible = false;
			this.Enabled = false;
			// TopMost is dropped so the trigger editor shown next is not kept behind this dialog.
			this.TopMost = false;
		}
		//一覧編集画面表示中でないフォームの状態を調整する
		private void SetFormStateWhileNotShowTriggerDialog()
		{
			this.Enabled = true;
			this.Visible = true;
			this.TopMost = true;
		}
		
		//ButtonRunOrderList
		private void btn_BtnTabEdit_Click(object sender, System.EventArgs e)
		{
			btn_Edit_Click(sender, e);
		}

		private void btn_BtnTabInsert_Click(object sender, System.EventArgs e)
		{
			btn_Insert_Click(sender, e);
		}

		private void btn_BtnTabClear_Click(object sender, System.EventArgs e)
		{
			btn_Clear_Click(sender, e);
		}

		private void btn_BtnTabNew_Click(object sender, System.EventArgs e)
		{
			// An empty name starts creation of a new form button.
			CloseDialogForCreateNewBtn("");
		}

		protected override void 
			CloseDialogForCreateNewBtn(string btnName)
		{
			// The base behaviour runs first, then the edited run order is handed back to the
			// manager with PushCurrentRunOrderList.
			base.CloseDialogForCreateNewBtn(btnName);
			//起動列を保存する
			m_rolmng.PushCurrentRunOrderList(m_infRunOrder);
		}

		//CommandRunOrderList
		private void btn_CmdTabEdit_Click(object sender, System.EventArgs e)
		{
			btn_Edit_Click(sender, e);
		}

		private void btn_CmdTabInsert_Click(object sender, System.EventArgs e)
		{
			btn_Insert_Click(sender, e);
		}

		private void btn_CmdTabClear_Click(object sender, System.EventArgs e)
		{
			btn_Clear_Click(sender, e);
		}

		private void btn_Edit_Click(object sender, System.EventArgs e)
		{
			// Resolves the grid from the button that was pressed; the three action handlers share
			// this routine for every tab.
			DataGrid grd_Dialog = GetDataGrid(sender);
			if(grd_Dialog.Equals(null))
			{
				return;
			}

			int column = grd_Dialog.CurrentCell.ColumnNumber;
			int row = grd_Dialog.CurrentCell.RowNumber;
			
			// On the trigger and button tabs every column is a DataGridComboBoxColumn. On the
			// command tab, column 0 is a DataGridTextBoxColumnExt, so the cast is chosen per tab
			// and column below.
			DataGridTextBoxColumn gsty
				= grd_Dialog.TableStyles[0].GridColumnStyles[column] as DataGridTextBoxColumn;
			System.Data.DataRowCollection rows
				= (grd_Dialog.DataSource as System.Data.DataTable).Rows;

			//カラムがTextBoxの場合はCurrentCell.RowNumber、ComboBoxの場合はcurrentRowIndexを使う
			int activerow = 0;
			if(sender.Equals(btn_TrgTabEdit) || sender.Equals(btn_BtnTabEdit))
			{
				activerow = ((DataGridComboBoxColumn)gsty).CurrentRowIndex;
			}
			else if(sender.Equals(btn_CmdTabEdit))
			{
				if(column == 0)
				{
					activerow = ((DataGridTextBoxColumnExt)gsty).CurrentRowIndex;
				}
				else
				{
					activerow = ((DataGridComboBoxColumn)gsty).CurrentRowIndex;
				}
			}
			else
			{
				// Unknown senders do nothing.
				return;
			}

			//RunOrderListの行数より大きい場合はダメ
			if(activerow == rows.Count) { return; }

			// A row index equal to rows.Count points past the last table row, so the return just
			// above stops the handler there.
			if(column == 0)
			{
				if(sender.Equals(btn_TrgTabEdit))
				{
					// The trigger name in the current cell opens the trigger editor, and the
					// dropdown is then rebuilt to show any renamed or added trigger.
					string name = grd_Dialog[row, column] as string;
					ShowTriggerEditDialog(name);
					LoadTriggerList();
					return;
				}
				else if(sender.Equals(btn_BtnTabEdit))
				{
					//フォームボタンのカラムにおける編集ボタンの処理は
					//フォームビルダに処理を移す
					//　・そのフォームボタンのフォームの名前で渡す
					//　・フォーム編集画面が開いて編集が終わり、OKが押されたら自動更新
					//　・表示するフォーム名は最新の起動列。
					//　　起動元もアクションも現在の起動列設定を行っているということで
					string name = grd_Dialog[row, column] as string;
					//グリッド自体を更新しないのは、別にこの処理が起動列を更新したわけじゃないから。
					//フォームボタンの新規作成を行っただけで、起動列を更新してはいない
					CloseDialogForCreateNewBtn(name);
					return;
				}
				else if(sender.Equals(btn_CmdTabEdit))
				{
					// The command text column has no separate editor; it is edited in the cell
					// itself.
					return;
				}
			}
			else
			{
				//通常の編集ボタンの処理
				//コンボボックスのカラムはプロパティ画面を表示せずにドロップダウンリストを開くだけ
				grd_Dialog.CurrentCell = new DataGridCell(row, column);
				// Focus goes to the grid so the combo's Edit call acts on the cell selected here.
				grd_Dialog.Focus();
				((DataGridComboBoxColumn)gsty).Edit();	//次カラム指定で自らを指定して編集開始
			}
		}
	
		//挿入ボタンの処理
		private void btn_Insert_Click(object sender, System.EventArgs e)
		{
			// Insert opens a gap at the current action cell and moves later actions one place
			// right.
			DataGrid grd_Dialog = GetDataGrid(sender);
			if(grd_Dialog.Equals(null))
			{
				return;
			}

			int column = grd_Dialog.CurrentCell.ColumnNumber;
			int row = grd_Dialog.CurrentCell.RowNumber;
			
			//主起動列(column == 0)の時は無条件で無効
			if(column == 0) { return; }

			// Only action columns reach this line, and they are all DataGridComboBoxColumn on
			// every tab.
			DataGridComboBoxColumn gsty
				= grd_Dialog.TableStyles[0].GridColumnStyles[column] as DataGridComboBoxColumn;
			System.Data.DataRowCollection rows
				= (grd_Dialog.DataSource as System.Data.DataTable).Rows;

			//RunOrderListの行数より大きい場合はダメ
			if(gsty.CurrentRowIndex == rows.Count) { return; }

			//挿入処理
			System.Data.DataRow activeRow = rows[row];
			//一番最後がEmpty以外だったら挿入処理をしない
			if(activeRow[activeRow.ItemArray.Length - 1] != System.DBNull.Value)
			{
				// A full row has no free last slot, so nothing is shifted and nothing is lost off
				// the end.
				return;
			}

			// The loop walks right to left so no value is overwritten before it is moved. Example:
			// the row [T, A, B, null] with column 1 gives [T, null, A, B].
			for(int i = activeRow.ItemArray.Length - 2; i >= column; i--)
			{
				//挿入カラムの右側を１つずつ右へずらす
				if(activeRow[i + 1] != activeRow[i])
				{
					activeRow[i + 1] = activeRow[i];
					// Each column that gets a new value is resized to fit it.
					AutoSizeColumnWidth(grd_Dialog, i + 1);
				}
			}
			//挿入カラムを消去する
			activeRow[column] = System.DBNull.Value;

			//クリアしたセルを選択状態にしておく。挿入したセル、と言った方が良いかも
			grd_Dialog.CurrentCell = new DataGridCell(row, column);
			// The cleared cell is selected and focused so the combo's Select call opens on the
			// inserted slot.
			grd_Dialog.Focus();

			//挿入ボタン押したらプロパティ画面出すんだよ
			gsty.Select(sender);
		}
	
		//クリアボタンの処理
		private void btn_Clear_Click(object sender, System.EventArgs e)
		{
			// Clear deletes the whole row when the main column is selected; otherwise it clears
			// only the selected action cell.
			DataGrid grd_Dialog = GetDataGrid(sender);
			if(grd_Dialog.Equals(null))
			{
				return;
			}

			int column = grd_Dialog.CurrentCell.ColumnNumber;
			int row = grd_Dialog.CurrentCell.RowNumber;
			
			// The cast rules are the same as in btn_Edit_Click: combo columns everywhere except
			// command column 0.
			DataGridTextBoxColumn gsty
				= grd_Dialog.TableStyles[0].GridColumnStyles[column] as DataGridTextBoxColumn;
			System.Data.DataRowCollection rows
				= (grd_Dialog.DataSource as System.Data.DataTable).Rows;

			//カラムがTextBoxの場合はCurrentCell.RowNumber、ComboBoxの場合はcurrentRowIndexを使う
			int activerow = 0;
			if(sender.Equals(btn_TrgTabClear) || sender.Equals(btn_BtnTabClear))
			{
				activerow = ((DataGridComboBoxColumn)gsty).CurrentRowIndex;
			}
			else if(sender.Equals(btn_CmdTabClear))
			{
				if(column == 0)
				{
					activerow = ((DataGridTextBoxColumnExt)gsty).CurrentRowIndex;
				}
				else
				{
					activerow = ((DataGridComboBoxColumn)gsty).CurrentRowIndex;
				}
			}
			else
			{
				// Unknown senders do nothing.
				return;
			}
				
			//RunOrderListの行数より大きい場合はダメ
			if(activerow == rows.Count) { return; }

			//列ごとに違う処理を行う
			if(column == 0)
			{
				//行を削除する前に編集しているカラムで起動列カラムが開放されるカラム
				//のデータがあるなら自動調整のためにカラム幅再調整する
				object[] arr =  ((DataRow)rows[row]).ItemArray;

				//行削除処理
				((DataRow)rows[row]).Delete();

				//アクションコンボボックスとコマンドを更新
				for(int i = 1; i < RunOrderList.ACTION_MAX + 1; i++)
				{
					// The values are copied before Delete, because a deleted DataRow's values can
					// no longer be read. DBNull gives an empty string, so only columns that held
					// an action are resized.
					if(arr[i].ToString() != string.Empty)
					{
						AutoSizeColumnWidth(grd_Dialog, i);
					}
				}
				// Returns before the focus step below, so focus is not moved back to the button
				// after a row delete.
				return;
			}
			else
			{
				//消したいカラムを選択状態にしておく
				grd_Dialog.CurrentCell = new DataGridCell(row, column);
				// The grid must hold the cell and focus before the combo column's Delete runs on
				// it.
				grd_Dialog.Focus();

				//選択中のコンボの値を消去する
				((DataGridComboBoxColumn)gsty).Delete();

				//編集しているカラムより右で、消すデータを含んでいるカラムに対して
				//カラム幅再調整
				for(int i = column + 1; i < RunOrderList.ACTION_MAX + 1; i++)
				{
					// Only the columns to the right of the cleared cell are rechecked; a column is
					// resized when that row's cell there is not empty.
					if(grd_Dialog[row, i].ToString() != string.Empty)
					{
						AutoSizeColumnWidth(grd_Dialog, i);
					}
				}
			}

			//ボタンにフォーカスを戻す
			((Button)sender).Focus();
		}

		//sender(編集ボタン/挿入ボタン/クリアボタン)から各ページごとのグリッドを特定する
		private DataGrid GetDataGrid(object sender)
		{
			// Stays null for any sender that is not exactly a Button (a subclass fails the GetType
			// check) or is not one of the nine tab buttons.
			DataGrid targetGrid = null;
			if(sender.GetType() == typeof(Button))
			{
				Button btn_OpeDataGrid = sender as Button;
				if(btn_OpeDataGrid.Equals(btn_TrgTabEdit)
					|| btn_OpeDataGrid.Equals(btn_TrgTabInsert)
					|| btn_OpeDataGrid.Equals(btn_TrgTabClear))
				{
					targetGrid = grid_Trigger;
				}
				else if(btn_OpeDataGrid.Equals(btn_BtnTabEdit)
					|| btn_OpeDataGrid.Equals(btn_BtnTabInsert)
					|| btn_OpeDataGrid.Equals(btn_BtnTabClear))
				{
					targetGrid = grid_Button;
				}
				else if(btn_OpeDataGrid.Equals(btn_CmdTabEdit)
					|| btn_OpeDataGrid.Equals(btn_CmdTabInsert)
					|| btn_OpeDataGrid.Equals(btn_CmdTabClear))
				{
					targetGrid = grid_Command;
				}
			}
			return targetGrid;
		}

		//グリッドのカラム幅調整(指定列のレコードの文字列からフォントの長さを測定して各カラムに入る文字列の長さを測定し
		//自動的にカラム幅調整を行う)
		private void AutoSizeColumnWidth(DataGrid grid, int column)
		{
			// Calling grid.Handle creates the window handle if needed; the Graphics is disposed
			// once the measuring is done.
			Graphics g = Graphics.FromHwnd(grid.Handle);
			// GenericTypographic measures the text without GDI+ default padding, so the +32 margin
			// below is the only extra space.
			System.Drawing.StringFormat fmt
				= new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericTypographic);

			//１列ずつ探索していって
			//一番長さのあるレコードを探す

			//操作対象となっている列と列のレコード数
			System.Data.DataTable table = (System.Data.DataTable)grid.DataSource;
			int rows = table.Rows.Count;

			//１列ずつ単語の長さを測っていって
			//最大の長さの単語(それを入れたデータグリッドテーブルスタイル内の列)を内部試行用変数へ保存していく
			float maxstring = 0.0f;
			for (int i = 0; i < rows; ++i)
			{
				// Each row's value in this column is measured as text; DBNull cells measure as
				// empty.
				string calcstring = grid[i, column].ToString();
				maxstring = System.Math.Max(g.MeasureString(calcstring, grid.Font, grid.Width, fmt).Width, maxstring);
			}

			//また、見出し行のサイズを測ることで
			//見出しの行数が入りきらないという不具合を防止する
			DataGridColumnStyle stHeader = grid.TableStyles[table.TableName].GridColumnStyles[column];
			// The header text is measured as well, so short data cannot make the column narrower
			// than its title.
			maxstring = System.Math.Max(g.MeasureString(stHeader.HeaderText, grid.Font, grid.Width, fmt).Width, maxstring);
			// Example: the widest text is 57.4 px, so (int)57.4 + 32 = 89, and the width becomes
			// DEFAULT_COLUMN_WIDTH, 100. At 150.8 px the width becomes 182.
			g.Dispose();

			//スクロールバーを意識して(全体だったら16、左右どっちかだけだったら32)、
			//余白を長めにとっておいて(めりこんでいる感じになる)対象列のスタイルの幅を再設定する
			stHeader.Width = System.Math.Max((int)maxstring + 32, DEFAULT_COLUMN_WIDTH);
		}

		//Loadイベント
		private void RunOrderListDlg_Load(object sender, System.EventArgs e)
		{
			//前回表示時のページを取得
			VeldaLorErrMgr.VeldaLorISSuccess(this.RevertPreviousState());

			// Brings the dialog to the front after the previous tab has been restored.
			this.Activate();
		}


		//必要な変更を加えた後、呼ばれる（OverRide）
		//各タブ共通
		protected override void OnOK()
		{
			//起動列を保存する
			m_rolmng.CurrentRunOrderList = m_infRunOrder;
		}

		//前回表示状態帰還 (ReturnCompFlg=0, ReturnCompFlg=1共にOverRide要求)
		protected override int RevertPreviousState()
		{
			//Main頁
			string activepage = paramter_table.GetString(VeldaLor.CommonIF.ICBProxyStub.DialogCurrentPageIndex);
			// An empty stored value leaves the designer default, tab 0, selected. int.Parse throws
			// on text that is not a number.
			if(activepage != "")
			{
				// Returns VeldaLorNG when the stored index is larger than the tab count, for
				// example "5" with three tabs, and leaves the selection unchanged.
				if(this.tabctl_Main.TabCount < int.Parse(activepage)) { return VeldaLorErrMgr.VeldaLorNG; }
				tabctl_Main.SelectedIndex = int.Parse(activepage);
			}

			return VeldaLorErrMgr.VeldaLorOK;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RunOrderListDlg));
			this.tabctl_Main = new System.Windows.Forms.TabControl();
			this.tabpag_Trigger = new System.Windows.Forms.TabPage();
			this.btn_TrgTabNew = new System.Windows.Forms.Button();
			this.lbl_TrgTabComment = new System.Windows.Forms.Label();
			this.lbl_TrgTabMessage = new System.Windows.Forms.Label();
			this.grid_Trigger = new VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid();
			this.btn_TrgTabEdit = new System.Windows.Forms.Button();
			this.btn_TrgTabInsert = new System.Windows.Forms.Button();
			this.btn_TrgTabClear = new System.Windows.Forms.Button();
			this.tabpag_Button = new System.Windows.Forms.TabPage();
			this.btn_BtnTabNew = new System.Windows.Forms.Button();
			this.lbl_BtnTabComment = new System.Windows.Forms.Label();
			this.lbl_BtnTabMessage = new System.Windows.Forms.Label();
			this.btn_BtnTabEdit = new System.Windows.Forms.Button();
			this.btn_BtnTabInsert = new System.Windows.Forms.Button();
			this.btn_BtnTabClear = new System.Windows.Forms.Button();
			this.grid_Button = new VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid();
			this.tabpag_Command = new System.Windows.Forms.TabPage();
			this.lbl_CmdTabComment = new System.Windows.Forms.Label();
			this.lbl_CmdTabMessage = new System.Windows.Forms.Label();
			this.btn_CmdTabEdit = new System.Windows.Forms.Button();
			this.btn_CmdTabInsert = new System.Windows.Forms.Button();
			this.btn_CmdTabClear = new System.Windows.Forms.Button();
			this.grid_Command = new VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid();
			this.tabctl_Main.SuspendLayout();
			this.tabpag_Trigger.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_Trigger)).BeginInit();
			this.tabpag_Button.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_Button)).BeginInit();
			this.tabpag_Command.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_Command)).BeginInit();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			((System.Windows.Forms.Control)(this.button_OK)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("button_OK.Anchor"));
			((System.Windows.Forms.Control)(this.button_OK)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("button_OK.Dock"));
			((System.Windows.Forms.Control)(this.button_OK)).Location = (System.Drawing.Point)(resources.GetObject("button_OK.Location"));
			this.button_OK.Text = resources.GetString("button_OK.Text");
			// 
			// button_Cancel
			// 
			((System.Windows.Forms.Control)(this.button_Cancel)).Location = (System.Drawing.Point)(resources.GetObject("button_Cancel.Location"));
			((System.Windows.Forms.Control)(this.button_Cancel)).Size = (System.Drawing.Size)(resources.GetObject("button_Cancel.Size"));
			this.button_Cancel.Text = resources.GetString("button_Cancel.Text");
			// 
			// tabctl_Main
			// 
			((System.Windows.Forms.Control)(this.tabctl_Main)).Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabctl_Main.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.tabpag_Trigger,
																					   this.tabpag_Button,
																					   this.tabpag_Command});
			((System.Windows.Forms.Control)(this.tabctl_Main)).Location = (System.Drawing.Point)(resources.GetObject("tabctl_Main.Location"));
			((System.Windows.Forms.Control)(this.tabctl_Main)).Size = (System.Drawing.Size)(resources.GetObject("tabctl_Main.Size"));
			this.tabctl_Main.SelectedIndex = 0;
			this.tabctl_Main.SelectedIndexChanged += new System.EventHandler(this.tabctl_Main_SelectedIndexChanged);
			// 
			// tabpag_Trigger
			// 
			((System.Windows.Forms.Control)(this.tabpag_Trigger)).Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabpag_Trigger.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.btn_TrgTabNew,
																						 this.lbl_TrgTabComment,
																						 this.lbl_TrgTabMessage,
																						 this.grid_Trigger,
																						 this.btn_TrgTabEdit,
																						 this.btn_TrgTabInsert,
																						 this.btn_TrgTabClear});
			// 
			// btn_TrgTabNew
			// 
			((System.Windows.Forms.Control)(this.btn_TrgTabNew)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_TrgTabNew.Anchor"));
			((System.Windows.Forms.Control)(this.btn_TrgTabNew)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_TrgTabNew.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_TrgTabNew)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_TrgTabNew.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_TrgTabNew)).Location = (System.Drawing.Point)(resources.GetObject("btn_TrgTabNew.Location"));
			((System.Windows.Forms.Control)(this.btn_TrgTabNew)).Size = (System.Drawing.Size)(resources.GetObject("btn_TrgTabNew.Size"));
			this.btn_TrgTabNew.Text = resources.GetString("btn_TrgTabNew.Text");
			this.btn_TrgTabNew.Click += new System.EventHandler(this.btn_TrgTabNew_Click);
			// 
			// lbl_TrgTabComment
			// 
			((System.Windows.Forms.Control)(this.lbl_TrgTabComment)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_TrgTabComment.Anchor"));
			((System.Windows.Forms.Control)(this.lbl_TrgTabComment)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("lbl_TrgTabComment.Dock"));
			((System.Windows.Forms.Control)(this.lbl_TrgTabComment)).Location = (System.Drawing.Point)(resources.GetObject("lbl_TrgTabComment.Location"));
			((System.Windows.Forms.Control)(this.lbl_TrgTabComment)).Size = (System.Drawing.Size)(resources.GetObject("lbl_TrgTabComment.Size"));
			this.lbl_TrgTabComment.Text = resources.GetString("lbl_TrgTabComment.Text");
			// 
			// lbl_TrgTabMessage
			// 
			((System.Windows.Forms.Control)(this.lbl_TrgTabMessage)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_TrgTabMessage.Anchor"));
			((System.Windows.Forms.Control)(this.lbl_TrgTabMessage)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("lbl_TrgTabMessage.Dock"));
			((System.Windows.Forms.Control)(this.lbl_TrgTabMessage)).Location = (System.Drawing.Point)(resources.GetObject("lbl_TrgTabMessage.Location"));
			((System.Windows.Forms.Control)(this.lbl_TrgTabMessage)).Size = (System.Drawing.Size)(resources.GetObject("lbl_TrgTabMessage.Size"));
			this.lbl_TrgTabMessage.Text = resources.GetString("lbl_TrgTabMessage.Text");
			// 
			// grid_Trigger
			// 
			this.grid_Trigger.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Trigger.CaptionFont")));
			this.grid_Trigger.CaptionText = resources.GetString("grid_Trigger.CaptionText");
			this.grid_Trigger.CaptionVisible = false;
			this.grid_Trigger.DataMember = "";
			this.grid_Trigger.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			((System.Windows.Forms.Control)(this.grid_Trigger)).Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			((System.Windows.Forms.Control)(this.grid_Trigger)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("grid_Trigger.Dock"));
			((System.Windows.Forms.Control)(this.grid_Trigger)).Location = (System.Drawing.Point)(resources.GetObject("grid_Trigger.Location"));
			((System.Windows.Forms.Control)(this.grid_Trigger)).Size = (System.Drawing.Size)(resources.GetObject("grid_Trigger.Size"));
			((System.Windows.Forms.Control)(this.grid_Trigger)).Visible = ((bool)(resources.GetObject("grid_Trigger.Visible")));
			// 
			// btn_TrgTabEdit
			// 
			((System.Windows.Forms.Control)(this.btn_TrgTabEdit)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_TrgTabEdit.Anchor"));
			((System.Windows.Forms.Control)(this.btn_TrgTabEdit)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_TrgTabEdit.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_TrgTabEdit)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_TrgTabEdit.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_TrgTabEdit)).Location = (System.Drawing.Point)(resources.GetObject("btn_TrgTabEdit.Location"));
			((System.Windows.Forms.Control)(this.btn_TrgTabEdit)).Size = (System.Drawing.Size)(resources.GetObject("btn_TrgTabEdit.Size"));
			this.btn_TrgTabEdit.Text = resources.GetString("btn_TrgTabEdit.Text");
			this.btn_TrgTabEdit.Click += new System.EventHandler(this.btn_TrgTabEdit_Click);
			// 
			// btn_TrgTabInsert
			// 
			((System.Windows.Forms.Control)(this.btn_TrgTabInsert)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_TrgTabInsert.Anchor"));
			((System.Windows.Forms.Control)(this.btn_TrgTabInsert)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_TrgTabInsert.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_TrgTabInsert)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_TrgTabInsert.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_TrgTabInsert)).Location = (System.Drawing.Point)(resources.GetObject("btn_TrgTabInsert.Location"));
			((System.Windows.Forms.Control)(this.btn_TrgTabInsert)).Size = (System.Drawing.Size)(resources.GetObject("btn_TrgTabInsert.Size"));
			this.btn_TrgTabInsert.Text = resources.GetString("btn_TrgTabInsert.Text");
			this.btn_TrgTabInsert.Click += new System.EventHandler(this.btn_TrgTabInsert_Click);
			// 
			// btn_TrgTabClear
			// 
			((System.Windows.Forms.Control)(this.btn_TrgTabClear)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_TrgTabClear.Anchor"));
			((System.Windows.Forms.Control)(this.btn_TrgTabClear)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_TrgTabClear.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_TrgTabClear)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_TrgTabClear.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_TrgTabClear)).Location = (System.Drawing.Point)(resources.GetObject("btn_TrgTabClear.Location"));
			((System.Windows.Forms.Control)(this.btn_TrgTabClear)).Size = (System.Drawing.Size)(resources.GetObject("btn_TrgTabClear.Size"));
			this.btn_TrgTabClear.Text = resources.GetString("btn_TrgTabClear.Text");
			this.btn_TrgTabClear.Click += new System.EventHandler(this.btn_TrgTabClear_Click);
			// 
			// tabpag_Button
			// 
			((System.Windows.Forms.Control)(this.tabpag_Button)).Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabpag_Button.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.btn_BtnTabNew,
																						this.lbl_BtnTabComment,
																						this.lbl_BtnTabMessage,
																						this.btn_BtnTabEdit,
																						this.btn_BtnTabInsert,
																						this.btn_BtnTabClear,
																						this.grid_Button});
			// 
			// btn_BtnTabNew
			// 
			((System.Windows.Forms.Control)(this.btn_BtnTabNew)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_BtnTabNew.Anchor"));
			((System.Windows.Forms.Control)(this.btn_BtnTabNew)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_BtnTabNew.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_BtnTabNew)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_BtnTabNew.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_BtnTabNew)).Location = (System.Drawing.Point)(resources.GetObject("btn_BtnTabNew.Location"));
			((System.Windows.Forms.Control)(this.btn_BtnTabNew)).Size = (System.Drawing.Size)(resources.GetObject("btn_BtnTabNew.Size"));
			this.btn_BtnTabNew.Text = resources.GetString("btn_BtnTabNew.Text");
			this.btn_BtnTabNew.Click += new System.EventHandler(this.btn_BtnTabNew_Click);
			// 
			// lbl_BtnTabComment
			// 
			((System.Windows.Forms.Control)(this.lbl_BtnTabComment)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_BtnTabComment.Anchor"));
			((System.Windows.Forms.Control)(this.lbl_BtnTabComment)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("lbl_BtnTabComment.Dock"));
			((System.Windows.Forms.Control)(this.lbl_BtnTabComment)).Location = (System.Drawing.Point)(resources.GetObject("lbl_BtnTabComment.Location"));
			((System.Windows.Forms.Control)(this.lbl_BtnTabComment)).Size = (System.Drawing.Size)(resources.GetObject("lbl_BtnTabComment.Size"));
			this.lbl_BtnTabComment.Text = resources.GetString("lbl_BtnTabComment.Text");
			// 
			// lbl_BtnTabMessage
			// 
			((System.Windows.Forms.Control)(this.lbl_BtnTabMessage)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_BtnTabMessage.Anchor"));
			((System.Windows.Forms.Control)(this.lbl_BtnTabMessage)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("lbl_BtnTabMessage.Dock"));
			((System.Windows.Forms.Control)(this.lbl_BtnTabMessage)).Location = (System.Drawing.Point)(resources.GetObject("lbl_BtnTabMessage.Location"));
			((System.Windows.Forms.Control)(this.lbl_BtnTabMessage)).Size = (System.Drawing.Size)(resources.GetObject("lbl_BtnTabMessage.Size"));
			this.lbl_BtnTabMessage.Text = resources.GetString("lbl_BtnTabMessage.Text");
			// 
			// btn_BtnTabEdit
			// 
			((System.Windows.Forms.Control)(this.btn_BtnTabEdit)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_BtnTabEdit.Anchor"));
			((System.Windows.Forms.Control)(this.btn_BtnTabEdit)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_BtnTabEdit.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_BtnTabEdit)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_BtnTabEdit.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_BtnTabEdit)).Location = (System.Drawing.Point)(resources.GetObject("btn_BtnTabEdit.Location"));
			((System.Windows.Forms.Control)(this.btn_BtnTabEdit)).Size = (System.Drawing.Size)(resources.GetObject("btn_BtnTabEdit.Size"));
			this.btn_BtnTabEdit.Text = resources.GetString("btn_BtnTabEdit.Text");
			this.btn_BtnTabEdit.Click += new System.EventHandler(this.btn_BtnTabEdit_Click);
			// 
			// btn_BtnTabInsert
			// 
			((System.Windows.Forms.Control)(this.btn_BtnTabInsert)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_BtnTabInsert.Anchor"));
			((System.Windows.Forms.Control)(this.btn_BtnTabInsert)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_BtnTabInsert.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_BtnTabInsert)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_BtnTabInsert.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_BtnTabInsert)).Location = (System.Drawing.Point)(resources.GetObject("btn_BtnTabInsert.Location"));
			((System.Windows.Forms.Control)(this.btn_BtnTabInsert)).Size = (System.Drawing.Size)(resources.GetObject("btn_BtnTabInsert.Size"));
			this.btn_BtnTabInsert.Text = resources.GetString("btn_BtnTabInsert.Text");
			this.btn_BtnTabInsert.Click += new System.EventHandler(this.btn_BtnTabInsert_Click);
			// 
			// btn_BtnTabClear
			// 
			((System.Windows.Forms.Control)(this.btn_BtnTabClear)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_BtnTabClear.Anchor"));
			((System.Windows.Forms.Control)(this.btn_BtnTabClear)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_BtnTabClear.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_BtnTabClear)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_BtnTabClear.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_BtnTabClear)).Location = (System.Drawing.Point)(resources.GetObject("btn_BtnTabClear.Location"));
			((System.Windows.Forms.Control)(this.btn_BtnTabClear)).Size = (System.Drawing.Size)(resources.GetObject("btn_BtnTabClear.Size"));
			this.btn_BtnTabClear.Text = resources.GetString("btn_BtnTabClear.Text");
			this.btn_BtnTabClear.Click += new System.EventHandler(this.btn_BtnTabClear_Click);
			// 
			// grid_Button
			// 
			this.grid_Button.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Button.CaptionFont")));
			this.grid_Button.CaptionText = resources.GetString("grid_Button.CaptionText");
			this.grid_Button.CaptionVisible = false;
			this.grid_Button.DataMember = "";
			this.grid_Button.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			((System.Windows.Forms.Control)(this.grid_Button)).Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			((System.Windows.Forms.Control)(this.grid_Button)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("grid_Button.Dock"));
			((System.Windows.Forms.Control)(this.grid_Button)).Location = (System.Drawing.Point)(resources.GetObject("grid_Button.Location"));
			((System.Windows.Forms.Control)(this.grid_Button)).Size = (System.Drawing.Size)(resources.GetObject("grid_Button.Size"));
			((System.Windows.Forms.Control)(this.grid_Button)).Visible = ((bool)(resources.GetObject("grid_Button.Visible")));
			// 
			// tabpag_Command
			// 
			((System.Windows.Forms.Control)(this.tabpag_Command)).Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabpag_Command.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lbl_CmdTabComment,
																						 this.lbl_CmdTabMessage,
																						 this.btn_CmdTabEdit,
																						 this.btn_CmdTabInsert,
																						 this.btn_CmdTabClear,
																						 this.grid_Command});
			// 
			// lbl_CmdTabComment
			// 
			((System.Windows.Forms.Control)(this.lbl_CmdTabComment)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_CmdTabComment.Anchor"));
			((System.Windows.Forms.Control)(this.lbl_CmdTabComment)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("lbl_CmdTabComment.Dock"));
			((System.Windows.Forms.Control)(this.lbl_CmdTabComment)).Location = (System.Drawing.Point)(resources.GetObject("lbl_CmdTabComment.Location"));
			((System.Windows.Forms.Control)(this.lbl_CmdTabComment)).Size = (System.Drawing.Size)(resources.GetObject("lbl_CmdTabComment.Size"));
			this.lbl_CmdTabComment.Text = resources.GetString("lbl_CmdTabComment.Text");
			// 
			// lbl_CmdTabMessage
			// 
			((System.Windows.Forms.Control)(this.lbl_CmdTabMessage)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_CmdTabMessage.Anchor"));
			((System.Windows.Forms.Control)(this.lbl_CmdTabMessage)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("lbl_CmdTabMessage.Dock"));
			((System.Windows.Forms.Control)(this.lbl_CmdTabMessage)).Location = (System.Drawing.Point)(resources.GetObject("lbl_CmdTabMessage.Location"));
			((System.Windows.Forms.Control)(this.lbl_CmdTabMessage)).Size = (System.Drawing.Size)(resources.GetObject("lbl_CmdTabMessage.Size"));
			this.lbl_CmdTabMessage.Text = resources.GetString("lbl_CmdTabMessage.Text");
			// 
			// btn_CmdTabEdit
			// 
			((System.Windows.Forms.Control)(this.btn_CmdTabEdit)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_CmdTabEdit.Anchor"));
			((System.Windows.Forms.Control)(this.btn_CmdTabEdit)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_CmdTabEdit.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_CmdTabEdit)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_CmdTabEdit.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_CmdTabEdit)).Location = (System.Drawing.Point)(resources.GetObject("btn_CmdTabEdit.Location"));
			((System.Windows.Forms.Control)(this.btn_CmdTabEdit)).Size = (System.Drawing.Size)(resources.GetObject("btn_CmdTabEdit.Size"));
			this.btn_CmdTabEdit.Text = resources.GetString("btn_CmdTabEdit.Text");
			this.btn_CmdTabEdit.Click += new System.EventHandler(this.btn_CmdTabEdit_Click);
			// 
			// btn_CmdTabInsert
			// 
			((System.Windows.Forms.Control)(this.btn_CmdTabInsert)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_CmdTabInsert.Anchor"));
			((System.Windows.Forms.Control)(this.btn_CmdTabInsert)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_CmdTabInsert.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_CmdTabInsert)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_CmdTabInsert.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_CmdTabInsert)).Location = (System.Drawing.Point)(resources.GetObject("btn_CmdTabInsert.Location"));
			((System.Windows.Forms.Control)(this.btn_CmdTabInsert)).Size = (System.Drawing.Size)(resources.GetObject("btn_CmdTabInsert.Size"));
			this.btn_CmdTabInsert.Text = resources.GetString("btn_CmdTabInsert.Text");
			this.btn_CmdTabInsert.Click += new System.EventHandler(this.btn_CmdTabInsert_Click);
			// 
			// btn_CmdTabClear
			// 
			((System.Windows.Forms.Control)(this.btn_CmdTabClear)).Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_CmdTabClear.Anchor"));
			((System.Windows.Forms.Control)(this.btn_CmdTabClear)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btn_CmdTabClear.Dock"));
			((System.Windows.Forms.ButtonBase)(this.btn_CmdTabClear)).FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btn_CmdTabClear.FlatStyle"));
			((System.Windows.Forms.Control)(this.btn_CmdTabClear)).Location = (System.Drawing.Point)(resources.GetObject("btn_CmdTabClear.Location"));
			((System.Windows.Forms.Control)(this.btn_CmdTabClear)).Size = (System.Drawing.Size)(resources.GetObject("btn_CmdTabClear.Size"));
			this.btn_CmdTabClear.Text = resources.GetString("btn_CmdTabClear.Text");
			this.btn_CmdTabClear.Click += new System.EventHandler(this.btn_CmdTabClear_Click);
			// 
			// grid_Command
			// 
			this.grid_Command.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Command.CaptionFont")));
			this.grid_Command.CaptionText = resources.GetString("grid_Command.CaptionText");
			this.grid_Command.CaptionVisible = false;
			this.grid_Command.DataMember = "";
			this.grid_Command.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			((System.Windows.Forms.Control)(this.grid_Command)).Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			((System.Windows.Forms.Control)(this.grid_Command)).Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("grid_Command.Dock"));
			((System.Windows.Forms.Control)(this.grid_Command)).Location = (System.Drawing.Point)(resources.GetObject("grid_Command.Location"));
			((System.Windows.Forms.Control)(this.grid_Command)).Size = (System.Drawing.Size)(resources.GetObject("grid_Command.Size"));
			((System.Windows.Forms.Control)(this.grid_Command)).Visible = ((bool)(resources.GetObject("grid_Command.Visible")));
			// 
			// RunOrderListDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.tabctl_Main);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "RunOrderListDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.RunOrderListDlg_Load);
			this.Controls.SetChildIndex(this.tabctl_Main, 0);
			this.Controls.SetChildIndex(this.button_OK, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.tabctl_Main.ResumeLayout(false);
			this.tabpag_Trigger.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_Trigger)).EndInit();
			this.tabpag_Button.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_Button)).EndInit();
			this.tabpag_Command.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_Command)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
