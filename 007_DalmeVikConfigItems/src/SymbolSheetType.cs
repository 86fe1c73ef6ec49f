namespace DalmeVik.Config.Items
{
	/// <summary>
	/// SymbolSheetType 的摘要描述。
	/// </summary>
	public enum SymbolSheetType
	{
		/// <summary>
		/// The values start at 1 so that they can be combined as flags.
		/// </summary>
		Local = 1,
		Global = 2,
	}
}
