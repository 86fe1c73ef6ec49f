// Stand-in for the studio's wrapper of ProEasy.dll's calls to the device server and, through it,
// to the devices (server state, load, transfer and erase of the project, the PLC wiring check,
// error texts), answering from the device server stand-in (DeviceServer.cs).
using System;
using System.Collections;
using System.Data;

namespace APSTCommon.Class
{
	public class UnManageDLLCaller
	{
		/// <summary>Transfer by passive FTP.</summary>
		public static bool FTP_TransferPassiveMode = false;
		/// <summary>Check the PLC wiring of each node after its transfer.</summary>
		public static bool FPT_PLCCheck = false;
		/// <summary>The NodeIDs to transfer to or erase.</summary>
		public static ArrayList m_alNodeIDList = new ArrayList();
		/// <summary>Whether the last transfer could be started.</summary>
		public static bool m_bStatus = false;
		/// <summary>The result per node of the last transfer or erase, in m_alNodeIDList's order.</summary>
		public static TransferResult[] m_saTransfer = new TransferResult[0];

		private static Hashtable m_Messages = new Hashtable();

		static UnManageDLLCaller()
		{
			m_Messages[DeviceServer.ERROR_NOT_RUNNING] = "The device server is not running.";
			m_Messages[DeviceServer.ERROR_PROJECT_UNREADABLE] = "The project file could not be read.";
			m_Messages[DeviceServer.ERROR_NO_PROJECT] = "The device server has no project loaded.";
			m_Messages[DeviceServer.ERROR_OTHER_PORT] = "The device does not answer on this port.";
			m_Messages[DeviceServer.ERROR_NO_ANSWER] = "The device does not answer.";
			m_Messages[DeviceServer.ERROR_WRONG_DEVICE] = "The device is of another model than the node.";
		}

		/// <summary>
		/// Whether the server runs, and the project file and build it holds ("" and 0 with none).
		/// </summary>
		public static bool IsProServerRunning(ref string file_name, ref int build_number)
		{
			file_name = DeviceServer.ProjectFile;
			build_number = DeviceServer.Build;
			return DeviceServer.Running;
		}

		/// <summary>
		/// Starts the server if needed and loads the project file; on failure exit_value holds the
		/// error code.
		/// </summary>
		public static bool ProServerLoadNetworkProject(string path, bool start, ref int exit_value)
		{
			exit_value = (int)DeviceServer.Load(path);
			return exit_value == 0;
		}

		/// <summary>
		/// Transfers the loaded project to the nodes of m_alNodeIDList (their addresses from the
		/// open project); m_bStatus is false when the server holds no project.
		/// </summary>
		public static void TransferMIBENIX()
		{
			m_bStatus = DeviceServer.Running && DeviceServer.Project != null;
			m_saTransfer = new TransferResult[m_bStatus ? m_alNodeIDList.Count : 0];
			for (int i = 0; i < m_saTransfer.Length; i++)
			{
				DataRow node = TableManager.MIBENIXTables.NodeProperty.Rows.Find(m_alNodeIDList[i]);
				Device device = (node == null) ? null : DeviceServer.GetDevice((string)node["IPAdr"]);
				m_saTransfer[i].m_eTransferStatus = PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END;
				if (node == null)
				{
					m_saTransfer[i].m_eTransferStatus = PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_ABORT;
				}
				else if (device == null)
				{
					m_saTransfer[i].m_dwResult = DeviceServer.ERROR_NO_ANSWER;
				}
				else if (device.NodeTypeEx != Convert.ToByte(node["NodeTypeEx"]))
				{
					m_saTransfer[i].m_dwResult = DeviceServer.ERROR_WRONG_DEVICE;
				}
				else
				{
					DataSet project = DeviceServer.Project;
					DataTable log = project.Tables["MibenixLog"];
					device.FileName = System.IO.Path.GetFileName(DeviceServer.ProjectFile);
					device.VerMIBENIX = (log.Rows.Count > 0) ? log.Rows[log.Rows.Count - 1]["VerMIBENIX"].ToString() : "";
					device.Build = DeviceServer.Build;
					device.ProjectID = Convert.ToUInt32(project.Tables["ProjectCommon"].Rows[0]["ProjectID"]);
					device.CompileTime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
					device.ProjectPLCs = DeviceServer.PLCNumbers(project.Tables["ConnectPLC"], (int)node["NodeID"]);
					if (FPT_PLCCheck)
					{
						m_saTransfer[i].m_eoPLCCheckResult = (int)(device.ProjectPLCs == device.WiredPLCs
							? EPLCCheckResult.EPLC_CHECK_RESULT_OK_0 : EPLCCheckResult.EPLC_CHECK_RESULT_OK_1);
					}
					DeviceServer.Log(DeviceServer.AccessLog, device.IPAddress + ": " + device.FileName + " build " + device.Build
						+ " transferred" + (FTP_TransferPassiveMode ? " (passive FTP)" : ""));
				}
			}
		}

