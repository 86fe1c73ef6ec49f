// Stand-in for the server half of VeldaLorAPI.dll, the native part that lives in the studio's process
// and calls the dialog component's stub (013 StubDialogControl) for the proxy in Excel (011). It starts
// the studio (017 CALLEVO MainForm) on a project file, as CALLEVO's Main does, and once the studio is
// shown hands the stub each request the way the server would: the request table serialized by 011's
// HSerializer, in unmanaged memory; then it prints the response (DIALOG_RTN and its keys).
//
//   VeldaLorServer <project file> dialog <FuncKind> key=value ...
//   VeldaLorServer <project file> run-order Command=payload ... [dialog ... | run-order ...] ...
//
// A dialog request is filled as ProxyDialogControl.SetParameter fills it from the OCX (every property,
// key=value for those given, the table's defaults for the others) with the dialog class name of the
// proxy that ProxyDialogFactory makes for FuncKind (a number or a tagFunctionKindEnum name).
// A run-order request is the OCX's run-order list commands (011 ICommandRunOrderList) sent as
// RunOrderListDlgProxy sends them: the command table serialized by DSerializer. Several requests in one
// run go to the same studio, where the run-order list lives between calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VeldaLor;
using VeldaLor.CommonIF;
using VeldaLor.Factory;
using VeldaLor.OCXDefine;
using VeldaLor.Serializer;
using VeldaLor.Util;

namespace VeldaLorServer
{
	public static class Program
	{
		// The properties ProxyDialogControl.SetParameter copies from the OCX, in its order.
		static readonly string[] OCXProperties = ("UniqueID NodeName MachineName DeviceName DeviceType DeviceNumber PaveDirection " +
			"GRSymLayout AddDeviceAddress RawSpace ColumnSpace PaveLength HeaderTimeStamp EndTimeStamp AddNodeName TimeLocation " +
			"AreaCellRange AliasUse ReplaceRefBook ReplaceRefCell CellClsBehavior ReadTriggerCond ReadTriggerIsActive WriteTriggerCond " +
			"WriteTriggerIsActive CellClsTriggerCond CellClsTriggerIsActive CellClsUse WriteRecIndication WriteRecNode WriteRecIODevice " +
			"WriteRecDevice WriteRecDataType WriteRecCellRange WriteRecStringNumber ReadRecIndication ReadRecNode ReadRecIODevice " +
			"ReadRecDevice ReadRecDataType ReadRecCellRange ReadRecStringNumber GPLogDataType JpegNumber ItemNameUse AlarmType NodeType " +
			"FileNumberAppoint FileNumber FileNumberNode FileNumberIODevice FileNumberDevice SamplingNumberAppoint SamplingNumber " +
			"SamplingNumberNode SamplingNumberIODevice SamplingNumberDevice MergeWhenUpLoad SPFuncKind SPFuncNode SPFuncDataAxisRange " +
			"SPFuncFirstDataCell SPFuncEndDataCell SPFuncArrowWidth SPFuncArrowLineKind SPFuncArrowLineColor SPFuncArrowLineStyle " +
			"SPFuncPaveDirection SPFuncArrowErace CellClear").Split(' ');

		// Device names the OCX hands over only when it holds one.
		static readonly string[] SetWhenGiven = { "DeviceName", "WriteRecDevice", "ReadRecDevice", "FileNumberDevice", "SamplingNumberDevice" };

		[STAThread]
		public static int Main(string[] args)
		{
			// The requests: each from a "dialog" or "run-order" word up to the next.
			List<List<string>> requests = new List<List<string>>();
			foreach (string arg in args.Skip(1))
			{
				if (arg == "dialog" || arg == "run-order")
					requests.Add(new List<string>());
				else if (requests.Count == 0)
					break;
				requests[requests.Count - 1].Add(arg);
			}
			if (args.Length < 3 || requests.Count == 0 || requests.Any(r => r[0] == "dialog" && r.Count < 2))
			{
				Console.Error.WriteLine("usage: VeldaLorServer <project file> dialog <FuncKind> key=value ...");
				Console.Error.WriteLine("       VeldaLorServer <project file> run-order Command=payload ... [dialog ... | run-order ...] ...");
				return 1;
			}
			Application.EnableVisualStyles();
			CALLEVO.MainForm studio = new CALLEVO.MainForm(args[0]);
			studio.Shown += (sender, e) => studio.BeginInvoke((Action)(() =>
			{
				foreach (List<string> request in requests)
				{
					if (request[0] == "dialog")
						Print(Hand(DialogRequest(request[1], request.Skip(2).ToArray())));
					else
						RunOrder(request.Skip(1).ToArray()).ForEach(Print);
				}
				studio.Close();
			}));
			Application.Run(studio);
			return 0;
		}

