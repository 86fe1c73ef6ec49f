/*
 * Keeps ActionList rows and their children in the OrderList_OrderName relation consistent when an
 * action is renamed or deleted. Only children whose OrderType marks a reference by name are
 * touched: a rename copies the new name into their OrderName, and a delete removes them. Each edit
 * is committed at once with AcceptChanges. Any failure is rethrown as NPJDBOperationException
 * naming the relation.
 */
using System;
using System.Windows.Forms;
using System.Data;
using APSTLw;
using MIBENIXDb.Exceptions;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.UnManaged;
using MIBENIXDb.Util;
//

namespace MIBENIXDb.Table {
// ActionListテーブルの操作を行うクラス。
public class ActionListTable : MIBENIX_DataTable {

// リレーション名

	public const string relation_name="OrderList_OrderName";

//-------------------------------------------------------------------
// オペレータ

	// テーブル名指定のみのコンストラクタ
	public ActionListTable() : base("ActionList") {}

	public override void ChangeRelation(DataColumnChangeEventArgs event_args,
								UndoStack us,
								INPJ mibenix) {

		// Changes to any column other than ActionName return at once.
		DataRow	master_row=event_args.Row;

		// ActionNameが変更された時
		if("ActionName"!=event_args.Column.ColumnName) {return;}


		try {

			// 子データ行を列挙する

			DataRow[] row_array=
				master_row.GetChildRows(relation_name);

			// OrderType must be stored as a byte, since unboxing any other type throws, and the
			// catch wraps that.
			foreach(DataRow child_row in row_array) {

				// 動作データで名称のみを参照のものを書き換える。

				if((byte)child_row["OrderType"]==
					(byte)OrderType.Name) {

					child_row["OrderName"]=event_args.ProposedValue;

					// データに反映しておく。
					// テーブルがDataTable継承なので（ここがNPJ_DataTable）、
					// DataTable経由で更新する。
					child_row.Table.AcceptChanges();
				}
			}
		}

		// 自クラス内extend
		catch(Exception e) {
			
			string m="リレーション："+relation_name+"\n";
			m+="　連携変更中に例外が発生しました。";
			throw new NPJDBOperationException(m,e);

		}

	}

	public override void DeleteRelation(DataRow dr,
								UndoStack us,
								INPJ mibenix)
	{

		try {

			// 子データ行を列挙する

			DataRow[] row_array=dr.GetChildRows(relation_name);

			foreach(DataRow child_row in row_array) {

				// 動作データで名称のみを参照のものを削除する。

				if((byte)child_row["OrderType"]==
					(byte)OrderType.Name) {

					// AcceptChanges right after Delete removes the row from its table at once.
					child_row.Delete();

					// データに反映しておく。
					// テーブルがDataTable継承なので（ここがNPJ_DataTable）、
					// DataTable経由で更新する。
					child_row.Table.AcceptChanges();
				}
			}

		}

		// 自クラス内extend
		catch(Exception e) {
			
			string m="リレーション："+relation_name+"\n";
			m+="  連携削除中に例外が発生しました。";
			throw new NPJDBOperationException(m,e);

		}
	}
}//class

}//namespace
