using System;
using System.Collections;
using System.Runtime.InteropServices;
using VeldaLor.CommonIF;
using VeldaLor.Interface;
using VeldaLor.Lock;
using VeldaLor.Serializer;
using VeldaLor.Util;
using VeldaLor.VBACallDefine;
using VeldaLor.W32;

namespace VeldaLor
{
	/// <summary>
	/// Base of the dialog proxies: sends the request table through VeldaLorAPI.dll to the dialog
	/// side, and does in Excel what the dialog asks for (a cell range, a macro) before showing it
	/// again on the same page, until it is closed.
	/// </summary>
	public class ProxyWithSelectRegionDialog : ProxyDialogControl
	{
		// Excel の Application（SetExcelApplication で渡され、遅延バインディングで呼ぶ）
		protected object m_excel_application = null;

		public ProxyWithSelectRegionDialog() : base()
		{
		}

		// Set Excel Application（リリースせずに保持する）
		public override void SetExcelApplication(object eapli)
		{
			m_excel_application = eapli;
		}

		// Delete Instance
		public override void Dispose()
		{
			if (m_excel_application != null)
			{
				Marshal.ReleaseComObject(m_excel_application);
				m_excel_application = null;
			}
			base.Dispose();
		}

		/// <summary>
		/// Shows the dialog named by dialog_class_name with the control's values and returns its
		/// DIALOG_RTN. A cell range, recipe numbering or a new button is done here in Excel, and the
		/// dialog is shown again with the values it returned; on OK they go back to the control.
		/// </summary>
		public override int PShowDialog()
		{
			SetBaseParameter();
			while (true)
			{
				byte[] response = InvokeRemote(HSerializer.ToByteBuffer(parameter_table.data_table));
				response_table = new ParameterTable(response.Length == 0 ? new Hashtable() : HSerializer.ToObject(response));
				SetReturnParameter();

				// The dialog's values over the request's: keys the dialog did not write keep the
				// control's values, and the next request opens the dialog on the page it returned.
				foreach (DictionaryEntry entry in response_table.data_table)
				{
					parameter_table.AddParameter((string)entry.Key, entry.Value);
				}
				response_table = parameter_table;

				switch ((DIALOG_RTN)GetDialogRtn())
				{
					case DIALOG_RTN.RTN_RANGE:
						SelectRegion(response_table.GetString(IOCXBasic.SharedCellRange));
						break;

					case DIALOG_RTN.RTN_RECIPE_NUMBERING:
						RunMacro(VBACallData.RecipeNumberingFunctionName, (int)parameter_table.UniqueID);
						break;

					case DIALOG_RTN.RTN_ADD_TRIGGERBTN:
						RunMacro(VBACallData.TriggerButtonFunctionName, response_table.GetString(ICBProxyStub.NewButtonName));
						break;

					case DIALOG_RTN.RTN_OK:
						GetReturnOCXParameter();
						return GetDialogRtn();

					default:
						return GetDialogRtn();
				}
			}
		}

		/// <summary>
		/// Asks Excel's InputBox for a range and stores it as "sheet!address" under the key the
		/// dialog named (one cell for a single-cell key). Cancel keeps the range as it was.
		/// </summary>
		private void SelectRegion(string range_key)
		{
			// InputBox(Prompt, Title, Default, Left, Top, HelpFile, HelpContextID, Type)
			object range = Excel(m_excel_application, "InputBox", System.Reflection.BindingFlags.InvokeMethod,
				RemoteBaseStringManager.GetString("VeldaLor.ProxyWithSelectRegionDialog.IndicateCellPrompt"),
				RemoteBaseStringManager.GetString("VeldaLor.ProxyWithSelectRegionDialog.IndicateCellTitle"),
				parameter_table.GetString(range_key), Type.Missing, Type.Missing, Type.Missing, Type.Missing, 8);
			if (range is bool)
			{
				return;
			}
			if (IOCXBasic.GetCellSelectedMode(range_key) == CellSelectedMode.SingleCellSelect)
			{
				range = Excel(range, "Item", System.Reflection.BindingFlags.GetProperty, 1, 1);
			}
			object sheet = Excel(range, "Worksheet", System.Reflection.BindingFlags.GetProperty);
			parameter_table.AddParameter(range_key, Excel(sheet, "Name", System.Reflection.BindingFlags.GetProperty) + "!"
				+ Excel(range, "Address", System.Reflection.BindingFlags.GetProperty));
		}

		// アドインのマクロを実行する
		private void RunMacro(string macro_name, object argument)
		{
			Excel(m_excel_application, "Run", System.Reflection.BindingFlags.InvokeMethod, VBACallData.xlaFilename + "!" + macro_name, argument);
		}

		// Excel のメソッド・プロパティを遅延バインディングで呼ぶ
		private static object Excel(object target, string name, System.Reflection.BindingFlags flags, params object[] args)
		{
			return target.GetType().InvokeMember(name, flags, null, target, args);
		}

		/// <summary>
		/// Sends a serialized table to the dialog side and returns its serialized reply (empty
		/// when there is none): the call reports the reply's size, the second call copies it.
		/// </summary>
		protected unsafe byte[] InvokeRemote(byte[] request)
		{
			lock (RemoteLockManager.ConnectionLock)
			{
				IntPtr data = Marshal.AllocHGlobal(request.Length);
				try
				{
					Marshal.Copy(request, 0, data, request.Length);
					uint response_size = 0;
					DLLRunCallerW32.InvokeRemoteDialog(0, data, (uint)request.Length, &response_size);

					byte[] response = new byte[response_size];
					if (response_size > 0)
					{
						IntPtr recv_buf = Marshal.AllocHGlobal((int)response_size);
						try
						{
							DLLRunCallerW32.InvoeRemoteDialogGetResponseData(recv_buf, response_size);
							Marshal.Copy(recv_buf, response, 0, (int)response_size);
						}
						finally
						{
							Marshal.FreeHGlobal(recv_buf);
						}
					}
					return response;
				}
				finally
				{
					Marshal.FreeHGlobal(data);
				}
			}
		}
	}
}
