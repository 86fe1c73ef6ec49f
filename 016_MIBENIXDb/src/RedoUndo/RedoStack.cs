using System.Diagnostics;
using System.Collections;
using APSTLw;

namespace MIBENIXDb.RedoUndo {
// Redoスタック 
// 全ての操作情報はこのスタックに積まれる。
public class RedoStack {

	// 操作情報スタック（UNDO実行後積まれていく）
	private Stack m_action_info = new Stack(100);

// Public コンストラクタ

	public RedoStack() {}

// 情報追加（UNDO作業終了後、ActionInfoが積まれる）

	public void Push(ActionInfo ai) {
		// Entries come back out in LIFO order. The player relies on this, because UndoPlayer
		// pushes PackEnd before PackStart, and so a redo sees PackStart first.
		m_action_info.Push(ai);
	}

// 情報参照

	// 追加ActionInfo全件数参照

	public int GetActionNum() {
		return m_action_info.Count;
	}

	// REDO実行可能か否か

	public bool CanRedo() {

		// An empty stack returns false. Pop on an empty Stack throws, so callers must check this
		// first.
		if(m_action_info.Count==0) {return false;}
		return true;

	}

	// Redo スタッククリア

	public void Clear() {
		m_action_info.Clear();
	}

// 情報取出

	// pop

	public ActionInfo Pop() {
		return (ActionInfo)m_action_info.Pop();
	}

	// Debug Log 書き出し

	[ConditionalAttribute("DEBUG")]
	public void LogWrite() {
		Lw	lw=new Lw("RedoStack");
		int i=0;
		// This only counts the entries. Because of ConditionalAttribute, calls to it are removed
		// in non-DEBUG builds.
		foreach(ActionInfo ai in m_action_info) {i++;}
	}

}//class

}//namaspace
