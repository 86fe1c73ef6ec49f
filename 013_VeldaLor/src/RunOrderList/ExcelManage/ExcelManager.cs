using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace VeldaLor.RunOrderList.ExcelManage
{
	/// <summary>
	/// Reads and writes cell blocks of one workbook file (.xls or .xlsx) through the NPOI
	/// spreadsheet package, for the run order list's sheet.
	/// </summary>
	public class ExcelManager : IDisposable
	{
		/// <summary>
		/// The open workbook, or null.
		/// </summary>
		private IWorkbook m_Workbook = null;
		/// <summary>
		/// The file it was opened from.
		/// </summary>
		private string m_strFilePath = null;
		/// <summary>
		/// Opened for reading only: Save refuses.
		/// </summary>
		private bool m_bReadOnly = true;

		public ExcelManager()
		{
		}

		/// <summary>
		/// Opens the workbook. A file that is not there is opened as a new, empty workbook when it
		/// is opened for writing (.xls as the old format, anything else as .xlsx).
		/// </summary>
		/// <returns>false when the file can't be read as a workbook</returns>
		public bool Open(string strFilePath, bool bReadOnly)
		{
			Close();
			try
			{
				if (!bReadOnly && !File.Exists(strFilePath))
				{
					if (Path.GetExtension(strFilePath).ToLower() == ".xls")
					{
						m_Workbook = new HSSFWorkbook();
					}
					else
					{
						m_Workbook = new XSSFWorkbook();
					}
				}
				else
				{
					using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
						m_Workbook = WorkbookFactory.Create(fs);
					}
				}
			}
			catch
			{
				m_Workbook = null;
				return false;
			}
			m_strFilePath = strFilePath;
			m_bReadOnly = bReadOnly;
			return true;
		}

		/// <summary>
		/// Values of a block of cells, as Excel gives a range's values: indexed from 1, numbers as
		/// double, empty cells null.
		/// </summary>
		/// <returns>null when the workbook has no such sheet</returns>
		public object[,] GetValue(string strSheetName, string strTopLeftCell, int intRows, int intColumns)
		{
			ISheet sheet = m_Workbook.GetSheet(strSheetName);
			if (sheet == null)
			{
				return null;
			}
			CellReference cellRef = new CellReference(strTopLeftCell);
			object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { intRows, intColumns }, new int[] { 1, 1 });
			for (int intRow = 0; intRow < intRows; intRow++)
			{
				IRow row = sheet.GetRow(cellRef.Row + intRow);
				for (int intCol = 0; intCol < intColumns; intCol++)
				{
					ICell cell = row == null ? null : row.GetCell(cellRef.Col + intCol);
					values[intRow + 1, intCol + 1] = GetCellValue(cell);
				}
			}
			return values;
		}

		private static object GetCellValue(ICell cell)
		{
			if (cell == null)
			{
				return null;
			}
			CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
			switch (type)
			{
				case CellType.Numeric:
					return cell.NumericCellValue;
				case CellType.String:
					return cell.StringCellValue;
				case CellType.Boolean:
					return cell.BooleanCellValue;
				default:
					return null;
			}
		}

		/// <summary>
		/// Writes a block of values (indexed from 0) from the top left cell on, the sheet added when
		/// the workbook has none of that name. A null value empties its cell.
		/// </summary>
		public void SetValue(string strSheetName, string strTopLeftCell, object[,] values)
		{
			ISheet sheet = m_Workbook.GetSheet(strSheetName);
			if (sheet == null)
			{
				sheet = m_Workbook.CreateSheet(strSheetName);
			}
			CellReference cellRef = new CellReference(strTopLeftCell);
			for (int intRow = 0; intRow < values.GetLength(0); intRow++)
			{
				IRow row = sheet.GetRow(cellRef.Row + intRow);
				if (row == null)
				{
					row = sheet.CreateRow(cellRef.Row + intRow);
				}
				for (int intCol = 0; intCol < values.GetLength(1); intCol++)
				{
					ICell cell = row.GetCell(cellRef.Col + intCol, MissingCellPolicy.CREATE_NULL_AS_BLANK);
					object value = values[intRow, intCol];
					if (value == null)
					{
						cell.SetBlank();
					}
					else if (value is string)
					{
						cell.SetCellValue((string)value);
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
		}

		/// <summary>
		/// Writes the workbook back to its file.
		/// </summary>
		/// <returns>false when it was opened read-only or can't be written</returns>
		public bool Save()
		{
			if (m_Workbook == null || m_bReadOnly)
			{
				return false;
			}
			try
			{
				using (FileStream fs = new FileStream(m_strFilePath, FileMode.Create, FileAccess.Write))
				{
					m_Workbook.Write(fs);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Closes the workbook without saving.
		/// </summary>
		private void Close()
		{
			if (m_Workbook != null)
			{
				m_Workbook.Close();
				m_Workbook = null;
			}
		}

		public void Dispose()
		{
			Close();
		}
	}
}
