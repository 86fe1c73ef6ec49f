/*
 * Lets the user choose which triggers or buttons start one action, in a one-column grid, and
 * writes those choices back into the run order tables. The host calls InitializeRunOrderList and
 * sets ActionOperation, ActionType and ActionAreaNumber. It then calls InitializeControls, which
 * loads the filtered table, keeps a copy of it and builds the combo-box column style. On commit
 * the grid is compared row by row with that copy. Each added, removed or changed name writes the
 * action string into, or clears it from, the trigger or button table that name belongs to. The
 * Edit button passes the selected cell's text to TriggerEdit subscribers, and Delete removes the
 * selected grid row.
 */
namespace VeldaLor.Dialog.Controls
{
	using System;
	using System.Resources;
	using System.Text;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Data;
	using VeldaLor.UtilStr;
	using VeldaLor.RunOrderList;
	using VeldaLor.RunOrderList.Dialog.Controls;
	using VeldaLor.Interface;

	/// <summary>
	/// Summary description for TriggerSetupGridCtrl.
	/// </summary>
	public class TriggerSetupGridCtrl : System.Windows.Forms.UserControl, VeldaLor.Interface.IVeldaLorDialogInit
	{
		// グリッド下限値
		public const int DEFAULT_COLUMN_WIDTH = 100;

		private System.Windows.Forms.Button btn_Edit;
		private ExtDataGrid grid_Trigger;
		private System.Windows.Forms.Button btn_Delete;

		/// <summary>
		/// Taken from RunOrderListManager.Instance in InitializeControls; GetTableStyle and every
		/// commit helper dereference it, so InitializeControls must run before any of them.
		/// </summary>
		private RunOrderListManager m_rolmng = null;

		/// <summary>
		/// Supplied by InitializeRunOrderList; it must be set before InitializeControls, because
		/// InitiailzeDataGrid reads the filtered table from it.
		/// </summary>
		private IRunOrder m_infRunOrder = null;

		// Property
		private string m_ActionOperation;
		/// <summary>
		/// Together with ActionOperation these make up ActionStringExpression, the exact text that
		/// DeleteOCX and ADDLastOCX match and write in run order table cells.
		/// </summary>
		private string m_ActionType;
		private long m_ActionAreaNumber;

