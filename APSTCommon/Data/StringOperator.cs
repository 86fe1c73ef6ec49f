namespace APSTCommon.Data
{
	public class StringOperator
	{
		/// <summary>
		/// The characters a symbol or trigger name may not hold.
		/// </summary>
		public static readonly char[] ProhibitionChar = { ' ', '\t', '"', '\'', ',', '.', ':', ';', '/', '\\', '*', '?', '<', '>', '|', '[', ']', '(', ')', '{', '}', '#', '!', '&', '=', '+', '-' };

		/// <summary>
		/// An IP address as it is shown: each part without leading zeros ("192.168.000.010" is
		/// shown as "192.168.0.10"). Anything that is not four numbers is shown as it is.
		/// </summary>
		public static string AddressConvert(string ip_address)
		{
			string[] parts = ip_address.Split('.');
			if (parts.Length != 4)
			{
				return ip_address;
			}
			for (int i = 0; i < parts.Length; i++)
			{
				int number;
				if (!int.TryParse(parts[i], out number))
				{
					return ip_address;
				}
				parts[i] = number.ToString();
			}
			return string.Join(".", parts);
		}
	}
}
