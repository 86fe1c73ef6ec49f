/*
 * Exposes the user32 FlashWindowEx call and its flag values for flashing a window caption or
 * taskbar button.
 */
using System;
using System.Runtime.InteropServices;

namespace VeldaLor.Util
{
	/// <summary>
	/// Win32 API のラッパー
	/// </summary>
	public class W32Adapter
	{
		public const int FLASHW_STOP = 0;
		public const int FLASHW_CAPTION = 1;
		public const int FLASHW_TRAY = 2;
		/// <summary>
		/// The flags are bits: ALL is CAPTION|TRAY (1|2), and TIMERNOFG is 12, which combines TIMER
		/// (4) with bit 8.
		/// </summary>
		public const int FLASHW_ALL = 3;
		public const int FLASHW_TIMER = 4;
		public const int FLASHW_TIMERNOFG = 12;

		[DllImport("user32.dll", EntryPoint = "FlashWindowEx", CharSet = CharSet.Ansi)]
		public static extern int FlashWindowEx(ref FLASHWINFO f);

		public W32Adapter()
		{
		}

		public struct FLASHWINFO
		{
			public uint cbSize;
			public IntPtr hwnd;
			public int dwFlags;
			public int uCount;
			public uint dwTimeout;
		}
	}
}
