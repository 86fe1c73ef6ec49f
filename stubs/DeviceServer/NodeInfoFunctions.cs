// Stand-in for ProEasy.dll's query of a device's properties over the network, answered by the
// devices of the device server stand-in (DeviceServer.cs).
namespace APSTCommon.Class.UnManageWrapper
{
	public class NodeInfoFunctions
	{
		/// <summary>
		/// Asks the network which devices answer: their addresses, in order, and in node_infos their
		/// models and projects.
		/// </summary>
		public static string[] FindNodes(System.IntPtr hwnd, out SGetNodePropertyEXW[] node_infos)
		{
			string[] addresses = DeviceServer.DeviceAddresses();
			node_infos = new SGetNodePropertyEXW[addresses.Length];
			for (int i = 0; i < addresses.Length; i++)
			{
				Device device = DeviceServer.GetDevice(addresses[i]);
				node_infos[i].m_bNodeTypeEx = device.NodeTypeEx;
				node_infos[i].m_dwProjectID = device.ProjectID;
			}
			DeviceServer.Log(DeviceServer.AccessLog, "network searched: " + addresses.Length + " devices");
			return addresses;
		}

		/// <summary>
		/// Asks the device at the address and port for its model and project. 0 = answered;
		/// 0xC0B00280 = nothing answers on that port; 0xC0B0028E = nothing answers at all.
		/// </summary>
		public static uint GetNodeInfo(System.IntPtr hwnd, string ip_address, ushort port, ref SGetNodePropertyEXW node_info)
		{
			Device device = DeviceServer.GetDevice(ip_address);
			if (device == null)
			{
				return DeviceServer.ERROR_NO_ANSWER;
			}
			if (device.Port != port)
			{
				return DeviceServer.ERROR_OTHER_PORT;
			}
			DeviceServer.Log(DeviceServer.AccessLog, ip_address + ": properties read");
			node_info.m_bNodeTypeEx = device.NodeTypeEx;
			node_info.m_dwProjectID = device.ProjectID;
			return 0;
		}
	}
}
