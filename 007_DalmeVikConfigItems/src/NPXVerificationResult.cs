namespace DalmeVik.Config.Items
{
	/// <summary>
	/// NPXVerificationResult 的摘要描述。
	/// </summary>
	public enum NPXVerificationResult
	{
		/// <summary>
		/// How a saved configuration compares with the vendor's project file.
		/// </summary>
		Equal,
		FileNotEqual,
		BuildNumberNotEqual
	}
}
