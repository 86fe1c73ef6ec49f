/*
 * Signal conditioning modes an analog tag can use, written to XML by name.
 */
using System;
using System.Xml.Serialization;

namespace DalmeVik.Config.Items
{
	/// <summary>
	/// SignalConditionType 的摘要描述。
	/// </summary>
	[Serializable]
	public enum SignalConditionType
	{
		None,
		/// <summary>
		/// XmlSerializer writes this member as "8Bit Binary" instead of its identifier.
		/// </summary>
		[XmlEnum("8Bit Binary")]
		Binary8Bit,
		[XmlEnum("12Bit Binary")]
		Binary12Bit,
		[XmlEnum("13Bit Binary")]
		Binary13Bit,
		[XmlEnum("15Bit Binary")]
		Binary15Bit,
		[XmlEnum("3BCD")]
		BCD3,
		[XmlEnum("4BCD")]
		BCD4,
		BCD,
		Linear,
		SQRT
	}
}
