using System;
using System.Data;
using System.Globalization;
using APSTCommon.Data;
using APSTEnv;

namespace APSTCommon.Class
{
	/// <summary>
	/// The rows as the project's CSV files give them: the columns named by a title list, whose first
	/// title (the section) has no column.
	/// </summary>
	public abstract partial class TableRow
	{
		/// <summary>
		/// The row's values of the columns after the first; a column of null gives "".
		/// </summary>
		protected object[] GetValues(string[] columns)
		{
			object[] values = new object[columns.Length - 1];
			for (int i = 1; i < columns.Length; i++)
			{
				values[i - 1] = (columns[i] == null) ? "" : GetString(columns[i]);
			}
			return values;
		}

		/// <summary>
		/// A new row of the table from a CSV line whose fields line up with the columns (the first
		/// field empty); null, with a message, when a value does not fit its column.
		/// </summary>
		protected DataRow NewRow(string line, string[] columns, int line_number)
		{
			string[] fields = CsvOperator.LineSplit(line);
			DataRow row = Table.NewRow();
			try
			{
				for (int i = 1; i < columns.Length && i < fields.Length; i++)
				{
					if (columns[i] != null)
					{
						row[columns[i]] = (fields[i] == "") ? (object)DBNull.Value
							: Convert.ChangeType(fields[i], Table.Columns[columns[i]].DataType, CultureInfo.InvariantCulture);
					}
				}
			}
			catch (Exception)
			{
				ImportError(line_number);
				return null;
			}
			return row;
		}

		protected void ImportError(int line_number)
		{
			MessageManager.ErrorMessage(MMK.IMPORT, MMK.IMPORT_ERROR, Table.TableName, StringManager.GetString(SMK.ERROR_LINE, line_number));
		}
	}
}
