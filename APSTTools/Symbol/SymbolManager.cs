namespace APSTTools.Symbol
{
	/// <summary>
	/// The symbols' data types.
	/// </summary>
	public class SymbolManager
	{
		private static readonly string[] m_DataTypeNames = {
			"None", "Bit", "16 Bit Signed", "16 Bit Unsigned", "16 Bit HEX", "16 Bit BCD", "32 Bit Signed",
			"32 Bit Unsigned", "32 Bit HEX", "32 Bit BCD", "Float", "Double", "String" };

		/// <summary>
		/// The data types' names, the index being the data type number (Symbol.DataType; 0: none).
		/// </summary>
		public static string[] GetDataTypeNameList()
		{
			return (string[])m_DataTypeNames.Clone();
		}
	}
}
