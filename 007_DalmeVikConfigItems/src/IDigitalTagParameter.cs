/*
 * Settings a digital tag carries: labels for its open and close states, an inversion flag and a
 * simulation mode.
 */
namespace DalmeVik.Config.Items
{
	/// <summary>
	/// IDigitalTagParameter 的摘要描述。
	/// </summary>
	public interface IDigitalTagParameter
	{
		string OpenLabel{get;set;}
		string CloseLabel{get;set;}
		bool Inverse{get;set;}
		SimulationType Simulation{get;set;}
	}
}
