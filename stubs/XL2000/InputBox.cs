// Stand-in for the Excel members that 013's Selectxlscell calls (Excel 2000 type library, XL2000): a new
// Excel instance (ApplicationClass), Workbooks.Open of a workbook file through NPOI, Application.InputBox
// of type 8 asking for a cell reference in a small window, Range.get_Address, Workbook.Close, Quit.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace XL2000
{
	public enum XlReferenceStyle { xlA1 = 1 }

	/// <summary>
	/// A new instance of the spreadsheet program.
	/// </summary>
	public class ApplicationClass : Application
	{
		/// <summary>
		/// Type 8: asks for a reference ("Sheet1!$A$1:$B$2", or a cell of the last workbook opened's
		/// first sheet) and returns its Range; a reference naming no sheet of that workbook is refused
		/// and asked again. Cancel returns false, as Excel does.
		/// </summary>
		public object InputBox(string Prompt, object Title, object Default, object Left, object Top, object HelpFile, object HelpContextID, object Type)
		{
			Workbook book = (Workbook)Workbooks.List[Workbooks.List.Count - 1];
			using (Form form = new Form())
			{
				form.Text = Title as string;
				form.Name = "InputBox";
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ClientSize = new Size(320, 96);
				Label label = new Label { Text = Prompt, Location = new Point(8, 8), Size = new Size(304, 20) };
				TextBox reference = new TextBox { Name = "Reference", Location = new Point(8, 32), Size = new Size(304, 20) };
				Button ok = new Button { Name = "OK", Text = "OK", Location = new Point(152, 64), DialogResult = DialogResult.OK };
				Button cancel = new Button { Name = "Cancel", Text = "Cancel", Location = new Point(236, 64), DialogResult = DialogResult.Cancel };
				form.Controls.AddRange(new Control[] { label, reference, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				while (form.ShowDialog() == DialogResult.OK)
				{
					Range range = book.GetRange(reference.Text.Trim());
					if (range != null)
					{
						return range;
					}
					MessageBox.Show("The reference is not valid.", form.Text);
				}
				return false;
			}
		}

		public void Quit()
		{
			Workbooks.List.Clear();
		}
	}

	public partial class Workbooks
	{
		/// <summary>
		/// Opens a workbook file (.xls or .xlsx).
		/// </summary>
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru)
		{
			using (FileStream stream = new FileStream(Filename, FileMode.Open, FileAccess.Read))
			{
				Workbook book = new Workbook(this, WorkbookFactory.Create(stream));
				book.Name = Path.GetFileName(Filename);
				return book;
			}
		}
	}

	public partial class Workbook
	{
		internal Workbooks Owner;

		/// <summary>
		/// The range of a reference "sheet!cells" ("'My sheet'!$A$1"), or of "cells" on the first
		/// sheet; null when it names no sheet of this workbook or no cells.
		/// </summary>
		internal Range GetRange(string reference)
		{
			int mark = reference.LastIndexOf('!');
			string sheet_name = mark < 0 ? Book.GetSheetName(0) : reference.Substring(0, mark).Trim('\'').Replace("''", "'");
			ISheet sheet = Book.GetSheet(sheet_name);
			if (sheet == null)
			{
				return null;
			}
			try
			{
				CellRangeAddress area = CellRangeAddress.ValueOf(reference.Substring(mark + 1).Replace("$", ""));
				return new Range(new Worksheet(this, sheet), area.FirstRow, area.FirstColumn, area.LastRow, area.LastColumn);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public void Close(object SaveChanges, object Filename, object RouteWorkbook)
		{
			Owner.List.Remove(this);
		}
	}

	public partial class Range
	{
		/// <summary>
		/// The A1 address ("$A$1:$B$2"); External adds the book and sheet ("[Book.xls]Sheet1!$A$1").
		/// </summary>
		public string get_Address(object RowAbsolute, object ColumnAbsolute, XlReferenceStyle ReferenceStyle, object External, object RelativeTo)
		{
			bool row_absolute = !(RowAbsolute is bool) || (bool)RowAbsolute;
			bool column_absolute = !(ColumnAbsolute is bool) || (bool)ColumnAbsolute;
			string address = new CellReference(m_Row, m_Column, row_absolute, column_absolute).FormatAsString();
			if (m_LastRow != m_Row || m_LastColumn != m_Column)
			{
				address += ":" + new CellReference(m_LastRow, m_LastColumn, row_absolute, column_absolute).FormatAsString();
			}
			if (External is bool && (bool)External)
			{
				string sheet = m_Sheet.Name;
				string book = "[" + m_Sheet.Workbook.Name + "]" + sheet;
				address = (sheet.IndexOfAny(new char[] { ' ', '\'', '-' }) >= 0 ? "'" + book.Replace("'", "''") + "'" : book) + "!" + address;
			}
			return address;
		}
	}
}
