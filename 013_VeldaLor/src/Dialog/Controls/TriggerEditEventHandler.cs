namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// トリガー編集のイベント
	/// </summary>
	public delegate void TriggerEditEventHandler(string Name);
}
