namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	///		Defines the event methods for the Chart class.
	/// </summary>
	public interface ChartEvents_Event
	{
		/// <summary>
		///		Occurs when the chart is activated.
		/// </summary>
		event ChartEvents_ActivateEventHandler Activate;

		/// <summary>
		///		Occurs when the chart is deactivated.
		/// </summary>
		event ChartEvents_DeactivateEventHandler Deactivate;

		/// <summary>
		///		Occurs when the chart is resized or its chart area is changed.
		/// </summary>
		event ChartEvents_ResizeEventHandler Resize;

		/// <summary>
		///		Occurs when the mouse button goes down over the chart.
		/// </summary>
		event ChartEvents_MouseDownEventHandler MouseDown;

		/// <summary>
		///		Occurs when the mouse button goes up over the chart.
		/// </summary>
		event ChartEvents_MouseUpEventHandler MouseUp;

		/// <summary>
		///		Occurs when the mouse is moved over a chart.
		/// </summary>
		event ChartEvents_MouseMoveEventHandler MouseMove;

		/// <summary>
		///		Occurs when a shortcut menu is displayed with a right-click.
		/// </summary>
		event ChartEvents_BeforeRightClickEventHandler BeforeRightClick;

		/// <summary>
		///		Not currently in use.
		/// </summary>
		event ChartEvents_DragPlotEventHandler DragPlot;

		/// <summary>
		///		Not currently in use.
		/// </summary>
		event ChartEvents_DragOverEventHandler DragOver;

		/// <summary>
		///		Occurs when the chart is double-clicked.
		/// </summary>
		event ChartEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;

		/// <summary>
		///		Occurs when an object is selected over the chart.
		/// </summary>
		event ChartEvents_SelectEventHandler Select;

		/// <summary>
		///		Occurs when a new data point is selected in the chart.
		/// </summary>
		event ChartEvents_SeriesChangeEventHandler SeriesChange;

		/// <summary>
		///		Occurs after the chart is recalculated.
		/// </summary>
		event ChartEvents_CalculateEventHandler Calculate;
	}
}
