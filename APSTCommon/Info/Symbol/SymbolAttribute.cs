namespace APSTCommon.Info.Symbol
{
	/// <summary>
	/// Attributes of a symbol (Symbol.Attribute) that the limits leave out: 0 is an ordinary symbol;
	/// the out-of-view symbols are not counted against a sheet's symbols.
	/// </summary>
	public enum SymbolAttribute : short
	{
		IDT_OUT_OF_VIEW = 1,
		IDT_OUT_OF_VIEW_CONTROL = 2,
	}
}
