/*
 * Runs run-order list commands that arrive as a DataTable. Each row names a public method of this
 * class and carries one string argument, and reflection calls that method. Most methods split a
 * comma-separated argument and pass the parts to the shared selection list manager.
 * GetOCXDisplayNames is the one command that fills a response table, which is built on first use.
 * After InvokeRunOrderListManager, the caller reads that table through GetResponseDataTable, and a
 * null result means no command produced a response.
 */
using System;
using System.Collections;
using System.Data;
using VeldaLor.Interface;

namespace VeldaLor
{
	/// <summary>
	/// CommandDataTable
	/// </summary>
	public class RunOrderListStub : ICommandRunOrderList
	{
		APSTLw.Lw lw = new APSTLw.Lw("RunOrderListStub");

		//Execute時に使われるデータテーブル
		private DataTable CommandDataTable = null;
		/// <summary>
		/// Stays null until a response row is added, so it is still null after runs that only
		/// change the list.
		/// </summary>
		private DataTable CommandResponseTable = null;
		public RunOrderListStub(DataTable commandDataTable)
		{
			// A null table is not stored, and the field keeps its null default.
			if(commandDataTable == null)return;
			CommandDataTable = commandDataTable;
		}
		public void InvokeRunOrderListManager()
		{
			for(int i = 0 ; i < CommandDataTable.Rows.Count ;  i++)
			{
				DataRow commandRow = CommandDataTable.Rows[i];
				string mName = commandRow["CommandName"] as string;
				string arg = commandRow["Command"] as string;

				// An empty argument string becomes a call with no arguments; otherwise the string
				// is the single argument, so each target method takes at most one string.
				ArrayList args = null;
				if(arg != "")
				{
					args = new ArrayList();
					args.Add(arg);
				}
				// DeclaredOnly limits the lookup to members declared on this class, so a row can
				// only invoke methods such as AddOCXToRunOrderList, which receives the row's
				// Command text.
				this.GetType().InvokeMember(mName, System.Reflection.BindingFlags.Public |
					System.Reflection.BindingFlags.Static |
					System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.DeclaredOnly |
					System.Reflection.BindingFlags.InvokeMethod, null , this, args == null ? null : args.ToArray());
			}

		}

		public DataTable GetRtnState()
		{
			return null;
		}
		public void LoadRunOrderList(string fileName)
		{
			RunOrderList.RunOrderListManager.SelectionListManager.ExcelRead(fileName);
			RunOrderList.RunOrderListManager.SelectionListManager.LoadTriggerList();
		}

		public void UpDateOCXToRunOrderList(string updattingOCX)
		{		
			string[] buf = updattingOCX.Split(',');
			RunOrderList.RunOrderListManager.SelectionListManager.ChangeOCXRange(buf[0],buf[1]);
		}

		public void AddButtonToRunOrderList(string buttonName)
		{
			RunOrderList.RunOrderListManager.SelectionListManager.AddButton(buttonName);
		}

		public void DeleteOCXOfRunOrderList(string uniqueID)
		{
			RunOrderList.RunOrderListManager.SelectionListManager.DeleteOCX(uniqueID);
		}

		public void SaveRunOrderList(string fileName)
		{
			RunOrderList.RunOrderListManager.SelectionListManager.ExcelWrite(fileName);
		}

		public void AddOCXToRunOrderList(string ocx_info)
		{
			// Expects at least three comma-separated fields: "a,b,c" gives AddOCX("a","b","c"),
			// and fewer fields throw IndexOutOfRangeException.
			string[] args = ocx_info.Split(',');
			RunOrderList.RunOrderListManager.SelectionListManager.AddOCX(args[0],args[1],args[2]);
		}

		public void CommitOCXToRunOrderList()
		{

		}

		public void CommitButtonToRunOrderList()
		{

		}

		public void UpdateUniqueID(string updateOcx_Info)
		{
			// The fields are passed in reverse order: "x,y" gives ChangeOCXID("y","x").
			string[] args = updateOcx_Info.Split(',');
			RunOrderList.RunOrderListManager.SelectionListManager.ChangeOCXID(args[1],args[0]);
		}

		public void ClearOcxOfRunOrderList()
		{
			RunOrderList.RunOrderListManager.SelectionListManager.ClearOCX();
		}

		public void ClearButtonOfRunOrderList()
		{
			RunOrderList.RunOrderListManager.SelectionListManager.ClearButton();
		}

		public void UpdateButtonName(string buttonNames)
		{
			string[] args = buttonNames.Split(',');
			RunOrderList.RunOrderListManager.SelectionListManager.ChangeButtonName(args[0],args[1]);
		}

		public void DisposeOCXForRunOrderList()
		{
			RunOrderList.RunOrderListManager.SelectionListManager.InitRunOrderList();
		}

		public void GetOCXDisplayNames(string OCXIds)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			string[] ids = OCXIds.Split(',');

			// One response row is appended per id, in input order, so "a,b" yields two rows.
			foreach (string	id in ids)
			{
				AddOCXDisplayNamesResponse(RunOrderList.RunOrderListManager.SelectionListManager.GetOCXDisplayName(id));
			}
		}
		#region ResponseTable

		#region OCXDisplayNameResponseTable

		private void InitOCXDisplayNamesResponse()
		{
			if(CommandDataTable == null)
			{
				CommandResponseTable.Dispose();
			}

			CommandResponseTable = new DataTable(VeldaLor.CommonIF.ICBProxyStub.OCXDisplayNamesTable);
			CommandResponseTable.Columns.Add(VeldaLor.CommonIF.ICBProxyStub.OCXDisplayNamesResponse,typeof(string));
		}

		private void AddOCXDisplayNamesResponse(string data)
		{
			if(CommandResponseTable == null)
			{
				InitOCXDisplayNamesResponse();
			}
			DataRow newRow = CommandResponseTable.NewRow();
			newRow[VeldaLor.CommonIF.ICBProxyStub.OCXDisplayNamesResponse] = data;
			CommandResponseTable.Rows.Add(newRow);
		}
		#endregion
		public DataTable GetResponseDataTable()
		{
			return CommandResponseTable;
		}
		#endregion
	}
}
