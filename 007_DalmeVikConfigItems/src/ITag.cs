/*
 * Common contract for a tag: name, description, device address, data type, element count, its
 * parameters and an array flag.
 */
namespace DalmeVik.Config.Items
{
	/// <summary>
	/// ITag 的摘要描述。
	/// </summary>
	public interface ITag
	{
		string Name{get;set;}
		string Description{get;set;}
		string DeviceAddress{get;set;}
		DataType DataType{get;set;}
		ushort DataCount{get;set;}
		TagParameter TagParameter{get;}
		bool IsArray{get;}
	}
}
