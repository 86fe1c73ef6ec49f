using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace VeldaLor.RunOrderList.ExcelManage
{
	/// <summary>
	/// 実行順序リストのブック（.xls / .xlsx）を読み書きする。ブックは NPOI で扱う。
	/// </summary>
	public class ExcelManager : IDisposable
	{
		private IWorkbook m_Book;
		private string m_FilePath;
		private bool m_ReadOnly;

		public ExcelManager()
		{
		}

		/// <summary>
		/// ブックを開く。読み取り専用でなければ、ないブックは新しく作る。
		/// </summary>
		public bool Open(string strFilePath, bool bReadOnly)
		{
			m_FilePath = strFilePath;
			m_ReadOnly = bReadOnly;
			if (File.Exists(strFilePath))
			{
				using (FileStream stream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
				{
					m_Book = WorkbookFactory.Create(stream);
				}
			}
			else if (bReadOnly)
			{
				return false;
			}
			else
			{
				m_Book = strFilePath.ToLower().EndsWith(".xls") ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
			}
			return true;
		}

		/// <summary>
		/// シートの左上セルから rows 行 cols 列の値（添字は 1 から、数値は double、空は null）。
		/// シートがなければ null。
		/// </summary>
		public object[,] GetValue(string strSheetName, string strTopLeftCell, int rows, int cols)
		{
			ISheet sheet = m_Book.GetSheet(strSheetName);
			if (sheet == null)
			{
				return null;
			}
			CellReference topLeft = new CellReference(strTopLeftCell);
			object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { rows, cols }, new int[] { 1, 1 });
			for (int row = 0; row < rows; row++)
			{
				IRow sheetRow = sheet.GetRow(topLeft.Row + row);
				for (int col = 0; col < cols; col++)
				{
					ICell cell = sheetRow == null ? null : sheetRow.GetCell(topLeft.Col + col);
					if (cell == null || cell.CellType == CellType.Blank)
						continue;
					if (cell.CellType == CellType.Numeric)
						values[row + 1, col + 1] = cell.NumericCellValue;
					else if (cell.CellType == CellType.Boolean)
						values[row + 1, col + 1] = cell.BooleanCellValue;
					else
						values[row + 1, col + 1] = cell.StringCellValue;
				}
			}
			return values;
		}

		/// <summary>
		/// シートの左上セルから値（添字は 0 から）を書く。シートがなければ作る。
		/// </summary>
		public void SetValue(string strSheetName, string strTopLeftCell, object[,] values)
		{
			ISheet sheet = m_Book.GetSheet(strSheetName) ?? m_Book.CreateSheet(strSheetName);
			CellReference topLeft = new CellReference(strTopLeftCell);
			for (int row = 0; row < values.GetLength(0); row++)
			{
				IRow sheetRow = sheet.GetRow(topLeft.Row + row) ?? sheet.CreateRow(topLeft.Row + row);
				for (int col = 0; col < values.GetLength(1); col++)
				{
					ICell cell = sheetRow.GetCell(topLeft.Col + col) ?? sheetRow.CreateCell(topLeft.Col + col);
					object value = values[row, col];
					if (value == null)
						cell.SetBlank();
					else if (value is string)
						cell.SetCellValue((string)value);
					else
						cell.SetCellValue(Convert.ToDouble(value));
				}
			}
		}

		/// <summary>
		/// ブックを保存する。読み取り専用で開いたときは保存しない。
		/// </summary>
		public bool Save()
		{
			if (m_Book == null || m_ReadOnly)
			{
				return false;
			}
			using (FileStream stream = new FileStream(m_FilePath, FileMode.Create, FileAccess.Write))
			{
				m_Book.Write(stream);
			}
			return true;
		}

		public void Dispose()
		{
			if (m_Book != null)
			{
				m_Book.Close();
				m_Book = null;
			}
		}
	}
}
