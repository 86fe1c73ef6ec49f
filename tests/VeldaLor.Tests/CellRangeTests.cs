/*
 * Feeds range texts to CellRangeSelectCtrl through a fake parent dialog. It checks the start and
 * end cells the control reads and the range text it writes back.
 */
using System.Drawing;
using CALLEVO.Tests;
using VeldaLor.Dialog.Controls;
using VeldaLor.Interface;
using Xunit;

namespace VeldaLor.Tests
{
	// The cell range control reads its range from the dialog and writes back the range it understood.
	public class CellRangeTests
	{
		/// <summary>
		/// Range is what the control reads from its parent; Written records what the control sets
		/// back.
		/// </summary>
		class Dialog : ICellRangeCtrl
		{
			public string Range, Written;
			public void SetCellRangeParameter(string CellRange, ICellRangeSelectCtrl ctrl) { Written = CellRange; }
			public string GetCellRangeParameter(ICellRangeSelectCtrl ctrl) { return Range; }
			public void CloseDialogForCellSelect(string CellRange, ICellRangeSelectCtrl ctrl) { }
		}

		static CellRangeSelectCtrl Parse(string range, CellSelectedMode mode, out Dialog dialog)
		{
			var ctrl = new CellRangeSelectCtrl();
			ctrl.SetCellSelectMode(mode);
			dialog = new Dialog { Range = range };
			ctrl.SetParentRangeCtrl(dialog);
			return ctrl;
		}

		/// <summary>
		/// Points are column, row. $AA$10 is column 27, the first after the 26 single letters. R5C4
		/// is row 5, column 4, written back as $D$5. Relative B2:D5 comes back absolute.
		/// </summary>
		[Theory]
		[InlineData("Sheet1!$B$2:$D$5", 2, 2, 4, 5, "Sheet1!$B$2:$D$5")]
		[InlineData("Sheet1!B2:D5", 2, 2, 4, 5, "Sheet1!$B$2:$D$5")]
		[InlineData("Data!B2:R5C4", 2, 2, 4, 5, "Data!$B$2:$D$5")]
		[InlineData("$AA$10", 27, 10, 27, 10, "$AA$10")]
		public void RangesAreReadAsColumnsAndRows(string range, int column, int row, int last_column, int last_row, string written)
		{
			Dialog dialog;
			Point start, end;
			Parse(range, CellSelectedMode.RangeCellSelect, out dialog).GetRangeArea(out start, out end);
			Assert.Equal(new Point(column, row), start);
			Assert.Equal(new Point(last_column, last_row), end);
			Assert.Equal(written, dialog.Written);
		}

		[Fact]
		public void SingleCellModeTakesTheFirstCell()
		{
			Dialog dialog;
			Point start, end;
			Parse("Sheet1!$C$3", CellSelectedMode.SingleCellSelect, out dialog).GetRangeArea(out start, out end);
			// In single mode only the first cell is checked and written back.
			Assert.Equal(new Point(3, 3), start);
			Assert.Equal("Sheet1!$C$3", dialog.Written);
		}
	}
}
