// Stand-in for Excel's Range, Borders and Interior (Excel 2000 type library, XL2000) over the cells of
// an NPOI sheet: values, column widths, text format, thin borders, fill colour, wrapping and
// alignment. Only the members the studio calls.
using System;
using System.Drawing;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace XL2000
{
	/// <summary>
	/// A block of cells of a sheet (rows and columns counted from 0 here).
	/// </summary>
	public partial class Range
	{
		private readonly _Worksheet m_Sheet;
		private readonly int m_Row, m_Column, m_LastRow, m_LastColumn;

		internal Range(_Worksheet sheet, int row, int column, int last_row, int last_column)
		{
			m_Sheet = sheet;
			m_Row = row;
			m_Column = column;
			m_LastRow = last_row;
			m_LastColumn = last_column;
		}

		/// <summary>
		/// The cell at row and column (from 1) of this block; setting it sets the cell's value.
		/// </summary>
		public object this[object RowIndex, object ColumnIndex]
		{
			get
			{
				int row = m_Row + Convert.ToInt32(RowIndex) - 1;
				int column = m_Column + Convert.ToInt32(ColumnIndex) - 1;
				return new Range(m_Sheet, row, column, row, column);
			}
			set
			{
				ICell cell = GetCell(m_Row + Convert.ToInt32(RowIndex) - 1, m_Column + Convert.ToInt32(ColumnIndex) - 1);
				if (value == null)
				{
					cell.SetBlank();
				}
				else if (value is string || value is char)
				{
					cell.SetCellValue(value.ToString());
				}
				else if (value is bool)
				{
					cell.SetCellValue((bool)value);
				}
				else
				{
					cell.SetCellValue(Convert.ToDouble(value));
				}
			}
		}

		public Borders Borders
		{
			get { return new Borders(this); }
		}

		public Interior Interior
		{
			get { return new Interior(this); }
		}

		/// <summary>
		/// The number format; "@" is text.
		/// </summary>
		public object NumberFormatLocal
		{
			set { Format(delegate (CellFormat f) { f.NumberFormat = (string)value; }); }
		}

		/// <summary>
		/// The width of the block's columns, in characters.
		/// </summary>
		public object ColumnWidth
		{
			set
			{
				for (int column = m_Column; column <= m_LastColumn; column++)
				{
					m_Sheet.Sheet.SetColumnWidth(column, (int)(Convert.ToDouble(value) * 256));
				}
			}
		}

		public object WrapText
		{
			set { Format(delegate (CellFormat f) { f.Wrap = (bool)value; }); }
		}

		public object HorizontalAlignment
		{
			set { Format(delegate (CellFormat f) { f.HAlign = (XlHAlign)value; }); }
		}

		public object VerticalAlignment
		{
			set { Format(delegate (CellFormat f) { f.VAlign = (XlVAlign)value; }); }
		}

		internal delegate void FormatChange(CellFormat format);

		/// <summary>
		/// Changes one setting of every cell of the block, keeping its other settings.
		/// </summary>
		internal void Format(FormatChange change)
		{
			IWorkbook book = m_Sheet.Workbook.Book;
			for (int row = m_Row; row <= m_LastRow; row++)
			{
				for (int column = m_Column; column <= m_LastColumn; column++)
				{
					ICell cell = GetCell(row, column);
					CellFormat format = ((CellFormat)m_Sheet.Workbook.Formats[cell.CellStyle.Index] ?? new CellFormat()).Copy();
					change(format);
					string key = format.ToString();
					ICellStyle style = (ICellStyle)m_Sheet.Workbook.Formats[key];
					if (style == null)
					{
						style = format.CreateStyle(book);
						m_Sheet.Workbook.Formats[key] = style;
						m_Sheet.Workbook.Formats[style.Index] = format;
					}
					cell.CellStyle = style;
				}
			}
		}

		private ICell GetCell(int row, int column)
		{
			IRow sheet_row = m_Sheet.Sheet.GetRow(row) ?? m_Sheet.Sheet.CreateRow(row);
			return sheet_row.GetCell(column) ?? sheet_row.CreateCell(column);
		}
	}

	public class Borders
	{
		private readonly Range m_Range;

		internal Borders(Range range)
		{
			m_Range = range;
		}

		public XlBorderWeight Weight
		{
			set { m_Range.Format(delegate (CellFormat f) { f.Thin = true; }); }
		}
	}

	public class Interior
	{
		private readonly Range m_Range;

		internal Interior(Range range)
		{
			m_Range = range;
		}

		/// <summary>
		/// The fill colour, as an OLE colour (red in the low byte).
		/// </summary>
		public object Color
		{
			set { m_Range.Format(delegate (CellFormat f) { f.Color = Convert.ToInt32(value); }); }
		}
	}

	/// <summary>
	/// The settings of a cell that make up its style.
	/// </summary>
	internal class CellFormat
	{
		public bool Thin;
		public int Color = -1;
		public string NumberFormat = "";
		public bool Wrap;
		public XlHAlign HAlign = XlHAlign.xlHAlignGeneral;
		public XlVAlign? VAlign;

		public CellFormat Copy()
		{
			return (CellFormat)MemberwiseClone();
		}

		public override string ToString()
		{
			return string.Join("|", Thin, Color, NumberFormat, Wrap, HAlign, VAlign);
		}

		public ICellStyle CreateStyle(IWorkbook book)
		{
			ICellStyle style = book.CreateCellStyle();
			if (Thin)
			{
				style.BorderTop = style.BorderBottom = style.BorderLeft = style.BorderRight = BorderStyle.Thin;
			}
			if (Color >= 0)
			{
				Color rgb = ColorTranslator.FromOle(Color);
				style.FillPattern = FillPattern.SolidForeground;
				if (book is HSSFWorkbook)
				{
					style.FillForegroundColor = ((HSSFWorkbook)book).GetCustomPalette().FindSimilarColor(rgb.R, rgb.G, rgb.B).Indexed;
				}
				else
				{
					((XSSFCellStyle)style).SetFillForegroundColor(new XSSFColor(new byte[] { rgb.R, rgb.G, rgb.B }));
				}
			}
			if (NumberFormat != "")
			{
				style.DataFormat = book.CreateDataFormat().GetFormat(NumberFormat);
			}
			style.WrapText = Wrap;
			if (VAlign == XlVAlign.xlVAlignCenter)
			{
				style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
			}
			return style;
		}
	}
}
