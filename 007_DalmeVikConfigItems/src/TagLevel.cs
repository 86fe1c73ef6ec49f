namespace DalmeVik.Config.Items
{
	/// <summary>
	/// TagLevel 的摘要描述。
	/// </summary>
	public enum TagLevel
	{
		/// <summary>
		/// Tag nesting depth, starting at zero.
		/// </summary>
		Level0 = 0,
		Level1 = 1,
		Level2 = 2,
		Level3 = 3
	}
}
