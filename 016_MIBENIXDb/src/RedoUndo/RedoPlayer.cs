/*
 * Replays one recorded pack from the redo stack onto the DataSet and pushes the inverse of each
 * step onto the undo stack, so UndoPlayer can reverse it again. PlayOnePack pops records until it
 * meets PackEnd. PackStart and PackEnd markers move to the undo stack unchanged. Delete, Add and
 * Change records go to a private method that edits the table and pushes a record with the same
 * operation, holding what is needed to reverse it. ConnectDriver rows also own an extension-file
 * registration in SoftPLCCache, which is released and recreated in step with the row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using APSTLw;
using MIBENIXDb.Exceptions;
using MIBENIXDb.Table;
using MIBENIXDb.Util;
using MIBENIXDb.UnManaged;
//

namespace MIBENIXDb.RedoUndo {
// Redo動作に関する処理を提供する。
public class RedoPlayer {

	static private Lw	lw=new Lw("RedoPlayer");

	//--------------------------------------------------------------------

	// Redo動作を行う。
	// たとえ例外が発生しても、途中までの処理内容はpushしたままにする。

	public RedoPlayer() {}

	/// <summary>
	/// Records arrive in the order UndoPlayer.PlayOnePack pushed them, with PackStart on top.
	/// Example: undoing [PackStart, A, B, PackEnd] leaves PackStart, A', B', PackEnd on the redo
	/// stack, top first; replaying them pushes PackStart, A'', B'', PackEnd back onto the undo
	/// stack in the original order. If an exception escapes, the steps already replayed stay on the
	/// undo stack, and the failing record, already popped, is pushed nowhere.
	/// </summary>
	static public void PlayOnePack(DataSet data_set,UndoStack undo_stack,
		RedoStack redo_stack)
	{

		if(false==redo_stack.CanRedo()) {return;}
		ActionInfo			action_info;

		while(true) {

			// 再演可能有
			if(false==redo_stack.CanRedo()) {return;}

			// 情報取出
			action_info=redo_stack.Pop();

			// START

			if(action_info.GetOperation()==(ActionInfoOperation.PackStart)) {
				undo_stack.Push(action_info);
				//...........................................................
			}

			// END

			else if(action_info.GetOperation()==ActionInfoOperation.PackEnd) {
				// UndoStack.Push drops this PackEnd together with the PackStart below it when
				// nothing was pushed in between and that PackStart has an empty Name.
				undo_stack.Push(action_info);
				return;
				//...........................................................
			}

			// DELETE

			else if(
				action_info.GetOperation()==ActionInfoOperation.Delete) {
				PlayDelete(data_set,action_info,undo_stack);
				//...........................................................
			}

			// ADD

			else if(
				action_info.GetOperation()==ActionInfoOperation.Add) {
				PlayAdd(data_set,action_info,undo_stack);
				//...........................................................
			}

			// CHANGE

			else if(
				action_info.GetOperation()==ActionInfoOperation.Change) {
				PlayChange(data_set,action_info,undo_stack);
				//...........................................................
			}

			// Error

			else {break;}

		}// while

		// Reached only through the break for an operation not handled above.
		string	msg="未知の操作情報が含まれています。\n"
					+action_info.toString();

		throw new MIBENIXRedoException(msg);
	}

//--------------------------------------------------------------------

	// 削除操作

	static private void PlayDelete(
		DataSet	data_set,
		ActionInfo	ainfo,
		UndoStack	undo_stack)
	{
		try {

			// 対象テーブルと行の取得
			MIBENIX_DataTable	target_table;
			DataRow			target_row;
			target_table=(MIBENIX_DataTable)
						data_set.Tables[ainfo.GetTableName()];
			// GetPos is a row index and must be below Rows.Count, or the indexer throws before
			// anything changes.
			target_row=target_table.Rows[ainfo.GetPos()];

			// オブジェクト配列にして、元情報として保存(UNDO用)
			object[]	pre_obj_array=new object[target_row.ItemArray.Length];
			for(int i=0;i<target_row.ItemArray.Length;i++) {
				pre_obj_array[i]=target_row[i];
			}

			// UNDO情報作成
			ActionInfo	undo_action_info=new ActionInfo(
							ainfo.GetOperation(),
							ainfo.GetTableName(),
							null,
							ainfo.GetPos(),
							pre_obj_array
						);

			// ExtFileの登録解除
			if("ConnectDriver"==ainfo.GetTableName()) {
				// Column 11 holds the extension-file id, and 0 means none, so only a real id is
				// released from the native cache before the row is removed.
				int extfile_id=(int)target_row[11];
				if(0!=extfile_id) {
					SoftPLCCache.RemoveConnectDriverExtFile(extfile_id);
				}
			}

			// 削除する
			data_set.Tables[ainfo.GetTableName()].Rows.RemoveAt(
									ainfo.GetPos());

			// UndoStackへ

			undo_stack.Push(undo_action_info);

			//...........................................................
		}

		catch(Exception e) {
			string msg="削除操作のREDO再生中に例外が発生しました。\n"
					+ainfo.toString();
			throw new MIBENIXRedoException(msg,e);
		}
	}

//--------------------------------------------------------------------

	// 追加操作

	static private void PlayAdd(
		DataSet	data_set,
		ActionInfo	ainfo,
		UndoStack	undo_stack)
	{
		// No row values are kept, because undoing an add only removes the row at the same
		// position.
		try {

			// UNDO情報作成
			ActionInfo	undo_action_info=new ActionInfo(
							ainfo.GetOperation(),
							ainfo.GetTableName(),
							null,
							ainfo.GetPos(),
							null // 追加したので情報は不要
						);

			// ExtFileの再登録
			// ExtFileImage作成
			// PreDataには元のExtFileImageがあるので
			if("ConnectDriver"==ainfo.GetTableName()) {
				// Column 10 holds the file image as a string. A nonzero id in column 11 is
				// replaced by the id from a fresh registration and written back into the saved
				// array, so the inserted row carries the live id; for example, a saved 5 becomes
				// whatever the new registration returns.
				int extfile_id=(int)(
						(object[])ainfo.GetPreData())[11];
				if(0!=extfile_id) {
					string str_data=(string)(
									(object[])ainfo.GetPreData()
									)[10];
					extfile_id=SoftPLCCache.RegistConnectDriverExtFileW(str_data);
					// PreData内もきちんと更新しておく。
					( (object[])ainfo.GetPreData() )[11]=extfile_id;
				}
			}

			// 指定の場所へ追加する。
			DataTable target_table=data_set.Tables[ainfo.GetTableName()];
			DataRow target_row=target_table.NewRow();
			object[] pre_data=(object[])ainfo.GetPreData();
			for(int i=0;i<pre_data.Length;i++){ target_row[i]=pre_data[i]; }
			target_table.Rows.InsertAt(target_row,ainfo.GetPos());

			// UndoStackへ
			undo_stack.Push(undo_action_info);

			//...........................................................
		}

		catch(Exception e) {
			string msg="追加操作のREDO再生中に例外が発生しました。\n"
					+ainfo.toString();
			throw new MIBENIXRedoException(msg,e);
		}
	}

//--------------------------------------------------------------------

	// 変更操作

	static private void PlayChange(
		DataSet	data_set,
		ActionInfo	ainfo,
		UndoStack	undo_stack)
	{
		try {

			// 対象データ
			DataRow	target_row;
			target_row=data_set.Tables[ainfo.GetTableName()].Rows[ainfo.GetPos()];

			// 変更前情報
			object	pre_obj;
			// The current value is saved first so that UndoPlayer.PlayChange can write it back.
			// Here GetPreData is the value to apply.
			pre_obj=target_row[ainfo.GetColumnName()];
			
			// UNDO情報作成
			ActionInfo	undo_action_info=new ActionInfo(
							ainfo.GetOperation(),
							ainfo.GetTableName(),
							ainfo.GetColumnName(),
							ainfo.GetPos(),
							pre_obj);

			// UndoStackへ
			undo_stack.Push(undo_action_info);

			// 変更
			target_row[ainfo.GetColumnName()]=ainfo.GetPreData();

			//...........................................................
		}

		catch(Exception e) {
			string msg="変更操作のREDO再生中に例外が発生しました。\n"
					+ainfo.toString();
			throw new MIBENIXRedoException(msg,e);
		}
	}


}//class


}//namespace
