// Stand-in for the commercial Windows Forms grid C1.Win.C1FlexGrid (no package is served): the enums,
// event arguments, delegates, cell ranges and hit-test results that the configuration tool uses.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>This grid drags neither rows nor columns; the value is kept for the designer lines.</summary>
	public enum AllowDraggingEnum { None }

	/// <summary>This grid does not sort; the value is kept for the designer lines.</summary>
	public enum AllowSortingEnum { None }

	/// <summary>Whether the cursor cell of a focused grid gets a focus rectangle.</summary>
	public enum FocusRectEnum { None, Light }

	/// <summary>What the Enter key does: nothing, or move the cursor one row down.</summary>
	public enum KeyActionEnum { None, MoveDown }

	/// <summary>Cell: one cell is selected. Row: whole rows, a range of them with Shift or by dragging.</summary>
	public enum SelectionModeEnum { Cell, Row }

	/// <summary>Whether the selection is shown always or only while the grid has the focus.</summary>
	public enum HighLightEnum { Always, WithFocus }

	/// <summary>What lies under a point: a header cell (fixed row), a fixed cell of a data row, a data cell.</summary>
	public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowSel }

	/// <summary>The check box of a cell; None means the cell has none.</summary>
	public enum CheckEnum { None, Checked, Unchecked }

	[Flags]
	public enum StyleElementFlags { None = 0, ForeColor = 1, BackColor = 2, Font = 4 }

	public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
	public delegate void RowColEventHandler(object sender, RowColEventArgs e);
	public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

	/// <summary>A mouse press (or double-click) before the grid acts on it; Cancel stops the grid's own handling.</summary>
	public class BeforeMouseDownEventArgs : EventArgs
	{
		public BeforeMouseDownEventArgs(MouseButtons button, int x, int y)
		{
			Button = button;
			X = x;
			Y = y;
		}

		public MouseButtons Button { get; private set; }
		public int X { get; private set; }
		public int Y { get; private set; }
		public bool Cancel { get; set; }
	}

	/// <summary>A cell or column the grid is acting on (Row is -1 for a whole column); Cancel stops it.</summary>
	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col)
		{
			Row = row;
			Col = col;
		}

		public int Row { get; private set; }
		public int Col { get; private set; }
		public bool Cancel { get; set; }
	}

	/// <summary>An edit about to be stored: the editor still shows the new text, Checkbox holds the new check state
	/// of a check box cell (None for other cells). Cancel keeps the old value.</summary>
	public class ValidateEditEventArgs : RowColEventArgs
	{
		public ValidateEditEventArgs(int row, int col, CheckEnum checkbox)
			: base(row, col)
		{
			Checkbox = checkbox;
		}

		public CheckEnum Checkbox { get; private set; }
	}

	/// <summary>A block of cells from row r1, column c1 to row r2, column c2.</summary>
	public struct CellRange
	{
		public int r1, c1, r2, c2;

		public CellRange(int row1, int col1, int row2, int col2)
		{
			r1 = row1;
			c1 = col1;
			r2 = row2;
			c2 = col2;
		}

		public int TopRow { get { return Math.Min(r1, r2); } }
		public int BottomRow { get { return Math.Max(r1, r2); } }

		public bool ContainsRow(int row)
		{
			return row >= TopRow && row <= BottomRow;
		}
	}

	/// <summary>What lies at a point of the grid; Row and Column are -1 where the point meets none.</summary>
	public class HitTestInfo
	{
		internal HitTestInfo(HitTestTypeEnum type, int row, int column)
		{
			Type = type;
			Row = row;
			Column = column;
		}

		public HitTestTypeEnum Type { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
	}
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
	/// <summary>The grid's outer border: none, a single dark line, or a sunken 3D edge.</summary>
	public enum BorderStyleEnum { None, FixedSingle, Light3D }
}
