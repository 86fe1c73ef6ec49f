/*
 * Binds the SymbolSheet table; deleting a sheet deletes its children in the Symbol_SymbolSheetID
 * relation.
 */
using System.Data;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.UnManaged;
//

namespace MIBENIXDb.Table {
public class SymbolSheetTable : MIBENIX_DataTable {

	// 削除
			
	public override void DeleteRelation(DataRow	dr,UndoStack us,INPJ mibenix) {
		// 配下の シンボルをシンボルシートIDで参照しているとこは削除
		base.DeleteRelationInner("Symbol_SymbolSheetID",dr, us , mibenix);
	}

	// コンストラクタ

	public SymbolSheetTable () : base("SymbolSheet"){}

}//class

}//namespace
