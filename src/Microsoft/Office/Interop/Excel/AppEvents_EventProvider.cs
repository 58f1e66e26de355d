/*
 * Connects .NET event handlers to a COM connection point. The constructor keeps the source object
 * as an IConnectionPointContainer. The first add on any event calls Init, which looks up the
 * connection point and starts the helper list. Each add registers its own AppEvents_SinkHelper
 * through Advise and records the cookie and the handler in it. Each remove finds the matching
 * helper, unadvises it and, when it was the only helper, releases the connection point, so a later
 * add runs Init again. Dispose tears down whatever remains, and every path runs under lock(this).
 */
using System;
using System.Resources;
using System.Security;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Excel
{
    #region Explicit Event Provider

	/// <summary>
	/// Holds one COM subscription per attached handler rather than one per event, so the helper
	/// list mixes handlers for different events and its length equals the number of cookies
	/// currently advised.
	/// </summary>
	internal sealed class AppEvents_EventProvider : AppEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and read only by Init; it stays set after the connection
		/// point is released, which is what lets a later add look the connection point up again.
		/// </summary>
		IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers in the order they were added, one per outstanding Advise; null before the
		/// first add and again after the last remove or Dispose, and the remove accessors test this
		/// field rather than the connection point.
		/// </summary>
		ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means no connection is open; each add tests it to decide whether Init must run, and
		/// Dispose tests it to decide whether there is anything to tear down.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;
		#region Helper Functions

		/// <summary>
		/// Lazy setup reached only from the add accessors, under their lock and only while
		/// m_ConnectionPoint is null; it asks the container for the connection point matching the
		/// interface ID below and starts an empty helper list.
		/// </summary>
		void Init()
		{
			IConnectionPoint pCP = null;
			// The interface ID is assembled from raw bytes in the layout the Guid(byte[])
			// constructor expects; it must name the outgoing interface the COM source exposes,
			// otherwise no connection point is found.
			Guid IID_AppEvents = new Guid(new byte[] { 19, 68, 2, 0, 0, 0, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70 });
			// If the container has no connection point for this ID, the call fails through COM
			// interop and the exception leaves the add accessor, so the two assignments below do
			// not run.
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_AppEvents, out pCP);
			// Assigned only after the lookup returns, so a failed lookup leaves the field null and
			// the next add tries Init again.
			m_ConnectionPoint = pCP;
			// The list is created together with the connection point, so in the add paths both
			// fields are non-null by the time Advise is called.
			m_aEventSinkHelpers = new ArrayList();
		}		
		#endregion
		
		#region IAppEvents Members

		/// <summary>
		/// Each event below repeats this add/remove pattern and differs only in which
		/// AppEvents_SinkHelper field holds the handler and is compared on remove.
		/// </summary>
		public event AppEvents_NewWorkbookEventHandler NewWorkbook
		{
			add
			{
				// lock(this) serializes adds, removes and Dispose on this provider, so the null
				// test, Init, Advise and the list update act as one step for other threads.
				lock (this) 
				{
					// Reached on the first subscription and on the first one after the last remove
					// or after Dispose; the connection point must exist before Advise can be
					// called.
					if (m_ConnectionPoint == null)
						Init();
				
					// A new helper per handler, even when the same handler is added twice; each
					// one gets its own cookie and its own list entry.
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// Advise hands the helper to the COM source as a sink and returns the cookie
					// that identifies this connection; Unadvise later needs exactly this value.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					// Stored only after Advise returns; if Advise throws, the helper is neither
					// kept nor listed, and the handler is not attached.
					aEventSinkHelper.m_NewWorkbookDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					// Null when nothing was ever added or after the last handler was removed, in
					// which case removing any handler does nothing.
					if (m_aEventSinkHelpers != null)
					{
						// cnt is the count before anything is removed; it serves as both the loop
						// bound and the only-helper test below.
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Only this event's field is compared, so a helper added for another
							// event is skipped even if it holds an equal delegate; delegate Equals
							// compares both target and method.
							if (aEventSinkHelper.m_NewWorkbookDelegate != null && aEventSinkHelper.m_NewWorkbookDelegate.Equals(value))
							{
								// RemoveAt shifts the later entries down, which does not disturb
								// the scan because the loop breaks right after a match.
								m_aEventSinkHelpers.RemoveAt(index);
								// Ends the COM connection made by the matching add, using the
								// cookie that add stored in this helper.
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								// Example: with two helpers listed, cnt is 2, so the point stays
								// open; removing the remaining one later gives cnt 1, so the point
								// is released and both fields return to null.
								if (cnt == 1)
								{
									// Drops this wrapper's reference to the COM connection point
									// object before the field is cleared.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// Stops at the first match, so a handler added twice needs two
								// removes to drop both subscriptions.
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as NewWorkbook; the handler is kept in m_SheetSelectionChangeDelegate of
		/// its own helper.
		/// </summary>
		public event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange
		{
			add
			{
				lock (this) 
				{
					// If another event already opened the connection point, this add skips Init
					// and only takes a new cookie.
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetSelectionChangeDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						// The scan runs in insertion order, so when the same handler is listed
						// twice, the earliest-added helper is the one removed.
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_SheetSelectionChangeDelegate != null && aEventSinkHelper.m_SheetSelectionChangeDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_SheetBeforeDoubleClickDelegate.
		/// </summary>
		public event AppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// A second add of this event advises a second sink on the same connection
					// point rather than combining the two handlers into one delegate.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetBeforeDoubleClickDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// A helper added for another event has this field null, so it fails
							// the first test and Equals is never called on it.
							if (aEventSinkHelper.m_SheetBeforeDoubleClickDelegate != null && aEventSinkHelper.m_SheetBeforeDoubleClickDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_SheetBeforeRightClickDelegate.
		/// </summary>
		public event AppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick
		{
			add
			{
				lock (this) 
				{
					// Init runs at most once per open connection, because under the lock it is
					// reached only while m_ConnectionPoint is null.
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetBeforeRightClickDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_SheetBeforeRightClickDelegate != null && aEventSinkHelper.m_SheetBeforeRightClickDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								// cnt == 1 means this was the last helper of any event, not just
								// the last one for this event; removing it while handlers for
								// other events remain keeps the point open.
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_SheetActivateDelegate.
		/// </summary>
		public event AppEvents_SheetActivateEventHandler SheetActivate
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// The out cookie replaces the initial zero, which is only a placeholder until
					// Advise returns.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetActivateDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					// A remove that arrives before any add, or after Dispose, finds this field
					// null and returns without touching COM.
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// A handler that was never added here matches nothing, so the loop
							// ends without a change and without an error.
							if (aEventSinkHelper.m_SheetActivateDelegate != null && aEventSinkHelper.m_SheetActivateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_SheetDeactivateDelegate.
		/// </summary>
		public event AppEvents_SheetDeactivateEventHandler SheetDeactivate
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetDeactivateDelegate = value;
					// The list entry keeps the helper reachable from managed code, which the
					// remove accessors and Dispose need to find its cookie.
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_SheetDeactivateDelegate != null && aEventSinkHelper.m_SheetDeactivateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								// After the release, both fields are null, so any further remove
								// for any event exits at the null test until a new add opens the
								// point again.
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_SheetCalculateDelegate.
		/// </summary>
		public event AppEvents_SheetCalculateEventHandler SheetCalculate
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetCalculateDelegate = value;
					// The list grows by one per add, whichever event it is for; three adds across
					// different events give three entries and three cookies.
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Matching on this field alone means removing a SheetCalculate handler
							// can never unadvise a helper that was added through another event.
							if (aEventSinkHelper.m_SheetCalculateDelegate != null && aEventSinkHelper.m_SheetCalculateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_SheetChangeDelegate.
		/// </summary>
		public event AppEvents_SheetChangeEventHandler SheetChange
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// The helper is advised before its handler is assigned, so for a short time
					// the sink is connected while its field for this event is still null.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetChangeDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_SheetChangeDelegate != null && aEventSinkHelper.m_SheetChangeDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// The cookie comes from the helper just taken out of the list, so
								// each cookie is unadvised at most once by the remove accessors.
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookOpenDelegate.
		/// </summary>
		public event AppEvents_WorkbookOpenEventHandler WorkbookOpen
		{
			add
			{
				lock (this) 
				{
					// After Dispose, an add reaches this test with the field null and opens a new
					// connection, because the container reference is still held.
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookOpenDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookOpenDelegate != null && aEventSinkHelper.m_WorkbookOpenDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								// Example: adding a WorkbookOpen handler and a SheetChange handler
								// and then removing the WorkbookOpen one gives cnt 2 here, so the
								// SheetChange sink stays connected.
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookActivateDelegate.
		/// </summary>
		public event AppEvents_WorkbookActivateEventHandler WorkbookActivate
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookActivateDelegate = value;
					// Add appends at the end, so helper positions reflect the order in which
					// subscriptions were made across all events.
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// A null handler passed to remove never matches, because the stored
							// field must be non-null and Equals(null) is false for a delegate.
							if (aEventSinkHelper.m_WorkbookActivateDelegate != null && aEventSinkHelper.m_WorkbookActivateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookDeactivateDelegate.
		/// </summary>
		public event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate
		{
			add
			{
				lock (this) 
				{
					// The whole add, including Init, runs while the lock is held, so two threads
					// adding at once cannot both run Init.
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookDeactivateDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookDeactivateDelegate != null && aEventSinkHelper.m_WorkbookDeactivateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									// Clearing the list here, together with the connection point,
									// keeps the rule that both fields are null or both are set
									// after each completed remove.
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookBeforeCloseDelegate.
		/// </summary>
		public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookBeforeCloseDelegate = value;
					// The helper is listed only after both the cookie and the handler have been
					// stored in it.
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Only the handler reference is compared; the cookie plays no part in
							// finding the entry to remove.
							if (aEventSinkHelper.m_WorkbookBeforeCloseDelegate != null && aEventSinkHelper.m_WorkbookBeforeCloseDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookBeforeSaveDelegate.
		/// </summary>
		public event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// If Init succeeded but Advise throws, the connection point stays open with an
					// empty list until a later add succeeds or Dispose runs.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookBeforeSaveDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookBeforeSaveDelegate != null && aEventSinkHelper.m_WorkbookBeforeSaveDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								// When this is the only helper, the release happens after
								// Unadvise, so the cookie is given back while the point is still
								// referenced.
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookBeforePrintDelegate.
		/// </summary>
		public event AppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrint
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookBeforePrintDelegate = value;
					// The same delegate instance added for this event and for another event
					// produces two separate helpers, each matched only through its own event's
					// remove.
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Equal but separately created delegates for the same method and
							// target also match, so the remove does not require the same instance
							// that was added.
							if (aEventSinkHelper.m_WorkbookBeforePrintDelegate != null && aEventSinkHelper.m_WorkbookBeforePrintDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookNewSheetDelegate.
		/// </summary>
		public event AppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookNewSheetDelegate = value;
					// Nothing limits the list size; each add costs one helper and one COM
					// connection until it is removed or Dispose runs.
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookNewSheetDelegate != null && aEventSinkHelper.m_WorkbookNewSheetDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// Exiting here also skips the rest of the list, which matters
								// because after a release the list field is null.
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookAddinInstallDelegate.
		/// </summary>
		public event AppEvents_WorkbookAddinInstallEventHandler WorkbookAddinInstall
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// Advise is called while holding the lock, so a sink callback that tries to
					// add or remove on another thread waits until this add finishes.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookAddinInstallDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookAddinInstallDelegate != null && aEventSinkHelper.m_WorkbookAddinInstallDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									// After this point, the next add for any event repeats the
									// FindConnectionPoint lookup through Init.
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookAddinUninstallDelegate.
		/// </summary>
		public event AppEvents_WorkbookAddinUninstallEventHandler WorkbookAddinUninstall
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					// Only this one field is set on the new helper; all other delegate fields on
					// it are left as they are.
					aEventSinkHelper.m_WorkbookAddinUninstallDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// A helper added through WorkbookAddinInstall never matches here, even
							// if the same method handles both events.
							if (aEventSinkHelper.m_WorkbookAddinUninstallDelegate != null && aEventSinkHelper.m_WorkbookAddinUninstallDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WindowResizeDelegate.
		/// </summary>
		public event AppEvents_WindowResizeEventHandler WindowResize
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					// The handler is referenced from the helper, which is referenced from the
					// list, so it stays alive while subscribed.
					aEventSinkHelper.m_WindowResizeDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WindowResizeDelegate != null && aEventSinkHelper.m_WindowResizeDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								// Example: three helpers listed and this match at index 1 gives
								// cnt 3, so only that entry and its cookie go and two helpers
								// remain.
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WindowActivateDelegate.
		/// </summary>
		public event AppEvents_WindowActivateEventHandler WindowActivate
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WindowActivateDelegate = value;
					// Listing the helper is the last step, so a remove that runs after this add
					// always finds it.
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// The cast on the line above assumes that every list entry is an
							// AppEvents_SinkHelper, which holds because only the add accessors
							// insert into the list.
							if (aEventSinkHelper.m_WindowActivateDelegate != null && aEventSinkHelper.m_WindowActivateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WindowDeactivateDelegate.
		/// </summary>
		public event AppEvents_WindowDeactivateEventHandler WindowDeactivate
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// Each call returns its own cookie value, which lets Unadvise end this
					// subscription without affecting the others on the same point.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WindowDeactivateDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WindowDeactivateDelegate != null && aEventSinkHelper.m_WindowDeactivateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_SheetFollowHyperlinkDelegate.
		/// </summary>
		public event AppEvents_SheetFollowHyperlinkEventHandler SheetFollowHyperlink
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// The helper object itself is what the COM source holds as the sink, not the
					// handler delegate.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetFollowHyperlinkDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_SheetFollowHyperlinkDelegate != null && aEventSinkHelper.m_SheetFollowHyperlinkDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_SheetPivotTableUpdateDelegate.
		/// </summary>
		public event AppEvents_SheetPivotTableUpdateEventHandler SheetPivotTableUpdate
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_SheetPivotTableUpdateDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_SheetPivotTableUpdateDelegate != null && aEventSinkHelper.m_SheetPivotTableUpdateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								// Release happens only when the list held exactly one helper
								// before this removal, never based on the number of handlers for
								// this event alone.
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookPivotTableCloseConnectionDelegate.
		/// </summary>
		public event AppEvents_WorkbookPivotTableCloseConnectionEventHandler WorkbookPivotTableCloseConnection
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookPivotTableCloseConnectionDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// With no match across all cnt entries the loop simply ends, leaving
							// the list, the cookies and the connection point as they were.
							if (aEventSinkHelper.m_WorkbookPivotTableCloseConnectionDelegate != null && aEventSinkHelper.m_WorkbookPivotTableCloseConnectionDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookPivotTableOpenConnectionDelegate.
		/// </summary>
		public event AppEvents_WorkbookPivotTableOpenConnectionEventHandler WorkbookPivotTableOpenConnection
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// A failure in Advise leaves the list unchanged, so no entry ever holds a
					// cookie that was not returned by Advise.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookPivotTableOpenConnectionDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookPivotTableOpenConnectionDelegate != null && aEventSinkHelper.m_WorkbookPivotTableOpenConnectionDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookSyncDelegate.
		/// </summary>
		public event AppEvents_WorkbookSyncEventHandler WorkbookSync
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookSyncDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookSyncDelegate != null && aEventSinkHelper.m_WorkbookSyncDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// Called while the lock is held, in the same step as the RemoveAt
								// before it, so no other thread sees the list and the connection
								// state out of step.
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookBeforeXmlImportDelegate.
		/// </summary>
		public event AppEvents_WorkbookBeforeXmlImportEventHandler WorkbookBeforeXmlImport
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// Every add advises on the same connection point object, the one Init found;
					// only the sink and the cookie differ between them.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookBeforeXmlImportDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookBeforeXmlImportDelegate != null && aEventSinkHelper.m_WorkbookBeforeXmlImportDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookAfterXmlImportDelegate.
		/// </summary>
		public event AppEvents_WorkbookAfterXmlImportEventHandler WorkbookAfterXmlImport
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookAfterXmlImportDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Before-import and after-import handlers live in different fields, so
							// each remove finds only helpers added through its own event.
							if (aEventSinkHelper.m_WorkbookAfterXmlImportDelegate != null && aEventSinkHelper.m_WorkbookAfterXmlImportDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookBeforeXmlExportDelegate.
		/// </summary>
		public event AppEvents_WorkbookBeforeXmlExportEventHandler WorkbookBeforeXmlExport
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookBeforeXmlExportDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							// The null test before Equals keeps the comparison off helpers that
							// were added for other events.
							if (aEventSinkHelper.m_WorkbookBeforeXmlExportDelegate != null && aEventSinkHelper.m_WorkbookBeforeXmlExportDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookAfterXmlExportDelegate.
		/// </summary>
		public event AppEvents_WorkbookAfterXmlExportEventHandler WorkbookAfterXmlExport
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookAfterXmlExportDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookAfterXmlExportDelegate != null && aEventSinkHelper.m_WorkbookAfterXmlExportDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
								{
									// Same teardown as in the other events and in Dispose:
									// release, then clear both fields.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same pattern; the handler goes into m_WorkbookRowsetCompleteDelegate.
		/// </summary>
		public event AppEvents_WorkbookRowsetCompleteEventHandler WorkbookRowsetComplete
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					// The cookie is written to the helper right after Advise, before the handler,
					// so the helper can be unadvised as soon as it is listed.
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_WorkbookRowsetCompleteDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_WorkbookRowsetCompleteDelegate != null && aEventSinkHelper.m_WorkbookRowsetCompleteDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								if (cnt == 1)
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
			}
		}

		/// <summary>
		/// Same pattern as every event above; the handler goes into m_AfterCalculateDelegate.
		/// </summary>
		public event AppEvents_AfterCalculateEventHandler AfterCalculate
		{
			add
			{
				lock (this) 
				{
					if (m_ConnectionPoint == null)
						Init();
				
					AppEvents_SinkHelper aEventSinkHelper = new AppEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
					aEventSinkHelper.m_dwCookie = cookie;
					aEventSinkHelper.m_AfterCalculateDelegate = value;
					m_aEventSinkHelpers.Add(aEventSinkHelper);
				}
			}
			remove
			{
				lock (this) 
				{
					if (m_aEventSinkHelpers != null)
					{
						int cnt = m_aEventSinkHelpers.Count;
						for (int index = 0; index < cnt; index++)
						{
							AppEvents_SinkHelper aEventSinkHelper = (AppEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (aEventSinkHelper.m_AfterCalculateDelegate != null && aEventSinkHelper.m_AfterCalculateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
								// Example: if this AfterCalculate helper is the only one left, cnt
								// is 1, so after Unadvise the connection point is released and the
								// next add of any event runs Init again.
								if (cnt == 1)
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
			}
		}
		#endregion

		// constructor
		public AppEvents_EventProvider(object reference)
		{
			// The explicit cast throws InvalidCastException if the object is not an
			// IConnectionPointContainer; no connection point is looked up and nothing is advised
			// until the first add.
			m_ConnectionPointContainer = (IConnectionPointContainer)reference;
		}

		#region IDisposable Members

		/// <summary>
		/// Unadvises every sink still held and releases the connection point, as the last remove
		/// does, then suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			// Takes the same lock as the accessors, so no add or remove can run while the sinks
			// are being torn down.
			lock (this)
			{
				// Null when nothing was added or the last remove already released the point; a
				// second Dispose then does no COM work.
				if (m_ConnectionPoint != null)
				{
					// Unadvises each remaining cookie, whichever event its helper was added for;
					// afterwards the list is dropped rather than emptied.
					foreach (AppEvents_SinkHelper aEventSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					// With both fields null again, a later add on this provider opens a new
					// connection through Init.
					m_aEventSinkHelpers = null;
				}
			}
			// Runs outside the lock; it only tells the runtime not to call a finalizer for this
			// object.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
    #endregion
}
