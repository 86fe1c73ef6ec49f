using System;

namespace DalmeVik.Config.Items
{
	/// <summary>
	/// SimulationType 的摘要描述。
	/// </summary>
	public enum SimulationType
	{
		/// <summary>
		/// Kinds of value generation used for simulation.
		/// </summary>
		None,
		Increment,
		Random,
		SIN,
		COS,
		CSV
	}
}
