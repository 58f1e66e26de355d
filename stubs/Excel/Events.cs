// Stand-in for Excel's interop API (namespace Microsoft.Office.Interop.Excel): the event
// interfaces, one delegate type an event, and the sink helpers that the four event providers in
// src/ advise. A sink helper holds its advise cookie and the one delegate it was made for; with
// no COM here, nothing raises the events.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Each delegate here takes no arguments; in the interop assembly most pass what the event
    /// concerns, as NewWorkbook passes the new workbook and SheetChange the sheet and the changed
    /// range.
    /// </summary>
    public delegate void AppEvents_NewWorkbookEventHandler();
    public delegate void AppEvents_SheetSelectionChangeEventHandler();
    public delegate void AppEvents_SheetBeforeDoubleClickEventHandler();
    public delegate void AppEvents_SheetBeforeRightClickEventHandler();
    public delegate void AppEvents_SheetActivateEventHandler();
    public delegate void AppEvents_SheetDeactivateEventHandler();
    public delegate void AppEvents_SheetCalculateEventHandler();
    public delegate void AppEvents_SheetChangeEventHandler();
    public delegate void AppEvents_WorkbookOpenEventHandler();
    public delegate void AppEvents_WorkbookActivateEventHandler();
    public delegate void AppEvents_WorkbookDeactivateEventHandler();
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler();
    public delegate void AppEvents_WorkbookBeforeSaveEventHandler();
    public delegate void AppEvents_WorkbookBeforePrintEventHandler();
    public delegate void AppEvents_WorkbookNewSheetEventHandler();
    public delegate void AppEvents_WorkbookAddinInstallEventHandler();
    public delegate void AppEvents_WorkbookAddinUninstallEventHandler();
    public delegate void AppEvents_WindowResizeEventHandler();
    public delegate void AppEvents_WindowActivateEventHandler();
    public delegate void AppEvents_WindowDeactivateEventHandler();
    public delegate void AppEvents_SheetFollowHyperlinkEventHandler();
    public delegate void AppEvents_SheetPivotTableUpdateEventHandler();
    public delegate void AppEvents_WorkbookPivotTableCloseConnectionEventHandler();
    public delegate void AppEvents_WorkbookPivotTableOpenConnectionEventHandler();
    public delegate void AppEvents_WorkbookSyncEventHandler();
    public delegate void AppEvents_WorkbookBeforeXmlImportEventHandler();
    public delegate void AppEvents_WorkbookAfterXmlImportEventHandler();
    public delegate void AppEvents_WorkbookBeforeXmlExportEventHandler();
    public delegate void AppEvents_WorkbookAfterXmlExportEventHandler();
    public delegate void AppEvents_WorkbookRowsetCompleteEventHandler();
    public delegate void AppEvents_AfterCalculateEventHandler();

    public delegate void ChartEvents_ActivateEventHandler();
    public delegate void ChartEvents_DeactivateEventHandler();
    public delegate void ChartEvents_ResizeEventHandler();
    /// <summary>
    /// The interop's mouse delegates pass the button, the shift state and x and y; these pass
    /// nothing.
    /// </summary>
    public delegate void ChartEvents_MouseDownEventHandler();
    public delegate void ChartEvents_MouseUpEventHandler();
    public delegate void ChartEvents_MouseMoveEventHandler();
    public delegate void ChartEvents_BeforeRightClickEventHandler();
    public delegate void ChartEvents_DragPlotEventHandler();
    public delegate void ChartEvents_DragOverEventHandler();
    public delegate void ChartEvents_BeforeDoubleClickEventHandler();
    public delegate void ChartEvents_SelectEventHandler();
    public delegate void ChartEvents_SeriesChangeEventHandler();
    public delegate void ChartEvents_CalculateEventHandler();

    /// <summary>
    /// The interop's BeforeRefresh passes a cancel flag by reference and AfterRefresh a success
    /// flag; these pass nothing.
    /// </summary>
    public delegate void RefreshEvents_BeforeRefreshEventHandler();
    public delegate void RefreshEvents_AfterRefreshEventHandler();

    public delegate void OLEObjectEvents_GotFocusEventHandler();
    public delegate void OLEObjectEvents_LostFocusEventHandler();

    public interface AppEvents_Event
    {
        event AppEvents_NewWorkbookEventHandler NewWorkbook;
        event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        event AppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
        event AppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick;
        event AppEvents_SheetActivateEventHandler SheetActivate;
        event AppEvents_SheetDeactivateEventHandler SheetDeactivate;
        event AppEvents_SheetCalculateEventHandler SheetCalculate;
        event AppEvents_SheetChangeEventHandler SheetChange;
        event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;
        event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        event AppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrint;
        event AppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet;
        event AppEvents_WorkbookAddinInstallEventHandler WorkbookAddinInstall;
        event AppEvents_WorkbookAddinUninstallEventHandler WorkbookAddinUninstall;
        event AppEvents_WindowResizeEventHandler WindowResize;
        event AppEvents_WindowActivateEventHandler WindowActivate;
        event AppEvents_WindowDeactivateEventHandler WindowDeactivate;
        event AppEvents_SheetFollowHyperlinkEventHandler SheetFollowHyperlink;
        event AppEvents_SheetPivotTableUpdateEventHandler SheetPivotTableUpdate;
        event AppEvents_WorkbookPivotTableCloseConnectionEventHandler WorkbookPivotTableCloseConnection;
        event AppEvents_WorkbookPivotTableOpenConnectionEventHandler WorkbookPivotTableOpenConnection;
        event AppEvents_WorkbookSyncEventHandler WorkbookSync;
        event AppEvents_WorkbookBeforeXmlImportEventHandler WorkbookBeforeXmlImport;
        event AppEvents_WorkbookAfterXmlImportEventHandler WorkbookAfterXmlImport;
        event AppEvents_WorkbookBeforeXmlExportEventHandler WorkbookBeforeXmlExport;
        event AppEvents_WorkbookAfterXmlExportEventHandler WorkbookAfterXmlExport;
        event AppEvents_WorkbookRowsetCompleteEventHandler WorkbookRowsetComplete;
        event AppEvents_AfterCalculateEventHandler AfterCalculate;
    }

    /// <summary>
    /// The provider adds and removes handlers by these methods.
    /// </summary>
    public interface RefreshEvents_Event
    {
        /// <summary>
        /// The interop declares BeforeRefresh and AfterRefresh as events of this interface; here
        /// they are ordinary methods bearing the names C# gives an event's accessors.
        /// </summary>
        void add_BeforeRefresh(RefreshEvents_BeforeRefreshEventHandler f);
        void remove_BeforeRefresh(RefreshEvents_BeforeRefreshEventHandler f);
        void add_AfterRefresh(RefreshEvents_AfterRefreshEventHandler f);
        void remove_AfterRefresh(RefreshEvents_AfterRefreshEventHandler f);
    }

    /// <summary>
    /// The provider adds and removes handlers by these methods.
    /// </summary>
    public interface OLEObjectEvents_Event
    {
        /// <summary>
        /// As with the refresh interface, the interop declares GotFocus and LostFocus as events,
        /// not as these methods.
        /// </summary>
        void add_GotFocus(OLEObjectEvents_GotFocusEventHandler f);
        void remove_GotFocus(OLEObjectEvents_GotFocusEventHandler f);
        void add_LostFocus(OLEObjectEvents_LostFocusEventHandler f);
        void remove_LostFocus(OLEObjectEvents_LostFocusEventHandler f);
    }

    /// <summary>
    /// The interop's sink helper implements the event source interface and forwards each callback
    /// to its delegate field; this one implements nothing and only stores the cookie and the
    /// delegates.
    /// </summary>
    public sealed class AppEvents_SinkHelper
    {
        public int m_dwCookie;
        public AppEvents_NewWorkbookEventHandler m_NewWorkbookDelegate;
        public AppEvents_SheetSelectionChangeEventHandler m_SheetSelectionChangeDelegate;
        public AppEvents_SheetBeforeDoubleClickEventHandler m_SheetBeforeDoubleClickDelegate;
        public AppEvents_SheetBeforeRightClickEventHandler m_SheetBeforeRightClickDelegate;
        public AppEvents_SheetActivateEventHandler m_SheetActivateDelegate;
        public AppEvents_SheetDeactivateEventHandler m_SheetDeactivateDelegate;
        public AppEvents_SheetCalculateEventHandler m_SheetCalculateDelegate;
        public AppEvents_SheetChangeEventHandler m_SheetChangeDelegate;
        public AppEvents_WorkbookOpenEventHandler m_WorkbookOpenDelegate;
        public AppEvents_WorkbookActivateEventHandler m_WorkbookActivateDelegate;
        public AppEvents_WorkbookDeactivateEventHandler m_WorkbookDeactivateDelegate;
        public AppEvents_WorkbookBeforeCloseEventHandler m_WorkbookBeforeCloseDelegate;
        public AppEvents_WorkbookBeforeSaveEventHandler m_WorkbookBeforeSaveDelegate;
        public AppEvents_WorkbookBeforePrintEventHandler m_WorkbookBeforePrintDelegate;
        public AppEvents_WorkbookNewSheetEventHandler m_WorkbookNewSheetDelegate;
        public AppEvents_WorkbookAddinInstallEventHandler m_WorkbookAddinInstallDelegate;
        public AppEvents_WorkbookAddinUninstallEventHandler m_WorkbookAddinUninstallDelegate;
        public AppEvents_WindowResizeEventHandler m_WindowResizeDelegate;
        public AppEvents_WindowActivateEventHandler m_WindowActivateDelegate;
        public AppEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
        public AppEvents_SheetFollowHyperlinkEventHandler m_SheetFollowHyperlinkDelegate;
        public AppEvents_SheetPivotTableUpdateEventHandler m_SheetPivotTableUpdateDelegate;
        public AppEvents_WorkbookPivotTableCloseConnectionEventHandler m_WorkbookPivotTableCloseConnectionDelegate;
        public AppEvents_WorkbookPivotTableOpenConnectionEventHandler m_WorkbookPivotTableOpenConnectionDelegate;
        public AppEvents_WorkbookSyncEventHandler m_WorkbookSyncDelegate;
        public AppEvents_WorkbookBeforeXmlImportEventHandler m_WorkbookBeforeXmlImportDelegate;
        public AppEvents_WorkbookAfterXmlImportEventHandler m_WorkbookAfterXmlImportDelegate;
        public AppEvents_WorkbookBeforeXmlExportEventHandler m_WorkbookBeforeXmlExportDelegate;
        public AppEvents_WorkbookAfterXmlExportEventHandler m_WorkbookAfterXmlExportDelegate;
        public AppEvents_WorkbookRowsetCompleteEventHandler m_WorkbookRowsetCompleteDelegate;
        public AppEvents_AfterCalculateEventHandler m_AfterCalculateDelegate;
    }

    public sealed class ChartEvents_SinkHelper
    {
        public int m_dwCookie;
        public ChartEvents_ActivateEventHandler m_ActivateDelegate;
        public ChartEvents_DeactivateEventHandler m_DeactivateDelegate;
        public ChartEvents_ResizeEventHandler m_ResizeDelegate;
        public ChartEvents_MouseDownEventHandler m_MouseDownDelegate;
        public ChartEvents_MouseUpEventHandler m_MouseUpDelegate;
        public ChartEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public ChartEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public ChartEvents_DragPlotEventHandler m_DragPlotDelegate;
        public ChartEvents_DragOverEventHandler m_DragOverDelegate;
        public ChartEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
        public ChartEvents_SelectEventHandler m_SelectDelegate;
        public ChartEvents_SeriesChangeEventHandler m_SeriesChangeDelegate;
        public ChartEvents_CalculateEventHandler m_CalculateDelegate;
    }

    public sealed class RefreshEvents_SinkHelper
    {
        public int m_dwCookie;
        public RefreshEvents_BeforeRefreshEventHandler m_BeforeRefreshDelegate;
        public RefreshEvents_AfterRefreshEventHandler m_AfterRefreshDelegate;
    }

    public sealed class OLEObjectEvents_SinkHelper
    {
        public int m_dwCookie;
        public OLEObjectEvents_GotFocusEventHandler m_GotFocusDelegate;
        public OLEObjectEvents_LostFocusEventHandler m_LostFocusDelegate;
    }
}
