namespace APSTCommon.Interface
{
	/// <summary>
	/// The edit operations (copy, cut, paste, undo, redo) of a panel.
	/// </summary>
	public interface IEditOperate
	{
		bool CanCopy();
		bool CanCut();
		bool CanPaste();
		bool CanUndo();
		bool CanRedo();
		void ResumeBinding();
		void Reset();
		void Copy();
		void Cut();
		void Paste();
		void Undo();
		void Redo();
	}
}
