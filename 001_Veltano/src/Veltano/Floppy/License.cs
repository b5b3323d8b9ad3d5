/*
 * Holds process-wide license state in a lazily created shared instance. bAuthorizedLicense(string)
 * sets the authorized and simulation flags from a key, the read-only properties expose those
 * flags, and bReset clears authorization.
 */
using System;

namespace Veltano.Floppy
{
    internal class License
    {
        private static License m_xGlobalsInstance = null;
        private bool m_bIsAuthorized = false;
        private bool m_bIsSimulationLicense = false;

        public License()
        {
            // A new instance starts out authorized, before any key has been checked.
            m_bIsAuthorized = true;
        }
        ~License()
        { }
        public static License xGetInstance()
        {
            if (m_xGlobalsInstance == null)
                m_xGlobalsInstance = new License();
            return m_xGlobalsInstance;
        }
        public bool bAuthorizedLicense()
        {
            bool bRetVal = false;
            bRetVal = true;
            return bRetVal;
        }
        public bool bAuthorizedLicense(string prm_strLicense)
        {
            // The input is lowercased before comparison, so its case does not matter; this branch
            // also applies only before a fixed cutoff date, and a null key throws.
            if (DateTime.Now < new DateTime(2016, 6, 1) && prm_strLicense.ToLower() == "<production-license-key>")
            {
                m_bIsAuthorized = true;
                m_bIsSimulationLicense = false;
                return true;
            }
            else if (prm_strLicense.ToLower() == "<simulation-license-key>") //-- Lisans for ICR & ER
            {
                m_bIsAuthorized = true;
                m_bIsSimulationLicense = true;
                return true;
            }
            else
            {
                // A rejected key leaves m_bIsSimulationLicense as it was.
                m_bIsAuthorized = false;
                return false;
            }
        }

        public bool bIsAuthorized
        {
            get { return m_bIsAuthorized; }
        }
        public bool bIsSimulationLicense
        {
            get { return m_bIsSimulationLicense; }
        }

        public bool bReset()
        {
            m_bIsAuthorized = false;
            // m_bIsAuthorized was just set to false, so this always returns true; the simulation
            // flag is not cleared.
            return !m_bIsAuthorized;
        }
    }
}
