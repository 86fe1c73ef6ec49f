using System;
namespace VeldaLor.Interface
{
	/// <summary>
	/// 複数のCellRangeSelectCtrlを持ったコントロール(ダイアログ等)はこのインターフェースを実装する
	/// </summary>
	public interface ICellRangeCtrl
	{
		/// <summary>
		/// 指定したCellRange文字列をCellRangeSelectCtrlに渡し、CellRange選択状態を更新。
		/// </summary>
		/// <param name="CellRange">CellRange文字列</param>
		/// <param name="iCellRangeSelectCtrl">管理対象となっているCellRangeSelectCtrl</param>
		void SetCellRangeParameter(String CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl);

		/// <summary>
		/// 選択状態にあるCellRange文字列を指定して、CellRange文字列を取得する
		/// </summary>
		/// <param name="iCellRangeSelectCtrl">管理対象となっているCellRangeSelectCtrl</param>
		string GetCellRangeParameter(ICellRangeSelectCtrl iCellRangeSelectCtrl);

		/// <summary>
		/// CellRangeが1セルで選択する状態の時に、1セルが選択で、Focusが外れた時に呼ばれる。
		/// 確認メッセージのOpen・Close等を行う。
		/// </summary>
		/// <param name="CellRange">呼び出し元から渡されるCellRange文字列</param>
		/// <param name="iCellRangeSelectCtrl">管理対象となっているCellRangeSelectCtrl</param>
		void CloseDialogForCellSelect(String CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl);
	}
}
