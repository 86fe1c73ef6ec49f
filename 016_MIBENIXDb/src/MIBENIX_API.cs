/*
 * Keeps the project's tables in one DataSet and records edits made to them so they can be undone
 * and redone. Tables are loaded through Fill, FillSchema or FillData, each of which finds a table
 * through its "m_" field; RelationSetup then links them and EventSetup attaches the handlers. From
 * then on the handlers push ActionInfo entries onto the undo stack, grouped into packs bounded by
 * an opening and a closing marker. Undo, UndoUntilMark and Redo replay those packs through
 * UndoPlayer and RedoPlayer with not_event_chain set, so replayed changes are not recorded. The
 * first recorded edit sets the dirty flag and raises MibenixRevisionNumber; undo or redo that
 * moves the number back or forward updates the flag and raises BuildNumberChanged.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MIBENIXDb.Util;
using MIBENIXDb.Table;
using MIBENIXDb.RedoUndo;

using System.Reflection;
using MIBENIXDb.Exceptions;
using System.Diagnostics;

namespace MIBENIXDb
{
	/// <summary>
	/// MIBENIX_API の概要の説明です。
	/// </summary>
	public class MIBENIX_API : INPJ
	{
		/// <summary>
		/// DataSet
		/// </summary>
		protected DataSet									m_DataSet			= new DataSet("MIBENIX_DataBase");
		/// <summary>
		/// UndoStack
		/// </summary>
		protected UndoStack									m_undostack			= new UndoStack();
		/// <summary>
		/// RedoStack
		/// </summary>
		protected RedoStack									m_redostack			= new RedoStack();

		//================================ 各データーテーブル =============================
		MIBENIX_DataTable m_NodeProperty		= new NodePropertyTable();
		/// <summary>
		/// Fill, FillSchema, FillData, EventSetup, SetDataTable and the finalizer find each table
		/// field by reflection as "m_" plus its table name, so renaming a field breaks those
		/// lookups for that table. The tables created here are not in m_DataSet until Fill or
		/// FillSchema adds them.
		/// </summary>
		MIBENIX_DataTable m_ConnectDriver		= new ConnectDriverTable();
		MIBENIX_DataTable m_ConnectPLC			= new ConnectPLCTable();
		MIBENIX_DataTable m_SymbolSheet			= new SymbolSheetTable();
		MIBENIX_DataTable m_Symbol				= new MIBENIX_DataTable("Symbol");
		MIBENIX_DataTable m_DeviceCashe			= new MIBENIX_DataTable("DeviceCashe");
		MIBENIX_DataTable m_DeviceCasheRecord	= new MIBENIX_DataTable("DeviceCasheRecord");
		MIBENIX_DataTable m_OrderList			= new OrderListTable();
		MIBENIX_DataTable m_Trigger				= new TriggerTable();
		MIBENIX_DataTable m_CommandList			= new MIBENIX_DataTable("CommandList");
		MIBENIX_DataTable m_ActionList			= new ActionListTable();
		MIBENIX_DataTable m_ProjectCommon		= new MIBENIX_DataTable("ProjectCommon");
		MIBENIX_DataTable m_ProjectCommonComunication = new MIBENIX_DataTable("ProjectCommonComunication");
		MIBENIX_DataTable m_GlobalDefinition	= new MIBENIX_DataTable("GlobalDefinition");
		MIBENIX_DataTable m_MibenixLog				= new MIBENIX_DataTable("MibenixLog");
	    MIBENIX_DataTable m_RelationDocument	= new MIBENIX_DataTable("RelationDocument");
		MIBENIX_DataTable m_VersionInfo			= new MIBENIX_DataTable("VersionInfo");
		MIBENIX_DataTable m_UsedIDTable			= new MIBENIX_DataTable("UsedIDTable");
		MIBENIX_DataTable m_Compatibility		= new MIBENIX_DataTable("Compatibility");

		/// <summary>
		/// Undo・Redoをパックする為のフラグ
		/// </summary>
		private bool pack_flag		= true;
		/// <summary>
		/// イベント発生開始を記録しておく為のフラグ
		/// </summary>
		private bool event_start_flag = false;

		#region 再びイベントが発生（チェーンイベント）してしまうのを防止する為のフラグ

		/// <summary>
		/// Set while UndoPlayer or RedoPlayer replays packs and while Row_SpecialAdding inserts its
		/// row. Every event handler returns at once when it is set, so those changes are not
		/// recorded a second time. Undo, UndoUntilMark and Redo return without playing anything if
		/// it is already set.
		/// </summary>
		private bool not_event_chain = false;

		#endregion

		#region 編集フラグ

		/// <summary>
		/// Set true by the first recorded edit, which also raises the revision. Cleared by SaveOp
		/// and by an undo that lowers MibenixRevisionNumber; set again by a redo that raises it.
		/// IsEdit reports it.
		/// </summary>
		private bool	bSaveDirtyFlag		= false;	// 編集フラグ
        /// <summary>
        /// Set by NewMIBENIX so that the next BuildNumberUp leaves the revision at 1 and only
        /// clears this flag.
        /// </summary>
        private bool    bNewProject         = false;	// 新規プロジェクト挿入中かどうかを判別する為のフラグ

		/// <summary>
		/// Raised when the dirty flag first turns true, after an undo or redo that moves the
		/// revision number, and after NewMIBENIX. It carries empty EventArgs, so handlers must read
		/// the state back from this object.
		/// </summary>
		public event EventHandler BuildNumberChanged;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MIBENIX_API()
		{
			// Besides name lookups, CaseSensitive also governs string comparisons in Select,
			// filters and sorting on tables that do not set their own CaseSensitive.
			m_DataSet.CaseSensitive = true;		// テーブル名、列名の大文字、小文字を区別する
		}
		#endregion

		#region デストラクタ
		/// <summary>
		/// デストラクタ
		/// </summary>
		~MIBENIX_API()
		{
			// Runs on the finalizer thread, where an unhandled exception would end the process, so
			// every exception is swallowed. A name in table_names with no matching field is
			// skipped.
			try
			{
				// すべてのDataTableを解放する
				for (Int32 ii = 0; ii < MIBENIX_Tables.table_names.Length; ii++)
				{
					string table_name = MIBENIX_Tables.table_names[ii];

					// Each table is reached through the field named "m_" plus its name, so a name
					// in MIBENIX_Tables.table_names must match a field here exactly, letter case
					// included.
					FieldInfo fi = this.GetType().GetField("m_" + table_name, BindingFlags.NonPublic | BindingFlags.Instance);
					MIBENIX_DataTable data_table = null;

					if (fi != null)
					{
						data_table = (MIBENIX_DataTable)fi.GetValue(this);

						if (data_table != null)
						{
							data_table.Dispose();
						}
					}
				}

				m_DataSet.Dispose();
			}
			catch (Exception)
			{
				;	// 無視
			}
		}
		#endregion

		#region GetDataSet(DataSetを取得する)
		/// <summary>
		/// DataSetを取得する
		/// </summary>
		/// <returns>DataSet</returns>
		internal DataSet GetDataSet()
		{
			// Returns the live DataSet, so once EventSetup has run, changes made through it raise
			// the same table events and are recorded like any other edit.
			return m_DataSet;
		}
		#endregion

		#region AcceptChanges(ここまでの更新を保存する)
		/// <summary>
		/// ここまでの更新を保存する
		/// </summary>
		public void AcceptChanges()
		{
			// Marks every row Unchanged and removes rows in the Deleted state. It leaves the undo
			// and redo stacks as they are.
			m_DataSet.AcceptChanges();
		}
		#endregion

		#region Fill(指定したDataAdapterのFill機能を実行する)
		/// <summary>
		/// 指定したDataAdapterのFill機能を実行する
		/// (予め作成したテーブルを元に表を作成する場合)
		/// </summary>
		/// <param name="data_adapter">OleDbDataAdapter</param>
		/// <param name="table_name">テーブル名</param>
		public void Fill(OleDbDataAdapter data_adapter, string table_name)
		{
			// When a field exists its table is used, so typed tables such as NodePropertyTable
			// keep their type. An unknown name gets a plain MIBENIX_DataTable that no field refers
			// to.
			FieldInfo fi = this.GetType().GetField("m_" + table_name, BindingFlags.NonPublic | BindingFlags.Instance);
			MIBENIX_DataTable data_table = null;

			if (fi != null)
			{
				data_table = (MIBENIX_DataTable)fi.GetValue(this);
			}
			else
			{
				data_table = new MIBENIX_DataTable(table_name);
			}

			// SchemaType.Mapped applies the adapter's table and column mappings. Because the
			// schema is read first, the table has its primary key before rows arrive, and Fill
			// updates rows whose key already exists instead of adding duplicates.
			data_adapter.FillSchema(data_table, SchemaType.Mapped);
			data_adapter.Fill(data_table);
			// Tables.Add throws if the table already belongs to a DataSet, so each name can go
			// through Fill or FillSchema only once; use FillData to load rows into a table that is
			// already added.
			m_DataSet.Tables.Add(data_table);
		}
		#endregion

		#region FillSchema(指定したDataAdapterのFillSchema機能を実行する)
		/// <summary>
		/// 指定したDataAdapterのFillSchema機能を実行する
		/// </summary>
		/// <param name="data_adapter">OleDbDataAdapter</param>
		/// <param name="table_name">テーブル名</param>
		public void FillSchema(OleDbDataAdapter data_adapter, string table_name)
		{
			// Same lookup as Fill, but only columns and keys are built; rows come later through
			// FillData.
			FieldInfo fi = this.GetType().GetField("m_" + table_name, BindingFlags.NonPublic | BindingFlags.Instance);
			MIBENIX_DataTable data_table = null;

			if (fi != null)
			{
				data_table = (MIBENIX_DataTable)fi.GetValue(this);
			}
			else
			{
				data_table = new MIBENIX_DataTable(table_name);
			}

			data_adapter.FillSchema(data_table, SchemaType.Mapped);
			m_DataSet.Tables.Add(data_table);
		}
		#endregion

		#region FillData(指定したDataAdapterのFill機能を実行する)
		/// <summary>
		/// 指定したDataAdapterのFill機能を実行する(データ部のみ)
		/// </summary>
		/// <param name="data_adapter">OleDbDataAdapter</param>
		/// <param name="table_name">テーブル名</param>
		public void FillData(OleDbDataAdapter data_adapter, string table_name)
		{
			// Unlike Fill and FillSchema, this does not add a table found through its field to
			// m_DataSet, so that table must already have been added by Fill or FillSchema.
			FieldInfo fi = this.GetType().GetField("m_" + table_name, BindingFlags.NonPublic | BindingFlags.Instance);
			MIBENIX_DataTable data_table = null;

			if (fi != null)
			{
				data_table = (MIBENIX_DataTable)fi.GetValue(this);
			}
			else
			{
				// ここは通ることはないが通った場合にデータテーブルは作成する。
				data_table = new MIBENIX_DataTable(table_name);
				m_DataSet.Tables.Add(data_table);
			}

			data_adapter.Fill(data_table);
		}
		#endregion

		#region EventSetup(イベントセットアップ)
		/// <summary>
		/// イベントセットアップ
		/// </summary>
		public void EventSetup()
		{
			/// デバック用
			string debug_temp = "";

			try
			{
				// The same handlers are subscribed to every table listed in table_names, so a
				// table left off that list is never recorded for undo. Each call adds another
				// subscription, so this should run once per instance.
				for (Int32 ii=0; ii < MIBENIX_Tables.table_names.Length; ii++)
				{
					debug_temp = MIBENIX_Tables.table_names[ii];

					FieldInfo fi = typeof(MIBENIX_API).GetField("m_" + debug_temp, BindingFlags.NonPublic | BindingFlags.Instance);
					MIBENIX_DataTable data_table = null;

					if (fi != null)
					{
						data_table = (MIBENIX_DataTable)fi.GetValue(this);
					}

					// If no field matches the name, data_table is still null here and this line
					// throws. The catch below wraps the error in an NPJDBOperationException naming
					// the table, and subscriptions already made on earlier tables stay attached.
					data_table.ColumnChanging	+= new DataColumnChangeEventHandler(Column_Changing);						
					data_table.ColumnChanged	+= new DataColumnChangeEventHandler(Column_Changed);	
					data_table.RowChanging		+= new DataRowChangeEventHandler(Row_Changing);	
					data_table.RowChanged		+= new DataRowChangeEventHandler(Row_Changed);	
					data_table.RowDeleting		+= new DataRowChangeEventHandler(DataTableRowDeleting);
					data_table.RowDeleted		+= new DataRowChangeEventHandler(DataTableRowDeleted);
					data_table.SpecialAdding	+= new SpecialAddingEventHandler(Row_SpecialAdding);	
				}
			}
			catch (Exception e)
			{
				throw new NPJDBOperationException("イベントセットアップに失敗しました。TableName:" + debug_temp, e);
			}
		}
		#endregion

		#region RelationSetup(リレーション追加)
		/// <summary>
		/// リレーション追加
		/// </summary>
		public void RelationSetup()
		{
			// All the named tables must already be in m_DataSet with the listed columns:
			// DataRelation needs both columns in the same DataSet, and a missing column gives
			// null, which the DataRelation constructor rejects. The relation names are fixed, so a
			// second call throws on the duplicate names.
			DataColumn NodePropertyColumn;
			DataColumn ConnectDriverColumn;
			DataColumn ConnectPLCColumn;
			DataColumn SymbolSheetColumn;
			DataColumn SymbolColumn;
			DataColumn CommandListColumn;
			DataColumn OrderListColumn;
			DataColumn TriggerColumn;
			DataColumn ActionListColumn;
			DataColumn DeviceCasheRecordColumn;

			// Every relation is built with createConstraints false, so no UniqueConstraint or
			// ForeignKeyConstraint is added and child values without a parent are allowed.
			// Column_Changing and DataTableRowDeleting hand edits on to ChangeRelation and
			// DeleteRelation instead.
			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			ConnectDriverColumn					= m_ConnectDriver.Columns["NodeID"];
			m_DataSet.Relations.Add(new DataRelation("ConnectDriver_NodeID",					NodePropertyColumn, ConnectDriverColumn,				false));

			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			DataColumn PCC_Column1				= m_ProjectCommonComunication.Columns["Node1"];
			// NodeID is the parent of two columns in ProjectCommonComunication, Node1 and Node2,
			// and each needs its own named relation.
			m_DataSet.Relations.Add(new DataRelation("ProjectCommonComunication_Node1",			NodePropertyColumn, PCC_Column1,						false));

			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			DataColumn PCC_Column2				= m_ProjectCommonComunication.Columns["Node2"];
			m_DataSet.Relations.Add(new DataRelation("ProjectCommonComunication_Node2",			NodePropertyColumn, PCC_Column2,						false));

			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			SymbolSheetColumn					= m_SymbolSheet.Columns["NodeID"];
			m_DataSet.Relations.Add(new DataRelation("SymbolSheet_NodeID",						NodePropertyColumn, SymbolSheetColumn,					false));

			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			CommandListColumn					= m_CommandList.Columns["DestNodeID"];
			m_DataSet.Relations.Add(new DataRelation("CommandList_DestNodeID",					NodePropertyColumn, CommandListColumn,					false));

			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			DeviceCasheRecordColumn				= m_DeviceCasheRecord.Columns["NodeID"];
			m_DataSet.Relations.Add(new DataRelation("DeviceCasheRecord_NodeID",				NodePropertyColumn, DeviceCasheRecordColumn,			false));

			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			TriggerColumn						= m_Trigger.Columns["NodeID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_NodeID",							NodePropertyColumn, TriggerColumn,						false));
			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			DataColumn Trigger_n1_ConnectNodeIDColumn = m_Trigger.Columns["n1_ConnectNodeID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_n1_ConnectNodeID",				NodePropertyColumn, Trigger_n1_ConnectNodeIDColumn,		false));
			NodePropertyColumn					= m_NodeProperty.Columns["NodeID"];
			DataColumn Trigger_n2_ConnectNodeIDColumn = m_Trigger.Columns["n2_ConnectNodeID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_n2_ConnectNodeID",				NodePropertyColumn, Trigger_n2_ConnectNodeIDColumn,		false));

			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"]; 
			SymbolSheetColumn					= m_SymbolSheet.Columns["MachineID"];
			m_DataSet.Relations.Add(new DataRelation("SymbolSheet_MachineID",					ConnectPLCColumn, SymbolSheetColumn,					false));

			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			TriggerColumn						= m_Trigger.Columns["FinishDevMachineID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_FinishDevMachineID",				ConnectPLCColumn, TriggerColumn,						false));
			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			TriggerColumn						= m_Trigger.Columns["ResultDevMachineID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_ResultDevMachineID",				ConnectPLCColumn, TriggerColumn,						false));
			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			TriggerColumn						= m_Trigger.Columns["ErrCodeDevMachineID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_ErrCodeDevMachineID",				ConnectPLCColumn, TriggerColumn,						false));
			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			TriggerColumn						= m_Trigger.Columns["ErrIPAdrDevMachineID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_ErrIPAdrDevMachineID",			ConnectPLCColumn, TriggerColumn,						false));
			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			TriggerColumn						= m_Trigger.Columns["n1_Dev1MachineID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_n1_Dev1MachineID",				ConnectPLCColumn, TriggerColumn,						false));
			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			TriggerColumn						= m_Trigger.Columns["n1_Dev2MachineID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_n1_Dev2MachineID",				ConnectPLCColumn, TriggerColumn,						false));
			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			TriggerColumn						= m_Trigger.Columns["n2_Dev1MachineID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_n2_Dev1MachineID",				ConnectPLCColumn, TriggerColumn,						false));
			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			TriggerColumn						= m_Trigger.Columns["n2_Dev2MachineID"];
			m_DataSet.Relations.Add(new DataRelation("Trigger_n2_Dev2MachineID",				ConnectPLCColumn, TriggerColumn,						false));

			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			CommandListColumn					= m_CommandList.Columns["SrcDeviceMachineID"];
			m_DataSet.Relations.Add(new DataRelation("CommandList_SrcDeviceMachineID",			ConnectPLCColumn, CommandListColumn,					false));

			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			CommandListColumn					= m_CommandList.Columns["DestMachineID"];
			m_DataSet.Relations.Add(new DataRelation("CommandList_DestMachineID",				ConnectPLCColumn, CommandListColumn,					false));

			ConnectPLCColumn					= m_ConnectPLC.Columns["MachineID"];
			CommandListColumn					= m_CommandList.Columns["ConsumerFinMachineID"];
			m_DataSet.Relations.Add(new DataRelation("CommandList_ConsumerFinMachineID",		ConnectPLCColumn, CommandListColumn,					false));

			SymbolSheetColumn					= m_SymbolSheet.Columns["SymbolSheetID"];
			SymbolColumn						= m_Symbol.Columns["SymbolSheetID"];
			m_DataSet.Relations.Add(new DataRelation("Symbol_SymbolSheetID",					SymbolSheetColumn, SymbolColumn,						false));
								
			OrderListColumn						= m_OrderList.Columns["OrderID"];
			CommandListColumn					= m_CommandList.Columns["OrderID"];
			m_DataSet.Relations.Add(new DataRelation("CommandList_OrderID",						OrderListColumn, CommandListColumn,						false));

			TriggerColumn						= m_Trigger.Columns["TriggerID"];
			OrderListColumn						= m_OrderList.Columns["TriggerID"];
			// Here Trigger is the parent and OrderList the child, the reverse of OrderList's role
			// toward CommandList just above.
			m_DataSet.Relations.Add(new DataRelation("OrderList_TriggerID",						TriggerColumn, OrderListColumn,							false));

			ActionListColumn					= m_ActionList.Columns["ActionName"];
			OrderListColumn						= m_OrderList.Columns["OrderName"];
			// This link is by name, not by ID: ActionName in ActionList is the parent of OrderName
			// in OrderList.
			m_DataSet.Relations.Add(new DataRelation("OrderList_OrderName",						ActionListColumn, OrderListColumn,						false));
		}
		#endregion
		
		#region Row_SpecialAdding(特殊な行追加イベント)
		/// <summary>
		/// 特殊な行追加イベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		public void Row_SpecialAdding(object sender, SpecialAddingEventArgs e)
		{
			// Raised by a table's SpecialAdding event to insert a row at a given position. This
			// handler performs the insert itself and records it.
			string table_name		= e.TableName;
			DataRow InsertData		= e.InsertData;
			int InsertPos			= e.InsertPos;

			/// row.Add()のイベント防止
			// Outside recording (during playback or between SelfOpStart and SelfOpEnd) the row is
			// inserted as is.
			if (not_event_chain == true || pack_flag == false)
			{
				((MIBENIX_DataTable)this[table_name]).Rows.InsertAt(InsertData, InsertPos);
				return;
			}

			// bStart records whether this call opened the pack, so only that call closes it.
			// Inside a pack begun by PackStart, the entry joins that pack instead.
			bool bStart = false;

			if (pack_flag == true)
			{
				if (event_start_flag == false)
				{
					bStart = true;
					// パックして登録する
					event_start_flag = true;
					// ActionInfo(true) opens a pack and ActionInfo(false) below closes it; the
					// entries pushed in between form one pack.
					m_undostack.Push(new ActionInfo(true));

					// A new recorded edit empties the redo stack, so Redo cannot replay actions
					// that were recorded against the state before this edit.
					m_redostack.Clear();
				}

				// The flag is set before BuildNumberUp writes MibenixRevisionNumber. If that write
				// raises Column_Changing, the handler finds the flag set and the pack already
				// open, so it does not bump the revision again. Instead it records the write
				// inside this pack, which lets Undo restore the old number.
				if (bSaveDirtyFlag == false)
				{
					bSaveDirtyFlag = true;

					// ビルド番号を更新する
					BuildNumberUp();

					if (BuildNumberChanged != null)
					{
						BuildNumberChanged(this, new System.EventArgs());
					}
				}

				MIBENIX_DataTable nowtable = (MIBENIX_DataTable)this[table_name];

				// not_event_chain is raised only around the insert, so the RowChanging and
				// RowChanged events it fires are ignored. The insert is recorded once, below, at
				// the position the caller asked for.
				not_event_chain = true;
				nowtable.Rows.InsertAt(InsertData, InsertPos);
				not_event_chain = false;

				// The entry holds the table name and the insert position, the same shape Row_Added
				// pushes.
				ActionInfo newinfo = new ActionInfo(nowtable.TableName, InsertPos);
				m_undostack.Push(newinfo);

				// もし、パックを開始していたら終了する
				if (bStart == true)
				{
					event_start_flag = false;
					m_undostack.Push(new ActionInfo(false));
				}
			}
		}
		#endregion

		#region Row_Changing（行データ変更取消中のイベント）
		/// <summary>
		/// 行データ変更取消中のイベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		protected void Row_Changing(object sender, DataRowChangeEventArgs e)
		{
			if (not_event_chain == true)
			{
				return;
			}

			// Only Add is forwarded here, and Row_Adding records nothing. Column edits are
			// recorded by Column_Changing and deletions by DataTableRowDeleting.
			switch (e.Action)
			{
				case DataRowAction.Add:			Row_Adding(sender, e);	break;		// データ行が IDataRowCollection に追加される直前に発生します。
			}
		}
		#endregion

		#region Row_Adding（行データ追加中のイベント）
		/// <summary>
		/// 行データ追加中のイベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		protected void Row_Adding(object sender, DataRowChangeEventArgs e)
		{
			if (not_event_chain == true)
			{
				return;
			}
		}
		#endregion

		#region Row_Changed（行データ変更後のイベント）
		/// <summary>
		/// 行データ変更後のイベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		protected void Row_Changed(object sender, DataRowChangeEventArgs e)
		{
			if (not_event_chain == true)
			{
				return;
			}

			// Only Add is handled; commits from AcceptChanges and row edits, which also raise
			// RowChanged, pass without being recorded.
			switch (e.Action)
			{
				case DataRowAction.Add:			Row_Added(sender, e);	break;		// データ行が IDataRowCollection に追加された後に発生します。
			}
		}
		#endregion

		#region Row_Added（行データ追加後のイベント）
		/// <summary>
		/// 行データ追加後のイベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		protected void Row_Added(object sender, DataRowChangeEventArgs e)
		{
			if (not_event_chain == true)
			{
				return;
			}

			bool bStart = false;

			// When pack_flag is false (between SelfOpStart and SelfOpEnd), the row stays added,
			// but nothing is recorded, the dirty flag is untouched and the revision is not raised.
			if (pack_flag == true)
			{
				if (event_start_flag == false)
				{
					bStart = true;
					// パックして登録する
					event_start_flag = true;
					m_undostack.Push(new ActionInfo(true));

					m_redostack.Clear();
				}

				// Same order as in Row_SpecialAdding: the flag is set before BuildNumberUp so that
				// the revision write does not bump the number a second time.
				if (bSaveDirtyFlag == false)
				{
					bSaveDirtyFlag = true;

					// ビルド番号を更新する
					BuildNumberUp();

					if (BuildNumberChanged != null)
					{
						BuildNumberChanged(this, new System.EventArgs());
					}
				}
				
				MIBENIX_DataTable data_table = (MIBENIX_DataTable)sender;

				// 行番号を取得
				int pos = data_table.GetRowPos(e.Row);

				// The entry stores the table name and the row's position after insertion rather
				// than the row itself.
				ActionInfo new_info = new ActionInfo(data_table.TableName, pos);
				m_undostack.Push(new_info);

				// もし、パックを開始していたら終了する
				if (bStart == true)
				{
					// No AcceptChanges runs here, unlike in Column_Changing. The added row stays
					// in the Added state until a later accept from PackEnd, SelfOpEnd, a column
					// change or a row delete.
					event_start_flag = false;
					m_undostack.Push(new ActionInfo(false));
				}
			}
		}
		#endregion

		#region Column_Changed(列項目変更後イベント)
		/// <summary>
		/// 列項目変更後イベント
		/// 使用しない
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		protected void Column_Changed(object sender, DataColumnChangeEventArgs e)
		{
		}
		#endregion

		#region Column_Changing（列項目変更中イベント）
		/// <summary>
		/// 列項目変更中イベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		protected void Column_Changing(object sender, DataColumnChangeEventArgs e)
		{
			if (not_event_chain == true)
			{
				return;
			}

			bool bStart = false;
			
			if (pack_flag == true)
			{
				// The entry is built from sender and e during ColumnChanging, before the proposed
				// value is written to the row.
				ActionInfo ColumnChangingInfo = new ActionInfo(sender, e);

				// A position equal to Rows.Count lies past the last row of the table. Such changes
				// return here, before any pack is opened or the dirty flag is touched.
				if (ColumnChangingInfo.GetPos() == ((MIBENIX_DataTable)sender).Rows.Count)
				{
					return;
				}

				if (event_start_flag== false)
				{
					bStart = true;
					// パックして登録する
					event_start_flag = true;
					m_undostack.Push(new ActionInfo(true));

					m_redostack.Clear();
				}
					
				if (bSaveDirtyFlag == false)
				{
					bSaveDirtyFlag = true;

					// ビルド番号を更新する
					BuildNumberUp();

					if (BuildNumberChanged != null)
					{
						BuildNumberChanged(this, new System.EventArgs());
					}

				}
							
				// The column entry is pushed before the entries ChangeRelation adds, so those
				// related updates follow it inside the same pack.
				m_undostack.Push(ColumnChangingInfo);

				// 外部キー制約のアップデートを行う
				MIBENIX_DataTable data_table = (MIBENIX_DataTable)sender;
				// ChangeRelation receives the undo stack and this API, so changes it makes in
				// linked tables can go into the same pack.
				data_table.ChangeRelation(e, m_undostack, this);
					
				// もし、パックを開始していたら終了する
				if (bStart == true)
				{
					// Accepting at the end of a self-opened pack leaves all rows Unchanged. Inside
					// a pack opened by PackStart, PackEnd does this instead.
					event_start_flag = false;
					m_undostack.Push(new ActionInfo(false));

					// 変更を承諾したことにする
					m_DataSet.AcceptChanges();
				}
			}
		}
		#endregion
		
		#region DataTableRowDeleting（行削除中のイベント）
		/// <summary>
		/// 行削除中のイベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		protected void DataTableRowDeleting(object sender, DataRowChangeEventArgs e)
		{
			if (not_event_chain == true)
			{
				return;
			}

			bool bStart = false;

			if (pack_flag == true)
			{
				if (event_start_flag == false)
				{
					bStart = true;
					// パックして登録する
					event_start_flag = true;
					m_undostack.Push(new ActionInfo(true));

					m_redostack.Clear();
				}
				
				if (bSaveDirtyFlag == false)
				{	
					bSaveDirtyFlag = true;

					// ビルド番号を更新する
					BuildNumberUp();

					if (BuildNumberChanged != null)
					{
						BuildNumberChanged(this, new System.EventArgs());
					}

				}

				// RowDeleting fires before the row is marked Deleted, so the row and its current
				// position can still be read for the entry.
				string table_name = ((MIBENIX_DataTable)sender).TableName;

				// 行番号を取得
				int pos = ((MIBENIX_DataTable)sender).GetRowPos(e.Row);
				
				// This entry holds the row itself along with the table name and position, unlike
				// the add entries, which hold only table and position.
				ActionInfo newinfo = new ActionInfo(table_name, e.Row, pos);
				m_undostack.Push(newinfo);

				// リレーションの孤児設定
				MIBENIX_DataTable data_table = (MIBENIX_DataTable)sender;
				// DeleteRelation runs after the row entry is pushed, so its entries for linked
				// rows follow that entry in the pack.
				data_table.DeleteRelation(e.Row, m_undostack, this);

				// もし、パックを開始していたら終了する
				if (bStart == true)
				{
					event_start_flag = false;
					m_undostack.Push(new ActionInfo(false));
				}
			}
		}
		#endregion

		#region DataTableRowDeleted（行削除後のイベント）
		/// <summary>
		/// 行削除後のイベント
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント情報オブジェクト</param>
		protected void DataTableRowDeleted(object sender, DataRowChangeEventArgs e)
		{
			if (not_event_chain == true)
			{
				return;
			}

			// By now DataTableRowDeleting has closed the pack it opened, so for a lone delete
			// event_start_flag is false and the accept runs, removing the Deleted row from its
			// table. Inside a PackStart pack, the accept waits for PackEnd.
			if (event_start_flag == false && pack_flag == true)
			{
				// 変更を承諾したことにする
				m_DataSet.AcceptChanges();
			}

		}
		#endregion

		#region Tables(登録されているデータテーブルのコレクションを取得する)
		/// <summary>
		/// 登録されているデータテーブルのコレクションを取得する
		/// </summary>
		public DataTableCollection Tables
		{
			get
			{
				// Holds only the tables added by Fill, FillSchema or FillData, not every table
				// field of this class.
				return m_DataSet.Tables;
			}
		}
		#endregion

		#region 添字アクセサ（INPJ_DataTable取得）
		/// <summary>
		/// 添字アクセサ（INPJ_DataTable取得）
		/// </summary>
		public INPJ_DataTable this[int index]
		{
			get
			{
				// The cast throws InvalidCastException for a table in the set that does not
				// implement INPJ_DataTable.
				return (INPJ_DataTable)m_DataSet.Tables[index];
			}
		}

		/// <summary>
		/// 添字アクセサ（INPJ_DataTable取得）
		/// </summary>
		public INPJ_DataTable this[string table_name]
		{
			get
			{
				return GetDataTable(table_name);
			}
		}
		#endregion
		
		#region SetDataTable（指定したテーブルのインスタンスを入れ替える）
		/// <summary>
		/// 指定したテーブルのインスタンスを入れ替える
		/// </summary>
		/// <param name="table_name">テーブル名</param>
		/// <param name="dt"></param>
		public void SetDataTable(string table_name, DataTable dt)
		{
			// Only the field is replaced. m_DataSet keeps the table it already holds, and handlers
			// attached by EventSetup stay on the old instance, so GetDataTable and this[] still
			// return the table in the set.
			FieldInfo fi = this.GetType().GetField("m_" + table_name, BindingFlags.NonPublic | BindingFlags.Instance);

			if (fi == null)
			{
				string strMsg = "MIBENIX_APIクラスには指定したデータテーブルは存在しません。";
				strMsg += "データテーブル名:" + table_name;
				throw new NPJDBOperationException(strMsg);
			}

			// SetValue throws ArgumentException when dt is not a MIBENIX_DataTable, the type of
			// the table fields.
			fi.SetValue(this, (object)dt);
		}
		#endregion

		#region GetDataTable（テーブル名を指定して、テーブル情報を取得する）
		/// <summary>
		/// テーブル名を指定して、テーブル情報を取得する
		/// </summary>
		/// <param name="table_name">テーブル名</param>
		/// <returns>テーブル情報</returns>
		public INPJ_DataTable GetDataTable(string table_name)
		{
			// DataTableCollection returns null for a name it does not hold, so an unknown table
			// gives null rather than an exception.
			return (INPJ_DataTable)m_DataSet.Tables[table_name];
		}
		#endregion

		#region UndoUntilMark(マークがあるとこまでアンドゥする)
		/// <summary>
		/// マークがあるとこまでアンドゥする
		/// </summary>
		/// <param name="mark_name">マーク名称</param>
		public void UndoUntilMark(string mark_name)
		{
			if (this.CanUndo() == true)
			{
				// The lock admits one thread at a time, but it lets the same thread back in. The
				// flag check below is what stops a playback started from within another playback.
				lock (this)
				{
					if (not_event_chain == true)
					{
						// 再帰したら終了する。
						return;
					}

					not_event_chain = true;

					// ProjectCommon must hold at least one row with an int in
					// MibenixRevisionNumber; it is read here before playback and again after.
					int oldMibenixRevisionNumber	= (int)m_ProjectCommon.Rows[0]["MibenixRevisionNumber"];
					try
					{
						// Both stacks are passed to UndoPlayer, which plays back packs up to the
						// one PackStartMark opened with this mark name.
						MIBENIXDb.RedoUndo.UndoPlayer.PlayUntilMark(m_DataSet, m_undostack, m_redostack, mark_name);
						// Accepting after playback leaves the restored rows Unchanged, just as the
						// recording handlers do at the end of a pack.
						m_DataSet.AcceptChanges();
					}
					finally
					{
						// The finally block turns recording back on even if playback throws; the
						// exception then skips the revision check below.
						not_event_chain = false;
					}

					// A lower revision means playback undid the pack holding the first edit since
					// loading or saving. For example, revision 6 after that edit goes back to 5,
					// which clears the dirty flag.
					if(oldMibenixRevisionNumber > (int)m_ProjectCommon.Rows[0]["MibenixRevisionNumber"])
					{
						bSaveDirtyFlag = false;
						if (BuildNumberChanged != null)
						{
							BuildNumberChanged(this, new System.EventArgs());
						}
					}

				}
			}
		}
		#endregion

		#region Undo(Undoスタックを実行する)
		/// <summary>
		/// Undoスタックを実行する
		/// </summary>
		public void Undo()
		{
			Undo(true);
		}
		#endregion

		#region Undo(Undoスタックを実行する)
		/// <summary>
		/// Undoスタックを実行する
		/// </summary>
		/// <param name="bRedoStack">実行した結果はRedoスタックにつむか</param>
		public void Undo(bool bRedoStack)
		{
			if (this.CanUndo() == true)
			{
				lock (this)
				{
					if (not_event_chain == true)
					{
						// 再帰したら終了する。
						return;
					}

					not_event_chain = true;

					int oldMibenixRevisionNumber	= (int)m_ProjectCommon.Rows[0]["MibenixRevisionNumber"];

					try
					{
						// With bRedoStack false, the redo stack is not passed to UndoPlayer, so
						// the undone pack cannot be put on it.
						if (bRedoStack == true)
						{
							MIBENIXDb.RedoUndo.UndoPlayer.PlayOnePack(m_DataSet, m_undostack, m_redostack);
						}
						else
						{
							MIBENIXDb.RedoUndo.UndoPlayer.PlayOnePack(m_DataSet, m_undostack);
						}

						m_DataSet.AcceptChanges();
					}
					finally
					{
						not_event_chain = false;
					}

					// Same revision test as in UndoUntilMark.
					if(oldMibenixRevisionNumber > (int)m_ProjectCommon.Rows[0]["MibenixRevisionNumber"])
					{
						bSaveDirtyFlag = false;
						if (BuildNumberChanged != null)
						{
							BuildNumberChanged(this, new System.EventArgs());
						}
					}
				}
			}
		}
		#endregion

		#region Redo(Redoスタックを実行する)
		/// <summary>
		/// Redoスタックを実行する
		/// </summary>
		public void Redo()
		{
			if (this.CanRedo() == true)
			{
				lock (this)
				{
					if (not_event_chain == true)
					{
						// 再帰したら終了する。
						return;
					}

					not_event_chain = true;

					int oldMibenixRevisionNumber	= (int)m_ProjectCommon.Rows[0]["MibenixRevisionNumber"];

					try
					{
						MIBENIXDb.RedoUndo.RedoPlayer.PlayOnePack(m_DataSet, m_undostack, m_redostack);
						m_DataSet.AcceptChanges();
					}
					finally
					{
						not_event_chain = false;
					}

					// A higher revision means the replayed pack holds the first edit since loading
					// or saving, so the dirty flag is set again; for example, 5 back to 6 sets it.
					if(oldMibenixRevisionNumber < (int)m_ProjectCommon.Rows[0]["MibenixRevisionNumber"])
					{
						bSaveDirtyFlag = true;
						if (BuildNumberChanged != null)
						{
							BuildNumberChanged(this, new System.EventArgs());
						}
					}
				}
			}
		}
		#endregion

		#region PackStartMark(マーク付きのパック開始コマンド)
		/// <summary>
		/// マーク付きのパック開始コマンド
		/// </summary>
		/// <param name="mark_name">マークの名前</param>
		public void PackStartMark(string mark_name)
		{
			// A pack is opened only when none is open and recording is on. A call while a pack is
			// open does nothing, so packs never nest and the outer pack keeps its mark.
			if (event_start_flag == false && pack_flag == true)
			{
				event_start_flag = true;
				// The opening marker carries mark_name so that UndoUntilMark can stop at it.
				m_undostack.Push(new ActionInfo(true, mark_name));

				// Redoスタックを空にする
				m_redostack.Clear();
			}
		}
		#endregion

		#region PackStart(パック開始コマンド)
		/// <summary>
		/// パック開始コマンド
		/// </summary>
		public void PackStart()
		{
			PackStartMark("");
		}
		#endregion

		#region PackEnd(パック終了コマンド)
		/// <summary>
		/// パック終了コマンド
		/// </summary>
		/// <returns></returns>
		public bool PackEnd()
		{
			bool push_flag = false;

			// This closes only a pack opened by PackStart or PackStartMark, because handler-opened
			// packs close themselves. With no pack open, or with recording off, it returns false
			// and accepts nothing.
			if (event_start_flag == true && pack_flag == true)
			{
				event_start_flag = false;
				// The return value is whatever the undo stack's Push returns for the closing
				// marker.
				push_flag = m_undostack.Push(new ActionInfo(false));

				// 変更を承諾したことにする
				m_DataSet.AcceptChanges();
			}

			return push_flag;
		}
		#endregion

		#region PackClear(アンドゥ情報、リードゥ情報の削除)
		/// <summary>
		/// アンドゥ情報、リードゥ情報の削除
		/// </summary>
		public void PackClear()
		{
			// pack_flag is false while the stacks are cleared and true afterwards, whatever it was
			// before. A call between SelfOpStart and SelfOpEnd therefore turns recording back on
			// early.
			pack_flag = false;

			m_undostack.Clear();
			m_redostack.Clear();

			pack_flag = true;
		}
		#endregion

		#region CanUndo(アンドゥできるか)
		/// <summary>
		/// アンドゥできるか
		/// </summary>
		/// <returns>アンドゥできれば、true</returns>
		public bool CanUndo()
		{
			return m_undostack.CanUndo();
		}
		#endregion

		#region CanRedo(リードゥできるか)
		/// <summary>
		/// リードゥできるか
		/// </summary>
		/// <returns>リードゥできれば、true</returns>
		public bool CanRedo()
		{
			return m_redostack.CanRedo();
		}
		#endregion

		#region SelfOpStart(自己操作の開始)
		/// <summary>
		/// 自己操作の開始
		/// UndoRedo用スタック情報に情報が記録されません。
		/// AcceptChangesが発行されません。
		/// </summary>
		public void SelfOpStart()
		{
			// Until SelfOpEnd, every handler skips recording, the dirty flag and the revision
			// bump, yet edits still reach the tables, and Row_SpecialAdding still inserts its row.
			pack_flag = false;
		}
		#endregion

		#region SelfOpEnd(自己操作の終了)
		/// <summary>
		/// 自己操作の終了
		/// UndoRedo用スタック情報に情報を記録する様になります
		/// AcceptChangesが発行されます。
		/// </summary>
		public void SelfOpEnd()
		{
			// Changes made while recording was off are accepted before recording resumes, so later
			// edits start from them as the unchanged state.
			m_DataSet.AcceptChanges();
			pack_flag = true;
		}
		#endregion

	
		#region ビルド番号アップ処理
		/// <summary>
		/// ビルド番号アップ処理
		/// </summary>
		private void BuildNumberUp()
		{
            // 新規作成の場合はビルド番号は変えない
            if (bNewProject == false)
            {
				// Raises MibenixRevisionNumber by one, wrapping to 1 near the top of the int range: 5
				// becomes 6, and Int32.MaxValue - 1 becomes 1 rather than reaching MaxValue.
				// Called only on the first recorded edit after a load or save, so a session adds
				// at most one.
				int nowValue = (int)m_ProjectCommon.Rows[0]["MibenixRevisionNumber"];

				if (nowValue < System.Int32.MaxValue - 1)
				{
					m_ProjectCommon.Rows[0]["MibenixRevisionNumber"] = ++nowValue;
				}
				else
				{
					m_ProjectCommon.Rows[0]["MibenixRevisionNumber"] = 1;
				}
            }
            else
            {
                // The first recorded edit of a new project uses up the flag here and keeps
                // revision 1. SaveOp clears the flag too, so after a save the next first edit
                // raises the number as usual.
                bNewProject = false;
            }
		}
		#endregion

		#region IsEdit(編集の有無を判断する)
		/// <summary>
		/// 編集の有無を判断する
		/// </summary>
		/// <returns>編集していれば、true</returns>
		public bool IsEdit()
		{
			return bSaveDirtyFlag;
		}
		#endregion

		#region SaveOp(保存ボタンやその他の保存処理を行った時の処理)
		/// <summary>
		/// 保存ボタンやその他の保存処理を行った時の処理
		/// </summary>
		public void SaveOp()
		{
            // After a save, the next recorded edit counts as a first edit again, so it sets the
            // dirty flag and raises the revision once more.
            bSaveDirtyFlag  = false;
            bNewProject     = false;
		}
		#endregion

		#region NewMIBENIX(新規に保存して作成するために呼びす処理)
		/// <summary>
		/// 新規に保存して作成するために呼びす処理
		/// </summary>
		public void NewMIBENIX()
		{
			// The block runs between SelfOpStart and SelfOpEnd, so the new ID and revision are not
			// recorded for undo and are accepted as the starting state.
			SelfOpStart();

            uint ProjectID = MIBENIXDb.Util.ProServerAPI.NewProjectID();

			// This writes to the first ProjectCommon row, which must already exist.
			m_ProjectCommon.Rows[0]["ProjectID"]            = ProjectID;
			m_ProjectCommon.Rows[0]["MibenixRevisionNumber"]    = 1;

            // Keeps the next recorded edit from raising the revision past 1.
            bNewProject = true;

			SelfOpEnd();
			
			// Raised directly here, because no recorded edit took place to raise it.
			if (BuildNumberChanged != null)
			{
				BuildNumberChanged(this, new System.EventArgs());
			}
		}
		#endregion

		#region StackLogWrite(Undo・Redoスタック情報を取得する)
		/// <summary>
		/// Undo・Redoスタック情報を取得する(デバック用)
		/// </summary>
		[ Conditional ( "DEBUG" ) ]
		public void StackLogWrite()
		{
		}
		#endregion
	}
}
