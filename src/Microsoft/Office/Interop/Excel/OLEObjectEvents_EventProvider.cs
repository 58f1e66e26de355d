/*
 * Bridges managed GotFocus and LostFocus handlers to a COM source's connection point. The
 * constructor keeps the source as a connection point container, and the first add finds the
 * connection point and creates the sink list. Each add advises a new OLEObjectEvents_SinkHelper
 * that carries one handler and its cookie, and each remove unadvises the first sink holding an
 * equal handler. When the last sink goes, or on Dispose, the connection point is released and both
 * fields return to null, so a later add starts over. Adds, removes and Dispose all hold a Monitor
 * lock on the instance.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Excel = Microsoft.Office.Interop.Excel;
using Autodesk.AutoCAD.Geometry;
using System.Threading;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.EditorInput;
using acApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Microsoft.Office.Interop.Excel;
namespace Microsoft.Office.Interop.Excel
{
    internal sealed class OLEObjectEvents_EventProvider : OLEObjectEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor. Init later asks it for the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler. It is null whenever m_ConnectionPoint is null,
        /// since Init sets both and they are cleared together.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;     
        /// <summary>
        /// The add methods call this under the lock, and only while no connection point is held. It
        /// looks up the connection point for the sink interface ID and starts an empty sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            Guid IID_Sink = new Guid("00024410-0000-0000-C000-000000000046");
            // This is the first use of the container, so a null pSource given to the constructor
            // only fails here, as a NullReferenceException.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_Sink, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public void add_GotFocus(OLEObjectEvents_GotFocusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null) this.Init();
                OLEObjectEvents_SinkHelper pSinkHelper = new OLEObjectEvents_SinkHelper();
                int cookie = 0;
                // Advise returns the cookie that remove and Dispose later pass to Unadvise. Adding
                // the same handler twice creates two sinks with different cookies.
                this.m_ConnectionPoint.Advise(pSinkHelper, out cookie);
                pSinkHelper.m_dwCookie = cookie;
                pSinkHelper.m_GotFocusDelegate = handler;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_GotFocus(OLEObjectEvents_GotFocusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int eventSinkCount = this.m_aEventSinkHelpers.Count;
                    // Only the first sink with an equal handler is removed, so a handler added
                    // twice needs two removes. Sinks that hold only a LostFocus handler fail the
                    // null check and are skipped.
                    for (int index = 0; index < eventSinkCount; index++)
                    {
                        OLEObjectEvents_SinkHelper pSinkHelper = (OLEObjectEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((pSinkHelper.m_GotFocusDelegate != null) && (pSinkHelper.m_GotFocusDelegate.Equals(handler) == true))
                        {
                            // The break below ends the loop right after RemoveAt, so the shifted
                            // indices are never read.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // eventSinkCount was taken before RemoveAt, so a value of 1 means the
                            // list is now empty. With two sinks, removing one keeps the connection
                            // point for the other.
                            if (eventSinkCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }      
        public void add_LostFocus(OLEObjectEvents_LostFocusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null) this.Init();
                OLEObjectEvents_SinkHelper pSinkHelper = new OLEObjectEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(pSinkHelper, out cookie);
                pSinkHelper.m_dwCookie = cookie;
                pSinkHelper.m_LostFocusDelegate = handler;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_LostFocus(OLEObjectEvents_LostFocusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int eventSinkCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < eventSinkCount; index++)
                    {
                        OLEObjectEvents_SinkHelper pSinkHelper = (OLEObjectEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Matches on the LostFocus delegate in the same way that remove_GotFocus
                        // matches on the GotFocus delegate.
                        if ((pSinkHelper.m_LostFocusDelegate != null) && (pSinkHelper.m_LostFocusDelegate.Equals(handler) == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            if (eventSinkCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public OLEObjectEvents_EventProvider(Object pSource)
        {
            // The cast throws InvalidCastException if pSource does not expose
            // IConnectionPointContainer. No connection is made until the first add.
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pSource;
        }
        public void Dispose()
        {
            // Unadvises every sink still held and releases the connection point, as the last
            // remove does.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means nothing was added or every sink is already gone,
                // so a second Dispose does nothing.
                if (this.m_ConnectionPoint != null)
                {
                    foreach (OLEObjectEvents_SinkHelper pSinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
