using System.ComponentModel;

namespace App.Settings
{
	[LicenseProvider(typeof(App.Licensing.CipherLicenseProvider))]
	internal static class WebLinks
	{
		/// <summary>
		/// The author's blog, opened from the dialog's link.
		/// </summary>
		internal static string GetBlogUrl()
		{
			return "https://blog.example/";
		}
	}
}
