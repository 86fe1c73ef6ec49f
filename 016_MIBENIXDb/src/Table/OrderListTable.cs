/*
 * Binds the OrderList table and, when an order row is deleted, deletes its CommandList children
 * through CommandList_OrderID.
 */
using System.Data;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.UnManaged;
//

namespace MIBENIXDb.Table {
public class OrderListTable : MIBENIX_DataTable {

// リレーション名

	// CommandList_OrderID
	// OrderList_CommandList

	public const string relation_name="CommandList_OrderID";

// コンストラクタ
	public OrderListTable()
	: base("OrderList") {}

	// 削除
			
	public override void DeleteRelation(DataRow	dr,UndoStack us,INPJ mibenix) {
		// 配下の 命令情報をOrderIDで参照しているとこは削除
		base.DeleteRelationInner(relation_name,dr, us , mibenix);
	}
}

}
