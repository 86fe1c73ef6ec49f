namespace APSTTools.Symbol.Controls
{
	/// <summary>
	/// What the devices a SymbolEditTextBox takes may be: the words of the node's PLC only, or any
	/// device (bits too).
	/// </summary>
	public enum DeviceAndSymbolInputLimitation
	{
		PLCINPUT = 0,
		AllDevice = 1,
	}

	/// <summary>
	/// What the text of a SymbolEditTextBox is. Each meaning has the name of each of its callers'
	/// vocabularies: 未入力/NoDevice nothing, D型式/WORD a word address, ビット型式 a bit address,
	/// T値/DEVICE a symbol of the node's PLC, UnknownSymbol a name that is none of these. DWORD (a
	/// double-word address), CT値 and 統合デバイス (a group symbol) the project here does not hold.
	/// </summary>
	public enum eDeviceSymbolState
	{
		NoDevice = 0,
		未入力 = NoDevice,
		WORD = 1,
		D型式 = WORD,
		ビット型式 = 2,
		DWORD = 3,
		DEVICE = 4,
		T値 = DEVICE,
		CT値 = 5,
		統合デバイス = 6,
		UnknownSymbol = 7,
	}
}
