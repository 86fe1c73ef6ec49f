/*
 * Declares two native entry points in VeldaLorAPI.dll; the first takes a raw uint pointer, so its
 * callers need an unsafe context.
 */
using System;
using System.Runtime.InteropServices;


namespace VeldaLor.W32
{
	public class DLLRunCallerW32
	{
		// Base Library
		[DllImport("VeldaLorAPI.dll")]
		unsafe static extern public uint InvokeRemoteDialog(short wPSTNo, IntPtr data, uint data_size, uint * dwResponseSize);
    
		[DllImport("VeldaLorAPI.dll")]
		static extern public uint InvoeRemoteDialogGetResponseData(IntPtr recv_buf, uint init_size);
	}
}
