/*
 * Codes for each kind of item in the configuration tree, from Root through node, machine, symbol
 * sheet, groups and tags.
 */
namespace DalmeVik.Config.Items
{
	/// <summary>
	/// ItemType 的摘要描述。
	/// </summary>
	public enum ItemType
	{
		None			=0x0000,
		Root			=0x0001,
		NodeCategory	=0x0002,
		Node			=0x0003,
		Machine			=0x0004,
		SymbolSheet		=0x0005,
		TagGroup		=0x0006,
		TagGroupWithSymbol	=0x0007,
		TagWithDevice	=0x0008,
		TagWithSymbol	=0x0009
	}
}
