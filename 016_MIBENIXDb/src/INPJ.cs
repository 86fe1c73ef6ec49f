using System.Data;

namespace MIBENIXDb
{
	/// <summary>
	/// The network project (NPJ) database, as its tables and the studio reach it. MIBENIX_API
	/// implements it.
	/// </summary>
	public interface INPJ
	{
		/// <summary>Whether the project was edited since it was loaded or saved.</summary>
		bool IsEdit();
	}

	/// <summary>
	/// One table of the NPJ database (MIBENIX_DataTable implements it explicitly).
	/// </summary>
	public interface INPJ_DataTable
	{
		DataRow NewRow();
		string TableName { get; }
	}
}
