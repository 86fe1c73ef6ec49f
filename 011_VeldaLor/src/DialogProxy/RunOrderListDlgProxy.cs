using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using VeldaLor.Interface;
using VeldaLor.RemoteLw;
using VeldaLor.CommonIF;

namespace VeldaLor.DialogProxy
{
	public partial class RunOrderListDlgProxy : ProxyWithSelectRegionDialog,ICommandRunOrderList
	{
		/// <summary>
		/// Logger tagged with this proxy's name; it is not written to anywhere in this class.
		/// </summary>
		private RLw lw = new RLw("RunOrderListDlgProxy");
		/// <summary>
		/// Holds queued commands as rows of CommandID, CommandName and Command. It stays null until
		/// SetParameter runs, so every command method before that point fails on a null table.
		/// </summary>
		private DataTable CommandDataTable = null;

		/// <summary>
		/// The reply to the last commands sent, filled by CallRunOrderList and read by
		/// GetParameterString. If it is still null when GetParameterString runs, that call throws.
		/// </summary>
		private DataTable ResponseDataTable = null;

		/// <summary>
		/// Only the dialog's type name is recorded here. The base class uses it to create the
		/// dialog.
		/// </summary>
		public RunOrderListDlgProxy()
		{
			dialog_class_name = "VeldaLor.RunOrderList.Dialog.RunOrderListDlg";
		}

		/// <summary>
		/// Command Send Data
		/// </summary>
		public override void AddParameterString(string property_name, string property_value)
		{
			// An empty value becomes a null argument list, so a command without data (Commit…,
			// Clear…) is called with no arguments.
			ArrayList property_args = null;
			if (property_value != "")
			{
				property_args = new ArrayList();
				property_args.Add(property_value);
			}

			try
			{
				// Calls the public command method whose name matches property_name. If no such
				// method exists, or the call fails, the exception is shown in a message box and
				// the call carries on.
				GetType().InvokeMember(property_name,
									   System.Reflection.BindingFlags.InvokeMethod |
									   System.Reflection.BindingFlags.Public |
									   System.Reflection.BindingFlags.Instance,
									   null,
									   this,
									   (property_args == null) ? null : property_args.ToArray());
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
			// The base class receives every pair, including ones whose reflection set failed
			// above.
			base.AddParameterString(property_name, property_value);
		}
		
		/// <summary>
		/// Initializes the command DataTable and sets the parameter
		/// </summary>
		/// <param name="ocx"></param>	
		public override void SetParameter(ProExcelFormOcxLib.FormRangeInfoClass ocx)
		{
			// Only FUNKTIONKIND_RUNORDERLIST is accepted. Any other function kind throws before
			// the command table is created.
			if (ocx.FuncKind != (int)VeldaLor.OCXDefine.tagFunctionKindEnum.FUNKTIONKIND_RUNORDERLIST)
			{
				throw new ArgumentException("RunOrderListDlgProxy::SetParameter");
			}
			// The table must exist before the base class runs, because later command calls add
			// rows to it directly.
			InitializeCommandDataTable();
			base.SetParameter(ocx);
		}

		/// <summary>
		/// Response DataTable convert to a string
		/// </summary>
		/// 
		public override string GetParameterString(string property_name)
		{
			string strResult;

			#region Build DataString and return
			StringBuilder displayNames = new StringBuilder();
			// Each display name is followed by a comma, so two rows give "A,B," with a trailing
			// comma. An empty table gives an empty string. The property_name argument is ignored.
			foreach (DataRow responseOCXDisplayName in ResponseDataTable.Rows)
			{
				displayNames.Append((string)responseOCXDisplayName[ICBProxyStub.OCXDisplayNamesResponse]);
				displayNames.Append(",");
			}
			
			strResult = displayNames.ToString();
			#endregion

			return strResult;
		}

		#region Dispose
		public override void Dispose()
		{
			// Both tables are set to null after disposal, so a second Dispose call is harmless.
			if (CommandDataTable != null)
			{
				CommandDataTable.Dispose();
				CommandDataTable = null;
			}
			if (ResponseDataTable != null)
			{
				ResponseDataTable.Dispose();
				ResponseDataTable = null;
			}
			
			base.Dispose();
		}
		#endregion Dispose
		
		#region Command DataTable
		/// <summary>
		/// Returns early if the table already exists, so a repeated SetParameter keeps any rows
		/// that are still queued.
		/// </summary>
		private void InitializeCommandDataTable()
		{
			if (CommandDataTable != null)
			{
				return;
			}
			CommandDataTable = new DataTable("RunOrderListCommand");
			// CommandDataTable Column[CommandID] = Auto Unsigned Integer
			// CommandDataTable Column[CommandName] = String
			// CommandDataTable Column[Command] = String
			InitializeCommandDataTableColumn();	
		}

		private void InitializeCommandDataTableColumn()
		{
			DataColumn col = null;
			
			// The column name is spelled "CommnadID". Any code that looks this column up by name
			// has to use exactly this spelling.
			col = CommandDataTable.Columns.Add("CommnadID", typeof(uint));
			// Ids count up from 0 in steps of 1, and Clear does not reset the counter. After three
			// rows are committed and cleared, the next row gets id 3.
			col.AutoIncrement = true;
			col.AutoIncrementSeed = 0;
			col.AutoIncrementStep = 1;
			CommandDataTable.Columns.Add("CommandName", typeof(string));
			CommandDataTable.Columns.Add("Command", typeof(string));
		}
		
		private void ClearCommandDataTable()
		{
			// Before SetParameter has run, clearing does nothing.
			if (CommandDataTable == null)
			{
				return;
			}
			CommandDataTable.Clear();
		}
		/// <summary>
		/// Stores the command in the CommandDataTable and commits it at once
		/// </summary>
		/// <param name="commandName">Command name</param>
		/// <param name="command">Command data</param>
		private void CallAndCommitCommandDataTable(String commandName, String command)
		{
			CallCommandDataTable(commandName, command);
			CommitCommandDataTable();
		}
		
		/// <summary>
		/// Stores the call to the command, data.
		/// </summary>
		/// <param name="commandName">command name</param>
		/// <param name="command">command data</param>
		private void CallCommandDataTable(String commandName, String command)
		{
			// Throws if SetParameter has not created the table yet.
			DataRow row = CommandDataTable.NewRow();

			row["CommandName"] = commandName;
			row["Command"] = command;
			CommandDataTable.Rows.Add(row);
		}

		/// <summary>
		/// Command of calling, string converted. CommandDataTable clear
		/// </summary>
		private void CommitCommandDataTable()
		{
			// The whole queue is sent first and cleared afterwards. Rows queued with AddOCX or
			// AddButton go out in the same batch as the command that commits them.
			CallRunOrderList();
			ClearCommandDataTable();
		}
		#endregion Command DataTable

		#region Implementation ICommandRunOrderList(Interface member)
		/// <summary>
		/// Call the LoadRunOrderList (Send to Dialog)
		/// </summary>
		/// <param name="fileName">fileName</param>
		public void LoadRunOrderList(string fileName)
		{
			// Frame 0 is this method, so the command name is the method name, here
			// "LoadRunOrderList". Renaming the method changes the command string the dialog
			// receives.
			StackTrace st = new StackTrace();
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, fileName);
		}
		
