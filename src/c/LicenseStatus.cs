using System;
using System.ComponentModel;

using App.Licensing;
using LicenseService;
using Startup;

namespace c
{
    /// <summary>
    /// What the licence server granted: the uses counted so far, the most uses, and the expiry
    /// date. Convert refuses a run past either limit.
    /// </summary>
    [LicenseProvider(typeof(CipherLicenseProvider))]
    internal class LicenseStatus
    {
        static LicenseStatus s_instance;

        int m_usedCount;
        int m_maxCount;
        DateTime m_expiryDate;

        LicenseStatus()
        {
            LicenseManager.Validate(typeof(LicenseStatus));
            Initializer.Initialize();
            LicenseServer.GetGrant(out m_usedCount, out m_maxCount, out m_expiryDate);
        }

        internal static LicenseStatus GetInstance()
        {
            if (s_instance == null) s_instance = new LicenseStatus();
            return s_instance;
        }

        internal int UsedCount()
        {
            return m_usedCount;
        }

        internal int MaxCount()
        {
            return m_maxCount;
        }

        internal DateTime ExpiryDate()
        {
            return m_expiryDate;
        }
    }
}
