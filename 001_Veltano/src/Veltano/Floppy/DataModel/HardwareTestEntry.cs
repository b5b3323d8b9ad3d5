using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// No class interface is generated; COM clients use only the IHardwareTestEntry members.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class HardwareTestEntry : IHardwareTestEntry
    {
        /// <summary>
        /// Operational status of the FLASH
        /// </summary>
        [ComVisible(true)]
        public bool bFlashStatus { get { return m_bFlashStatus; } set { m_bFlashStatus = value; } }
        /// <summary>
        /// Operational status of the System RAM (32 Mbyte)
        /// </summary>
        [ComVisible(true)]
        public bool bDDRRamStatus { get { return m_bDDRRamStatus; } set { m_bDDRRamStatus = value; } }
        /// <summary>
        /// Operational status of the S Ram (4kB with battery backup)
        /// </summary>
        [ComVisible(true)]
        public bool bSRamStatus { get { return m_bSRamStatus; } set { m_bSRamStatus = value; } }
        /// <summary>
        /// Operational status of the Ethernet connection
        /// </summary>
        [ComVisible(true)]
        public bool bEthernetStatus { get { return m_bEthernetStatus; } set { m_bEthernetStatus = value; } }
        /// <summary>
        /// Operational status of the SmartCard
        /// </summary>
        [ComVisible(true)]
        public bool bSmartCardStatus { get { return m_bSmartCardStatus; } set { m_bSmartCardStatus = value; } }
        /// <summary>
        /// Operational status of the SD card
        /// </summary>
        [ComVisible(true)]
        public bool bSDCardStatus { get { return m_bSDCardStatus; } set { m_bSDCardStatus = value; } }
        /// <summary>
        /// EJ volume
        /// </summary>
        [ComVisible(true)]
        public string strEJVersion { get{ return m_strEJVersion;} set { m_strEJVersion = value; } }
        /// <summary>
        /// Fiscal memory volume
        /// </summary>
        [ComVisible(true)]
        public string strFMVersion { get { return m_strFMVersion; } set { m_strFMVersion = value; } }
        /// <summary>
        /// Operational status of the backup battery
        /// </summary>
        [ComVisible(true)]
        public bool bBackupBatteryStatus { get { return m_bBackupBatteryStatus; } set { m_bBackupBatteryStatus = value; } }
        /// <summary>
        /// Printer Status  (No Paper, door open, etc)
        /// </summary>
        [ComVisible(true)]
        public string strPrinterStatus { get { 
                                            // The getter returns text, not the stored code, so
                                            // copying strPrinterStatus from one entry into another
                                            // stores the text, which then reads back as empty.
                                            switch(m_strPrinterStatus)
                                            {
                                                // Codes must match exactly, leading zero included:
                                                // "1" or " 01" fall through to empty.
                                                case ("01"):
                                                    return "OK";
                                                case ("02"):
                                                    return "Kapak açık";
                                                case ("03"):
                                                    return "Kağıt yok";
                                                case ("04"):
                                                    return "Printer arızalı";
                                            }
                                            // Unset, null and unknown codes all read as an empty
                                            // string, so empty cannot tell an unreported status
                                            // from an unrecognised one.
                                            return string.Empty;} 
                                            set { m_strPrinterStatus = value; } }
        /// <summary>
        /// Left and Right Net covers are connected
        /// </summary>
        [ComVisible(true)]
        public bool bMeshStatus { get { return m_bMeshStatus; } set { m_bMeshStatus = value; } }
        /// <summary>
        /// EJ/FM cover is closed
        /// </summary>
        [ComVisible(true)]
        public bool bTamperStatus { get { return m_bTamperStatus; } set { m_bTamperStatus = value; } }

        #region Private Members

        /// <summary>
        /// Every flag reads false until set, so an entry that was never filled in looks the same as
        /// one where every check reported false.
        /// </summary>
        private bool m_bFlashStatus = false;
        private bool m_bDDRRamStatus = false;
        private bool m_bSRamStatus = false;
        private bool m_bEthernetStatus = false;
        private bool m_bSmartCardStatus = false;
        private bool m_bSDCardStatus = false;
        /// <summary>
        /// Version strings start empty rather than null.
        /// </summary>
        private string m_strEJVersion = string.Empty;
        private string m_strFMVersion = string.Empty;
        private bool m_bBackupBatteryStatus = false;
        private string m_strPrinterStatus = string.Empty;
        private bool m_bMeshStatus = false;
        private bool m_bTamperStatus = false;
        #endregion
    }
}
