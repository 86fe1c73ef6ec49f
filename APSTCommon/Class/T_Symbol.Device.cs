namespace APSTCommon.Class
{
	public partial class T_Symbol
	{
		/// <summary>
		/// The symbol's data type; NONE for no symbol (Row null).
		/// </summary>
		public DataTypes DataType
		{
			get { return (Row == null) ? DataTypes.NONE : (DataTypes)GetInt("DataType"); }
		}

		/// <summary>
		/// The number of devices (words of a string) the symbol spans; 0 for no symbol.
		/// </summary>
		public int DeviceCount
		{
			get { return (Row == null) ? 0 : GetInt("DeviceCount"); }
		}
	}
}
