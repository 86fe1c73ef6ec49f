/*
 * Settings an analog tag carries: signal conditioning, engineering-unit range, instrument range,
 * decimal places, deadband and a simulation mode.
 */
using System.Xml.Serialization;

namespace DalmeVik.Config.Items
{
	/// <summary>
	/// IAnalogTagParameter 的摘要描述。
	/// </summary>
	public interface IAnalogTagParameter
	{
		SignalConditionType SignalCondition{get;set;}
		double LowEU{get;set;}
		double HighEU{get;set;}
		ushort DecimalPoint{get;set;}
		string EngineeringUnit{get;set;}
		float DeadBand{get;set;}
		double LowInstrumentRange{get;set;}
		double HighInstrumentRange{get;set;}
		SimulationType Simulation{get;set;}
	}
}
