// Stand-in for the licence server. It always refuses: its status answer is 0, and it grants no
// uses and no expiry date.
using System;

namespace LicenseService
{
    public static class LicenseServer
    {
        /// <summary>
        /// The server's answer to a status request: 0 refuses.
        /// </summary>
        public static int RequestStatus()
        {
            return 0;
        }

        /// <summary>
        /// What the server granted: the uses counted so far, the most uses, and the expiry date.
        /// </summary>
        public static void GetGrant(out int usedCount, out int maxCount, out DateTime expiryDate)
        {
            usedCount = 0;
            maxCount = 0;
            expiryDate = DateTime.MinValue;
        }
    }
}
