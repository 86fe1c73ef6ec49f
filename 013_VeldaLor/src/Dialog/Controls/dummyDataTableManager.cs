using System;
using System.Data;
using VeldaLor.UtilStr;
using System.Windows.Forms;
using APSTCommon.Class;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// TableManager の中でも、ここで扱っているダミーデータテーブルを扱うメソッドです。
	/// TableManagerの一部だと思ってください。
	/// </summary>
	internal class dummyDataTableManager
	{
		public const int NODEID_NOTSPECIFIC = -1;
		public const int NODEID_NULL = 0;
		public const int ID_NULL = 0;

		DataTable dummyTable = new DataTable("DummnyTable");

		/// <summary>
		/// データテーブルをコピーして、コンストラクト
		/// </summary>
		/// <param name="copyFrom"></param>
		public dummyDataTableManager(DataTable copyFrom)
		{
			// Copies the column layout first so that the row arrays added by Copy line up with the
			// columns by position.
			TableManager.CopyTableDef(copyFrom, this.dummyTable);
			this.Copy(copyFrom);
		}

		public dummyDataTableManager(DataTable copyFrom, NodeTypeNumber[] availableNodes)
		{
			TableManager.CopyTableDef(copyFrom, this.dummyTable);
			this.Copy(copyFrom, availableNodes);
		}

		//dummyTable と同格式のデータテーブルをコピーcopy
		public void Copy(DataTable newTable)
		{
			// Existing rows are discarded, so calling Copy again replaces the contents rather than
			// appending.
			this.dummyTable.Rows.Clear();

			foreach (DataRow srcRow in newTable.Rows)
			{
				object[] Items = srcRow.ItemArray;
				this.dummyTable.Rows.Add(Items);
			}
			// Accepting changes leaves every copied row Unchanged, so later change tracking sees
			// only edits made after the copy.
			this.dummyTable.AcceptChanges();
		}

		//dummyTable と同格式のデータテーブルをコピーcopy
		public void Copy(DataTable newTable, NodeTypeNumber[] availableNodes)
		{
			this.dummyTable.Rows.Clear();

			foreach (DataRow srcRow in newTable.Rows)
			{
				object[] Items = srcRow.ItemArray;
				// Rows whose NodeType is not in availableNodes are skipped; an empty array yields
				// an empty table, and a value outside 0..255 makes Convert.ToByte throw.
				byte srcType = Convert.ToByte(srcRow["NodeType"]);

				foreach (NodeTypeNumber node in availableNodes)
				{
					if (srcType == (byte)node)
					{
						this.dummyTable.Rows.Add(Items);
						// Stops at the first match so a node type listed twice still adds the row
						// only once.
						break;
					}
				}

			}
			this.dummyTable.AcceptChanges();
		}


		/// <summary>
		/// DataTableを返す
		/// </summary>
		public DataTable DummyTable
		{
			get{return this.dummyTable;}
		}

		public void AddNodeDummy()
		{
			AddNodeDummyMain(RemoteStringManager.GetString("VeldaLor.Generic.TriggerNode"), NODEID_NULL);
		}
		public void AddNodeDummy(string nodeName, int nodeID)
		{
			// The NodeName column holds the name; a name already present adds nothing, so each name appears
			// at most once.
			if (TableManager.IsContainValue(this.dummyTable, (int)NodePropertyColumn.My, nodeName))
				return;
			AddNodeDummyMain(nodeName, nodeID);
			return;
		}
		public void AddNodeDummy(string nodeName)
		{
			if (TableManager.IsContainValue(this.dummyTable, (int)NodePropertyColumn.My, nodeName))
				return;
			AddNodeDummyMain(nodeName, NODEID_NULL);
			return;
		}

		//ダミー
		private void AddNodeDummyMain(string nodeName, int nodeID)
		{
			// The array is sized from the NodeProperty table, which dummyTable copies; the columns
			// not set stay null.
			object[] Items = new object[TableManager.MIBENIXTables.NodeProperty.Columns.Count];
			Items[(int)NodePropertyColumn.NodeType] = (byte)0;
			Items[(int)NodePropertyColumn.NodeID] = nodeID;
			Items[(int)NodePropertyColumn.My] = nodeName;

			this.dummyTable.Rows.Add(Items);
		}
	}
}