		/// <summary>
		/// Erases the project on the nodes of m_alNodeIDList.
		/// </summary>
		public static void EraseMIBENIX()
		{
			m_saTransfer = new TransferResult[DeviceServer.Running ? m_alNodeIDList.Count : 0];
			for (int i = 0; i < m_saTransfer.Length; i++)
			{
				DataRow node = TableManager.MIBENIXTables.NodeProperty.Rows.Find(m_alNodeIDList[i]);
				Device device = (node == null) ? null : DeviceServer.GetDevice((string)node["IPAdr"]);
				m_saTransfer[i].m_eTransferStatus = PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END;
				if (device == null)
				{
					m_saTransfer[i].m_dwResult = DeviceServer.ERROR_NO_ANSWER;
				}
				else
				{
					device.FileName = "";
					device.VerMIBENIX = "";
					device.Build = 0;
					device.ProjectID = 0;
					device.ProjectPLCs = "";
					DeviceServer.Log(DeviceServer.AccessLog, device.IPAddress + ": project erased");
				}
			}
		}

		/// <summary>
		/// Reads the project a GP-ROSD node holds and compares the PLCs wired to it with the
		/// project's (spi). 0 = the device answered; its project in npx_property, the comparison in
		/// tnl.m_eoPLCCheckResult.
		/// </summary>
		public static uint CheckPLCStructure(ShortPLCInfo[] spi, int count, ref TransferNodeList tnl, ref NPXProperty npx_property, IntPtr hwnd)
		{
			if (!DeviceServer.Running)
			{
				return DeviceServer.ERROR_NOT_RUNNING;
			}
			Device device = DeviceServer.GetDevice(tnl.m_IPAddress);
			if (device == null)
			{
				return DeviceServer.ERROR_NO_ANSWER;
			}
			string[] numbers = new string[count];
			for (int i = 0; i < count; i++)
			{
				numbers[i] = spi[i].m_PLCNumber.ToString();
			}
			bool match = string.Join(",", numbers) == device.WiredPLCs;
			npx_property.EResponse = device.HasProject ? 0 : 2;
			npx_property.m_NPXFileName = device.FileName;
			npx_property.m_staVerMIBENIX = device.VerMIBENIX;
			npx_property.m_dwMIBENIXBuildNumber = device.Build;
			npx_property.m_t_CompileTime = device.CompileTime;
			tnl.m_dwResult = 0;
			tnl.m_eoPLCCheckResult = (int)(device.HasProject
				? (match ? EPLCCheckResult.EPLC_CHECK_RESULT_OK_0 : EPLCCheckResult.EPLC_CHECK_RESULT_OK_1)
				: (match ? EPLCCheckResult.EPLC_CHECK_RESULT_ERR_1 : EPLCCheckResult.EPLC_CHECK_RESULT_ERR_3));
			DeviceServer.Log(DeviceServer.AccessLog, device.IPAddress + ": PLC wiring checked");
			return 0;
		}

		/// <summary>
		/// Whether the protocol driver takes the device string for the PLC (machine_id at point) of a
		/// node; kind is what the device is for (6: a node's system area).
		/// </summary>
		public static bool IsDeviceString(string driver_dll, int node_type, int machine_id, short kind, string device, string point)
		{
			return DeviceServer.IsDeviceString(driver_dll, device);
		}

		/// <summary>
		/// Whether the server takes the text as a symbol name (see DeviceServer.IsName).
		/// </summary>
		public static bool NameCheck(string symbol_name)
		{
			return DeviceServer.IsName(symbol_name);
		}

		/// <summary>
		/// Whether the text is a device address of the server's devices (see DeviceServer.IsDeviceAddress).
		/// </summary>
		public static bool IsDeviceAddress(string text)
		{
			return DeviceServer.IsDeviceAddress(text);
		}

		/// <summary>
		/// The server's text for an error code.
		/// </summary>
		public static void ProServerLoadErrorMessage(int code, ref string message)
		{
			object text = m_Messages[(uint)code];
			if (text != null)
			{
				message = (string)text;
			}
		}
	}
}
