using VeldaLor.OCXDefine;
using System.Drawing;

namespace VeldaLor.Interface
{
	/// <summary>
	/// Selects whether a single cell or a whole range is being picked.
	/// </summary>
	public enum CellSelectedMode
	{
		SingleCellSelect,
		RangeCellSelect
	}

	/// <summary>
	/// The corner used as the base point when a range is resized. The values 0 to 3 are explicit.
	/// </summary>
	public enum RangeBaseOption
	{
		LeftTop = 0,
		RightTop = 1,
		LeftBottom = 2,
		RightBottom = 3
	}

	/// <summary>
	/// The direction in which a range is resized.
	/// </summary>
	public enum RangeChangeDirection
	{
		Vertical = 0,
		Horizontal = 1
	}

	/// <summary>
	/// CellRangeの選択を行う機能をもったコントロールはこのインタフェースを実装する                                             
	/// </summary>
	public interface ICellRangeSelectCtrl
	{
		/// <summary>
		/// A key that identifies this control's data.
		/// </summary>
		string DataKey{ get; set; }

		/// <summary>
		/// コントロールのタイトル部に表示されるテキスト
		/// </summary>
		string TitleText{ get; set; }

		/// <summary>
		/// コントロールのタイトル部に表示されるテキストの文字色
		/// </summary>
		Color TitleColor{ get; set; }

		/// <summary>
		/// コントロールのタイトル部に表示されるテキストの背景色
		/// </summary>
		Color TitleBackColor{ get; set; }

		/// <summary>
		/// CellRangeで入力された文字列を、設定文字列に変換して登録するかどうかの定義
		/// T : 設定可能（入力された文字列を変換して、登録する可能性がある）
		/// F : 設定不可能（入力された文字列はそのまま登録が行われる）
		/// </summary>
		bool IsStaticTitleText{ get; set; }

		/// <summary>
		/// コントロールを管理対象にする親（ICellRangeCtrlインターフェースを実装しているもの。）
		/// の登録を行う
		/// </summary>
		/// <param name="ipCellRangeCtrl">管理を行うコントロール</param>
		void SetParentRangeCtrl(ICellRangeCtrl ipCellRangeCtrl);

		/// <summary>
		/// CellRangeの拡縮操作を行う。
		/// </summary>
		/// <param name="Size">拡縮値</param>
		/// <param name="direct">拡縮方向</param>
		/// <param name="option">拡縮基点 </param>
		/// <returns>実際に拡縮された値（Excel側のサイズ依存のため）</returns>
		int ChangeRange(int Size, RangeChangeDirection direct, RangeBaseOption option);

		/// <summary>
		/// 現在選択状態になっているCellRange文字列を取得する
		/// </summary>
		/// <returns>CellRange文字列</returns>
		string GetRangeString ();

		/// <summary>
		/// 現在選択状態になっているCellの範囲を取得する。
		/// </summary>
		/// <param name="start">選択範囲 始点</param>
		/// <param name="end">選択範囲 終点</param>
		/// <returns></returns>
		int GetRangeArea (out Point start, out Point end);

		/// <summary>
		/// SineleCellSelectMode : 単一セル選択時に利用（コントロールによっては単一セルで選択で閉じる処理を行う）
		/// RangeCellSelectMode  : 範囲選択時に利用
		/// </summary>
		/// <param name="mode">設定するモード値</param>
		void SetCellSelectMode (CellSelectedMode mode);
	}
}
