/*
 * Serves a dual COM object that receives a serialized request in unmanaged memory and leaves a
 * serialized reply in response_buffer. PShowDialog first tries to read the bytes as a Hashtable
 * that names a dialog form; it shows that form modally and serializes the form's response
 * parameters. If that read yields null, it reads the bytes as a DataTable and runs a run-order
 * command batch instead. After PShowDialog, the caller asks GetResponseDataLen for the size and
 * passes a buffer of that size to GetResponseData, so the calls must follow in that order.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using VeldaLor.Serializer;
using VeldaLor.UtilStr;

namespace VeldaLor
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisibleAttribute(true)]
	[ProgId("VeldaLor.StubDialogControl")]
	/// <summary>
	/// StubDialogControl の概要の説明です。
	/// </summary>
	public class StubDialogControl : IStubDialog 
	{
		APSTLw.Lw lw = new APSTLw.Lw("StubDialogControl");
		protected Hashtable current_parameter = new Hashtable();
		protected byte[] response_buffer = null;
		protected DataTable current_table = new DataTable();

		public StubDialogControl()
		{

		}

		public void PShowDialog(System.IntPtr recv_buf, uint buffer_size)
		{
			byte[] recv_params;
			uint i;

			try
			{
				recv_params = new byte[buffer_size];
				
				// Copies byte by byte from the caller's buffer, so buffer_size must not exceed the
				// memory behind recv_buf.
				for(i = 0; i < buffer_size; i++) 
				{
					recv_params[i]=Marshal.ReadByte(recv_buf,(int)i);
				}

				current_parameter = HSerializer.ToObject(recv_params);

				//HSerializerで変換できないオブジェクト（RunOrderなど）を渡されたときの対策
				if(current_parameter == null)
				{
					current_table = DSerializer.ToObject(recv_params);
					switch(current_table.TableName)
					{
							//サーバーから直接メソッドを呼び出すことを避けるためにメソッド名をベースにサーバー側でswitchさせる
						case "RunOrderListCommand":
							RunOrderListStub rs = new RunOrderListStub(current_table);
							rs.InvokeRunOrderListManager();
							if(rs.GetResponseDataTable() != null)
							{
								response_buffer = DSerializer.ToByteBuffer(rs.GetResponseDataTable());
							}
							else
							{
								// When no response table exists, the command table itself is sent
								// back.
								response_buffer = DSerializer.ToByteBuffer(current_table);
							}
							break;
					
						default:
							throw new System.ArgumentException();
					}
				}
				else
				{
					if(!current_parameter.Contains(VeldaLor.CommonIF.ICBProxyStub.DialogClassName))
					{
						MessageBox.Show(RemoteStringManager.GetString("VeldaLor.StubDialogControl.InvalidDialog"));
					}

					string dialogName = (string)current_parameter[VeldaLor.CommonIF.ICBProxyStub.DialogClassName];
					RBasicForm rd = null;
					// An unknown type name gives null here, and CreateInstance then throws
					// ArgumentNullException, which the matching handler below reports.
					Type dialogType = Type.GetType(dialogName);
					if(dialogType != null && !typeof(RBasicForm).IsAssignableFrom(dialogType))
					{
						throw new System.ArgumentException();
					}
					rd = (RBasicForm)Activator.CreateInstance(dialogType);

					rd.SetParameter(current_parameter);
					rd.ShowDialog();
					// Only the listed results replace response_buffer; any other return value
					// leaves the previous reply in place.
					switch(rd.GetDialogReturn())
					{
						case DIALOG_RTN.RTN_OK:
						case DIALOG_RTN.RTN_CANCEL:
						case DIALOG_RTN.RTN_ERROR:
						case DIALOG_RTN.RTN_RECIPE_NUMBERING:
						case DIALOG_RTN.RTN_INIT:
						case DIALOG_RTN.RTN_ADD_TRIGGERBTN:
						case DIALOG_RTN.RTN_RANGE:
							response_buffer = HSerializer.ToByteBuffer(rd.GetResponseParameter());
							break;
					}
					rd.Dispose();
				}
			}
			catch (TypeLoadException te)
			{
				string text = RemoteStringManager.GetString("VeldaLor.StubDialogControl.InvalidDialog",te.Source);
				MessageBox.Show(text);
				throw new RemotingException(text);
			}
			catch (ArgumentNullException ex1)
			{
				String text = RemoteStringManager.GetString("VeldaLor.StubDialogControl.InvalidDialog",ex1.Source);
				MessageBox.Show(text);
				throw new RemotingException(text);
			}
			catch (Exception ex2)
			{
				// This handler also receives the ArgumentException thrown above for an unknown
				// table name or a type that is not a form, since that exception is not an
				// ArgumentNullException.
				String text = RemoteStringManager.GetString("VeldaLor.CriticalError2",RemoteStringManager.GetString("VeldaLor.InvalidOCXTable"),ex2.Source);
				MessageBox.Show(text);
				throw new RemotingException(text);
			}
		}

		//Response用バッファのサイズ取得
		public UInt32 GetResponseDataLen()
		{
			return (uint)response_buffer.Length;
		}

		//　Response用バッファ取得関数
		public void GetResponseData(System.IntPtr um_response_ptr)
		{
			// Writes response_buffer.Length bytes, so the target must hold at least
			// GetResponseDataLen bytes.
			for(int rep_index = 0; rep_index < response_buffer.Length; rep_index++) {
				Marshal.WriteByte(um_response_ptr,rep_index,response_buffer[rep_index]);
			}
			GC.Collect();
		}			
	}
}
