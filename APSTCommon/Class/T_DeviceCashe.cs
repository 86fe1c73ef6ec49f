using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A device cache of the project, as its list gives it.
	/// </summary>
	public class T_DeviceCashe : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.DeviceCashe; }
		}

		public string[] GetExportTitle()
		{
			return new string[] { "CacheNumber", "Records" };
		}

		public string[] GetExportTitleColumnWidth()
		{
			return new string[] { "12", "12" };
		}

		public object[] GetExportValue()
		{
			return new object[] { CasheID, TableManager.MIBENIXTables.DeviceCasheRecord.Select(DeviceCasheRecordColumn.CasheNumber + " = " + CasheID).Length };
		}

		public int CasheID
		{
			get { return GetInt("CasheNumber"); }
		}
	}

	/// <summary>
	/// A record of a device cache: the node it reads.
	/// </summary>
	public class T_DeviceCasheRecord : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.DeviceCasheRecord; }
		}

		public string[] GetExportTitle()
		{
			return new string[] { "RecordNumber", "Node" };
		}

		public object[] GetExportValue()
		{
			T_NodeProperty node = new T_NodeProperty();
			node.SetRow(GetInt("NodeID"));
			return new object[] { GetInt("CasheRecordNumber"), node.My };
		}
	}
}
