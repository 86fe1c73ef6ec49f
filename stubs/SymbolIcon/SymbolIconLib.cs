// Stand-in for the device server maker's ActiveX symbol controls (SymbolIconLib): the enums their properties take.
using System;

namespace SymbolIconLib
{
	/// <summary>How a control's pick window is shown: modal (blocks its form) or modeless.</summary>
	public enum DlgModalType { modal, modeless }

	/// <summary>The symbol box reports a symbol by its own name (the member of its sheet or group) in SymbolName.</summary>
	public enum SymbolTreeBoxStyleType { member }

	/// <summary>What the symbol box takes: a symbol name ("Sheet.Symbol[.Member]") or a device address (LS100).</summary>
	public enum InputModeType { tag, address }

	/// <summary>The device server's data type codes (application kinds); easyData is a 16 bit signed word.</summary>
	public enum easyAppKind
	{
		easyBit = 1, easyData = 2, easyUData = 3, easyHexData = 4, easyBcdData = 5, easyLong = 6, easyULong = 7,
		easyHexLong = 8, easyBcdLong = 9, easyFloat = 10, easyDouble = 11, easyString = 12, easyGroup = 0x8000
	}

	/// <summary>The names the controls show for the data types.</summary>
	internal static class AppKindText
	{
		private static readonly string[] Texts =
		{
			"", "Bit", "16 Bit Signed", "16 Bit Unsigned", "16 Bit Hex", "16 Bit BCD", "32 Bit Signed",
			"32 Bit Unsigned", "32 Bit Hex", "32 Bit BCD", "32 Bit Float", "64 Bit Float", "String"
		};

		public static string Get(easyAppKind kind)
		{
			int code = (int)kind;
			return (kind == easyAppKind.easyGroup) ? "Group" : (code > 0 && code < Texts.Length) ? Texts[code] : "";
		}
	}
}
