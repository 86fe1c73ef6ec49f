/*
 * Declares the direction of transfers between cell and PLC, plus the delegate signatures for list
 * updates, dialog closing and device-type changes.
 */
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// データの送信方向
	/// </summary>
	public enum RecNumIndicationType
	{
		FromCellToPLC = 0, 
		FromPLCToCell = 1
	}

	public delegate void NodeListUpdateDelegate();
	public delegate void OnSelectxlscellCloseEvent(DialogResult result);
	public delegate void ChangeDeviceType(object sender, OCXDefine.tagDeviceTypeEnum DeviceType);
}
