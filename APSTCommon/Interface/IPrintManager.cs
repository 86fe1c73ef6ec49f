using System.Windows.Forms;

namespace APSTCommon
{
	/// <summary>
	/// The print and export of the project's lists (APSTPrint's PrintManager).
	/// </summary>
	public interface IPrintManager
	{
		void ExcutePrint(IWin32Window owner);

		void Export(string szFileName);
	}
}
