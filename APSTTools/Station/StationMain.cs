using System;
using System.Data;
using System.Windows.Forms;
using APSTCommon.Class;

namespace APSTTools.Station
{
	/// <summary>
	/// The station editor: the nodes of the open project. Its screen is not in this program; the
	/// dialog component adds nodes through it.
	/// </summary>
	public class StationMain : UserControl
	{
		/// <summary>
		/// Adds a new node (a display node, no address yet) to the open project.
		/// </summary>
		public void NodeAdd(object sender, EventArgs e)
		{
			AddNode("", (byte)NodeTypeNumberEx.FP_HMI3);
		}

		/// <summary>
		/// Adds a node of the device model at the address, named NODE and its NodeID, as one undoable
		/// edit; a display model (FP_HMI3) is a display node, any other a node that runs the project.
		/// </summary>
		internal static DataRow AddNode(string ip_address, byte node_type_ex)
		{
			DataTable nodes = TableManager.MIBENIXTables.NodeProperty;
			int node_id = 1;
			foreach (DataRow node in nodes.Rows)
			{
				node_id = Math.Max(node_id, (int)node["NodeID"] + 1);
			}
			int number = node_id;
			while (T_NodeProperty.GetNodeID("NODE" + number) != -1)
			{
				number++;
			}
			DataRow row = nodes.NewRow();
			row["NodeID"] = node_id;
			row["NodeType"] = (byte)((node_type_ex == (byte)NodeTypeNumberEx.FP_HMI3) ? NodeTypeNumber.NODETYPE_FP : NodeTypeNumber.GPROSD);
			row["NodeTypeEx"] = node_type_ex;
			row["My"] = "NODE" + number;
			row["IPAdr"] = ip_address;
			row["NetworkNumber"] = 1;
			row["NodeAddress"] = node_id;
			TableManager.MIBENIXTables.PackStart();
			try
			{
				nodes.Rows.Add(row);
			}
			finally
			{
				TableManager.MIBENIXTables.PackEnd();
			}
			return row;
		}
	}
}
