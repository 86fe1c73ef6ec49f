using System.Runtime.InteropServices;

namespace MIBENIXDb.UnManaged
{
	/// <summary>
	/// The 32-byte header in front of a connect-driver extension file image in the SoftPLC cache.
	/// ul_FileSize is the size of the whole image, header included.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct ExtFileCfgHeader
	{
		public uint ul_FileSize;
	}

	/// <summary>
	/// A connect-driver extension file image as the SoftPLC cache holds it: the header, then the
	/// image data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ExtFileImage
	{
		public ExtFileCfgHeader m_CfgHeader;
	}
}
