/*
 * Binds the ConnectDriver table name and overrides both relation hooks with empty bodies, so edits
 * and deletes cascade nowhere.
 */
using System.Data;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.UnManaged;
//

namespace MIBENIXDb.Table {
public class ConnectDriverTable : MIBENIX_DataTable {
	public ConnectDriverTable()
	: base("ConnectDriver")
	{
	}

	public override void ChangeRelation(DataColumnChangeEventArgs event_args,UndoStack us,INPJ mibenix) {
	}

	public override void DeleteRelation(DataRow	dr,UndoStack us,INPJ mibenix) {
	}
}

}
