namespace APSTCommon.Class
{
	public partial class T_Symbol
	{
		/// <summary>
		/// The symbol's data type (NONE with no row).
		/// </summary>
		public DataTypes DataType
		{
			get { return (DataTypes)GetInt("DataType"); }
		}

		/// <summary>
		/// The number of devices (words of a string) the symbol spans.
		/// </summary>
		public int DeviceCount
		{
			get { return GetInt("DeviceCount"); }
		}
	}
}
