/*
 * Cuts the running assembly's path just before the last occurrence of a resource string; if that
 * string is absent, Substring(0, -1) throws.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using g;

namespace App.Settings
{
	[LicenseProvider(typeof(App.Licensing.CipherLicenseProvider))]
	internal static class AppPaths
	{
		internal static string GetAppDirectory()
		{
			string location = Assembly.GetExecutingAssembly().Location;
			return location.Substring(0, location.LastIndexOf(ResourceStrings.GetString(2958)));
		}
	}
}
