// Stand-in for Excel's Sheets, Worksheet, PageSetup (Excel 2000 type library, XL2000) over an NPOI
// workbook. Only the members the studio calls.
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace XL2000
{
	/// <summary>
	/// The worksheets of a workbook, numbered from 1 in the workbook's order.
	/// </summary>
	public class Sheets
	{
		private readonly Workbook m_Workbook;
		private int m_Active = 0;

		internal Sheets(Workbook workbook)
		{
			m_Workbook = workbook;
		}

		/// <summary>
		/// The sheet by number (from 1) or by name.
		/// </summary>
		public object this[object Index]
		{
			get
			{
				IWorkbook book = m_Workbook.Book;
				ISheet sheet = (Index is string) ? book.GetSheet((string)Index) : book.GetSheetAt(Convert.ToInt32(Index) - 1);
				return new Worksheet(m_Workbook, sheet);
			}
		}

		/// <summary>
		/// Adds a worksheet after the sheet After, or before the sheet Before, else before the
		/// active sheet; the new sheet becomes the active one.
		/// </summary>
		public object Add(object Before, object After, object Count, object Type)
		{
			IWorkbook book = m_Workbook.Book;
			int number = book.NumberOfSheets + 1;
			while (book.GetSheet("Sheet" + number) != null)
			{
				number++;
			}
			ISheet sheet = book.CreateSheet("Sheet" + number);
			int position = m_Active;
			if (After is _Worksheet)
			{
				position = book.GetSheetIndex(((_Worksheet)After).Sheet) + 1;
			}
			else if (Before is _Worksheet)
			{
				position = book.GetSheetIndex(((_Worksheet)Before).Sheet);
			}
			book.SetSheetOrder(sheet.SheetName, Math.Min(position, book.NumberOfSheets - 1));
			m_Active = book.GetSheetIndex(sheet);
			return new Worksheet(m_Workbook, sheet);
		}
	}

	public class _Worksheet
	{
		internal readonly Workbook Workbook;
		internal readonly ISheet Sheet;

		internal _Worksheet(Workbook workbook, ISheet sheet)
		{
			Workbook = workbook;
			Sheet = sheet;
		}

		public string Name
		{
			get { return Sheet.SheetName; }
			set { Workbook.Book.SetSheetName(Workbook.Book.GetSheetIndex(Sheet), value); }
		}

		/// <summary>
		/// All cells of the sheet; Cells[row, column] (from 1) is one cell.
		/// </summary>
		public Range Cells
		{
			get { return new Range(this, 0, 0, 0, 0); }
		}

		public PageSetup PageSetup
		{
			get { return new PageSetup(Sheet); }
		}

		/// <summary>
		/// The cells of an A1 reference ("A1" or "A1:E1"), or from Cell1 to Cell2.
		/// </summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			string reference = (Cell2 is string) ? Cell1 + ":" + Cell2 : (string)Cell1;
			CellRangeAddress area = CellRangeAddress.ValueOf(reference.Replace("$", ""));
			return new Range(this, area.FirstRow, area.FirstColumn, area.LastRow, area.LastColumn);
		}

		public void PrintPreview(object EnableChanges)
		{
			Workbook.PrintPreview();
		}
	}

	public class Worksheet : _Worksheet
	{
		internal Worksheet(Workbook workbook, ISheet sheet) : base(workbook, sheet)
		{
		}
	}

	/// <summary>
	/// The page settings of a sheet: header, orientation, the rows printed on every page.
	/// </summary>
	public class PageSetup
	{
		private readonly ISheet m_Sheet;

		internal PageSetup(ISheet sheet)
		{
			m_Sheet = sheet;
		}

		public string CenterHeader
		{
			set { m_Sheet.Header.Center = value; }
		}

		public string RightHeader
		{
			set { m_Sheet.Header.Right = value; }
		}

		public XlPageOrientation Orientation
		{
			set { m_Sheet.PrintSetup.Landscape = (value == XlPageOrientation.xlLandscape); }
		}

		/// <summary>
		/// The rows printed on every page, as "$1:$2".
		/// </summary>
		public string PrintTitleRows
		{
			set
			{
				string[] rows = value.Replace("$", "").Split(':');
				m_Sheet.RepeatingRows = new CellRangeAddress(int.Parse(rows[0]) - 1, int.Parse(rows[rows.Length - 1]) - 1, -1, -1);
			}
		}
	}
}
