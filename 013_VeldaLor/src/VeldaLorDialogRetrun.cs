/*
 * Gives three DIALOG_RTN members as int constants, fixed at compile time, so callers use them
 * without a cast.
 */
using System;

namespace VeldaLor
{
	/// <summary>
	/// ダイアログの戻り値（SetDialogRetrun に渡す値）。DIALOG_RTN の値と同じ。
	/// </summary>
	public class VeldaLorDialogRetrun
	{
		public const int OPERATION_OK = (int)DIALOG_RTN.RTN_OK;
		public const int OPERATION_CANCEL = (int)DIALOG_RTN.RTN_CANCEL;
		/// <summary>レシピ番号をセルに配置する（Excel 側でマクロを実行する）</summary>
		public const int OPERATION_PLACECELLSPROPERTY = (int)DIALOG_RTN.RTN_RECIPE_NUMBERING;

		private VeldaLorDialogRetrun()
		{
		}
	}
}
