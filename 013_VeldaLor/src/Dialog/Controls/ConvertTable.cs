/*
 * Static converters between spreadsheet column letters and 1-based column numbers, using base 26
 * with no zero digit: A=1, Z=26, AA=27.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// ConvertTable の概要の説明です。
	/// </summary>
	public class ConvertTable
	{
		// アルファベットの使用文字数
		private const int AlaphabetCount	= 26;
		// アルファベット配列
		static private char[]  CharGetFromInt= 
		{
			'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M',
			'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z'
		};
		private ConvertTable()
		{
		}

		private static int IntGetFromChar( char c )
		{
			return (int)(c + 1 - 'A');
		}

		public static int NumberGetFromString( string NumStr )
		{
			int RetNum = 0;
			int	DigitCount = NumStr.Length;
			// 大文字に変換
			NumStr = NumStr.ToUpper();

			for( int digit = DigitCount - 1, pos = 0 ; digit >= 0 ; digit--, pos++ )
			{
				// Each letter is weighted by 26 to the power of its distance from the right end,
				// so "AB" gives 1*26 + 2 = 28; other characters fall outside 1..26 and are not
				// rejected.
				RetNum += IntGetFromChar( NumStr[digit] ) * (int)Math.Pow( AlaphabetCount, pos );
			}

			return RetNum;
		}

		// Int値より、列名を取得
		public static string	StringGetFromNumber( int Num )
		{
			StackTrace		CallStack = new StackTrace();

			// 文字列作成用
			StringBuilder	NumStr = new StringBuilder();
			int				dig;

			// 余剰分を求め、決められたAlaphabet配列から参照する
			// 入力値がAlaphabetCountより大きい場合、複数桁になる
			do
			{
				// Decrementing before each division maps 1..26 onto digits 0..25, so 28 yields 'B'
				// then 'A', reversed to "AB". Num must be at least 1: 0 gives dig -1 and the
				// lookup throws.
				Num--;
				dig  = Num % AlaphabetCount;
				Num /= AlaphabetCount;
					
				//文末から追加していく
				NumStr.Append( CharGetFromInt[ dig ] );

			}while( Num != 0 );

			// 文字表記が逆転するため、はじめから作りなおす	
			StringBuilder	ResultStr = new StringBuilder();
			// 文末から作り直す
			for( int index = NumStr.Length; index > 0; index-- )
			{
				ResultStr.Append( NumStr[index-1] );
			}

			return ResultStr.ToString();
		}
	}
}
