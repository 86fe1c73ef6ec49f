namespace DalmeVik.Config.Items
{
	/// <summary>
	/// IStringTagParameter 的摘要描述。
	/// </summary>
	public interface IStringTagParameter
	{
		/// <summary>
		/// Settings for string tags: null termination and simulation.
		/// </summary>
		bool NullTermination{get;set;}
		SimulationType Simulation{get;set;}
	}
}
