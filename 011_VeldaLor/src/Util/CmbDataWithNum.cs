/*
 * Pairs a number with a display string for combo box binding. The values -1 and null mark a field
 * as unset, and its getter then throws InvalidOperationException. DisplayMember and ValueMember
 * return the property names to bind.
 */
using System;


namespace VeldaLor.Util
{
	/// <summary>
	/// CmbDataWithNum の概要の説明です。
	/// </summary>
	public class CmbDataWithNum
	{
		private int m_Num;
		private string m_Str;

		public CmbDataWithNum() : this(-1,null)
		{
		}

		public CmbDataWithNum(int num,string str)
		{
			m_Num = num;
			m_Str = str;
		}
		
		public int NumberData
		{
			get
			{
				// Setting NumberData to -1 makes it read as unset again.
				if( m_Num == -1 )
				{
					throw new System.InvalidOperationException();
				}
				return m_Num;
			}
			set
			{
				m_Num = value;
			}
		}

		public string StringData
		{
			get
			{
				if( m_Str == null )
				{
					throw new System.InvalidOperationException();
				}
				return m_Str;
			}
			set
			{
				m_Str = value;
			}
		}

        public static string DisplayMember
        {
            get 
			{ 
				return "StringData";
			}
        }

        public static string ValueMember
        {
            get 
			{ 
				return "NumberData";
			}
        }
	}
}
