// Stand-in for the commercial Windows Forms grid C1.Win.C1FlexGrid (no package is served). A plain grid that
// paints its own cells on a Control: fixed header rows and columns, cell values, check boxes and images,
// user data per row, row or cell selection, editing with a text box, a combo list or a check box, column
// widths dragged at the header edges, scroll bars, and the events the configuration tool handles.
//
// ColumnInfo (the designer's text of the columns) is read as "count,fixed,_,_,_,defaultWidth,Columns:"
// followed by entries "index{Key:Value;…}" parted by tabs; keys read: Width, TextAlign (LeftCenter,
// CenterCenter, RightCenter …). StyleInfo: see CellStyles.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
	public class C1FlexGrid : Control, ISupportInitialize
	{
		private const int Pad = 2, CheckSize = 13, ResizeZone = 3;

		private struct Span
		{
			public int Index, Pos, Size;

			public Span(int index, int pos, int size)
			{
				Index = index;
				Pos = pos;
				Size = size;
			}
		}

		private readonly RowCollection _rows;
		private readonly ColumnCollection _cols;
		private readonly CellStyleCollection _styles;
		private readonly VScrollBar _vScroll = new VScrollBar();
		private readonly HScrollBar _hScroll = new HScrollBar();
		private bool _vShown, _hShown;

		private int _row = -1, _col = -1, _anchorRow = -1;
		private int _mouseRow = -1;
		private bool _redraw = true, _initializing = true, _selecting;
		private BorderStyleEnum _borderStyle = BorderStyleEnum.FixedSingle;
		private bool _extendLastCol;
		private SelectionModeEnum _selectionMode = SelectionModeEnum.Cell;
		private int _resizeCol = -1, _resizeStartX, _resizeStartWidth;
		private MouseButtons _downButton;
		private Point _downPoint;

		private TextBox _textEditor;
		private ComboBox _comboEditor;
		private Control _editor;
		private int _editRow, _editCol;
		private bool _finishing;

		public C1FlexGrid()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			TabStop = true;
			AllowEditing = true;
			FocusRect = FocusRectEnum.Light;
			KeyActionEnter = KeyActionEnum.MoveDown;
			_rows = new RowCollection(this);
			_cols = new ColumnCollection(this);
			_styles = new CellStyleCollection(this);
			// A header row, a fixed first column and one data column until the designer says otherwise.
			_rows.Count = 1;
			_rows.Fixed = 1;
			_cols.Count = 2;
			_cols.Fixed = 1;
			_vScroll.Visible = false;
			_hScroll.Visible = false;
			_vScroll.ValueChanged += Scrolled;
			_hScroll.ValueChanged += Scrolled;
			Controls.Add(_vScroll);
			Controls.Add(_hScroll);
			_initializing = false;
		}

		#region Events

		/// <summary>Raised on a mouse press before the grid selects, resizes or toggles anything.</summary>
		public event BeforeMouseDownEventHandler BeforeMouseDown;
		/// <summary>Raised when the cursor cell or the selected range changes.</summary>
		public event EventHandler SelChange;
		/// <summary>Raised before a cell is edited; ComboList may be set here, Cancel stops the edit.</summary>
		public event RowColEventHandler BeforeEdit;
		/// <summary>Raised before an edited value is stored; Cancel keeps the old one.</summary>
		public event ValidateEditEventHandler ValidateEdit;
		/// <summary>Raised after an edited value was stored.</summary>
		public event RowColEventHandler AfterEdit;
		/// <summary>Raised after the user dragged a column's width.</summary>
		public event RowColEventHandler AfterResizeColumn;

		/// <summary>Called before DoubleClick is raised, with the button and point of the press; Cancel stops
		/// the DoubleClick event and the edit a double-click starts.</summary>
		protected virtual void OnBeforeDoubleClick(BeforeMouseDownEventArgs e)
		{
		}

		#endregion

		#region Properties

		public AllowDraggingEnum AllowDragging { get; set; }
		public AllowSortingEnum AllowSorting { get; set; }
		/// <summary>Kept for the designer lines: this grid neither sorts nor binds data.</summary>
		public bool ShowSort { get; set; }
		public bool AutoResize { get; set; }

		/// <summary>Whether data cells can be edited.</summary>
		public bool AllowEditing { get; set; }

		public FocusRectEnum FocusRect { get; set; }
		public KeyActionEnum KeyActionEnter { get; set; }

		public HighLightEnum HighLight
		{
			get { return _highLight; }
			set
			{
				_highLight = value;
				Invalidate();
			}
		}
		private HighLightEnum _highLight;

		public BorderStyleEnum BorderStyle
		{
			get { return _borderStyle; }
			set
			{
				_borderStyle = value;
				LayoutChanged();
			}
		}

		/// <summary>The last column is drawn wide enough to reach the right edge.</summary>
		public bool ExtendLastCol
		{
			get { return _extendLastCol; }
			set
			{
				_extendLastCol = value;
				LayoutChanged();
			}
		}

		public SelectionModeEnum SelectionMode
		{
			get { return _selectionMode; }
			set
			{
				_selectionMode = value;
				_anchorRow = _row;
				Invalidate();
			}
		}

		/// <summary>Items parted by "|": the next edit shows them in a drop-down list. Null or empty: a text box.</summary>
		public string ComboList { get; set; }

		/// <summary>The editor control while a cell is being edited, otherwise null.</summary>
		public Control Editor
		{
			get { return _editor; }
		}

		/// <summary>The cursor row (-1 for none). Setting it selects that row alone.</summary>
		public int Row
		{
			get { return _row; }
			set { SelectCell(value, _col, false); }
		}

		/// <summary>The row under the mouse pointer, -1 when it is over no row.</summary>
		public int MouseRow
		{
			get { return _mouseRow; }
		}

		/// <summary>The selected cells, top row first. In Row mode all data columns of the selected rows.</summary>
		public CellRange Selection
		{
			get
			{
				if (_selectionMode == SelectionModeEnum.Row)
					return new CellRange(Math.Min(_anchorRow, _row), _cols.FixedCount, Math.Max(_anchorRow, _row), _cols.Count - 1);
				return new CellRange(_row, _col, _row, _col);
			}
		}

		/// <summary>While false the grid is not painted; setting it back to true lays it out and paints it.</summary>
		public bool Redraw
		{
			get { return _redraw; }
			set
			{
				_redraw = value;
				LayoutChanged();
			}
		}

		public RowCollection Rows
		{
			get { return _rows; }
		}

		public ColumnCollection Cols
		{
			get { return _cols; }
		}

		public CellStyleCollection Styles
		{
			get { return _styles; }
		}

		public object this[int row, int col]
		{
			get
			{
				CellData cell = CellAt(row, col, false);
				return cell == null ? null : cell.Value;
			}
			set
			{
				CellAt(row, col, true).Value = value;
				Invalidate();
			}
		}

		public string ColumnInfo
		{
			set
			{
				if (string.IsNullOrEmpty(value))
					return;
				int at = value.IndexOf("Columns:", StringComparison.Ordinal);
				string[] head = (at < 0 ? value : value.Substring(0, at)).Split(',');
				int n;
				if (head.Length > 0 && int.TryParse(head[0], out n))
					_cols.Count = n;
				if (head.Length > 1 && int.TryParse(head[1], out n))
					_cols.Fixed = n;
				if (head.Length > 5 && int.TryParse(head[5], out n))
					_cols.DefaultSize = n;
				if (at < 0)
					return;
				foreach (string entry in value.Substring(at + 8).Split('\t'))
				{
					int open = entry.IndexOf('{');
					if (open <= 0 || !int.TryParse(entry.Substring(0, open), out n) || n >= _cols.Count)
						continue;
					Column col = _cols[n];
					foreach (KeyValuePair<string, string> pair in Pairs(entry.Substring(open + 1).TrimEnd('}')))
					{
						switch (pair.Key)
						{
							case "Width": col.Width = int.Parse(pair.Value); break;
							case "TextAlign":
								col.Align = pair.Value.StartsWith("Center") ? TextFormatFlags.HorizontalCenter
									: pair.Value.StartsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.Left;
								break;
						}
					}
				}
			}
		}

		public string StyleInfo
		{
			set { _styles.Info = value; }
		}

		#endregion

		#region Methods

		public virtual void BeginInit()
		{
			_initializing = true;
		}

		public virtual void EndInit()
		{
			_initializing = false;
			LayoutChanged();
		}

		/// <summary>Gives every row the height its contents need (wrapped text where the style wraps).</summary>
		public void AutoSizeRows()
		{
			List<Span> cols = ColSpans();
			for (int r = 0; r < _rows.Count; r++)
			{
				int height = _styles.Normal.Font.Height;
				foreach (Span c in cols)
				{
					CellData cell = _rows[r].GetCell(c.Index, false);
					if (cell == null)
						continue;
					CellStyle style = StyleOf(r, c.Index);
					height = Math.Max(height, ContentSize(cell, style, style.WordWrap ? c.Size - 2 * Pad : 0).Height);
				}
				_rows[r].Height = height + 2 * Pad;
			}
			LayoutChanged();
		}

		/// <summary>Makes the column as wide as its widest cell.</summary>
		public void AutoSizeCol(int col)
		{
			int width = 0;
			for (int r = 0; r < _rows.Count; r++)
			{
				CellData cell = _rows[r].GetCell(col, false);
				if (cell != null)
					width = Math.Max(width, ContentSize(cell, StyleOf(r, col), 0).Width);
			}
			_cols[col].Width = width + 2 * Pad + 1;
		}

		public HitTestInfo HitTest(int x, int y)
		{
			int row = -1, col = -1;
			Rectangle area = DataArea;
			if (area.Contains(x, y))
			{
				foreach (Span r in RowSpans())
				{
					if (y >= r.Pos && y < r.Pos + r.Size)
						row = r.Index;
				}
				int fixedRight = area.Left;
				foreach (Span c in ColSpans())
				{
					bool isFixed = c.Index < _cols.FixedCount;
					if (isFixed)
						fixedRight = c.Pos + c.Size;
					if (x >= c.Pos && x < c.Pos + c.Size && (isFixed || x >= fixedRight))
						col = c.Index;
				}
			}
			HitTestTypeEnum type = HitTestTypeEnum.None;
			if (row >= 0 && col >= 0)
			{
				type = row < _rows.FixedCount ? HitTestTypeEnum.ColumnHeader
					: col < _cols.FixedCount ? HitTestTypeEnum.RowSel : HitTestTypeEnum.Cell;
			}
			return new HitTestInfo(type, row, col);
		}

		/// <summary>Gives the cell a check box (Checked or Unchecked) or takes it away (None).</summary>
		public void SetCellCheck(int row, int col, CheckEnum check)
		{
			CellAt(row, col, true).Check = check;
			Invalidate();
		}

		/// <summary>Shows the image at the left of the cell's text (null removes it).</summary>
		public void SetCellImage(int row, int col, Image image)
		{
			CellAt(row, col, true).Image = image;
			Invalidate();
		}

		private CheckEnum GetCellCheck(int row, int col)
		{
			if (row < 0 || row >= _rows.Count || col < 0 || col >= _cols.Count)
				return CheckEnum.None;
			CellData cell = _rows[row].GetCell(col, false);
			return cell == null ? CheckEnum.None : cell.Check;
		}

		private CellData CellAt(int row, int col, bool create)
		{
			if (col < 0 || col >= _cols.Count)
				throw new ArgumentOutOfRangeException("col");
			return _rows[row].GetCell(col, create);
		}

		internal static IEnumerable<KeyValuePair<string, string>> Pairs(string body)
		{
			foreach (string item in body.Split(';'))
			{
				int colon = item.IndexOf(':');
				if (colon > 0)
					yield return new KeyValuePair<string, string>(item.Substring(0, colon).Trim(), item.Substring(colon + 1).Trim());
			}
		}

		#endregion

		#region Layout

		/// <summary>Rows or columns were added or removed: an open edit is dropped, the cursor kept in range.</summary>
		internal void RowsChanged(int removedRow)
		{
			if (_editor != null)
				FinishEdit(false, _editor.ContainsFocus);
			if (removedRow >= 0)
			{
				if (_row > removedRow)
					_row--;
				_anchorRow = _row;
			}
			_row = Math.Min(_row, _rows.Count - 1);
			_anchorRow = Math.Min(_anchorRow, _rows.Count - 1);
			_col = Math.Min(_col, _cols.Count - 1);
			LayoutChanged();
		}

		internal void LayoutChanged()
		{
			if (!_redraw || _initializing)
				return;
			UpdateScrollBars();
			Invalidate();
		}

		private int BorderWidth
		{
			get { return _borderStyle == BorderStyleEnum.None ? 0 : _borderStyle == BorderStyleEnum.FixedSingle ? 1 : 2; }
		}

		/// <summary>The client area inside the border and the scroll bars.</summary>
		private Rectangle DataArea
		{
			get
			{
				Rectangle area = ClientRectangle;
				area.Inflate(-BorderWidth, -BorderWidth);
				if (_vShown)
					area.Width -= _vScroll.Width;
				if (_hShown)
					area.Height -= _hScroll.Height;
				return area;
			}
		}

		private int TopRow
		{
			get { return _rows.FixedCount + (_vShown ? _vScroll.Value : 0); }
		}

		/// <summary>The shown columns in order: the fixed ones stay, the others move with the horizontal bar.</summary>
		private List<Span> ColSpans()
		{
			Rectangle area = DataArea;
			List<Span> spans = new List<Span>();
			int x = area.Left;
			for (int c = 0; c < _cols.Count; c++)
			{
				if (c == _cols.FixedCount && _hShown)
					x -= _hScroll.Value;
				int width = _cols[c].Width;
				if (c == _cols.Count - 1 && _extendLastCol && x + width < area.Right)
					width = area.Right - x;
				spans.Add(new Span(c, x, width));
				x += width;
			}
			return spans;
		}

		/// <summary>The rows shown: the fixed ones, then the data rows from the top row of the vertical bar.</summary>
		private List<Span> RowSpans()
		{
			Rectangle area = DataArea;
			List<Span> spans = new List<Span>();
			int y = area.Top;
			for (int r = 0; r < _rows.Count && y < area.Bottom; r++)
			{
				if (r == _rows.FixedCount)
					r = TopRow;
				if (r >= _rows.Count)
					break;
				spans.Add(new Span(r, y, _rows[r].Height));
				y += _rows[r].Height;
			}
			return spans;
		}

		private Rectangle CellRect(int row, int col)
		{
			foreach (Span r in RowSpans())
			{
				if (r.Index != row)
					continue;
				foreach (Span c in ColSpans())
				{
					if (c.Index == col)
						return new Rectangle(c.Pos, r.Pos, c.Size, r.Size);
				}
			}
			return Rectangle.Empty;
		}

		private int RowsHeight(int from, int to)
		{
			int height = 0;
			for (int r = from; r < to; r++)
				height += _rows[r].Height;
			return height;
		}

		/// <summary>Shows the bars that are needed: the vertical one counts data rows, the horizontal one pixels.</summary>
		private void UpdateScrollBars()
		{
			Rectangle box = ClientRectangle;
			box.Inflate(-BorderWidth, -BorderWidth);
			int fixedH = RowsHeight(0, _rows.FixedCount), bodyH = RowsHeight(_rows.FixedCount, _rows.Count);
			int fixedW = 0, bodyW = 0;
			for (int c = 0; c < _cols.Count; c++)
			{
				if (c < _cols.FixedCount)
					fixedW += _cols[c].Width;
				else
					bodyW += _cols[c].Width;
			}
			bool v = false, h = false;
			for (int pass = 0; pass < 2; pass++)
			{
				v = bodyH > 0 && fixedH + bodyH > box.Height - (h ? _hScroll.Height : 0);
				h = bodyW > 0 && fixedW + bodyW > box.Width - (v ? _vScroll.Width : 0);
			}
			_vShown = v;
			_hShown = h;
			if (v)
			{
				int available = box.Height - (h ? _hScroll.Height : 0) - fixedH;
				int fit = 0;
				for (int r = _rows.Count - 1, sum = 0; r >= _rows.FixedCount && (sum += _rows[r].Height) <= available; r--)
					fit++;
				fit = Math.Max(1, fit);
				int dataRows = _rows.Count - _rows.FixedCount;
				_vScroll.Value = Math.Max(0, Math.Min(_vScroll.Value, dataRows - fit));
				_vScroll.Maximum = dataRows - 1;
				_vScroll.LargeChange = fit;
			}
			else
			{
				_vScroll.Value = 0;
			}
			if (h)
			{
				int page = Math.Max(1, box.Width - (v ? _vScroll.Width : 0) - fixedW);
				_hScroll.Value = Math.Max(0, Math.Min(_hScroll.Value, bodyW - page));
				_hScroll.Maximum = bodyW - 1;
				_hScroll.LargeChange = page;
				_hScroll.SmallChange = 16;
			}
			else
			{
				_hScroll.Value = 0;
			}
			_vScroll.SetBounds(box.Right - _vScroll.Width, box.Top, _vScroll.Width, box.Height - (h ? _hScroll.Height : 0));
			_hScroll.SetBounds(box.Left, box.Bottom - _hScroll.Height, box.Width - (v ? _vScroll.Width : 0), _hScroll.Height);
			_vScroll.Visible = v;
			_hScroll.Visible = h;
		}

		private void EnsureVisible(int row)
		{
			if (!_vShown || row < _rows.FixedCount)
				return;
			int index = row - _rows.FixedCount;
			if (index < _vScroll.Value)
			{
				_vScroll.Value = index;
				return;
			}
			int available = DataArea.Height - RowsHeight(0, _rows.FixedCount);
			int top = _vScroll.Value, last = _vScroll.Maximum - _vScroll.LargeChange + 1;
			while (top < index && top < last && RowsHeight(_rows.FixedCount + top, row + 1) > available)
				top++;
			_vScroll.Value = top;
		}

		private void Scrolled(object sender, EventArgs e)
		{
			FinishEdit(true, false);
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutChanged();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			LayoutChanged();
		}

		#endregion

		#region Painting

		private CellStyle StyleOf(int row, int col)
		{
			return row < _rows.FixedCount || col < _cols.FixedCount ? _styles.Fixed : _styles.Normal;
		}

		private bool IsSelected(int row, int col)
		{
			CellRange selection = Selection;
			return selection.ContainsRow(row) && col >= selection.c1 && col <= selection.c2;
		}

		private static TextFormatFlags TextFlags(bool wrap)
		{
			return TextFormatFlags.NoPrefix | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.Default);
		}

		/// <summary>Room for the image, the check box and the text of a cell; text wraps at wrapWidth when above 0.</summary>
		private Size ContentSize(CellData cell, CellStyle style, int wrapWidth)
		{
			int extra = 0, height = 0;
			if (cell.Image != null)
			{
				extra += cell.Image.Width + Pad;
				height = cell.Image.Height;
			}
			if (cell.Check != CheckEnum.None)
			{
				extra += CheckSize + Pad;
				height = Math.Max(height, CheckSize);
			}
			string text = Convert.ToString(cell.Value);
			Size size = Size.Empty;
			if (!string.IsNullOrEmpty(text))
			{
				size = wrapWidth > 0
					? TextRenderer.MeasureText(text, style.Font, new Size(Math.Max(1, wrapWidth - extra), int.MaxValue), TextFlags(true))
					: TextRenderer.MeasureText(text, style.Font, Size.Empty, TextFlags(false));
			}
			return new Size(extra + size.Width, Math.Max(height, size.Height));
		}

		private Rectangle CheckRect(Rectangle cellRect, CellData cell)
		{
			int x = cellRect.X + Pad + (cell.Image != null ? cell.Image.Width + Pad : 0);
			return new Rectangle(x, cellRect.Y + (cellRect.Height - CheckSize) / 2, CheckSize, CheckSize);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!_redraw)
				return;
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Rectangle area = DataArea;
			List<Span> rows = RowSpans(), cols = ColSpans();
			int fixedRight = area.Left;
			foreach (Span c in cols)
			{
				if (c.Index < _cols.FixedCount)
					fixedRight = c.Pos + c.Size;
			}
			// The scrolled columns first, clipped so that they never run under the fixed ones.
			g.SetClip(Rectangle.FromLTRB(fixedRight, area.Top, area.Right, area.Bottom));
			foreach (Span r in rows)
			{
				foreach (Span c in cols)
				{
					if (c.Index >= _cols.FixedCount && c.Pos < area.Right && c.Pos + c.Size > fixedRight)
						PaintCell(g, r, c);
				}
			}
			g.SetClip(area);
			foreach (Span r in rows)
			{
				foreach (Span c in cols)
				{
					if (c.Index < _cols.FixedCount)
						PaintCell(g, r, c);
				}
			}
			g.ResetClip();
			if (_borderStyle == BorderStyleEnum.FixedSingle)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			else if (_borderStyle == BorderStyleEnum.Light3D)
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
			base.OnPaint(e);
		}

		private void PaintCell(Graphics g, Span r, Span c)
		{
			Rectangle rect = new Rectangle(c.Pos, r.Pos, c.Size, r.Size);
			bool isFixed = r.Index < _rows.FixedCount || c.Index < _cols.FixedCount;
			CellStyle style = isFixed ? _styles.Fixed
				: IsSelected(r.Index, c.Index) && (_highLight == HighLightEnum.Always || ContainsFocus) ? _styles.Highlight : _styles.Normal;
			using (SolidBrush back = new SolidBrush(style.BackColor))
				g.FillRectangle(back, rect);
			CellData cell = _rows[r.Index].GetCell(c.Index, false);
			Rectangle inner = Rectangle.FromLTRB(rect.Left + Pad, rect.Top + 1, rect.Right - Pad, rect.Bottom - 1);
			if (cell != null)
			{
				if (cell.Image != null)
				{
					int height = Math.Min(cell.Image.Height, inner.Height);
					int width = cell.Image.Width * height / Math.Max(1, cell.Image.Height);
					g.DrawImage(cell.Image, new Rectangle(inner.X, rect.Y + (rect.Height - height) / 2, width, height));
					inner = Rectangle.FromLTRB(inner.Left + width + Pad, inner.Top, inner.Right, inner.Bottom);
				}
				if (cell.Check != CheckEnum.None)
				{
					ControlPaint.DrawCheckBox(g, CheckRect(rect, cell), cell.Check == CheckEnum.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
					inner = Rectangle.FromLTRB(inner.Left + CheckSize + Pad, inner.Top, inner.Right, inner.Bottom);
				}
				string text = Convert.ToString(cell.Value);
				if (!string.IsNullOrEmpty(text))
				{
					TextFormatFlags flags = TextFlags(style.WordWrap) | TextFormatFlags.VerticalCenter |
						TextFormatFlags.EndEllipsis | _cols[c.Index].Align;
					TextRenderer.DrawText(g, text, style.Font, inner, style.ForeColor, flags);
				}
			}
			Pen line = isFixed ? SystemPens.ControlDark : SystemPens.ControlLight;
			g.DrawLine(line, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
			g.DrawLine(line, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
			if (FocusRect != FocusRectEnum.None && r.Index == _row && c.Index == _col && !isFixed && ContainsFocus && _editor == null)
				ControlPaint.DrawFocusRectangle(g, Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right - 1, rect.Bottom - 1));
		}

		protected override void OnEnter(EventArgs e)
		{
			Invalidate();
			base.OnEnter(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			Invalidate();
			base.OnLeave(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			Invalidate();
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			Invalidate();
			base.OnLostFocus(e);
		}

		#endregion

		#region Selection, mouse and keys

		/// <summary>Moves the cursor to the cell; with extend (Row mode) the selection reaches from the anchor row.</summary>
		private void SelectCell(int row, int col, bool extend)
		{
			row = Math.Max(-1, Math.Min(row, _rows.Count - 1));
			col = Math.Min(Math.Max(col, _cols.FixedCount), _cols.Count - 1);
			int anchor = extend && _selectionMode == SelectionModeEnum.Row && _anchorRow >= 0 ? _anchorRow : row;
			if (row == _row && col == _col && anchor == _anchorRow)
				return;
			_row = row;
			_col = col;
			_anchorRow = anchor;
			EnsureVisible(row);
			Invalidate();
			if (SelChange != null)
				SelChange(this, EventArgs.Empty);
		}

		private void MoveTo(int row, int col, bool extend)
		{
			if (_rows.Count > _rows.FixedCount)
				SelectCell(Math.Max(_rows.FixedCount, Math.Min(row, _rows.Count - 1)), col, extend);
		}

		/// <summary>The column whose right edge in a header row lies at the point, for dragging its width.</summary>
		private bool FindResizeEdge(int x, int y, out Span edge)
		{
			edge = new Span(-1, 0, 0);
			Rectangle area = DataArea;
			if (y < area.Top || y >= area.Top + RowsHeight(0, _rows.FixedCount))
				return false;
			int fixedRight = area.Left;
			foreach (Span c in ColSpans())
			{
				int right = c.Pos + c.Size;
				if (c.Index < _cols.FixedCount)
					fixedRight = right;
				if (Math.Abs(x - right) <= ResizeZone && right >= fixedRight && right <= area.Right + ResizeZone)
				{
					edge = c;
					return true;
				}
			}
			return false;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			_downButton = e.Button;
			_downPoint = e.Location;
			_mouseRow = HitTest(e.X, e.Y).Row;
			BeforeMouseDownEventArgs before = new BeforeMouseDownEventArgs(e.Button, e.X, e.Y);
			if (BeforeMouseDown != null)
				BeforeMouseDown(this, before);
			if (!before.Cancel)
			{
				if (!Focused)
					Focus();
				if (e.Button == MouseButtons.Left)
					LeftMouseDown(e);
			}
			base.OnMouseDown(e);
		}

		private void LeftMouseDown(MouseEventArgs e)
		{
			Span edge;
			if (FindResizeEdge(e.X, e.Y, out edge))
			{
				_resizeCol = edge.Index;
				_resizeStartX = e.X;
				_resizeStartWidth = edge.Size;
				return;
			}
			HitTestInfo hit = HitTest(e.X, e.Y);
			if (hit.Type != HitTestTypeEnum.Cell && hit.Type != HitTestTypeEnum.RowSel)
				return;
			SelectCell(hit.Row, hit.Type == HitTestTypeEnum.Cell ? hit.Column : _col, (ModifierKeys & Keys.Shift) != 0);
			_selecting = _selectionMode == SelectionModeEnum.Row;
			CellData cell = hit.Type == HitTestTypeEnum.Cell ? _rows[hit.Row].GetCell(hit.Column, false) : null;
			if (cell != null && cell.Check != CheckEnum.None && CheckRect(CellRect(hit.Row, hit.Column), cell).Contains(e.Location))
				StartEditing(hit.Row, hit.Column, null);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			_mouseRow = HitTest(e.X, e.Y).Row;
			Span edge;
			if (_resizeCol >= 0)
			{
				_cols[_resizeCol].Width = Math.Max(1, _resizeStartWidth + e.X - _resizeStartX);
			}
			else if (_selecting && e.Button == MouseButtons.Left)
			{
				if (_mouseRow >= _rows.FixedCount)
					SelectCell(_mouseRow, _col, true);
			}
			else
			{
				Cursor = FindResizeEdge(e.X, e.Y, out edge) ? Cursors.VSplit : Cursors.Default;
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			_selecting = false;
			if (_resizeCol >= 0)
			{
				int col = _resizeCol;
				_resizeCol = -1;
				if (AfterResizeColumn != null)
					AfterResizeColumn(this, new RowColEventArgs(-1, col));
			}
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_mouseRow = -1;
			base.OnMouseLeave(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			BeforeMouseDownEventArgs before = new BeforeMouseDownEventArgs(_downButton, _downPoint.X, _downPoint.Y);
			OnBeforeDoubleClick(before);
			if (before.Cancel)
				return;
			base.OnDoubleClick(e);
			HitTestInfo hit = HitTest(before.X, before.Y);
			if (before.Button == MouseButtons.Left && hit.Type == HitTestTypeEnum.Cell && GetCellCheck(hit.Row, hit.Column) == CheckEnum.None)
				StartEditing(hit.Row, hit.Column, null);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (_vShown)
			{
				int last = _vScroll.Maximum - _vScroll.LargeChange + 1;
				_vScroll.Value = Math.Max(0, Math.Min(last, _vScroll.Value - e.Delta / 40));
			}
			base.OnMouseWheel(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
				case Keys.Enter:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>The KeyDown event comes first; the grid then moves the cursor, edits (F2, Space on a check box).</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			int page = _vShown ? _vScroll.LargeChange : _rows.Count;
			switch (e.KeyCode)
			{
				case Keys.Up: MoveTo(_row - 1, _col, e.Shift); break;
				case Keys.Down: MoveTo(Math.Max(_row, _rows.FixedCount - 1) + 1, _col, e.Shift); break;
				case Keys.PageUp: MoveTo(_row - page, _col, e.Shift); break;
				case Keys.PageDown: MoveTo(_row + page, _col, e.Shift); break;
				case Keys.Home: MoveTo(_rows.FixedCount, _col, e.Shift); break;
				case Keys.End: MoveTo(_rows.Count - 1, _col, e.Shift); break;
				case Keys.Left: MoveTo(_row, _col - 1, false); break;
				case Keys.Right: MoveTo(_row, _col + 1, false); break;
				case Keys.Enter:
					if (KeyActionEnter == KeyActionEnum.MoveDown)
						MoveTo(_row + 1, _col, false);
					break;
				case Keys.F2: StartEditing(_row, _col, null); break;
				case Keys.Space:
					if (GetCellCheck(_row, _col) == CheckEnum.None)
						return;
					StartEditing(_row, _col, null);
					break;
				default:
					return;
			}
			e.Handled = true;
		}

		/// <summary>A typed character starts the edit of the cursor cell with that character.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled && !char.IsControl(e.KeyChar) && GetCellCheck(_row, _col) == CheckEnum.None &&
				StartEditing(_row, _col, e.KeyChar.ToString()))
				e.Handled = true;
		}

		#endregion

		#region Editing

		private bool CanEdit(int row, int col)
		{
			return AllowEditing && Enabled && row >= _rows.FixedCount && row < _rows.Count &&
				col >= _cols.FixedCount && col < _cols.Count;
		}

		/// <summary>BeforeEdit, then a check box cell flips at once (ValidateEdit, AfterEdit); other cells get
		/// the text box, or the drop-down list when ComboList is set.</summary>
		private bool StartEditing(int row, int col, string typed)
		{
			if (_editor != null || !CanEdit(row, col))
				return false;
			RowColEventArgs before = new RowColEventArgs(row, col);
			if (BeforeEdit != null)
				BeforeEdit(this, before);
			if (before.Cancel)
				return false;
			CheckEnum check = GetCellCheck(row, col);
			if (check != CheckEnum.None)
			{
				CheckEnum next = check == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked;
				ValidateEditEventArgs validate = new ValidateEditEventArgs(row, col, next);
				if (ValidateEdit != null)
					ValidateEdit(this, validate);
				if (!validate.Cancel)
				{
					SetCellCheck(row, col, next);
					if (AfterEdit != null)
						AfterEdit(this, new RowColEventArgs(row, col));
				}
				return true;
			}
			EnsureVisible(row);
			Rectangle rect = CellRect(row, col);
			if (rect.IsEmpty)
				return false;
			string text = Convert.ToString(this[row, col]);
			if (!string.IsNullOrEmpty(ComboList))
			{
				if (_comboEditor == null)
				{
					_comboEditor = new ComboBox();
					_comboEditor.DropDownStyle = ComboBoxStyle.DropDownList;
					_comboEditor.SelectionChangeCommitted += delegate { BeginInvoke((MethodInvoker)delegate { FinishEdit(true, true); }); };
					AddEditor(_comboEditor);
				}
				_comboEditor.Items.Clear();
				_comboEditor.Items.AddRange(ComboList.Split('|'));
				_comboEditor.SelectedIndex = _comboEditor.Items.IndexOf(text);
				_editor = _comboEditor;
			}
			else
			{
				if (_textEditor == null)
					AddEditor(_textEditor = new TextBox());
				_textEditor.Text = typed ?? text;
				_editor = _textEditor;
			}
			_editRow = row;
			_editCol = col;
			_editor.Font = _styles.Normal.Font;
			_editor.Bounds = rect;
			_editor.Visible = true;
			_editor.Focus();
			if (_editor == _textEditor)
				_textEditor.Select(typed != null ? _textEditor.TextLength : 0, typed != null ? 0 : _textEditor.TextLength);
			else
				_comboEditor.DroppedDown = true;
			return true;
		}

		private void AddEditor(Control editor)
		{
			editor.Visible = false;
			editor.KeyDown += EditorKeyDown;
			editor.Leave += delegate { FinishEdit(true, false); };
			Controls.Add(editor);
		}

		private void EditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				FinishEdit(e.KeyCode == Keys.Enter, true);
				e.Handled = true;
			}
		}

		/// <summary>Ends the edit: with accept, ValidateEdit decides whether the editor's text is stored, and
		/// AfterEdit follows a stored value. refocus gives the focus back to the grid.</summary>
		private void FinishEdit(bool accept, bool refocus)
		{
			Control editor = _editor;
			if (editor == null || _finishing)
				return;
			_finishing = true;
			try
			{
				bool stored = false;
				if (accept)
				{
					ValidateEditEventArgs validate = new ValidateEditEventArgs(_editRow, _editCol, CheckEnum.None);
					if (ValidateEdit != null)
						ValidateEdit(this, validate);
					if (!validate.Cancel)
					{
						this[_editRow, _editCol] = editor.Text;
						stored = true;
					}
				}
				_editor = null;
				if (refocus)
					Focus();
				editor.Visible = false;
				if (stored && AfterEdit != null)
					AfterEdit(this, new RowColEventArgs(_editRow, _editCol));
			}
			finally
			{
				_finishing = false;
			}
		}

		#endregion
	}
}
