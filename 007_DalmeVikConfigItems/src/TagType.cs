namespace DalmeVik.Config.Items
{
	/// <summary>
	/// TagType 的摘要描述。
	/// </summary>
	public enum TagType
	{
		/// <summary>
		/// Tag kinds; None marks a value that has not been set.
		/// </summary>
		None,
		AnalogTag,
		DigitalTag,
		StringTag,
		TagGroup
	}
}
