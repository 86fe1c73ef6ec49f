// Stand-in for Excel's Application, Workbooks and Workbook (Excel 2000 type library, XL2000): no
// Excel runs; the workbook is kept in memory by NPOI. Only the members the studio calls.
using System.Collections;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Vbe.Interop
{
	// The VBA library that 004's enums file names; nothing of it is used.
}

namespace XL2000
{
	public enum XlWindowState { xlNormal, xlMinimized }
	public enum XlWBATemplate { xlWBATWorksheet }
	public enum XlPageOrientation { xlLandscape }
	public enum XlBorderWeight { xlThin }
	public enum XlHAlign { xlHAlignGeneral }
	public enum XlVAlign { xlVAlignCenter }

	/// <summary>
	/// The spreadsheet program: its window state and open workbooks.
	/// </summary>
	public class Application
	{
		private Workbooks m_Workbooks;

		public Application()
		{
			m_Workbooks = new Workbooks(this);
		}

		public bool Visible { get; set; }
		public bool Interactive { get; set; } = true;
		public bool UserControl { get; set; }
		public XlWindowState WindowState { get; set; }

		public Workbooks Workbooks
		{
			get { return m_Workbooks; }
		}
	}

	public partial class Workbooks
	{
		internal readonly Application Application;
		internal readonly ArrayList List = new ArrayList();

		internal Workbooks(Application application)
		{
			Application = application;
		}

		/// <summary>
		/// A new workbook (.xlsx) with one worksheet.
		/// </summary>
		public Workbook Add(object Template)
		{
			Workbook book = new Workbook(this, new XSSFWorkbook());
			book.Worksheets.Add(null, null, null, null);
			return book;
		}
	}

	/// <summary>
	/// A workbook, held as an NPOI workbook (HSSF for .xls, XSSF for .xlsx).
	/// </summary>
	public partial class Workbook
	{
		internal readonly IWorkbook Book;
		internal readonly Hashtable Formats = new Hashtable();
		private Sheets m_Sheets;

		internal Workbook(Workbooks workbooks, IWorkbook book)
		{
			Book = book;
			Owner = workbooks;
			workbooks.List.Add(this);
			Name = "Book" + workbooks.List.Count;
			m_Sheets = new Sheets(this);
		}

		public string Name { get; internal set; }

		public Sheets Worksheets
		{
			get { return m_Sheets; }
		}

		/// <summary>
		/// The file the print preview is written to: the workbook under the temp folder.
		/// </summary>
		public static string PreviewPath(bool xls)
		{
			return Path.Combine(Path.Combine(Path.GetTempPath(), "XL2000"), "PrintPreview" + (xls ? ".xls" : ".xlsx"));
		}

		/// <summary>
		/// The print preview: writes the workbook to a file under the temp folder and says where,
		/// until the user closes the message.
		/// </summary>
		internal void PrintPreview()
		{
			string path = PreviewPath(Book is HSSFWorkbook);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				Book.Write(stream);
			}
			MessageBox.Show("Print preview of " + Name + ": written to " + path, "XL2000");
		}
	}
}
