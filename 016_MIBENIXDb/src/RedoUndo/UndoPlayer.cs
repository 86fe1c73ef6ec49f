/*
 * Reverses recorded edits on the DataSet by popping records from the undo stack. PlayUntilMark and
 * the three-argument PlayOnePack push a record for each step onto the redo stack, which RedoPlayer
 * can replay. The two-argument PlayOnePack passes a null redo stack, and each private method then
 * skips that push, so the rollback leaves no redo trace. Each entry point returns at once on an
 * empty stack and throws MIBENIXUndoException on an unknown operation. ConnectDriver rows keep an
 * extension-file id in column 11 and its image in column 10, and these are kept in step with the
 * native cache as rows are removed and restored.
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
// Undo動作に関する処理を提供する。
public class UndoPlayer {

	static private Lw	lw=new Lw("UndoPlayer");

	//--------------------------------------------------------------------

	// Undo動作を行う。
	// たとえ例外が発生しても、途中までの処理内容はpushしたままにする。

	static public void PlayUntilMark(
		DataSet	data_set,
		UndoStack	undo_stack,
		RedoStack	redo_stack,
		string MarkName)
	{

		// Pops packs until it meets a PackStart whose Name equals MarkName; that marker is pushed
		// to redo and ends the run. Example: with named packs X then Y stacked, marking X undoes Y
		// and then X. If no PackStart matches, the whole undo stack is emptied.
		if(false==undo_stack.CanUndo()) {return;}
		ActionInfo			action_info;

		while(true) {

			// 元に戻し可能有
			if(false==undo_stack.CanUndo()) {return;}

			// 情報取出

			action_info=undo_stack.Pop();


			// START

			if(action_info.GetOperation()==ActionInfoOperation.PackStart) {
				// Every PackStart moves to redo, including those of packs passed before the mark,
				// so each undone pack keeps both boundaries there.
				redo_stack.Push(action_info);
				if(action_info.Name==MarkName) {return;}
				//...........................................................
			}

			// END

			else if(action_info.GetOperation()==ActionInfoOperation.PackEnd) {
				redo_stack.Push(action_info);
				//...........................................................
			}

			// DELETE

			else if(action_info.GetOperation()==
							ActionInfoOperation.Delete) {
				PlayDelete(data_set,action_info,redo_stack);
				//...........................................................
			}

			// ADD

			else if(action_info.GetOperation()==
							ActionInfoOperation.Add) {
				PlayAdd(data_set,action_info,redo_stack);
				//...........................................................
			}

			// CHANGE

			else if(action_info.GetOperation()==
							ActionInfoOperation.Change) {
				PlayChange(data_set,action_info,redo_stack);
				//...........................................................
			}

			// Error

			else {break;}

		}// while

		// Reached only via the break for an unknown operation; records processed before it stay on
		// the redo stack.
		string	msg="未知の操作情報が含まれています。\n"
					+action_info.toString();

		throw new MIBENIXUndoException(msg);
	}

	//--------------------------------------------------------------------

	// １つのPackを実行する。
	// 他動的なPack実行時に使用

	static public void PlayOnePack(
		DataSet		data_set,
		UndoStack	undo_stack)
	{

		// Rolls back the top pack without keeping anything for redo: PackEnd is dropped, each step
		// is undone with a null redo stack, and the PackStart popped last is discarded.
		if(false==undo_stack.CanUndo()) {return;}
		ActionInfo			action_info;

		while(true) {

			// 元に戻し可能か
			if(false==undo_stack.CanUndo()) {return;}

			// 情報取出
	
			action_info=undo_stack.Pop();

			// START

			if(action_info.GetOperation()==ActionInfoOperation.PackStart) {
				// ActionInfoをRedoStackへ積まない事に注意！！
				return;
				//...........................................................
			}

			// END

			else if(action_info.GetOperation()==ActionInfoOperation.PackEnd) {
				// 単に破棄
				//...........................................................
			}

			// DELETE

			else if
				(action_info.GetOperation()==ActionInfoOperation.Delete) {
				PlayDelete(data_set,action_info,null);
				//...........................................................
			}

			// ADD

			else if(action_info.GetOperation()==ActionInfoOperation.Add) {
				PlayAdd(data_set,action_info,null);
				//...........................................................
			}

			// CHANGE

			else if(action_info.GetOperation()==ActionInfoOperation.Change) {
				PlayChange(data_set,action_info,null);
				//...........................................................
			}

			// Error

			else {break;}

		}// while

		string	msg="未知の操作情報が含まれています。\n"
					+action_info.toString();

		throw new MIBENIXUndoException(msg);
	}

	// redo_stackが引数で渡されているときはredo_stackに保存される。
	static public void PlayOnePack(
		DataSet	data_set,
		UndoStack		undo_stack,
		RedoStack		redo_stack)
	{

		// Same walk as above, but PackEnd, each step's inverse and finally PackStart go to redo,
		// leaving PackStart on top for RedoPlayer.PlayOnePack. redo_stack must not be null, since
		// the markers are pushed without a check.
		if(false==undo_stack.CanUndo()) {return;}
		ActionInfo			action_info;

		while(true) {

			// 元に戻し可能か
			if(false==undo_stack.CanUndo()) {return;}

			// 情報取出
			action_info=undo_stack.Pop();

			// START

			if(action_info.GetOperation()==ActionInfoOperation.PackStart) {
				redo_stack.Push(action_info);
				return;
				//...........................................................
			}

			// END

			else if(action_info.GetOperation()==ActionInfoOperation.PackEnd) {
				redo_stack.Push(action_info);
				//...........................................................
			}

			// DELETE

			else if(
				action_info.GetOperation()==ActionInfoOperation.Delete) {
				PlayDelete(data_set,action_info,redo_stack);
				//...........................................................
			}

			// ADD

			else if(
				action_info.GetOperation()==ActionInfoOperation.Add) {
				PlayAdd(data_set,action_info,redo_stack);
				//...........................................................
			}

			// CHANGE

			else if(
				action_info.GetOperation()==ActionInfoOperation.Change) {
				PlayChange(data_set,action_info,redo_stack);
				//...........................................................
			}

			// Error

			else {break;}

		}// while

		string	msg="未知の操作情報が含まれています。\n"
					+action_info.toString();

		throw new MIBENIXUndoException(msg);
	}

//--------------------------------------------------------------------

	// 削除操作

	static private void PlayDelete(
		DataSet		data_set,
		ActionInfo	ainfo,
		RedoStack	redo_stack)
	{
		try {

			// オブジェクトの取出
			object[] pre_obj_array=(object[])ainfo.GetPreData();

			// ExtFileの再登録
			// ExtFileImage作成
			// PreDataには元のExtFileImageがあるので
			if("ConnectDriver"==ainfo.GetTableName()) {
				// A nonzero id is registered again from the string image in column 10, and the new
				// id overwrites the saved one before the row is built, so the restored row points
				// at the live registration.
				int extfile_id=(int)(
					(object[])ainfo.GetPreData())[11];
				if(0!=extfile_id) {
					string str_data=(string)(
						(object[])ainfo.GetPreData())[10];
					extfile_id=SoftPLCCache.RegistConnectDriverExtFileW(str_data);
					// PreData内もきちんと更新しておく。
					( (object[])ainfo.GetPreData() )[11]
							=extfile_id;
				}
			}

			// 挿入
			MIBENIX_DataTable target_table=(MIBENIX_DataTable)
						data_set.Tables[ainfo.GetTableName()];
			// Values are copied by column index, so the saved array must follow the table's column
			// order.
			DataRow target_row=target_table.NewRow();
			for(int i=0;i<pre_obj_array.Length;i++){
				target_row[i]=pre_obj_array[i];
			}
			target_table.Rows.InsertAt(target_row,ainfo.GetPos());

			// RedoStackへ
			if(null!=redo_stack) {
				// RedoStackへ積む情報の作成
				ActionInfo	redo_action_info=new ActionInfo(
							ainfo.GetOperation(),
							ainfo.GetTableName(),
							null,
							ainfo.GetPos(),
							null // ActionInfo.Deleteの場合は不要
						);
				// The redo record carries no values, because RedoPlayer.PlayDelete reads them from
				// the row at this position when it deletes again.
				redo_stack.Push(redo_action_info);
			}

			//...........................................................
		}

		catch(Exception e) {
			string msg="削除操作のUNDO再生中に例外が発生しました。\n"
					+ainfo.toString()+"\n";
			throw new MIBENIXUndoException(msg,e);
		}
	}

//--------------------------------------------------------------------

	// 追加操作

	static private void PlayAdd(
		DataSet data_set,
		ActionInfo ainfo,
		RedoStack redo_stack)
	{
		try {

			// 操作対象のtable,rowのinfo
			string target_table_name=ainfo.GetTableName();
			// GetPos must index an existing row, since undoing an add removes the row at that
			// position.
			DataRow target_row=
				data_set.Tables[target_table_name].Rows[ainfo.GetPos()];

			// ActionInfoArray
			object[] data_array=new object[target_row.ItemArray.Length];
			// Every column is copied before removal so that the redo record can rebuild the row.
			for(int i=0;i<target_row.ItemArray.Length;i++) {
				data_array[i]=target_row[i];
			}

			//
			// RedoStackへ
			// 
			if(null!=redo_stack) {
				// RedoStackへ積む情報の作成
				ActionInfo	redo_action_info=new ActionInfo(
							ainfo.GetOperation(),
							ainfo.GetTableName(),
							null,
							ainfo.GetPos(),
							data_array
						);
				// The operation stays Add, with the full row, which RedoPlayer.PlayAdd inserts
				// again.
				redo_stack.Push(redo_action_info);
			}

			//
			// ExtFileの登録解除
			//

			if("ConnectDriver"==target_table_name) {

				// Column 11 is read before the row goes. A nonzero id is released, and
				// RedoPlayer.PlayAdd later registers the column 10 image afresh.
				int extfile_id=
					(int)target_row[11];

				if(0!=extfile_id) {
					SoftPLCCache.RemoveConnectDriverExtFile(extfile_id);
				}
			}

			//
			// 削除
			//

			data_set.Tables[target_table_name].Rows.RemoveAt(
									ainfo.GetPos());

			//...........................................................
		}

		catch(Exception e) {
			string msg="追加操作のUNDO再生中に例外が発生しました。\n"
					+ainfo.toString();
			throw new MIBENIXUndoException(msg,e);
		}
	}

//--------------------------------------------------------------------

	// 変更操作

	static private void PlayChange(
		DataSet data_set,
		ActionInfo ainfo,
		RedoStack redo_stack)
	{
		try {

			// 対象データ
			DataRow	target_row;
			target_row=data_set.Tables[ainfo.GetTableName()].Rows[ainfo.GetPos()];

			// 変更前情報
			object	pre_obj;
			// The current value goes into the redo record so that RedoPlayer.PlayChange can
			// restore it; GetPreData holds the earlier value written back below.
			pre_obj=target_row[ainfo.GetColumnName()];
			
			// RedoStackへ積むデータ
			if(null!=redo_stack) {
				// RedoStackへ積む情報の作成
				ActionInfo	redo_action_info=new ActionInfo(
							ainfo.GetOperation(),
							ainfo.GetTableName(),
							ainfo.GetColumnName(),
							ainfo.GetPos(),
							pre_obj
						);
				redo_stack.Push(redo_action_info);
			}

			// 変更
			target_row[ainfo.GetColumnName()]=ainfo.GetPreData();

			//...........................................................
		}

		catch(Exception e) {
			string msg="変更操作のUNDO再生中に例外が発生しました。\n"
					+ainfo.toString();
			throw new MIBENIXUndoException(msg,e);
		}
	}


}//class

}//namespace
