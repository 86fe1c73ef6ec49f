/*
 * Turns one cell reference, in A1 or R1C1 notation, into 1-based column and row numbers for
 * CellRangeSelectCtrl. References that match neither pattern, or that fall beyond the largest
 * sheet, are rejected through VeldaLorErrMgr.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using VeldaLor.Util;
using VeldaLor.Interface;
using VeldaLor.RunOrderList.ExcelManage;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// CellRangeSelectCtrl のセル表記の解析部分
	/// </summary>
	public partial class CellRangeSelectCtrl
	{
		/// <summary>
		/// 範囲指定で始まる（単一セルは SetCellSelectMode で指定する）
		/// </summary>
		public CellRangeSelectCtrl()
		{
			Mode = CellSelectedMode.RangeCellSelect;
			InitializeComponent();
			InitializeString();
		}

		/// <summary>
		/// セル表記（"B2"、"$B$2"、R1C1 表記 "R2C3"）を列・行の番号（1 から）にする。
		/// measure は範囲の ":" より後ろの文字列で、R1C1 表記ならそちらで判定する。
		/// </summary>
		private void AnalysysCellString( string cell, string measure, out Point p )
		{
			p = new Point();
			Match matcher = Regex.Match( measure == null ? "" : measure, R1C1RefMethodRegEx );
			if( !matcher.Success )
				matcher = Regex.Match( cell, R1C1RefMethodRegEx );
			if( matcher.Success )
			{
				// The patterns allow at most 7 row digits and 5 column digits, so int.Parse cannot
				// overflow. A value such as R9999999C1 still parses and is then rejected by the
				// sheet limit check.
				p.Y = int.Parse( matcher.Groups[1].Value );
				p.X = int.Parse( matcher.Groups[2].Value );
			}
			else
			{
				matcher = Regex.Match( cell, A1RefMethodRegEx );
				if( !matcher.Success )
					VeldaLorErrMgr.ErrThrow( "VeldaLor.InvalidCellRangeIndication", VeldaLorErrMgr.VeldaLorNG );
				// For "$B$2" the letters B go to ConvertTable to give the column, and 2 becomes
				// the row.
				p.X = ConvertTable.NumberGetFromString( matcher.Groups[1].Value );
				p.Y = int.Parse( matcher.Groups[2].Value );
			}
			// シートの範囲外
			if( p.X > ExcelVersionAbsolution.ColumnMax || p.Y > ExcelVersionAbsolution.RowMax )
				VeldaLorErrMgr.ErrThrow( "VeldaLor.InvalidCellRangeIndication", VeldaLorErrMgr.VeldaLorNG );
		}
	}
}
