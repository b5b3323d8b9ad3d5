/*
 * Collects the settings for a device link: a fiscal code and number, a communication type, a
 * serial port name, a TCP address and port, and an ini file path. Each public property only reads
 * or writes its backing field. Choosing SERIAL or another communication type therefore neither
 * clears nor checks the fields for the other transport. Values are held as strings without
 * parsing, and the version setting stays private.
 */
using Veltano.Floppy.DataModel;
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FloppySettingsEntry : IFloppySettingsEntry
    {

        private String m_strFiscalCodeAndNumber = String.Empty;
        /// <summary>
        /// Defaults to SERIAL, so a new instance describes a serial link until a caller changes it.
        /// </summary>
        private ENUM_FLOPPY_COMMUNICATION_TYPE m_xFloppyCommunicationType = ENUM_FLOPPY_COMMUNICATION_TYPE.SERIAL;
        private String m_strSerialComPort = String.Empty;
        private String m_strTCPIP = String.Empty;
        /// <summary>
        /// The TCP port is kept as a string, so text that is not numeric is accepted here.
        /// </summary>
        private String m_strTCPPort = String.Empty;
        /// <summary>
        /// Defaults to VERSION2 and is reachable only through the private xGmp3Version property,
        /// which COM callers cannot see.
        /// </summary>
        private ENUM_GMP3_VERSION m_xGmp3Version = ENUM_GMP3_VERSION.VERSION2;
        private String m_strIniFilePath = string.Empty;
        //-------------------------------------------------------
        [ComVisible(true)]
        public String strFiscalCodeAndNumber { 
            get { return m_strFiscalCodeAndNumber; } 
            set { m_strFiscalCodeAndNumber = value; } 
        }
        [ComVisible(true)]
        public ENUM_FLOPPY_COMMUNICATION_TYPE xFloppyCommunicationType 
        {
            get { return m_xFloppyCommunicationType; } 
            set { m_xFloppyCommunicationType = value; } 
        }
        [ComVisible(true)]
        public String strSerialComport 
        { 
            get { return m_strSerialComPort; } 
            set { m_strSerialComPort = value; } 
        }
        [ComVisible(true)]
        public String strTCPIP 
        {
            get { return m_strTCPIP; } 
            set { m_strTCPIP = value; } 
        }
        [ComVisible(true)]
        public String strTCPPort 
        { 
            get { return m_strTCPPort; } 
            set { m_strTCPPort = value; }
        }
        //--------------------------------------------------
        [ComVisible(false)]
        private ENUM_GMP3_VERSION xGmp3Version { get { return m_xGmp3Version; } set { m_xGmp3Version = value; } }
        //---------------------------------------------
        [ComVisible(true)]
        public String strIniFilePath { get { return m_strIniFilePath; } set { m_strIniFilePath = value; } }
    }
}
