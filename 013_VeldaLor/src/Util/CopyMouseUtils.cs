/*
 * Selects the combo box item whose row in dt contains the box's current text, and returns true
 * only when that changes the selected index.
 */
using System.Data;
using System.Windows.Forms;
using VeldaLor.Dialog.Controls;

namespace VeldaLor.Util
{
	/// <summary>
	/// マウスコピー機能でのコンボボックスのシーケンス不足を回避する為の
	/// 処理群のクラスです。
	/// </summary>
	public class CopyMouseUtils
	{
		/// <summary>
		/// マウスコピーした値が項目にセットできるか判断して引数に応じて処理を分岐します
		/// </summary>
		/// <param name="cb">コンボボックス</param>
		/// <param name="objcb">オブジェクト</param>
		/// <param name="dt">データテーブル</param>
		/// <returns>変更されたかどうかを戻り値で返します。</returns>
		public static bool Copy_Mouse(ComboBoxExForForm cb, object objcb, DataTable dt)
		{
			bool returnValue = false;

			int index = -1;
			int dtRowsCount = dt.Rows.Count;
			if (dtRowsCount > 0)
			{
				int arrayLength = dt.Rows[0].ItemArray.Length;
				for (int i = 0; i < dtRowsCount; i++)
				{
					for (int j = 0; j < arrayLength; j++)
					{
						// Every cell of every row is compared as text, and a later matching row
						// overrides an earlier one.
						if (cb.Text == dt.Rows[i].ItemArray[j].ToString())
						{
							index = i;
						}
					}
				}

				// コンボボックスの項目にデータが存在した場合には、そのアイテムをセットする
				if (index != -1)
				{
					// 値が変更された時の判定
					if (cb.SelectedIndex != index)
					{
						returnValue = true;
					}
					cb.SelectedValue = objcb;
					// SelectedValue is set first, then SelectedIndex picks the matched row. When
					// dt has no rows, the text is cleared and false is returned.
					cb.SelectedIndex = index;
				}
					// 存在しない場合には、値のセットをする
				else
				{
					cb.SelectedValue = objcb;
				}
			}
			else
			{
				cb.Text = "";
			}
			return returnValue;
		}


	}

}
