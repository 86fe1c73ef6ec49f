using System.Data;
using VeldaLor.Serializer;

namespace VeldaLor.DialogProxy
{
	public partial class RunOrderListDlgProxy
	{
		/// <summary>
		/// Sends the queued commands to the run-order list on the dialog side and keeps its reply
		/// (the display names asked for, or the commands echoed) in ResponseDataTable.
		/// </summary>
		private void CallRunOrderList()
		{
			byte[] response = InvokeRemote(DSerializer.ToByteBuffer(CommandDataTable));
			if (ResponseDataTable != null)
			{
				ResponseDataTable.Dispose();
			}
			ResponseDataTable = (response.Length == 0) ? null : DSerializer.ToObject(response);
		}
	}
}
