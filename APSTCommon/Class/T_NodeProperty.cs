using System.Collections;
using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A node (station) of the network project.
	/// </summary>
	public partial class T_NodeProperty : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.NodeProperty; }
		}

		/// <summary>
		/// Takes the node with this NodeID; Row is null when there is none.
		/// </summary>
		public void SetRow(int node_id)
		{
			SetRow((object)node_id);
		}

		public void SetRow(object node_id)
		{
			Row = Table.Rows.Find(node_id);
		}

		public int NodeID
		{
			get { return GetInt("NodeID"); }
		}

		public int NodeType
		{
			get { return GetInt("NodeType"); }
		}

		public byte NodeTypeEx
		{
			get { return (byte)GetInt("NodeTypeEx"); }
		}

		/// <summary>
		/// The node's name.
		/// </summary>
		public string My
		{
			get { return GetString("My"); }
		}

		public string IPAdr
		{
			get { return GetString("IPAdr"); }
		}

		/// <summary>
		/// The node as the device server reaches it for a transfer or a wiring check.
		/// </summary>
		public TransferNodeList GetTransferNodeList()
		{
			TransferNodeList tnl = new TransferNodeList();
			tnl.m_NodeID = NodeID;
			tnl.m_IPAddress = IPAdr;
			return tnl;
		}

		/// <summary>
		/// The PLCs connected to the node (its ConnectPLC rows).
		/// </summary>
		public ShortPLCInfo[] GetShortPLCInfoes()
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in TableManager.MIBENIXTables.ConnectPLC.Select("NodeID = " + NodeID, "MachineID"))
			{
				ShortPLCInfo spi = new ShortPLCInfo();
				spi.m_ConnectDriverNumber = (int)row["ConnectDriverNumber"];
				spi.m_PLCNumber = (int)row["PLCNumber"];
				list.Add(spi);
			}
			return (ShortPLCInfo[])list.ToArray(typeof(ShortPLCInfo));
		}
	}
}
