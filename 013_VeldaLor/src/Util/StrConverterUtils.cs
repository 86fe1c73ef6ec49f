/*
 * Converts text between half and full width, upper and lower case, and hiragana and katakana by
 * calling the Win32 LCMapStringA function with the system default locale, and parses date text
 * with DateTime.Parse. Each converter sizes a StringBuilder from the input, lets the native call
 * fill it and strips NUL characters from the result.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;

namespace VeldaLor.Util
{
	/// <summary>
	/// StrConverterUtils の概要の説明です。
	/// </summary>
	public class StrConverterUtils
	{
        private const int LCMAP_LOWERCASE = 0x00000100;  // 小文字に変換
        private const int LCMAP_UPPERCASE = 0x00000200;  // 大文字に変換
        private const int LCMAP_HIRAGANA  = 0x00100000;  // 平仮名に変換
        private const int LCMAP_KATAKANA  = 0x00200000;  // 片仮名に変換
        private const int LCMAP_HALFWIDTH = 0x00400000;  // 半角に変換
        private const int LCMAP_FULLWIDTH = 0x00800000;  // 全角に変換

		[DllImport("kernel32.dll", SetLastError = true)]
        private static extern int LCMapStringA(
			int Locale,
			int dwMapFlags,
			string lpSrcStr,
			int cchSrc,
			StringBuilder lpDestStr,
			int cchDest);

		[DllImport("kernel32.dll")]
		private static extern int GetSystemDefaultLCID();
			
		/// <summary>
		/// Shift_JIS byte counts set the starting buffer capacities: in that encoding, half-width
		/// characters take one byte and full-width Japanese characters take two.
		/// </summary>
		private static System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
		public static string ToNarrow(string str)
		{
			StringBuilder buf = new StringBuilder(enc.GetByteCount(str));
			// A source length of -1 tells LCMapString that the input is NUL-terminated. The
			// function's return value is not checked.
			LCMapStringA(GetSystemDefaultLCID(), LCMAP_HALFWIDTH, str, -1, buf, buf.MaxCapacity);
			return buf.ToString().Replace("\0", "");
		}
		public static string ToWide(string str)
		{
			// Full-width output can need up to twice the bytes, so ToWide doubles the starting
			// capacity.
			StringBuilder buf = new StringBuilder(enc.GetByteCount(str) * 2);
			LCMapStringA(GetSystemDefaultLCID(), LCMAP_FULLWIDTH, str, -1, buf, buf.MaxCapacity);
			return buf.ToString().Replace("\0", "");
		}
		public static string ToUpperCase(string str)
		{
			StringBuilder buf = new StringBuilder(enc.GetByteCount(str));
			LCMapStringA(GetSystemDefaultLCID(), LCMAP_UPPERCASE, str, -1, buf, buf.MaxCapacity);
			return buf.ToString().Replace("\0", "");
		}
		public static string ToLowerCase(string str)
		{
			StringBuilder buf = new StringBuilder(enc.GetByteCount(str));
			LCMapStringA(GetSystemDefaultLCID(), LCMAP_LOWERCASE, str, -1, buf, buf.MaxCapacity);
			return buf.ToString().Replace("\0", "");
		}
		public static string ToKatakana(string str)
		{
			// Unlike the other converters, ToKatakana sizes its buffer from the character count
			// rather than the Shift_JIS byte count.
			StringBuilder buf = new StringBuilder(str.Length * 2);
			LCMapStringA(GetSystemDefaultLCID(), LCMAP_KATAKANA, str, -1, buf, buf.MaxCapacity);
			return buf.ToString().Replace("\0", "");
		}
		public static string ToHiragana(string str)
		{
			StringBuilder buf = new StringBuilder(enc.GetByteCount(str));
			LCMapStringA(GetSystemDefaultLCID(), LCMAP_HIRAGANA, str, -1, buf, buf.MaxCapacity);
			return buf.ToString().Replace("\0", "");
		}
		public static DateTime hiduke(string str)
		{
			string m_in = str;
			// Uses the current culture's date formats. Text it cannot parse throws
			// FormatException, and null throws ArgumentNullException.
			System.DateTime m_out = System.DateTime.Parse(m_in);	
			return m_out;
		}
    }
}
