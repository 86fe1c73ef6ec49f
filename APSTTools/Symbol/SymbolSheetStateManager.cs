using System.Collections;

namespace APSTTools.Symbol
{
	/// <summary>
	/// The symbol sheets opened in the symbol editor during this session. The symbol editor is not
	/// in this program, so no sheet is ever added here.
	/// </summary>
	public class SymbolSheetStateManager
	{
		private static ArrayList m_AccessSymbolSheet = new ArrayList();

		/// <summary>
		/// The SymbolSheetIDs of the sheets opened in this session.
		/// </summary>
		public static ArrayList GetAccessSymbolSheetIntArray()
		{
			return (ArrayList)m_AccessSymbolSheet.Clone();
		}
	}
}
