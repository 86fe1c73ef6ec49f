using System.Data;

namespace VeldaLor.Interface
{
	/// <summary>
	/// ICB保存用インターフェース
	/// </summary>
	public interface IRunOrder
	{
		#region 取得・設定
		/// <summary>
		/// RunOrderTable取得関数
		/// </summary>
		/// <param name="smType">実行順序（運転開始時、運転直前等）</param>
		/// <returns></returns>
		DataTable GetRunOrderTable(VeldaLor.RunOrderList.RunOrderList.StartMethodType smType);

		/// <summary>
		/// RunOrderTable設定関数
		/// </summary>
		/// <param name="dt">設定するデータテーブル</param>
		/// <param name="smType">実行順序（運転開始時、運転直前等）</param>
		void SetRunOrderTable(DataTable dt,VeldaLor.RunOrderList.RunOrderList.StartMethodType smType);
		/// <summary>
		/// RunOrderTable設定関数
		/// TRIGGERのみ
		/// </summary>
		/// <param name="dt">設定するデータテーブル</param>
		void SetRunOrderTable(DataTable dt);

		/// <summary>
		/// 指定したオペレーションのデータテーブル取得
		/// </summary>
		DataTable GetFilteredTable(string actionOperation,string actionArea,long actionNumber);
		#endregion
	}

}
