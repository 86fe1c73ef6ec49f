// Stand-in for the commercial Windows Forms grid C1.Win.C1FlexGrid (no package is served): the rows and
// columns of the grid. The first Fixed rows are the header rows, the first Fixed columns the row headers;
// both stay in place when the grid scrolls and are never edited or selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>One cell: its value, its check box and its image.</summary>
	internal sealed class CellData
	{
		public object Value;
		public CheckEnum Check;
		public System.Drawing.Image Image;
	}

	public class RowCollection : IEnumerable
	{
		private readonly C1FlexGrid _grid;
		private readonly List<Row> _rows = new List<Row>();
		private int _fixed;
		private int _defaultSize = Control.DefaultFont.Height + 4;

		internal RowCollection(C1FlexGrid grid)
		{
			_grid = grid;
		}

		/// <summary>Rows added at the end are empty; rows cut from the end are dropped with their data.</summary>
		public int Count
		{
			get { return _rows.Count; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value");
				while (_rows.Count < value)
					_rows.Add(new Row(_grid, _rows.Count));
				if (_rows.Count > value)
					_rows.RemoveRange(value, _rows.Count - value);
				_grid.RowsChanged(-1);
			}
		}

		public int Fixed
		{
			get { return _fixed; }
			set
			{
				_fixed = Math.Max(0, value);
				_grid.RowsChanged(-1);
			}
		}

		internal int FixedCount
		{
			get { return Math.Min(_fixed, _rows.Count); }
		}

		/// <summary>The height of rows that AutoSizeRows has not sized.</summary>
		public int DefaultSize
		{
			get { return _defaultSize; }
			set
			{
				_defaultSize = value;
				_grid.LayoutChanged();
			}
		}

		public Row this[int index]
		{
			get { return _rows[index]; }
		}

		public void Remove(int index)
		{
			_rows.RemoveAt(index);
			for (int i = index; i < _rows.Count; i++)
				_rows[i].Index = i;
			_grid.RowsChanged(index);
		}

		public void Remove(Row row)
		{
			int index = _rows.IndexOf(row);
			if (index >= 0)
				Remove(index);
		}

		public IEnumerator GetEnumerator()
		{
			return _rows.GetEnumerator();
		}
	}

	public class Row
	{
		private readonly C1FlexGrid _grid;
		private readonly List<CellData> _cells = new List<CellData>();
		private int _height = -1;

		internal Row(C1FlexGrid grid, int index)
		{
			_grid = grid;
			Index = index;
		}

		/// <summary>Any object the caller keeps with the row.</summary>
		public object UserData { get; set; }

		public int Index { get; internal set; }

		public object this[int col]
		{
			get { return _grid[Index, col]; }
			set { _grid[Index, col] = value; }
		}

		internal int Height
		{
			get { return _height >= 0 ? _height : _grid.Rows.DefaultSize; }
			set { _height = value; }
		}

		internal CellData GetCell(int col, bool create)
		{
			if (col < _cells.Count && _cells[col] != null)
				return _cells[col];
			if (!create)
				return null;
			while (_cells.Count <= col)
				_cells.Add(null);
			return _cells[col] = new CellData();
		}

		internal void DropCellsFrom(int col)
		{
			if (col < _cells.Count)
				_cells.RemoveRange(col, _cells.Count - col);
		}
	}

	public class ColumnCollection
	{
		private readonly C1FlexGrid _grid;
		private readonly List<Column> _cols = new List<Column>();
		private int _fixed;

		internal ColumnCollection(C1FlexGrid grid)
		{
			_grid = grid;
			DefaultSize = 80;
		}

		/// <summary>Columns cut from the end take their cells with them.</summary>
		public int Count
		{
			get { return _cols.Count; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value");
				while (_cols.Count < value)
					_cols.Add(new Column(_grid));
				if (_cols.Count > value)
				{
					_cols.RemoveRange(value, _cols.Count - value);
					foreach (Row row in _grid.Rows)
						row.DropCellsFrom(value);
				}
				_grid.RowsChanged(-1);
			}
		}

		public int Fixed
		{
			get { return _fixed; }
			set
			{
				_fixed = Math.Max(0, value);
				_grid.RowsChanged(-1);
			}
		}

		internal int FixedCount
		{
			get { return Math.Min(_fixed, _cols.Count); }
		}

		/// <summary>The width of columns never given one.</summary>
		internal int DefaultSize { get; set; }

		public Column this[int index]
		{
			get { return _cols[index]; }
		}
	}

	public class Column
	{
		private readonly C1FlexGrid _grid;
		private int _width = -1;

		internal Column(C1FlexGrid grid)
		{
			_grid = grid;
		}

		public int Width
		{
			get { return _width >= 0 ? _width : _grid.Cols.DefaultSize; }
			set
			{
				_width = Math.Max(0, value);
				_grid.LayoutChanged();
			}
		}

		/// <summary>Horizontal placement of the column's text, from a TextAlign of ColumnInfo (LeftCenter …).</summary>
		internal TextFormatFlags Align { get; set; }
	}
}
