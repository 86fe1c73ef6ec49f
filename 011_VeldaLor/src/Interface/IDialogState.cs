namespace VeldaLor.Interface
{
	/// <summary>
	/// ダイアログの動的な状態を取得するために利用する
	/// </summary>
	public interface IDialogState
	{
		/// <summary>
		/// Name of the control that currently has focus.
		/// </summary>
		string ActiveControlName { get; }	// 現在Activeになっているコントロール名を取得
		/// <summary>
		/// Number of the page currently shown.
		/// </summary>
		int ActicePageNumber { get; }		// 現在表示されてるページ番号を取得
		string ActivePageName { get; }	// 現在表示されてるページ名を取得
		/// <summary>
		/// The dialog's current result or state value.
		/// </summary>
		DIALOG_RTN DialogState { get; }
	}
}