		/// <summary>
		/// Copy of the grid's table taken when the grid is loaded; CommitSetupToRunOrderList treats
		/// it as the "before" state when it looks for changes.
		/// </summary>
		private DataTable m_tblRunOrderTriggerOld = null;
		/// <summary>
		/// Choice list for the combo-box column, read again from the manager each time
		/// GetTableStyle runs.
		/// </summary>
		private DataTable m_tblSelectTrigger = null;
		/// <summary>
		/// Raised by the Edit button with the selected cell's text; nothing happens when there are
		/// no subscribers.
		/// </summary>
		public event TriggerEditEventHandler TriggerEdit;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TriggerSetupGridCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerSetupGridCtrl));
			this.btn_Edit = new System.Windows.Forms.Button();
			this.btn_Delete = new System.Windows.Forms.Button();
			this.grid_Trigger = new VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid_Trigger)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_Edit
			// 
			this.btn_Edit.AccessibleDescription = resources.GetString("btn_Edit.AccessibleDescription");
			this.btn_Edit.AccessibleName = resources.GetString("btn_Edit.AccessibleName");
			this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Edit.Anchor")));
			this.btn_Edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Edit.BackgroundImage")));
			this.btn_Edit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Edit.Dock")));
			this.btn_Edit.Enabled = ((bool)(resources.GetObject("btn_Edit.Enabled")));
			this.btn_Edit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Edit.FlatStyle")));
			this.btn_Edit.Font = ((System.Drawing.Font)(resources.GetObject("btn_Edit.Font")));
			this.btn_Edit.Image = ((System.Drawing.Image)(resources.GetObject("btn_Edit.Image")));
			this.btn_Edit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Edit.ImageAlign")));
			this.btn_Edit.ImageIndex = ((int)(resources.GetObject("btn_Edit.ImageIndex")));
			this.btn_Edit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Edit.ImeMode")));
			this.btn_Edit.Location = ((System.Drawing.Point)(resources.GetObject("btn_Edit.Location")));
			this.btn_Edit.Name = "btn_Edit";
			this.btn_Edit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Edit.RightToLeft")));
			this.btn_Edit.Size = ((System.Drawing.Size)(resources.GetObject("btn_Edit.Size")));
			this.btn_Edit.TabIndex = ((int)(resources.GetObject("btn_Edit.TabIndex")));
			this.btn_Edit.Text = resources.GetString("btn_Edit.Text");
			this.btn_Edit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Edit.TextAlign")));
			this.btn_Edit.Visible = ((bool)(resources.GetObject("btn_Edit.Visible")));
			this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.AccessibleDescription = resources.GetString("btn_Delete.AccessibleDescription");
			this.btn_Delete.AccessibleName = resources.GetString("btn_Delete.AccessibleName");
			this.btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Delete.Anchor")));
			this.btn_Delete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Delete.BackgroundImage")));
			this.btn_Delete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Delete.Dock")));
			this.btn_Delete.Enabled = ((bool)(resources.GetObject("btn_Delete.Enabled")));
			this.btn_Delete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Delete.FlatStyle")));
			this.btn_Delete.Font = ((System.Drawing.Font)(resources.GetObject("btn_Delete.Font")));
			this.btn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.Image")));
			this.btn_Delete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Delete.ImageAlign")));
			this.btn_Delete.ImageIndex = ((int)(resources.GetObject("btn_Delete.ImageIndex")));
			this.btn_Delete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Delete.ImeMode")));
			this.btn_Delete.Location = ((System.Drawing.Point)(resources.GetObject("btn_Delete.Location")));
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Delete.RightToLeft")));
			this.btn_Delete.Size = ((System.Drawing.Size)(resources.GetObject("btn_Delete.Size")));
			this.btn_Delete.TabIndex = ((int)(resources.GetObject("btn_Delete.TabIndex")));
			this.btn_Delete.Text = resources.GetString("btn_Delete.Text");
			this.btn_Delete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Delete.TextAlign")));
			this.btn_Delete.Visible = ((bool)(resources.GetObject("btn_Delete.Visible")));
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// grid_Trigger
			// 
			this.grid_Trigger.AccessibleDescription = resources.GetString("grid_Trigger.AccessibleDescription");
			this.grid_Trigger.AccessibleName = resources.GetString("grid_Trigger.AccessibleName");
			this.grid_Trigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_Trigger.Anchor")));
			this.grid_Trigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_Trigger.BackgroundImage")));
			this.grid_Trigger.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Trigger.CaptionFont")));
			this.grid_Trigger.CaptionText = resources.GetString("grid_Trigger.CaptionText");
			this.grid_Trigger.CaptionVisible = false;
			this.grid_Trigger.DataMember = "";
			this.grid_Trigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_Trigger.Dock")));
			this.grid_Trigger.Enabled = ((bool)(resources.GetObject("grid_Trigger.Enabled")));
			this.grid_Trigger.Font = ((System.Drawing.Font)(resources.GetObject("grid_Trigger.Font")));
			this.grid_Trigger.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grid_Trigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_Trigger.ImeMode")));
			this.grid_Trigger.Location = ((System.Drawing.Point)(resources.GetObject("grid_Trigger.Location")));
			this.grid_Trigger.Name = "grid_Trigger";
			this.grid_Trigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_Trigger.RightToLeft")));
			this.grid_Trigger.Size = ((System.Drawing.Size)(resources.GetObject("grid_Trigger.Size")));
			this.grid_Trigger.TabIndex = ((int)(resources.GetObject("grid_Trigger.TabIndex")));
			this.grid_Trigger.Visible = ((bool)(resources.GetObject("grid_Trigger.Visible")));
			// 
			// UserControl1
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.grid_Trigger);
			this.Controls.Add(this.btn_Delete);
			this.Controls.Add(this.btn_Edit);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TriggerSetupGridCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.grid_Trigger)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region プロパティの定義
		/// <summary>
		/// DataGridプロパティを定義します
		/// </summary>
		public System.Windows.Forms.DataGrid grid_Trigger_Get
		{
			get
			{
				return this.grid_Trigger;
			}
		}
		#endregion

		#region プロパティの定義
		/// <summary>
		/// アクションの操作名プロパティを定義する
		/// </summary>
		[DefaultValue("Read")]
		public string ActionOperation
		{
			// DefaultValue only guides the designer; the field itself starts as null, so
			// ActionStringExpression leaves this part out until a value is assigned.
			get
			{
				return m_ActionOperation;
			}
			set
			{
				m_ActionOperation = value;
			}
		}
		/// <summary>
		/// アクションのタイププロパティを定義する
		/// </summary>
		[DefaultValue("OS")]
		public string ActionType
		{
			get
			{
				return m_ActionType;
			}
			set
			{
				m_ActionType = value;
			}
		}
		/// <summary>
		/// アクションの設定番号プロパティを定義する
		/// </summary>
		[DefaultValue(0)]
		public long ActionAreaNumber
		{
			// Starts at 0; unlike the two strings, the number's text is never empty, so it always
			// begins ActionStringExpression.
			get
			{
				return m_ActionAreaNumber;
			}
			set
			{
				m_ActionAreaNumber = value;
			}
		}
		/// <summary>
		/// アクションの名称を取得するプロパティ
		/// </summary>
		private string ActionStringExpression
		{
			get
			{
				// Joins area number, type and operation with the run order separator and skips
				// null or empty strings. For example, area 3, type OS and operation Read give 3,
				// separator, OS, separator, Read; with no type the result is 3, separator, Read.
				StringBuilder sb = new StringBuilder();
				if (m_ActionAreaNumber.ToString() != "")
				{
					sb.Append(m_ActionAreaNumber.ToString() );
				}
				if (ActionType != null && ActionType.Length != 0)
				{
					if ( sb.Length != 0 )
					{
						sb.Append( RunOrderListCommon.ROL_VALUE_SEPARATOR );
					}
					sb.Append( ActionType );
				}
				if (ActionOperation != null && ActionOperation.Length != 0)
				{
					if ( sb.Length != 0 )
					{
						sb.Append( RunOrderListCommon.ROL_VALUE_SEPARATOR );
					}
					sb.Append( ActionOperation );
				}
				return sb.ToString();
			}
		}
		#endregion

		#region イニシャライズ
		/// <summary>
		/// イニシャライズコントロール(RunOrderList)
		/// </summary>
		/// <param name="infRunOrder">infRunOrder（RunOrderListオブジェクト：参照渡し）</param>
		/// <returns>なし</returns>
		public void InitializeRunOrderList(IRunOrder infRunOrder)
		{
			m_infRunOrder = infRunOrder;
		}
		/// <summary>
		/// イニシャライズグリッド
		/// </summary>
		/// <returns>なし</returns>
		public void InitiailzeDataGrid()
		{
			// The filter uses the three action properties as they stand at this moment, so they
			// must be set before InitializeControls.
			grid_Trigger.DataSource = m_infRunOrder.GetFilteredTable(ActionOperation, ActionType, ActionAreaNumber);
			// 復元用テーブルを保持するために、コピーを取っておく
			m_tblRunOrderTriggerOld = ((DataTable)grid_Trigger.DataSource).Copy();
			// GetTableStyle needs m_rolmng, which InitializeControls assigns just before calling
			// this method.
			grid_Trigger.TableStyles.Add(this.GetTableStyle());
			// The style has only column 0, so only that column is sized.
			AutoSizeColumnWidth(grid_Trigger, 0);
		}
		/// <summary>
		/// テーブルスタイルを取得する
		/// </summary>
		/// <returns>データグリッドテーブルスタイル</returns>
		/// <remarks>
		/// OCX用の専用テーブルスタイルを取得する
		/// </remarks>
		private DataGridTableStyle GetTableStyle()
		{
			// The selection table supplies the combo entries; both the shown text and the stored
			// value come from its id column.
			m_tblSelectTrigger = m_rolmng.GetTriggerAndButtonSelectionTable();
			// 起動条件カラム
			DataGridComboBoxColumn actionColumn = new DataGridComboBoxColumn(
				m_tblSelectTrigger.DefaultView,
				"id",
				"id",
				(int)0,
				0
			);
			// The column binds to ActionAreaColumn and the style to ActionAreaTable, so the grid's
			// DataTable must use these names for the style to apply.
			actionColumn.MappingName = "ActionAreaColumn";
			actionColumn.HeaderText = RemoteStringManager.GetString("VeldaLor.Dialog.ActionAreaTriggerHeaderText");
			actionColumn.NullText = "";

			// 起動条件テーブル
			DataGridTableStyle actionAreaTable = new DataGridTableStyle();
			actionAreaTable.MappingName = "ActionAreaTable";
			actionAreaTable.AllowSorting = false;
			actionAreaTable.GridColumnStyles.Add(actionColumn);
			return actionAreaTable;
		}
		/// <summary>
		/// 指定列のグリッドカラムの幅を調整する
		/// </summary>
		/// <param name="grid">アクションリストデータグリッド</param>
		/// <param name="column">調整するカラム</param>
		/// <returns>なし</returns>
		private void AutoSizeColumnWidth(DataGrid grid, int column)
		{
			// グラフィックオブジェクトを作る
			Graphics gr = Graphics.FromHwnd(grid.Handle);

			// StringFormatオブジェクトを取得
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);

			// グリッドのデータソースを取得する
			DataTable dt = (DataTable)grid.DataSource;

			// データソースから必要情報を取得
			int rowcount		= dt.Rows.Count;

			// Widest text so far, in pixels. Each row's cell at the given column is measured with
			// the grid font and typographic format, wrapping at the grid width.
			float	colwidth	= 0;		// MAXデータ長
			int		i;

			// リストデータの中から一番大きな値を取得する
			for (i=0; i<rowcount; i++)
			{
				string str = grid[i, column].ToString();
				colwidth = Math.Max(
					gr.MeasureString(
						str,	// テストする文字列
						grid.Font,			// フォント
						grid.Width,			// 幅
						sf					// StringFormatオブジェクト
					).Width,	// 表示に必要な大きさをピクセルで
					colwidth
				);	// リミット数を超える場合は折り返される
			}

			// 最も大きな値にヘッダーの長さを破棄する必要があるのならここで大きい値にする
			DataGridColumnStyle columnStyle = grid.TableStyles[dt.TableName].GridColumnStyles[column];
			// The style is looked up by the table's name, so that name must match a style's
			// MappingName. The header is also measured so the column is never narrower than its
			// caption. The final width adds 32 pixels and is at least DEFAULT_COLUMN_WIDTH: a
			// widest measure of 70.6 gives 70 + 32 = 102, while 50 gives 82, which is raised to
			// 100.
			colwidth = Math.Max(
				gr.MeasureString(
					columnStyle.HeaderText,	// テストする文字列
					grid.Font,						// フォント
					grid.Width,						// 幅
					sf								// StringFormatオブジェクト
				).Width,	// 表示に必要な大きさをピクセルで
				colwidth
			);	// リミット数を超える場合は折り返される

			// グラフィックオブジェクトを解放する
			gr.Dispose();

			// 最大値がDEFAULT_COLUMN_Widthより小さい場合はDEFAULT_COLUMN_WIDTHに変更
			columnStyle.Width = Math.Max((int)colwidth + 32, DEFAULT_COLUMN_WIDTH);
		}
		#endregion

		#region 登録
		/// <summary>
		/// グリッドの設定内容を、既存のRunOrderListへ登録する
		/// </summary>
		/// <returns>True:成功 False:失敗</returns>
		public bool CommitSetupToRunOrderList()
		{
			// データテーブルをOCX用に処理して、登録する
			return DataTableOCXOperation(m_infRunOrder, (DataTable)grid_Trigger.DataSource, m_tblRunOrderTriggerOld);
		}
		/// <summary>
		/// 削除
		/// </summary>
		/// <param name="iRunOrder">iRunOrder（RunOrderListオブジェクト：参照渡し）</param>
		public bool RemoveDataFromRunOrderList(IRunOrder iRunOrder)
		{
			// データテーブルをOCX用に処理して、削除する
			return RemoveDataFromRunOrderList(iRunOrder, (DataTable)grid_Trigger.DataSource);
		}
		#endregion

		#region 初期化
		/// <summary>
		/// 文字列を初期化する
		/// </summary>
		public void InitializeString()
		{
			btn_Edit.Text	= RemoteStringManager.GetString("VeldaLor.Dialog.ActionAreaTriggerEdit");
			btn_Delete.Text	= RemoteStringManager.GetString("VeldaLor.Dialog.ActionAreaTriggerDelete");
		}
		/// <summary>
		/// コントロールを初期化する
		/// </summary>
		public void InitializeControls()
		{
			m_rolmng = RunOrderListManager.Instance;
			InitiailzeDataGrid();
		}
		/// <summary>
		/// データバインドを初期化する
		/// </summary>
		public void InitializeDataBindings()
		{
		}
		#endregion

		#region DataTableTriggerボタン用登録・削除
		/// <summary>
		/// DataTableTriggerボタンで登録・削除する
		/// </summary>
		/// <param name="iRunOrder">iRunOrder（RunOrderListオブジェクト：参照渡し）</param>
		/// <param name="dtPrimary">元データ</param>
		/// <param name="dtPrimaryOld">変更前のデータ</param>
		/// <returns>成功したかどうか</returns>
		private bool DataTableOCXOperation(IRunOrder iRunOrder, DataTable dtPrimary, DataTable dtPrimaryOld)
		{
			// Set to false when a name belongs to neither the trigger table nor the button table.
			// Later rows are still processed, so one failure does not stop the rest.
			bool breturn = true;
			bool	blnPrimaryOldCountOver	= false;	// （旧）データが足りないか
			bool	blnPrimaryCountOver		= false;	// データが足りないか
			DataRow dr_old		= null;
			DataRow dr_current	= null;
			// index walks both tables in step. With old rows A, B and current rows A, C, D: index
			// 0 matches and is skipped, index 1 clears the action from B's table and adds it to
			// C's, index 2 adds it to D's, and index 3 exits.
			int index = 0;

			// forだとincrementがうまくいかなくなるため、whileでループさせ、無限ループしないようにしている
			while (true)
			{
				// (旧）データがない場合
				if (dtPrimaryOld.Rows.Count - 1 < index)
				{
					// Past the end of a table, a detached new row with an empty column 0 is used,
					// so extra rows on the other side compare as additions or removals.
					blnPrimaryOldCountOver = true;
					dr_old = dtPrimaryOld.NewRow();
					dr_old[0] = "";
				}
				else
				{
					dr_old = dtPrimaryOld.Rows[index];
				}
				// データがない場合
				if (dtPrimary.Rows.Count - 1 < index)
				{
					blnPrimaryCountOver = true;
					dr_current = dtPrimary.NewRow();
					dr_current[0] = "";
				}
				else
				{
					dr_current = dtPrimary.Rows[index];
				}

				// 新旧両方のデータが尽きた場合は、ループを抜ける
				// 万が一無限ループに陥った場合を想定して、上限値を設けている
				if ((blnPrimaryOldCountOver && blnPrimaryCountOver) || index > 65535)
				{
					// Stops once both tables are exhausted, or once index passes 65535 in any
					// case.
					break;
				}
				// 値が変化した場合
				if (dr_old[0].ToString() != dr_current[0].ToString())
				{
					// 新しくボタンを作成する
					if ( dr_old[0].ToString() == "" )
					{
						// 指定のボタンテーブルを取得する
						DataTable dt = DataTableTriggerButton(iRunOrder, dr_current[0].ToString() );
						// エラー発生
						if ( dt == null )
						{
							// An added name that is neither a trigger nor a button makes the
							// result false, and nothing is written for that name.
							breturn = false;
						}
						else
						{
							// 最後の起動条件列に追加する
							dt = ADDLastOCX(dt, dr_current[0].ToString());

							// テーブルを登録する
							iRunOrder.SetRunOrderTable( dt );
						}
					}
						// ボタンを削除する
					else if( dr_current[0].ToString() == "" )
					{
						// 指定のボタンデータテーブルを取得する。存在しなかったら、作成されないので注意
						DataTable dt = DataTableTriggerButton(iRunOrder, dr_old[0].ToString() );
						// null参照例外を回避
						if(dt != null)
						{
							// 指定の起動条件行をnullにする
							dt = DeleteOCX(dt, dr_old[0].ToString() );
							// 不要なnull列を行から削除する
							m_rolmng.TrimTableRow( dt );
						
							// テーブルを登録する
							iRunOrder.SetRunOrderTable( dt );
						}
					}
						// 起動ボタンを編集した場合
					else
					{
						// 指定の起動条件行をnullにする
						DataTable dt = DataTableTriggerButton(iRunOrder, dr_old[0].ToString());
						// A replacement first removes the action from the old name's table and
						// then adds it to the new name's table; the two names may belong to
						// different tables.
						if(dt != null)
						{
							dt = DeleteOCX(dt, dr_old[0].ToString() );
							// 不要なnull列を行から削除する
							m_rolmng.TrimTableRow( dt );
							// テーブルを登録する
							iRunOrder.SetRunOrderTable( dt );
						}

						// 新規にボタンを登録する
						dt = DataTableTriggerButton(iRunOrder, dr_current[0].ToString() );
						// エラー発生
						if ( dt == null )
						{
							breturn = false;
						}
						else
						{
							// 指定の起動条件の行に対して、「起動条件X」の形になるように、値を振り分ける
							dt = ADDLastOCX(dt, dr_current[0].ToString());

							// テーブルを登録する
							iRunOrder.SetRunOrderTable( dt );
						}
					}
				}
				// カウンタをincrementする
				index++;
			}
			return breturn;
		}
		/// <summary>
		/// DataTableTriggerボタンで削除コマンドが実行された場合
		/// </summary>
		/// <param name="iRunOrder">iRunOrder（RunOrderListオブジェクト：参照渡し）</param>
		/// <param name="dtPrimary">元データ</param>
		private bool RemoveDataFromRunOrderList(IRunOrder iRunOrder, DataTable dtPrimary)
		{
			bool breturn = true;
			foreach(DataRow dr_current in dtPrimary.Rows)
			{
				// Blank names are skipped. Every other row has the current action cleared from its
				// trigger or button table, and the result is false if any name matches neither.
				if(dr_current[0].ToString() != "")
				{
					// 指定のボタンテーブルを取得する
					DataTable dt = DataTableTriggerButton(iRunOrder, dr_current[0].ToString() );
					// エラー発生
					if ( dt == null )
					{
						breturn = false;
					}
					else
					{
						// 指定の起動条件行の中の、起動条件Xをnullにする
						dt = DeleteOCX(dt, dr_current[0].ToString() );
						// テーブルを登録する
						iRunOrder.SetRunOrderTable( dt );
					}
				}
			}
			return breturn;
		}

		#region 個々の行に対する操作
		/// <summary>
		/// OCXの起動条件を削除する
		/// </summary>
		/// <param name="dt">データテーブル</param>
		/// <param name="strDataAryOld">起動条件名称</param>
		/// <returns>変更後のテーブル</returns>
		/// <remarks>
		/// とりあえず、起動条件削除が一つでも成功したらBreakする。
		/// </remarks>
		private DataTable DeleteOCX(DataTable dt, string strDataAryOld)
		{
			// Rows are searched from the bottom. In the first row named strDataAryOld where a cell
			// in columns 1 to ACTION_MAX equals ActionStringExpression, every such cell is blanked
			// and the search stops.
			bool blnDeleteComplete = false;
			int intDataTableRowMax = dt.Rows.Count - 1;
			for (int index = intDataTableRowMax; index >= 0 ; index--)
			{
				// データ配列に該当行が見つかったら
				if(dt.Rows[index].ItemArray[0].ToString() == strDataAryOld)
				{
					// 該当値を除去して、データ配列を整理する
					bool blnAllotherNull = true;
					int intColumnMax = RunOrderList.ACTION_MAX;
					for(int i = 1; i <= intColumnMax; i++) 
					{
						// 文字があった場合、削除する
						if (dt.Rows[index].ItemArray[i].ToString() == ActionStringExpression)
						{
							DataRow dr = dt.NewRow();
							dr.BeginEdit();
							// The edit goes through dr.Table, which is dt, so the existing row at
							// index is changed; dr itself is never added to the table.
							dr.Table.Rows[index][i] = "";
							dr.EndEdit();
							blnDeleteComplete = true;
						}
						else if (dt.Rows[index].ItemArray[i].ToString() != "")
						{
							// Any other non-empty cell keeps the row; a row whose action cells all
							// end up blank is removed from the table.
							blnAllotherNull = false;
						}
					}
					// ボタンで取得したオブジェクトが、起動条件列にないと思われる場合
					if(blnAllotherNull)
					{
						// Removing while the index counts down leaves the lower indexes still to
						// be visited unchanged.
						dt.Rows.RemoveAt( index);
					}
					if(blnDeleteComplete)
					{
						// A row with the right name that lacks the action does not stop the
						// search, so earlier rows with the same name are tried next.
						break;
					}
				}
			}
			return dt;
		}
		/// <summary>
		/// OCXの起動条件を設定する
		/// </summary>
		/// <param name="dt">データテーブル</param>
		/// <param name="strDataAry">名称</param>
		/// <returns>変更後のテーブル</returns>
		/// <remarks>
		/// 最後のOCX起動条件列を返す。
		/// </remarks>
		private DataTable ADDLastOCX(DataTable dt, string strDataAry)
		{
			bool blnFind			= false;
			bool blnAddFlag			= false;
			int	intRowsNullPoint = 0;
			int intRow			= 0;

			// 下から上にフラグを登録する
			int intRowMax = dt.Rows.Count - 1;
			// Only the bottom-most row whose column 0 equals strDataAry is examined.
			for (int index = intRowMax; index >= 0 ; index--)
			{
				if (dt.Rows[index].ItemArray[0].ToString() == strDataAry)
				{
					blnFind = true;
					intRow = index;
					int intColumnMax = RunOrderList.ACTION_MAX;
					// Cells from column 1 are read until the first blank; if
					// ActionStringExpression appears in that filled run, blnAddFlag is set.
					for(int i = 1; i <= intColumnMax; i++) 
					{
						string str = dt.Rows[index].ItemArray[i].ToString();
						// 全部埋まっている行の場合、最後まで行く
						if (str == "")
						{
							break;
						}
						else if (str == ActionStringExpression)
						{
							blnAddFlag = true;
							break;
						}
					}
					break;
				}
			}
			// A free cell in the found row is used only when the name was found and the action was
			// not seen in it. Otherwise, including when no row has the name, a new row of name and
			// action is appended.
			if (blnAddFlag == false && blnFind == true)
			{
				// 入力を行う場所のnullチェック
				intRowsNullPoint = RowsNullPoint( dt, intRow );
				// A row already filled through column ACTION_MAX yields ACTION_MAX + 1 here, so
				// the action goes into a new row instead.
				if(intRowsNullPoint <= RunOrderList.ACTION_MAX)
				{
					DataRow dr = dt.NewRow();
					dr.BeginEdit();
					dr.Table.Rows[intRow][intRowsNullPoint] = ActionStringExpression;
					dr.EndEdit();
				}
				else
				{
					string[] strary = new string[] {strDataAry, ActionStringExpression};
					dt.Rows.Add(strary);
				}
			}
			else
			{
				string[] strary = new string[] {strDataAry, ActionStringExpression};
				dt.Rows.Add(strary);
			}

			return dt;
		}
		/// <summary>
		/// 行の操作可能な最初のnull位置をフィードバックする
		/// </summary>
		/// <param name="dt">データテーブル</param>
		/// <param name="intRow">行指定</param>
		/// <returns>取得する宛先位置</returns>
		private int RowsNullPoint(DataTable dt, int intRow)
		{
			// データがなかった場合
			if(dt.Rows.Count == 0)
			{
				// An empty table gives column 1, the first action column after the name.
				return 1;
			}
			// なかった時に備えて、for(--)で取得する
			for (int index = dt.Rows[intRow].ItemArray.Length - 1; index >= 0; index--) 
			{
				if(dt.Rows[intRow][index].ToString() != "")
				{
					// Scanning from the last column, the first non-empty cell decides the result:
					// a row holding name, a, b, blank, blank returns 3. Blank gaps before the last
					// filled cell are not reused.
					return index + 1;
				}
			}
			// A row whose cells are all blank, name included, also gives 1.
			return 1;
		}
		#endregion

		#region 起動条件ボタンデータテーブル取得
		/// <summary>
		/// 起動条件ボタンデータテーブル取得
		/// </summary>
		/// <param name="iRunOrder">iRunOrder（RunOrderListオブジェクト：参照渡し）</param>
		/// <param name="RowsItem">対象とするのが起動条件（trigger）かボタン（button）を決定する文字列(ポインタとして使用)</param>
		/// <returns>該当データテーブル</returns>
		private DataTable DataTableTriggerButton(IRunOrder iRunOrder, string RowsItem)
		{
			DataTable dt = null;
			// The trigger check comes before the button check. A name in neither gives null, which
			// callers treat as a failure or skip.
			if (m_rolmng.IsIncludeTrigger( RowsItem ) )
			{
				dt = iRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Trigger);
			}
			else if (m_rolmng.IsIncludeButton( RowsItem ) )
			{
				dt = iRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Button);
			}
			return dt;
		}
		#endregion

		#endregion DataTableTriggerボタン用登録・削除

		/// <summary>
		/// Brings the grid table into line with the manager's data, then rebuilds the style,
		/// because GetTableStyle reads the combo choices again, and sizes the column to the new
		/// content.
		/// </summary>
		public void ReCreateTriggerAndButtonSelectionTable()
		{
			// ここで起動条件列とトリガーテーブルの整合性をとる。
			m_rolmng.RunOrderListConsistencyCheckForOCX(grid_Trigger.DataSource as DataTable);
			// Cleared first because the styles collection does not accept a second style with the
			// same MappingName.
			grid_Trigger.TableStyles.Clear();
			grid_Trigger.TableStyles.Add(this.GetTableStyle());
			AutoSizeColumnWidth(grid_Trigger, 0);
		}

		#region	コントロールイベント
		/// <summary>
		/// OCX起動条件削除
		/// </summary>
		/// <param name="sender">スーパ親</param>
		/// <param name="e">イベント引数</param>
		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			DataGrid grid = this.grid_Trigger;
			if(grid.Equals(null))
				return;

			// カラム
			int col = grid.CurrentCell.ColumnNumber;
			int row = grid.CurrentCell.RowNumber;
			if (col != -1 && row != -1) 
			{
				// 追加行で、データ未入力の場合は削除しない
				DataGridComboBoxColumn newcol = (DataGridComboBoxColumn)grid.TableStyles[0].GridColumnStyles[col];
				DataRowCollection dataRows = ((DataTable)grid.DataSource).Rows;
				// An index equal to the row count points past the last DataRow, so there is
				// nothing to delete. Otherwise the row is marked deleted, and the run order tables
				// change only when CommitSetupToRunOrderList compares the grid with its copy.
				if(newcol.CurrentRowIndex == dataRows.Count){
					return;
				}
					// Delete this row
				dataRows[row].Delete();

			} else {
				MessageBox.Show("セルが選択されていません");
			}
		}
		/// <summary>
		/// 編集ボタン
		/// </summary>
		/// <param name="sender">呼び出しオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void btn_Edit_Click(object sender, System.EventArgs e)
		{
			DataGrid grid = this.grid_Trigger;
			// カラム
			int col = grid.CurrentCell.ColumnNumber;
			int row = grid.CurrentCell.RowNumber;
			if (col != -1 && row != -1) 
			{
				if (TriggerEdit != null)
				{
					try
					{
						// 追加行で、データ未入力の場合は編集しない
						DataGridComboBoxColumn newcol = (DataGridComboBoxColumn)grid.TableStyles[0].GridColumnStyles[col];
						DataRowCollection dataRows = ((DataTable)grid.DataSource).Rows;
						if(newcol.CurrentRowIndex == dataRows.Count){
							return;
						}
						// Subscribers get the text of the selected cell, which is a trigger or
						// button name. A row index past the table throws
						// ArgumentOutOfRangeException, which is reported with the same message as
						// having no cell selected.
						TriggerEdit(dataRows[row][col].ToString());
					}
						// 空白行の中で、編集する人は・・・
					catch(ArgumentOutOfRangeException)
					{
						MessageBox.Show("セルが選択されていません");
					}
				}
			}
			else
			{
				MessageBox.Show("セルが選択されていません");
			}
		}
		#endregion

	}
}
