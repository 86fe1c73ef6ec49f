namespace DalmeVik.Config.Items
{
	/// <summary>
	/// NodeType 的摘要描述。
	/// </summary>
	public enum NodeType
	{
		/// <summary>
		/// Node kinds for the data server and its display devices.
		/// </summary>
		ProServerEX,
		AGP,
		GP,
		WinGP
	}
}
