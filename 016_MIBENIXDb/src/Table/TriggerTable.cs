/*
 * Binds the Trigger table; deleting a trigger writes 0 into TriggerID on its OrderList children
 * through OrderList_TriggerID.
 */
using System;
using System.Data;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.UnManaged;
using MIBENIXDb.Exceptions;
//

namespace MIBENIXDb.Table {

public class TriggerTable : MIBENIX_DataTable {

	public const string relation_name1="OrderList_TriggerID";


// コンストラクタ
	public TriggerTable() : base("Trigger") {}
	
	// OrderListを参照していたら参照解除する

	public override void DeleteRelation(DataRow	dr,UndoStack us,INPJ mibenix) {
		try {
			// Repeats RelationCutZero inline, with the same commit per row and the same
			// NPJDBOperationException wrapping.
			DataRow[] row_array=dr.GetChildRows(relation_name1);
			foreach(DataRow row in row_array) {
				// 0を入れて接続なし状態にする
				row["TriggerID"]=0;

				// データに反映しておく。
				// テーブルがDataTable継承なので（ここがNPJ_DataTable）、
				// DataTable経由で更新する。
				row.Table.AcceptChanges();
			}
		}

		// 自クラス内extend
		catch(Exception e) {
			
			string m="リレーション：OrderList_TriggerID\n";
			m+="　参照解除中に例外が発生しました。";
			throw new NPJDBOperationException(m,e);

		}

	}
}

}
