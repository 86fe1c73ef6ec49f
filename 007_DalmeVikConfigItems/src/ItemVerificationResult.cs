namespace DalmeVik.Config.Items
{
	/// <summary>
	/// ItemVerificationResult 的摘要描述。
	/// </summary>
	public enum ItemVerificationResult
	{
		/// <summary>
		/// Severity of an item check, ordered from normal to error.
		/// </summary>
		Normal,
		SucceededError,
		Error
	}
}
