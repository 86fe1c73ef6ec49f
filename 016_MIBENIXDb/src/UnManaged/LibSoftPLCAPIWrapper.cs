/*
 * Declares the native entry points that SoftPLCCache calls. Each takes a caller-id byte first, and
 * strings marshal as UTF-16 because of CharSet.Unicode.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace MIBENIXDb.UnManaged {
/// <summary>
/// ライブラリのラッパー
/// </summary>
public class LibSoftPLCAPIWrapper {

	/// <summary>
	/// ref byte passes the address of the first buffer byte, and dwFileLen gives the byte count.
	/// </summary>
	[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
	public static extern int RegistConnectDriverExtFile(
		byte btCalledByXXX,
		ref byte pExtFile,
		UInt32 dwFileLen);

	[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
	public static extern int RegistConnectDriverExtFileW(
		byte btCalledByXXX,
		string swStringData);

	[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
	public static extern int RemoveConnectDriverExtFile(
		byte btCalledByXXX,
		int lExtFileID);

	[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
	public static extern int RemoveAllConnectDriverExtFile(
		byte btCalledByXXX);

	[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
	public static extern int IsExistConnectDriverExtFile(
		byte btCalledByXXX,
		int lExtFileID);

	/// <summary>
	/// The out IntPtr receives a pointer into native memory, which SoftPLCCache reads with Marshal.
	/// </summary>
	[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
	public static extern int GetConnectDriverExtFileImage(
		byte btCalledByXXX,
		int lExtFileID,
		out IntPtr opExtFileImage);

	[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
	public static extern UInt32 CalculateCRC32(ref byte pData,UInt32 dwLength);
}

}
