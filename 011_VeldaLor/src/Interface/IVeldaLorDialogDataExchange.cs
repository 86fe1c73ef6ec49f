/*
 * Dialogs copy values between their controls and a ParameterTable, with an int result for each
 * direction.
 */
using VeldaLor.Util;

namespace VeldaLor.Interface
{
	// VeldaLor用のダイアログで利用
	public interface IVeldaLorDialogDataExchange
	{
		int  LoadDataFromParameterTable(ParameterTable paramTbl);		// ParameterTableから画面にメンバ値を設定
		int SaveDataToParameterTable(ParameterTable paramTbl);			// 画面のメンバから値を取得
	}
}
