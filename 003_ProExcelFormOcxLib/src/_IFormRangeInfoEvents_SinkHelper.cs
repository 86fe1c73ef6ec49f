/*
 * Receives the control's event calls and forwards each one to a managed handler. The provider
 * creates one instance per subscription and fills in the Advise cookie plus exactly one of the
 * four delegate fields, so the other three handler methods do nothing.
 */
using System.Runtime.InteropServices;

namespace ProExcelFormOcxLib
{
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IFormRangeInfoEvents_SinkHelper : _IFormRangeInfoEvents 
	{  
		#region _IFormRangeInfoEvents_SinkHelper パブリック メンバの宣言および定義
		/// <summary>
		/// An event whose delegate field is null is dropped here without error.
		/// </summary>
		public void GotObjectOKEvent () 
		{
			if (m_GotObjectOKEventDelegate != null)
			{
				m_GotObjectOKEventDelegate();
			}
			else
			{
				return;
			}
		}
			
		public void GotObjectDeleteEvent () 
		{
			if (m_GotObjectDeleteEventDelegate != null)
			{
				m_GotObjectDeleteEventDelegate();
			}
			else
			{
				return;
			}
		}
			
		public void GotUpdateDataMessage () 
		{
			if (m_GotUpdateDataMessageDelegate != null)
			{
				m_GotUpdateDataMessageDelegate();
			}
			else
			{
				return;
			}
		}
			
		public void GotObjectHoldEvent (int a) 
		{
			if (m_GotObjectHoldEventDelegate != null)
			{
				m_GotObjectHoldEventDelegate(a);
			}
			else
			{
				return;
			}
		}
		#endregion

		#region _IFormRangeInfoEvents_SinkHelper の内部メンバの宣言および定義
		internal _IFormRangeInfoEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_GotObjectOKEventDelegate = null;
			m_GotObjectDeleteEventDelegate = null;
			m_GotUpdateDataMessageDelegate = null;
			m_GotObjectHoldEventDelegate = null;
		}

		public _IFormRangeInfoEvents_GotObjectOKEventEventHandler m_GotObjectOKEventDelegate;
		
		public _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler m_GotObjectDeleteEventDelegate;
		
		public _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler m_GotUpdateDataMessageDelegate;
		
		public _IFormRangeInfoEvents_GotObjectHoldEventEventHandler m_GotObjectHoldEventDelegate;
		
		/// <summary>
		/// The provider writes the Advise cookie here right after connecting, and remove passes it
		/// to Unadvise.
		/// </summary>
		public int m_dwCookie;
		#endregion
	}
}
