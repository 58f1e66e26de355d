using System.ComponentModel;

using App.Licensing;
using LicenseService;

namespace c
{
    /// <summary>
    /// The product's name and version, and the licence server's last answer.
    /// </summary>
    [LicenseProvider(typeof(CipherLicenseProvider))]
    internal static class ProductInfo
    {
        // -1 while the licence server has not answered; then its answer, where 0 refuses.
        static volatile int s_status = -1;

        internal static int GetStatus()
        {
            return s_status;
        }

        /// <summary>
        /// Asks the licence server; Convert runs this on a thread of its own.
        /// </summary>
        internal static void RefreshStatus()
        {
            s_status = LicenseServer.RequestStatus();
        }

        internal static string FormatVersion(string v)
        {
            return "\nVeryTable " + v + "\n";
        }
    }
}
