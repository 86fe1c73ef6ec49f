namespace DalmeVik.Config.Items
{
	/// <summary>
	/// ISymbol 的摘要描述。
	/// </summary>
	public interface ISymbol
	{
		/// <summary>
		/// FullSymbolName can only be read and is derived from other values.
		/// </summary>
		string SymbolName{get;set;}
		string FullSymbolName{get;}
	}
}
