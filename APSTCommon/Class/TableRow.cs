using System;
using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// One row of a project table, read and written through the typed properties of the T_ classes.
	/// A missing value, column or row reads as 0, "" or false.
	/// </summary>
	public abstract partial class TableRow
	{
		private DataRow m_Row = null;

		public DataRow Row
		{
			get { return m_Row; }
			set { m_Row = value; }
		}

		/// <summary>
		/// The table of the open project that the rows come from.
		/// </summary>
		protected abstract DataTable Table { get; }

		/// <summary>
		/// Takes the first row of the table (the tables that hold one row).
		/// </summary>
		public void SetRow()
		{
			m_Row = (Table.Rows.Count > 0) ? Table.Rows[0] : null;
		}

		protected string GetString(string column)
		{
			return IsMissing(column) ? "" : Convert.ToString(m_Row[column]);
		}

		protected int GetInt(string column)
		{
			object value = IsMissing(column) ? DBNull.Value : m_Row[column];
			return (value == DBNull.Value) ? 0 : Convert.ToInt32(value);
		}

		protected bool GetBool(string column)
		{
			object value = IsMissing(column) ? DBNull.Value : m_Row[column];
			return (value == DBNull.Value) ? false : Convert.ToBoolean(value);
		}

		private bool IsMissing(string column)
		{
			return m_Row == null || !m_Row.Table.Columns.Contains(column);
		}

		protected void Set(string column, object value)
		{
			m_Row[column] = value;
		}
	}
}
