/*
 * Lists the data encodings a tag can declare; None through String run 0 to 12, and Group is
 * 0x8000.
 */
using System;

namespace DalmeVik.Config.Items
{
	/// <summary>
	/// DataType 的摘要描述。
	/// </summary>
	public enum  DataType
	{
		None,
		Bit,
		SignedWord,
		UnsignedWord,
		HEXWord,
		BCDWord,
		SignedDWord,
		UnsignedDWord,
		HEXDWord,
		BCDDWord,
		Float,
		Double,
		String,
		Group = 0x8000
	}
}