		/// <summary>
		/// Call the OCX update (Send to Dialog)
		/// </summary>
		/// <param name="updattingOCX"></param>
		public void UpDateOCXToRunOrderList(string updattingOCX)
		{
			StackTrace st = new StackTrace();
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, updattingOCX);
		}

		/// <summary>
		/// Call、ButtonName　return　to Command and Call
		/// </summary>
		/// <param name="buttonName">Button Name</param>
		public void AddButtonToRunOrderList(string buttonName)
		{
			// This only queues the row. Nothing is sent until CommitButtonToRunOrderList or
			// another committing call runs.
			StackTrace st = new StackTrace();
			CallCommandDataTable(st.GetFrame(0).GetMethod().Name, buttonName);
		}

		/// <summary>
		/// 対象のOCXをListBoxから削除する。
		/// </summary>
		/// <param name="uniqueID">UniqueID</param>
		public void DeleteOCXOfRunOrderList(string uniqueID)
		{
			StackTrace st = new StackTrace();
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, uniqueID);
		}

		/// <summary>
		/// Call Save method（Send Save Request to Dialog）start
		/// </summary>
		public void SaveRunOrderList(string fileName)
		{
			StackTrace st = new StackTrace();
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, fileName);
		}

		/// <summary>
		/// Add OCX Command (SendOCXInfoToRunOrderList)
		/// </summary>
		/// <param name="ocx_info"></param>
		public void AddOCXToRunOrderList(string ocx_info)
		{
			StackTrace st = new StackTrace();
			// This only queues the row. Use CommitOCXToRunOrderList to send several OCX rows
			// together.
			CallCommandDataTable(st.GetFrame(0).GetMethod().Name, ocx_info);
		}

		/// <summary>
		/// OCX Add call
		/// </summary>
		public void CommitOCXToRunOrderList()
		{
			// Any queued rows, OCX or button, are sent here. Both commit methods behave the same
			// way.
			CommitCommandDataTable();
		}

		/// <summary>
		/// Button Add call
		/// </summary>
		public void CommitButtonToRunOrderList()
		{
			CommitCommandDataTable();
		}
		
		/// <summary>
		/// Call the UniqueID update of an OCX
		/// </summary>
		/// <param name="updateOcx_Info">update OCXInfo</param>
		public void UpdateUniqueID(string updateOcx_Info)
		{
			StackTrace st = new StackTrace();
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, updateOcx_Info);
		}
		
		/// <summary>
		///Clear all entries in the OCX in the ListBox.
		/// </summary>
		/// 
		public void ClearOcxOfRunOrderList()
		{
			StackTrace st = new StackTrace();
			// Commands that take no data send an empty string as their payload.
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, "");
		}
		
		/// <summary>
		/// Clear all entries listBox2 Button
		/// </summary>
		public void ClearButtonOfRunOrderList()
		{
			StackTrace st = new StackTrace();
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, "");
		}
		
		/// <summary>
		/// Call Button Name Update to Run Order List
		/// </summary>
		/// <param name="buttonNames"></param>
		public void UpdateButtonName(string buttonNames)
		{
			StackTrace st = new StackTrace();
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, buttonNames);
		}
		
		/// <summary>
		/// Sends the dispose command to the dialog and disposes this proxy.
		/// </summary>
		public void DisposeOCXForRunOrderList()
		{
			StackTrace st = new StackTrace();
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, "");
			// The command is sent before Dispose. After this call the tables are null, so any
			// further command call throws.
			Dispose();
		}
		
		/// <summary>
		/// OCX Display Name of All Requests.
		/// </summary>
		/// <param name="OCXIds"></param>
		public void GetOCXDisplayNames(string OCXIds)
		{
			StackTrace st = new StackTrace();
			// Requests the names only. They are read back afterwards through GetParameterString.
			CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, OCXIds);
		}
		#endregion Implementation ICommandRunOrderList(Interface member)
	}
}
