/*
 * Holds the table names for the current version, read once from the tables factory when the type
 * is first used.
 */
using System.Windows.Forms;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.Exceptions;
using MIBENIXDb.Util;
using MIBENIXDb.UnManaged;
using APSTEnv;

namespace MIBENIXDb {
// さまざまなNPJテーブルが使うものを定義する。
public class MIBENIX_Tables {
	public static string[] table_names
		=MIBENIXTablesFactory.GetMIBENIXTablesName(NPXVersionManager.CurrentVersion);
}

}
