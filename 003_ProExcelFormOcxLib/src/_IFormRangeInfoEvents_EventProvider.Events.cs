using System.Runtime.InteropServices;

namespace ProExcelFormOcxLib
{
	#region _IFormRangeInfoEvents_EventProvider のイベントの宣言
	/// <summary>
	/// The events of _IFormRangeInfoEvents_Event, each handing its handler to the add_/remove_
	/// method of the same name in the other half of this class.
	/// </summary>
	internal sealed partial class _IFormRangeInfoEvents_EventProvider
	{
		event _IFormRangeInfoEvents_GotObjectHoldEventEventHandler _IFormRangeInfoEvents_Event.GotObjectHoldEvent
		{
			add { add_GotObjectHoldEvent(value); }
			remove { remove_GotObjectHoldEvent(value); }
		}

		event _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler _IFormRangeInfoEvents_Event.GotUpdateDataMessage
		{
			add { add_GotUpdateDataMessage(value); }
			remove { remove_GotUpdateDataMessage(value); }
		}

		event _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler _IFormRangeInfoEvents_Event.GotObjectDeleteEvent
		{
			add { add_GotObjectDeleteEvent(value); }
			remove { remove_GotObjectDeleteEvent(value); }
		}

		event _IFormRangeInfoEvents_GotObjectOKEventEventHandler _IFormRangeInfoEvents_Event.GotObjectOKEvent
		{
			add { add_GotObjectOKEvent(value); }
			remove { remove_GotObjectOKEvent(value); }
		}

		~_IFormRangeInfoEvents_EventProvider()
		{
			this.Release();
		}

		/// <summary>
		/// Unadvises every sink still on the connection point and releases the point (Dispose and
		/// the finalizer).
		/// </summary>
		private void Release()
		{
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_IFormRangeInfoEvents_SinkHelper lSink in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(lSink.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (System.Exception)
			{
			}
		}
	}
	#endregion
}
