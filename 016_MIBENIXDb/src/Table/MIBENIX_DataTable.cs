/*
 * Base DataTable for the project tables. Subclasses override ChangeRelation and DeleteRelation to
 * cascade edits, using three helpers that walk a named relation's child rows and either delete
 * them or set one column to 0 or -1, committing each row with AcceptChanges. Insertion can be
 * handed to a SpecialAdding handler instead of the table. GetRowPos, the indexer and RemoveAt give
 * position-based access.
 */
using System;
using System.Data;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.Exceptions;
//

namespace MIBENIXDb.Table {

/// <summary>
/// Signature for handlers that take over row insertion from InsertAt.
/// </summary>
public delegate void SpecialAddingEventHandler(
	Object sender,SpecialAddingEventArgs e);

/// <summary>
/// Carries the table name, the row and its target position to a SpecialAdding handler.
/// </summary>
public class SpecialAddingEventArgs : System.EventArgs {
	public string TableName=""; 
	public DataRow InsertData=null;
	public int InsertPos=0;
}

//
// 詳細は上流クラスを参照して下さい
//
// ADD/CHANGE/DELETE共にここを使わずに、MIBENIX_Table経由でアクセスしてください。
// 修正時にすべてのテーブルを修正しなくて済むように。
//
public class MIBENIX_DataTable : DataTable , INPJ_DataTable {

// 操作系

	public MIBENIX_DataTable() : base() {}

	public MIBENIX_DataTable(string table_name):base(table_name){}

	// CHANGEの時の関連情報処理
	// 動き
	// １、関連データを全て列挙。（２以外のリストを作成しちゃいがち）
	// ２、この列挙中で、相手が指定されているリストがあれば
	// 　　書き換えるリストを作成する。（NPJクラスの件）
	// ３、リストに沿って編集
	// 　　（通知抑制をNPJクラスから行ったりするのが良い）。
	public virtual void ChangeRelation(
						DataColumnChangeEventArgs event_args,
						UndoStack us,
						INPJ mibenix)
	{
		return;
	}

	// DELETEの時の関連情報処理
	// ChangeRelationでリレーションを切るコードを書いてしまうと、
	// 新コンポーネントで作成するのが困難なので、念の為分けました。
	public virtual void DeleteRelation(						
						DataRow	dr,
						UndoStack us,
						INPJ mibenix)
	{
		return;
	}

	// 親データで使われているテーブルで独自にこれを実装して使うのが通常です。
	protected virtual void RelationCutZero(
						string relation_name,
						DataRow dr,
						UndoStack us,
						INPJ mibenix,
						string target_field_name
						)
	{
		try {
			// Writes 0 into target_field_name of each child row and commits that row's table at
			// once.
			DataRow[] row_array=dr.GetChildRows(relation_name);
			foreach(DataRow row in row_array) {
				// 0を入れて接続なし状態にする
				row[target_field_name]=0;

				// データに反映しておく。
				// テーブルがDataTable継承なので（ここがNPJ_DataTable）、
				// DataTable経由で更新する。
				row.Table.AcceptChanges();
			}
		}

		// 自クラス内extend
		catch(Exception e) {
			
			string m="リレーション："+relation_name+"\n";
			m+="　参照解除中に例外が発生しました。";
			throw new NPJDBOperationException(m,e);

		}
	}

	// 親データで使われているテーブルで独自にこれを実装して使うのが通常です。
	protected virtual void RelationCutMinusOne(
						string relation_name,
						DataRow dr,
						UndoStack us,
						INPJ mibenix,
						string target_field_name
						)
	{
		try {
			DataRow[] row_array=dr.GetChildRows(relation_name);
			foreach(DataRow row in row_array) {
				// -1を入れて接続なし状態にする
				row[target_field_name]=-1;

				// データに反映しておく。
				// テーブルがDataTable継承なので（ここがNPJ_DataTable）、
				// DataTable経由で更新する。
				row.Table.AcceptChanges();
			}
		}

		// 自クラス内extend
		catch(Exception e) {
			
			string m="リレーション："+relation_name+"\n";
			m+="　参照解除中に例外が発生しました。";
			throw new NPJDBOperationException(m,e);

		}
	}

	// 親データで使われているテーブルで独自にこれを実装して使うのが通常です。
	protected virtual void DeleteRelationInner(
						string relation_name,
						DataRow dr,
						UndoStack us,
						INPJ mibenix)	{
		try {
			// AcceptChanges after Delete removes the child from its table, so no deleted row is
			// left to be rejected later.
			DataRow[] row_array=dr.GetChildRows(relation_name);
			foreach(DataRow row in row_array) {
				// 行削除
				row.Delete();

				// データに反映しておく。
				// テーブルがDataTable継承なので（ここがNPJ_DataTable）、
				// DataTable経由で更新する。
				row.Table.AcceptChanges();
			}
		}

		// 自クラス内extend
		catch(Exception e) {
			
			string m="リレーション："+relation_name+"\n";
			m+="　連携削除中に例外が発生しました。";
			throw new NPJDBOperationException(m,e);

		}
	}

	//
	// 移動、DataSetへ書く時にはNPJクラス経由を推奨。
	//

	// ある行が、配列の何番目にあるか

	public int GetRowPos(DataRow target_row) {
		// Scans Rows by reference. Example: with three rows and the target second, the result is
		// 1; a row not in the table gives 3, the row count.
		int pos=0;
		foreach(DataRow row in Rows) {
			if(row.Equals(target_row)) {
				return pos;
			}
			pos++;
		}
		return pos;
	}

	// 行を指定の場所に挿入

	public void InsertAt(object[] insert_row_datas,int pos) {
		// Values are set by column index. Fewer values leave the remaining columns at their
		// defaults; more values than columns make the indexer throw.
		DataRow insert_row = this.NewRow();	// NewRow()はデータ<col>が設定されていない
		for(int i=0;i<insert_row_datas.Length;i++)
		{
			insert_row[i]=insert_row_datas[i];
		}
		InsertAt(insert_row,pos);
	}

	// 行を指定の場所に挿入

	public void InsertAt(DataRow row,int pos) {

		// 特殊挿入対応
		// DataRowCollectionを自動的に積み上げられないものに対して、
		// この関数経由でアクセスできるように。
		// 操作ログのための、挿入情報を用意する。
		SpecialAddingEventArgs ee=new SpecialAddingEventArgs();
		// When a SpecialAdding handler is attached, only it receives the row and position, and
		// this method does not insert the row; otherwise the row goes straight into Rows.
		ee.TableName=this.TableName;
		ee.InsertData=row;
		ee.InsertPos=pos;

		// 通常挿入
		if(SpecialAdding!=null) { SpecialAdding(this,ee); }
		else { this.Rows.InsertAt(row,pos); }
	}

	// 行を取出

	public DataRow this[int index] {
		get { return this.Rows[index]; }
	}

	// DataRowを作成
	DataRow INPJ_DataTable.NewRow() {
		// this.NewRow binds to the public DataTable.NewRow, not to this explicit implementation,
		// so it does not recurse.
		return this.NewRow();
	}

	// このオブジェクトのテーブル名取得
	string INPJ_DataTable.TableName {
		get { return this.TableName; }
	}

	// 行の削除。

	public void RemoveAt(int index) {
		this.Rows.RemoveAt(index);
	}

// 特殊挿入イベント

	public event SpecialAddingEventHandler SpecialAdding;

}

}
