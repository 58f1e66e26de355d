using System.ComponentModel;

namespace App.Settings
{
	/// <summary>
	/// What the conversion keeps about the drawing and the sheet it writes.
	/// </summary>
	[LicenseProvider(typeof(App.Licensing.CipherLicenseProvider))]
	internal static class DrawingSettings
	{
		/// <summary>
		/// Where the table goes: a new workbook, in place of the current sheet, or onto a sheet
		/// added to the current workbook.
		/// </summary>
		internal enum ExcelSheetMode
		{
			NewWorkbook,
			ReplaceSheet,
			AddSheet
		}

		internal static string Filename;

		/// <summary>
		/// The selected texts' average height; the tolerances and column widths scale with it.
		/// </summary>
		internal static double AverageTextHeight;

		/// <summary>
		/// Edges closer than this many average heights fall into one row band.
		/// </summary>
		internal static double RowTolerance = 0.5;

		/// <summary>
		/// Edges closer than this many average heights fall into one column band.
		/// </summary>
		internal static double ColumnTolerance = 0.5;

		/// <summary>
		/// Excel column width for one average text height of drawn width.
		/// </summary>
		internal static double ColumnWidthScale = 1.0;

		/// <summary>
		/// 0 stores a cell as text only when Excel reinterprets it; 1 always stores text.
		/// </summary>
		internal static int TextFormatMode = 0;

		internal static ExcelSheetMode SheetMode = ExcelSheetMode.NewWorkbook;
	}
}