		/// <summary>
		/// The request of a dialog: the OCX's values as ParameterTable holds them and the dialog class name.
		/// </summary>
		public static Hashtable DialogRequest(string func_kind, params string[] values)
		{
			Hashtable given = new Hashtable();
			foreach (string value in values)
			{
				int mark = value.IndexOf('=');
				given[value.Substring(0, mark)] = value.Substring(mark + 1);
			}
			ParameterTable table = new ParameterTable();
			foreach (string name in OCXProperties)
			{
				PropertyInfo property = typeof(ParameterTable).GetProperty(name);
				if (given.Contains(name))
					property.SetValue(table, Convert(property.PropertyType, (string)given[name]));
				else if (Array.IndexOf(SetWhenGiven, name) < 0)
					property.SetValue(table, property.GetValue(table));
			}
			tagFunctionKindEnum kind = (tagFunctionKindEnum)Convert(typeof(tagFunctionKindEnum), func_kind);
			ProxyWithSelectRegionDialog proxy = ProxyDialogFactory.Create(kind);
			FieldInfo class_name = typeof(ProxyDialogControl).GetField("dialog_class_name", BindingFlags.Instance | BindingFlags.NonPublic);
			table.AddParameter(ICBProxyStub.DialogClassName, class_name.GetValue(proxy));
			return table.data_table;
		}

		static object Convert(Type type, string text)
		{
			if (type.IsEnum)
				return Enum.Parse(type, text);
			return System.Convert.ChangeType(text, type);
		}

		/// <summary>
		/// Hands the stub the serialized request in unmanaged memory, as the server does, and reads back the
		/// response.
		/// </summary>
		public static Hashtable Hand(Hashtable request)
		{
			return HSerializer.ToObject(Hand(HSerializer.ToByteBuffer(request)));
		}

		/// <summary>
		/// The commands of a run-order request, as RunOrderListDlgProxy sends them: an Add command is
		/// queued, any other is queued and the queue handed to the stub. The stub's answers: the display
		/// names asked for, or the commands.
		/// </summary>
		public static List<DataTable> RunOrder(params string[] commands)
		{
			List<DataTable> responses = new List<DataTable>();
			DataTable table = new DataTable("RunOrderListCommand");
			DataColumn id = table.Columns.Add("CommnadID", typeof(uint));
			id.AutoIncrement = true;
			table.Columns.Add("CommandName", typeof(string));
			table.Columns.Add("Command", typeof(string));
			foreach (string command in commands)
			{
				int mark = command.IndexOf('=');
				string name = (mark < 0) ? command : command.Substring(0, mark);
				table.Rows.Add(null, name, (mark < 0) ? "" : command.Substring(mark + 1));
				if (!name.StartsWith("Add"))
				{
					responses.Add(DSerializer.ToObject(Hand(DSerializer.ToByteBuffer(table))));
					table.Clear();
				}
			}
			return responses;
		}

		static byte[] Hand(byte[] bytes)
		{
			IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
			try
			{
				Marshal.Copy(bytes, 0, buffer, bytes.Length);
				StubDialogControl stub = new StubDialogControl();
				stub.PShowDialog(buffer, (uint)bytes.Length);
				byte[] response = new byte[stub.GetResponseDataLen()];
				IntPtr response_buffer = Marshal.AllocHGlobal(response.Length);
				try
				{
					stub.GetResponseData(response_buffer);
					Marshal.Copy(response_buffer, response, 0, response.Length);
				}
				finally
				{
					Marshal.FreeHGlobal(response_buffer);
				}
				return response;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		static void Print(DataTable response)
		{
			Console.WriteLine(response.TableName);
			foreach (DataRow row in response.Rows)
				Console.WriteLine(string.Join(" ", response.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + row[c])));
		}

		static void Print(Hashtable response)
		{
			object rtn = response[ICBProxyStub.DialogRtn];
			Console.WriteLine("DIALOG_RTN={0} ({1})", rtn == null ? "" : ((DIALOG_RTN)(int)rtn).ToString(), rtn);
			foreach (string key in response.Keys.Cast<string>().OrderBy(k => k, StringComparer.Ordinal))
			{
				if (key != ICBProxyStub.DialogRtn)
					Console.WriteLine("{0}={1}", key, response[key]);
			}
		}
	}
}
