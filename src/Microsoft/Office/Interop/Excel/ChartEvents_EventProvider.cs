using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	///		Wraps the COM Connection Point of the chart events. For each handler that is added,
	///		a sink helper is advised to the connection point; when a handler is removed, its
	///		sink helper is unadvised, and the connection point is released once the last
	///		handler is gone.
	/// </summary>
	internal sealed partial class ChartEvents_EventProvider : ChartEvents_Event, IDisposable
	{
		/// <summary>
		///		Container that provides the connection points of the event source
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		///		ArrayList that holds the m_EventSinkHelpers
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		///		Interface used to provide the Advise and Unadvise for the event
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		///		Locates the connection point for the chart events and creates the helper list
		/// </summary>
		private void Init()
		{
			// Holds the Connection Point between the events and the implementations of the events and the
			// IConnectionPointContainer
			IConnectionPoint ConnectionPoint = null;

			// Holds the GUID for the actual event
			Guid IID_DChartEvents = new Guid("0002440F-0000-0000-C000-000000000046");

			// Fills the IConnectionPoint
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_DChartEvents, out
				ConnectionPoint);

			// Holds the Connection Point for the event and the information needed for sinking and firing events.
			m_ConnectionPoint = ConnectionPoint;

			// Holds the event methods
			m_aEventSinkHelpers = new ArrayList();

		}

		/// <summary>
		///		Adds the event 'Activate' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_ActivateEventHandler Activate
		{
			// Each add creates its own sink helper and its own Advise, so adding the same delegate
			// twice gives two cookies, and the handler is called twice per event.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock on this is shared by every add and remove accessor, so the helper list,
				// the connection point and Init stay consistent across all thirteen events.
				try
				{
					// If this is the first event being added, then call the init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// The connection point is null before the first add and again after the
						// last helper is removed, so an add after a full removal looks up the
						// connection point again.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler Activate
					aHelper.m_ActivateDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first helper whose Activate delegate equals the value is removed. If
			// nothing matches, or the list is null, nothing happens.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// Monitor.Exit in the finally block frees the lock even when Unadvise or
				// ReleaseComObject throws.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_ActivateDelegate !=
								null && aHelper.m_ActivateDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// iCount was read before RemoveAt, so a value above one means
									// other helpers remain. Leaving here also keeps the loop from
									// reading past the shortened list. For example, with 3 helpers
									// and a match at index 0, 2 remain and the connection point is
									// kept.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'Deactivate' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_DeactivateEventHandler Deactivate
		{
			// Deactivate follows the same pattern as Activate: one helper and one Advise cookie
			// for each handler added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// This step is reached only when no helper is advised, either on the first
						// add or after the last remove.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler Deactivate
					aHelper.m_DeactivateDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first helper holding an equal Deactivate delegate is unadvised. No match
			// leaves everything unchanged.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The finally block frees the lock even if the COM calls throw.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_DeactivateDelegate !=
								null && aHelper.m_DeactivateDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// With iCount above one, other helpers, possibly for other
									// events, still use the connection point, so it is kept.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'Resize' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_ResizeEventHandler Resize
		{
			// Resize follows the same pattern: a new helper and Advise cookie for every handler
			// added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// The connection point is located again only when none is currently held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler OnResize
					aHelper.m_ResizeDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching Resize helper is removed on each call.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_ResizeDelegate !=
								null && aHelper.m_ResizeDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// The release below runs only when the removed helper was the
									// last one of any event type.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'MouseDown' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_MouseDownEventHandler MouseDown
		{
			// MouseDown follows the same pattern: one helper and one cookie for each handler
			// added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler MouseDown
					aHelper.m_MouseDownDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching MouseDown helper is removed. No match leaves everything
			// unchanged.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_MouseDownDelegate !=
								null && aHelper.m_MouseDownDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// With iCount above one, other helpers remain, so the
									// connection point stays.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}
							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'MouseUp' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_MouseUpEventHandler MouseUp
		{
			// MouseUp follows the same pattern: one helper and one cookie for each handler added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler MouseUp
					aHelper.m_MouseUpDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching MouseUp helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_MouseUpDelegate !=
								null && aHelper.m_MouseUpDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// The release below happens only when this helper was the last
									// one in the list.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'MouseMove' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_MouseMoveEventHandler MouseMove
		{
			// MouseMove follows the same pattern: one helper and one cookie for each handler
			// added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler MouseMove
					aHelper.m_MouseMoveDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching MouseMove helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_MouseMoveDelegate !=
								null && aHelper.m_MouseMoveDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// With iCount above one, other helpers remain, so the
									// connection point stays.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'BeforeRightClick' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_BeforeRightClickEventHandler BeforeRightClick
		{
			// BeforeRightClick follows the same pattern: one helper and one cookie for each
			// handler added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler BeforeRightClick
					aHelper.m_BeforeRightClickDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching BeforeRightClick helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_BeforeRightClickDelegate !=
								null && aHelper.m_BeforeRightClickDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// The release below happens only when this helper was the last
									// one in the list.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'DragPlot' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_DragPlotEventHandler DragPlot
		{
			// DragPlot follows the same pattern: one helper and one cookie for each handler added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler DragPlot
					aHelper.m_DragPlotDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching DragPlot helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_DragPlotDelegate !=
								null && aHelper.m_DragPlotDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// With iCount above one, other helpers remain, so the
									// connection point stays.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'DragOver' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_DragOverEventHandler DragOver
		{
			// DragOver follows the same pattern: one helper and one cookie for each handler added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler DragOver
					aHelper.m_DragOverDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching DragOver helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_DragOverDelegate !=
								null && aHelper.m_DragOverDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// The release below happens only when this helper was the last
									// one in the list.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'BeforeDoubleClick' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_BeforeDoubleClickEventHandler BeforeDoubleClick
		{
			// BeforeDoubleClick follows the same pattern: one helper and one cookie for each
			// handler added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler BeforeDoubleClick
					aHelper.m_BeforeDoubleClickDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching BeforeDoubleClick helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_BeforeDoubleClickDelegate !=
								null && aHelper.m_BeforeDoubleClickDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// With iCount above one, other helpers remain, so the
									// connection point stays.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'Select' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_SelectEventHandler Select
		{
			// Select follows the same pattern: one helper and one cookie for each handler added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler Select
					aHelper.m_SelectDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching Select helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_SelectDelegate !=
								null && aHelper.m_SelectDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// The release below happens only when this helper was the last
									// one in the list.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'SeriesChange' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_SeriesChangeEventHandler SeriesChange
		{
			// SeriesChange follows the same pattern: one helper and one cookie for each handler
			// added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler SeriesChange
					aHelper.m_SeriesChangeDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching SeriesChange helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_SeriesChangeDelegate !=
								null && aHelper.m_SeriesChangeDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// With iCount above one, other helpers remain, so the
									// connection point stays.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}

							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Adds the event 'Calculate' to IID_DChart from the ChartEvents interface.
		/// </summary>
		public event ChartEvents_CalculateEventHandler Calculate
		{
			// Calculate follows the same pattern: one helper and one cookie for each handler
			// added.
			add
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// This lock is shared with all other event accessors.
				try
				{
					// If this is the first event being added, call init to preset the IConnectionPoints for IID_DchartEvents
					if (m_ConnectionPoint == null)
					{
						// Init runs only while no connection point is held.
						Init();
					}

					// Creates EventSinkHelper
					ChartEvents_SinkHelper aHelper = new ChartEvents_SinkHelper();

					// Holds the advise cookie
					int iCookie = 0;

					// Adds the new EventSinkHelper to the IConnectionPoint
					m_ConnectionPoint.Advise(aHelper, out iCookie);

					// Sets the Event Sink Helper Cookie to the current cookie
					aHelper.m_dwCookie = iCookie;

					// Sets the Event Handler Calculate
					aHelper.m_CalculateDelegate = value;

					// Adds the newly created Event Sink Helper to the Event Helper Collection
					m_aEventSinkHelpers.Add(aHelper);
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
			// Only the first matching Calculate helper is removed.
			remove
			{
				// Locks the thread
				System.Threading.Monitor.Enter(this);
				// The lock is freed in finally, even on a COM failure.
				try
				{
					// If there is an EventHelperList:
					if (m_aEventSinkHelpers != null)
					{
						// Sets the count to the size of the array to loop through each item
						int iCount = m_aEventSinkHelpers.Count;

						// Sets the current variable to zero. (The loop starter)
						int iCurrent = 0;

						// Loops through each counter
						while(iCurrent < iCount)
						{
							// Holds the current helper
							ChartEvents_SinkHelper aHelper = (ChartEvents_SinkHelper)
								m_aEventSinkHelpers[iCurrent];

							// If the current helper holds the delegate being removed:
							if (aHelper.m_CalculateDelegate !=
								null && aHelper.m_CalculateDelegate.Equals(value))
							{
								// removes the helper
								m_aEventSinkHelpers.RemoveAt(iCurrent);

								// fires the unadvise
								m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);

								// breaks if the count is over one.
								if (iCount>1)
								{
									// The release below happens only when this helper was the last
									// one in the list.
									break;
								}
								else
								{
									// Releases the control. COM release
									Marshal.ReleaseComObject(m_ConnectionPoint);

									// Sets the connectionpoint to null, as it is empty.
									m_ConnectionPoint = null;

									// Makes the event collection null, as it is now empty
									m_aEventSinkHelpers = null;

									// breaks
									break;
								}
							}

							// Increments current iteration number by one
							iCurrent++;

						}
						// End - loop
					}
				}
				finally
				{
					// Unlocks the thread
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		///		Constructor
		/// </summary>
		/// <param name="objObjectWithConnectionPoints">
		///		The object with connection points referenced.
		/// </param>
		public ChartEvents_EventProvider (object objObjectWithConnectionPoints) {
			// This call runs before the container is stored, so it has already happened by the
			// time any event accessor runs.
			Startup.Initializer.Initialize();
			// The cast throws InvalidCastException if the object does not expose
			// IConnectionPointContainer, so no provider is built for such an object. The
			// connection point itself is looked up lazily on the first add.
			m_ConnectionPointContainer =
				(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objObjectWithConnectionPoints;
		}

		/// <summary>
		///		Disposer
		/// </summary>
		public void Dispose()
		{
			// The finalize-side cleanup runs here first. The call below then stops the garbage
			// collector from running it a second time.
			Finalize();
			// This must follow the cleanup call, so that a failed cleanup still leaves the
			// finalizer registered.
			System.GC.SuppressFinalize(this);
		}
	}
}
