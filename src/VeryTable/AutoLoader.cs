/*
 * Adds two AutoCAD commands that register this assembly for automatic loading, or remove that
 * registration. Both commands work under the current user's copy of the product registry root.
 * Install creates a subkey under an application list and writes four values into it. One of these
 * is the executing assembly's file path. Uninstall deletes that subkey tree when it finds it.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System.ComponentModel;

using App.Licensing;
using Startup;
using g;

namespace VeryTable
{
    [LicenseProvider(typeof(CipherLicenseProvider))]
    public class AutoLoader
    {
        const string RegAppName = "VeryTable";

        [CommandMethod("InstallVeryTable")]
        public void Install()
        {
            // When Check(32) is true, the command does nothing at all.
            if (ResourceStrings.Check(32)) return;

            string dbProdKey = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.RegistryProductRootKey;
            RegistryKey dbProdRoot = Registry.CurrentUser.OpenSubKey(dbProdKey);
            // The key is opened with write access, which the subkey creation that follows needs.
            RegistryKey rkAcadApps = dbProdRoot.OpenSubKey(ResourceStrings.Get(3942), true);
            string loadPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // CreateSubKey opens the key if it already exists, so running the install again
            // overwrites the same four values.
            RegistryKey kRxApp = rkAcadApps.CreateSubKey(ResourceStrings.Get(3970));
            kRxApp.SetValue(ResourceStrings.Get(3992), ResourceStrings.Get(4018), RegistryValueKind.String);
            kRxApp.SetValue(ResourceStrings.Get(4040), 14, RegistryValueKind.DWord);
            // The assembly's current location is stored, so moving the file afterwards leaves the
            // stored path pointing at the old place.
            kRxApp.SetValue(ResourceStrings.Get(4062), loadPath, RegistryValueKind.String);
            kRxApp.SetValue(ResourceStrings.Get(4078), 1, RegistryValueKind.DWord);
            // Keys are closed from the innermost outward.
            kRxApp.Close();
            rkAcadApps.Close();
            dbProdRoot.Close();

            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(ResourceStrings.Get(4096));
        }

        [CommandMethod("UninstallVeryTable")]
        public void Uninstall()
        {
            // The whole body runs only when Check(36) is true.
            if (ResourceStrings.Check(36))
            {
                string dbProdKey = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.RegistryProductRootKey;
                RegistryKey dbProdRoot = Registry.CurrentUser.OpenSubKey(dbProdKey);
                RegistryKey rkAcadApps = dbProdRoot.OpenSubKey(ResourceStrings.Get(4156), true);

                // Searches the subkey names for an exact, case-sensitive match before deleting
                // anything.
                string[] myKeys = rkAcadApps.GetSubKeyNames();
                foreach (string item in myKeys)
                    if (item.Equals(ResourceStrings.Get(4184)))
                    {
                        rkAcadApps.DeleteSubKeyTree(ResourceStrings.Get(4206));
                        rkAcadApps.Close();
                        dbProdRoot.Close();
                        // The removal path returns here without printing a message. The message at
                        // the end is printed only when no matching subkey was found.
                        return;
                    }
                rkAcadApps.Close();
                dbProdRoot.Close();

                Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(ResourceStrings.Get(4228));
            }
        }

        public AutoLoader()
        {
            LicenseManager.Validate(typeof(AutoLoader));
            Initializer.Initialize();
        }
    }
}
