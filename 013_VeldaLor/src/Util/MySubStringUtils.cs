/*
 * Returns one field of a separator-delimited string, counting from the left for 0 and up and from
 * the right for -1 and down, by peeling off one field per recursive call. For example, with
 * "a,b,c" and ",", index 1 gives "b", -2 also gives "b", -1 gives "c", and 3 gives "" because no
 * separator remains.
 */
using System;

namespace VeldaLor.Util
{
	/// <summary>
	/// 文字列を引数にて指定する文字列にて分割する処理を行います。
	/// </summary>
	public class MySubStringUtils
	{

		/// <summary>
		/// MySubString
		/// </summary>
		/// <param name="strSource"></param>
		/// <param name="strSeparator"></param>
		/// <param name="intIndex"></param>
		/// <returns></returns>
		public static string MySubString(string strSource, string strSeparator, int intIndex)
		{
			string retvalue = "";
			int IndexSeparator = 0;

			if( intIndex >= 0 )
			{
				IndexSeparator = strSource.IndexOf(strSeparator);
			}
			else if( intIndex <= -1 )
			{
				IndexSeparator = strSource.LastIndexOf(strSeparator);
			}
			
			if(IndexSeparator == -1)
			{
				// With no separator left, the whole string counts as both the first and the last
				// field.
				if( intIndex == 0 || intIndex == -1 )
				{
					retvalue = strSource;
				}
				else
				{
					retvalue = "";
				}
			}
			else
			{
				if( intIndex == 0 )
				{
					retvalue = strSource.Substring(0, IndexSeparator); 
				}
				else if( intIndex == -1 )
				{
					retvalue = strSource.Substring(	IndexSeparator + strSeparator.Length, 
						strSource.Length - (IndexSeparator + strSeparator.Length));
				}
				else if( intIndex > 0 )
				{
					retvalue = MySubString(strSource.Substring(	IndexSeparator + strSeparator.Length), 
						strSeparator, intIndex - 1 );
				}
				else
				{
					retvalue = MySubString(strSource.Substring(0, IndexSeparator), 
						strSeparator, intIndex + 1 );
				}
			}
			return retvalue;
		}
	}
}
