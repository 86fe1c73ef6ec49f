namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	///  文字列を送るタイプのイベント
	/// </summary>
	public delegate void SendStringEventHandler(object sender, SendStringEventArgs e);

	/// <summary>
	/// 数値を送るタイプのイベント
	/// </summary>
	public delegate void SendValueEventHandler(object sender, SendValueEventArgs e);

}
