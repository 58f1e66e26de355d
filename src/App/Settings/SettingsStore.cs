/*
 * Keeps one XML settings file in memory, loaded by the static constructor from the application
 * directory on first use. GetValue reads a node's text; SetValue replaces it and saves the whole
 * file at once. LoadOptions fills OptionSet from nine keys, parsing numbers and enum indexes with
 * Convert, so unparsable text throws.
 */
using System;
using System.Xml;
using System.ComponentModel;
using g;

namespace App.Settings
{
	[LicenseProvider(typeof(App.Licensing.CipherLicenseProvider))]
	internal static class SettingsStore
	{
		static SettingsStore()
		{
			Startup.Initializer.Initialize();
			SettingsStore.document = new XmlDocument();
			// With no resolver, Load does not fetch external DTDs or entities that the file
			// references.
			SettingsStore.document.XmlResolver = null;
			SettingsStore.filePath = AppPaths.GetAppDirectory() + ResourceStrings.GetString(2598);
			// A missing or malformed file makes Load throw here, so every later use of the class
			// throws TypeInitializationException.
			SettingsStore.document.Load(SettingsStore.filePath);
		}

		internal static void SetValue(string key, string value)
		{
			// The key is an XPath relative to the root element. If nothing matches, xmlNode is
			// null and the next line throws.
			XmlNode xmlNode = SettingsStore.document.DocumentElement.SelectSingleNode(key);
			xmlNode.InnerText = value;
			SettingsStore.document.Save(SettingsStore.filePath);
		}

		internal static string GetValue(string key)
		{
			XmlNode xmlNode = SettingsStore.document.DocumentElement.SelectSingleNode(key);
			return xmlNode.InnerText;
		}

		internal static void LoadOptions()
		{
			OptionSet.AnchorMode = (OptionSet.OptionMode)Convert.ToInt32(SettingsStore.GetValue(ResourceStrings.GetString(2624)));
			OptionSet.PageWide = Convert.ToDouble(SettingsStore.GetValue(ResourceStrings.GetString(2658)));
			OptionSet.BufferValue = SettingsStore.GetValue(ResourceStrings.GetString(2680));
			OptionSet.SecBuyao = SettingsStore.GetValue(ResourceStrings.GetString(2712)).Replace(ResourceStrings.GetString(2752), ResourceStrings.GetString(2760));
			OptionSet.ForwardValue = Convert.ToDouble(SettingsStore.GetValue(ResourceStrings.GetString(2766)));
			OptionSet.HScaleValue = Convert.ToDouble(SettingsStore.GetValue(ResourceStrings.GetString(2804)));
			OptionSet.VCellAlignment = (OptionSet.OptionKind)Convert.ToInt32(SettingsStore.GetValue(ResourceStrings.GetString(2842)));
			OptionSet.VCellHeight = Convert.ToDouble(SettingsStore.GetValue(ResourceStrings.GetString(2868)));
			OptionSet.nDirAngle = Convert.ToInt32(SettingsStore.GetValue(ResourceStrings.GetString(2922)));
		}

		private static readonly XmlDocument document;

		private static readonly string filePath;
	}
}
