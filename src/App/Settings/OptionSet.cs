using System.ComponentModel;

namespace App.Settings
{
	/// <summary>
	/// The options that the settings dialog and SettingsStore.LoadOptions set; the conversion
	/// reads them.
	/// </summary>
	[LicenseProvider(typeof(App.Licensing.CipherLicenseProvider))]
	internal static class OptionSet
	{
		/// <summary>
		/// The two-item combo: a text is placed by the middle of its extents, or by its insertion
		/// point.
		/// </summary>
		internal enum OptionMode
		{
			Center,
			InsertionPoint
		}

		/// <summary>
		/// The three-item combo.
		/// </summary>
		internal enum OptionKind
		{
			Top,
			Center,
			Bottom
		}

		internal static OptionMode AnchorMode;

		internal static double PageWide;

		internal static string BufferValue;

		internal static string SecBuyao;

		internal static double ForwardValue;

		internal static double HScaleValue;

		internal static OptionKind VCellAlignment;

		internal static double VCellHeight;

		internal static int nDirAngle;
	}
}
