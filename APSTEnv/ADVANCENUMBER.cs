namespace APSTEnv
{
	/// <summary>
	/// The steps of the studio's step bar, in their order.
	/// </summary>
	public enum ADVANCENUMBER
	{
		NOTHING,
		START,
		STATION,
		SYMBOL,
		ACTION,
		SAVE,
		FORWORD,
		STATUS,
	}
}
