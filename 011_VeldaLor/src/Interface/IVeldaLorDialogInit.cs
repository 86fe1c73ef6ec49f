namespace VeldaLor.Interface
{
	/// <summary>
	/// Initialization steps for the dialog, covering strings, controls and data bindings.
	/// </summary>
	public interface IVeldaLorDialogInit
	{
		/// <summary>
		///独自の文字列の初期化
		///デフォルト文字列(ini,resources,xmlからの値の読み込み)等の初期化を行う
		/// DialogBaseでのメッセージ、フォーム起動時の初期化には利用しない[AddInで行う]
		/// </summary>
		void InitializeString();
		
		/// <summary>
		/// コントロールの共通初期化を行う
		/// ボタン色の初期化等
		/// </summary>
		void InitializeControls();
		// Form初期化時に起動。LoadData導入により一度に開かれたパターンのみなので、
		// Data交換後にシェアされたデータを利用して独自処理を行うことは無くなった。
		// 起動時に合わせて値を保持する、データの取得などはExcel側のIDataExcahngeで行うよう統一

		/// <summary>
		/// イベントハンドラ等は登録するが、画面表示データにはまだ影響を与えない。
		/// </summary>
		void InitializeDataBindings();

	}
}
