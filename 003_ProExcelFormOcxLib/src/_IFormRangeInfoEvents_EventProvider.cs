/*
 * Connects managed event handlers to the control's outgoing events through a COM connection point.
 * The provider is built around the control's connection-point container. The first subscription of
 * any kind calls Init, which finds the connection point and creates the sink list. Every add
 * creates a fresh sink helper, advises it and stores the returned cookie on it. A remove finds the
 * first sink holding an equal delegate of that event kind and unadvises it; when the last sink
 * goes, it releases the connection point and clears both fields, so the next add starts over.
 * Every add and remove locks the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.CompilerServices;

namespace ProExcelFormOcxLib
{
	#region _IFormRangeInfoEvents_EventProvider の宣言および定義
	internal sealed partial class _IFormRangeInfoEvents_EventProvider : _IFormRangeInfoEvents_Event , IDisposable
	{
		#region _IFormRangeInfoEvents_EventProvider パブリック メンバの宣言および定義
		
		/// <summary>
		/// All four add methods follow this pattern. Synchronized locks the provider instance, so
		/// adds and removes on it run one at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void add_GotObjectOKEvent(_IFormRangeInfoEvents_GotObjectOKEventEventHandler EventDelegate)
		{
			// The connection point is fetched lazily on the first add, and again after the last
			// remove has released it. Init also creates the sink list this method appends to.
			if (m_ConnectionPoint == null)
			{
				this.Init();
			}

			_IFormRangeInfoEvents_SinkHelper EventSink = new _IFormRangeInfoEvents_SinkHelper();
			
			int cookie;
			// Each handler gets its own sink and its own Advise. Two handlers therefore mean two
			// connections, and each control event is delivered once per sink.
			m_ConnectionPoint.Advise(EventSink, out cookie);
			
			// The cookie is kept on the sink because Unadvise needs it to disconnect exactly this
			// sink later.
			EventSink.m_dwCookie = cookie;
			EventSink.m_GotObjectOKEventDelegate = EventDelegate;

			m_aEventSinkHelpers.Add(EventSink);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void remove_GotObjectOKEvent(_IFormRangeInfoEvents_GotObjectOKEventEventHandler EventDelegate)
		{
			// A null list means no handler is connected, so the remove does nothing. The same is
			// true when no sink holds an equal delegate, including when the delegate passed in is
			// null.
			if (m_aEventSinkHelpers == null)
				return;
			// count is the size of the list before removal. The scan stops at the first match, so
			// index never runs past the shortened list, and a handler added twice must be removed
			// twice.
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			while( index < count )
			{
				_IFormRangeInfoEvents_SinkHelper lSink = (_IFormRangeInfoEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (lSink.m_GotObjectOKEventDelegate != null)
				{
					// Delegate equality compares target and method, so a new delegate built from
					// the same method on the same object still finds its sink.
					if(lSink.m_GotObjectOKEventDelegate.Equals(EventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						
						m_ConnectionPoint.Unadvise(lSink.m_dwCookie);
						
						// A count of 1 means the list has just become empty, so the connection
						// point is released and both fields are set to null, and the next add runs
						// Init again. With a count of 3, the two remaining sinks stay connected.
						if( count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						
						break;
					}
				}
				
				index ++;
			}
		}
			
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void add_GotObjectDeleteEvent(_IFormRangeInfoEvents_GotObjectDeleteEventEventHandler EventDelegate)
		{
			if (m_ConnectionPoint == null)
			{
				this.Init();
			}

			_IFormRangeInfoEvents_SinkHelper EventSink = new _IFormRangeInfoEvents_SinkHelper();
			
			int cookie;
			m_ConnectionPoint.Advise(EventSink, out cookie);
			
			EventSink.m_dwCookie = cookie;
			EventSink.m_GotObjectDeleteEventDelegate = EventDelegate;

			m_aEventSinkHelpers.Add(EventSink);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void remove_GotObjectDeleteEvent(_IFormRangeInfoEvents_GotObjectDeleteEventEventHandler EventDelegate)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			while( index < count )
			{
				_IFormRangeInfoEvents_SinkHelper lSink = (_IFormRangeInfoEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (lSink.m_GotObjectDeleteEventDelegate != null)
				{
					if(lSink.m_GotObjectDeleteEventDelegate.Equals(EventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						
						m_ConnectionPoint.Unadvise(lSink.m_dwCookie);
						
						if( count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						
						break;
					}
				}
				
				index ++;
			}
		}
			
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void add_GotUpdateDataMessage(_IFormRangeInfoEvents_GotUpdateDataMessageEventHandler EventDelegate)
		{
			if (m_ConnectionPoint == null)
			{
				this.Init();
			}

			_IFormRangeInfoEvents_SinkHelper EventSink = new _IFormRangeInfoEvents_SinkHelper();
			
			int cookie;
			m_ConnectionPoint.Advise(EventSink, out cookie);
			
			EventSink.m_dwCookie = cookie;
			EventSink.m_GotUpdateDataMessageDelegate = EventDelegate;

			m_aEventSinkHelpers.Add(EventSink);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void remove_GotUpdateDataMessage(_IFormRangeInfoEvents_GotUpdateDataMessageEventHandler EventDelegate)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			while( index < count )
			{
				_IFormRangeInfoEvents_SinkHelper lSink = (_IFormRangeInfoEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (lSink.m_GotUpdateDataMessageDelegate != null)
				{
					if(lSink.m_GotUpdateDataMessageDelegate.Equals(EventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						
						m_ConnectionPoint.Unadvise(lSink.m_dwCookie);
						
						if( count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						
						break;
					}
				}
				
				index ++;
			}
		}
			
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void add_GotObjectHoldEvent(_IFormRangeInfoEvents_GotObjectHoldEventEventHandler EventDelegate)
		{
			if (m_ConnectionPoint == null)
			{
				this.Init();
			}

			_IFormRangeInfoEvents_SinkHelper EventSink = new _IFormRangeInfoEvents_SinkHelper();
			
			int cookie;
			m_ConnectionPoint.Advise(EventSink, out cookie);
			
			EventSink.m_dwCookie = cookie;
			EventSink.m_GotObjectHoldEventDelegate = EventDelegate;

			m_aEventSinkHelpers.Add(EventSink);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void remove_GotObjectHoldEvent(_IFormRangeInfoEvents_GotObjectHoldEventEventHandler EventDelegate)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			while( index < count )
			{
				_IFormRangeInfoEvents_SinkHelper lSink = (_IFormRangeInfoEvents_SinkHelper)m_aEventSinkHelpers[index];
				if (lSink.m_GotObjectHoldEventDelegate != null)
				{
					if(lSink.m_GotObjectHoldEventDelegate.Equals(EventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						
						m_ConnectionPoint.Unadvise(lSink.m_dwCookie);
						
						if( count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						
						break;
					}
				}
				
				index ++;
			}
		}
		#endregion

		#region _IFormRangeInfoEvents_EventProvider の内部メンバの宣言および定義
		/// <summary>
		/// Looks up the connection point for the event interface on the container and starts an
		/// empty sink list. FindConnectionPoint reports failure as an exception, in which case
		/// neither field is assigned.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint lConnectionPoint = null;
			// The interface id is built from these 16 bytes; Guid requires exactly 16.
			byte[] aGUID2 = new byte[]{186, 107, 42, 23, 222, 104, 120, 76, 174, 104, 104, 162, 137, 228, 55, 74};
			Guid EventGUID = new Guid(aGUID2);
			m_ConnectionPointContainer.FindConnectionPoint(ref EventGUID, out lConnectionPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)lConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Stores the control's connection-point container. The cast fails at once for an object
		/// without that interface, and no connection is made until the first add.
		/// </summary>
		public _IFormRangeInfoEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
		}

		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Holds every connected sink. It and m_ConnectionPoint are set together in Init and
		/// cleared together after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
		#endregion

		/// <summary>
		/// Hands cleanup to Release, then tells the garbage collector not to finalize this
		/// instance.
		/// </summary>
		public void Dispose()
		{
			this.Release();
			System.GC.SuppressFinalize(this);
		}
	}
	#endregion
}
