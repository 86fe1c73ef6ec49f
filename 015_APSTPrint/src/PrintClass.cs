/*
 * Wraps a single COM range or worksheet reference so that it is handed back through
 * Marshal.ReleaseComObject. The release happens on an explicit Release call, in the finalizer, or
 * when the property is given a different object.
 */
using System;
using XL2000;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using APSTEnv;


namespace APSTPrint
{
	#region XL2000_Range 类,方便释放对象
	internal class XL2000_Range
	{
		private XL2000.Range m_rng=null;

		internal XL2000_Range()
		{

		}

		~XL2000_Range()
		{
			Release();
		}

		internal void Release()
		{
			// Errors from releasing are swallowed, and the field is cleared so a second call, for
			// example from the finalizer after an explicit Release, does nothing.
			try
			{
				if (m_rng!=null)
				{
					Marshal.ReleaseComObject(m_rng);
					m_rng = null;
				}
			}
			catch(Exception)
			{
			}
		}
		
		internal XL2000.Range Rng
		{
			get
			{
				return m_rng;
			}
			set
			{
				// Assigning the object already held keeps it alive, while assigning a different
				// one, null included, releases the old one first.
				if (m_rng!=null && m_rng != value)
				{
					Release ();
				}

				m_rng = value;
			}
		}
	}
	#endregion

	#region XL2000_Worksheet 类,方便释放对象
	internal class XL2000_Worksheet
	{
		private XL2000._Worksheet m_ws=null;

		internal XL2000_Worksheet()
		{

		}

		~XL2000_Worksheet()
		{
			Release();
		}

		internal void Release()
		{
			try
			{
				if (m_ws!=null)
				{
					Marshal.ReleaseComObject(m_ws);
					m_ws = null;
				}
			}
			catch (Exception)
			{
			}
		}
		
		internal XL2000._Worksheet Worksheet
		{
			get
			{
				return m_ws;
			}
			set
			{
				// Same rule as the range wrapper: re-assigning the held worksheet is a no-op, and
				// any other value releases the previous one.
				if (m_ws!=null && m_ws != value)
				{
					Release ();
				}

				m_ws = value;
			}
		}
	}
	#endregion
}
