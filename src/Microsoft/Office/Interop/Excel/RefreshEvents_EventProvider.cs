/*
 * Connects a COM object's refresh events to .NET delegates for BeforeRefresh and AfterRefresh. The
 * constructor keeps the source as a connection-point container, and the first add looks up the
 * connection point and creates the sink list through Init. Each add advises a new sink helper and
 * keeps its cookie, while each remove unadvises one matching helper. When the last helper goes,
 * the connection point is released so a later add starts over, and every path locks the instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel;

internal sealed class RefreshEvents_EventProvider : RefreshEvents_Event, IDisposable
{
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer? m_ConnectionPointContainer;

	private System.Collections.ArrayList? m_aEventSinkHelpers;

	private System.Runtime.InteropServices.ComTypes.IConnectionPoint? m_ConnectionPoint;

	private void Init()
	{
		Guid refreshEventsId = new Guid("0002441B-0000-0000-C000-000000000046");
		// Init runs only while m_ConnectionPoint is null, so each new connection point also gets a
		// fresh, empty sink list.
		m_ConnectionPointContainer!.FindConnectionPoint(ref refreshEventsId, out System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint);
		m_ConnectionPoint = connectionPoint;
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	public void add_BeforeRefresh(RefreshEvents_BeforeRefreshEventHandler? handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			// A separate helper per handler gives each subscription its own cookie, so adding the
			// same handler twice advises two sinks and each remove call undoes one.
			RefreshEvents_SinkHelper sinkHelper = new RefreshEvents_SinkHelper();
			m_ConnectionPoint!.Advise(sinkHelper, out int cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_BeforeRefreshDelegate = handler;
			m_aEventSinkHelpers!.Add(sinkHelper);
		}
	}

	public void remove_BeforeRefresh(RefreshEvents_BeforeRefreshEventHandler? handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			for (int index = 0; index < count; index++)
			{
				RefreshEvents_SinkHelper sinkHelper = (RefreshEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Helpers created for AfterRefresh leave this delegate null and are skipped, so
				// one shared list can serve both events.
				if (sinkHelper.m_BeforeRefreshDelegate != null && sinkHelper.m_BeforeRefreshDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint!.Unadvise(sinkHelper.m_dwCookie);
					// count was read before RemoveAt, so count 1 means the list is now empty (1
					// becomes 0) and the connection point is released.
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					// Stops after the first match, so only one subscription is removed per call.
					break;
				}
			}
		}
	}

	public void add_AfterRefresh(RefreshEvents_AfterRefreshEventHandler? handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			RefreshEvents_SinkHelper sinkHelper = new RefreshEvents_SinkHelper();
			m_ConnectionPoint!.Advise(sinkHelper, out int cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_AfterRefreshDelegate = handler;
			m_aEventSinkHelpers!.Add(sinkHelper);
		}
	}

	public void remove_AfterRefresh(RefreshEvents_AfterRefreshEventHandler? handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			for (int index = 0; index < count; index++)
			{
				RefreshEvents_SinkHelper sinkHelper = (RefreshEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Helpers created for BeforeRefresh leave this delegate null, so only AfterRefresh
				// subscriptions can match here.
				if (sinkHelper.m_AfterRefreshDelegate != null && sinkHelper.m_AfterRefreshDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint!.Unadvise(sinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public RefreshEvents_EventProvider(object? pSource)
	{
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer?)pSource;
	}

	public void Dispose()
	{
		// Unadvises every sink still held and releases the connection point, as the last removal
		// does.
		lock (this)
		{
			if (m_ConnectionPoint != null)
			{
				// The list is non-null here because Init sets it together with the connection
				// point, and the release paths clear both together.
				foreach (RefreshEvents_SinkHelper sinkHelper in m_aEventSinkHelpers!)
				{
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		GC.SuppressFinalize(this);
	}
}
