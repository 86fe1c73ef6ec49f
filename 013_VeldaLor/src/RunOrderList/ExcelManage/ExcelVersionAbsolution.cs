using System;

namespace VeldaLor.RunOrderList.ExcelManage
{
	/// <summary>
	/// Excel のバージョンによる違い（セル表記、シートの行数・列数）を吸収する。
	/// Excel 2007 以降のシート（1048576 行、16384 列 = XFD）。
	/// </summary>
	public class ExcelVersionAbsolution
	{
		/// <summary>A1 表記のセル: "B2"、"$B$2"（列と行を取り出す）</summary>
		public static readonly string A1RefMethodRegEx = @"^\$?([A-Za-z]{1,3})\$?([1-9][0-9]{0,6})$";
		/// <summary>R1C1 表記のセル: "R2C3"（行と列を取り出す）</summary>
		public static readonly string R1C1RefMethodRegEx = @"^[Rr]([1-9][0-9]{0,6})[Cc]([1-9][0-9]{0,4})$";
		/// <summary>行番号だけの表記: "2"、"$2"</summary>
		public static readonly string A1RefNumMethodRegEx = @"^\$?([1-9][0-9]{0,6})$";
		/// <summary>列名だけの表記: "B"、"$B"</summary>
		public static readonly string A1RefNumOneMethodRegEx = @"^\$?([A-Za-z]{1,3})$";
		public static readonly int RowMax = 1048576;
		public static readonly int ColumnMax = 16384;

		private ExcelVersionAbsolution()
		{
		}
	}
}
