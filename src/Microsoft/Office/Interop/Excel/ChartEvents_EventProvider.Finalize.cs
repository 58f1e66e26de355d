using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	internal sealed partial class ChartEvents_EventProvider
	{
		/// <summary>
		///		Unadvises every sink helper still held and releases the connection point. Dispose
		///		calls it, under the same lock as the add and remove accessors.
		/// </summary>
		private void Finalize()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// The connection point is null before the first add and after the last remove,
				// and then no sink is advised.
				if (m_ConnectionPoint != null)
				{
					foreach (ChartEvents_SinkHelper aHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
