/*
 * Dual COM interface for showing a dialog from a raw parameter buffer, then reading back the
 * response length and the response bytes, in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace VeldaLor
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface IStubDialog
	{
		#region LocalPC通信方法
		/* ダイアログ構築関数 */
		void PShowDialog(System.IntPtr recv_buf,uint buffer_size);

		//Response用バッファのサイズ取得
		uint GetResponseDataLen();

		//　Response用バッファ取得関数
		void GetResponseData(System.IntPtr recv_buf);

		#endregion
	}
}
