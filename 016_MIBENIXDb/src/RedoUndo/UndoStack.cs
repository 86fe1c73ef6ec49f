/*
 * Keeps edit records on a last-in, first-out stack for the players, and stops packs that recorded
 * nothing from being stored.
 */
using System.Diagnostics;
using System.Collections;
using APSTLw;

namespace MIBENIXDb.RedoUndo {
// Undoスタック 
// 全ての操作情報はこのスタックに積まれる。
public class UndoStack {

	// 操作情報スタック（UNDO実行後積まれていく）
	private Stack m_action_info = new Stack(100);

// Public コンストラクタ

	public UndoStack() {}

// 情報追加（UNDO作業終了後、ActionInfoが積まれる）

	public bool Push(ActionInfo ai) {

		// PackEndの時は前にDataChangeが無い場合は記録しない
		if(ai.GetOperation()==ActionInfoOperation.PackEnd) {
			// PackEnd pops the top record first. If it is a PackStart with an empty Name, both
			// markers are dropped and false is returned; otherwise the record goes back with
			// PackEnd above it. On an empty stack this Pop throws.
			ActionInfo tmp=(ActionInfo)m_action_info.Pop();

			// 前にDataChangeがあった場合積む
			if(tmp.GetOperation()!=ActionInfoOperation.PackStart || tmp.Name!="") {
				m_action_info.Push(tmp);
				m_action_info.Push(ai);
			}
			// 前にDataChangeがなかった場合、PackStartをpopしたまま積まない。
			else { return false; }
		}
		else {
			m_action_info.Push(ai);
		}
		return true;
	}

// 情報参照

	// 追加ActionInfo全件数参照

	public int GetActionNum() {
		return m_action_info.Count;
	}

	// UNDO実行可能か否か

	public bool CanUndo() {

		if(m_action_info.Count==0) {return false;}
		return true;

	}

// 情報取出

	// pop

	public ActionInfo Pop() {
		return (ActionInfo)m_action_info.Pop();
	}

	// Undo スタッククリア

	public void Clear() {
		m_action_info.Clear();
	}

	// Debug Log 書き出し

	[ConditionalAttribute("DEBUG")]
	public void LogWrite() {
		Lw	lw=new Lw("UndoStack");
		int i=0;
		foreach(ActionInfo ai in m_action_info) {i++;}
	}

}//class

}//namaspace
