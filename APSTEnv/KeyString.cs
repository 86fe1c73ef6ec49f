namespace APSTEnv
{
	/// <summary>
	/// A key into the studio's string table. The key text is the member name of SMK or MMK with
	/// each '_' written as '.'.
	/// </summary>
	public class KeyString
	{
		public readonly string key;

		public KeyString(string key)
		{
			this.key = key;
		}
	}

	/// <summary>
	/// A message key whose text takes format arguments.
	/// </summary>
	public class KeyStringWithArg : KeyString
	{
		public KeyStringWithArg(string key) : base(key)
		{
		}
	}
}
