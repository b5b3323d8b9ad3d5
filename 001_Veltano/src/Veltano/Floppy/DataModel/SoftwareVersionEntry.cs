/*
 * Collects identification strings for a cash register and its parts, plus an integer EJ number,
 * exposed to COM only through ISoftwareVersionEntry because ClassInterfaceType.None suppresses a
 * class interface. The strings cover brand, model, serial numbers, operating system, firmware,
 * fiscal memory and EJ details. Each property simply stores and returns the assigned value.
 * Nothing here formats, validates or cross-checks the serials against each other.
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class SoftwareVersionEntry : ISoftwareVersionEntry
    {
        /// <summary>
        /// Unlike the other entry types, these string fields have no initializer. Until they are
        /// set they hold null, so a caller that reads an unset property gets null rather than an
        /// empty string and must allow for that before concatenating or measuring it.
        /// </summary>
        private string m_strCashRegisterBrand;
        private string m_strCashRegisterModel;
        private string m_strCashRegisterSerialNumber;
        private string m_strOperatingSystemVersion;
        private string m_strCashRegisterFiscalBoardSerialNumber;
        private string m_strFirmwareVersion;
        private string m_strCashRegisterFiscalMemorySerialNumber;
        private string m_strFiscalMemoryVersion;
        private string m_strEJSerialNumber;
        private string m_strEJVersion;
        /// <summary>
        /// The EJ number is the only non-string value and defaults to 0 when never set.
        /// </summary>
        private int m_iEJNo;

        [ComVisible(true)]
        public string strCashRegisterBrand
        {
            get { return m_strCashRegisterBrand; }
            set { m_strCashRegisterBrand = value; }
        }

        [ComVisible(true)]
        public string strCashRegisterModel
        {
            get { return m_strCashRegisterModel; }
            set { m_strCashRegisterModel = value; }
        }

        [ComVisible(true)]
        public string strCashRegisterSerialNumber
        {
            get { return m_strCashRegisterSerialNumber; }
            set { m_strCashRegisterSerialNumber = value; }
        }

        [ComVisible(true)]
        public string strOperatingSystemVersion
        {
            get { return m_strOperatingSystemVersion; }
            set { m_strOperatingSystemVersion = value; }
        }

        [ComVisible(true)]
        public string strCashRegisterFiscalBoardSerialNumber
        {
            get { return m_strCashRegisterFiscalBoardSerialNumber; }
            set { m_strCashRegisterFiscalBoardSerialNumber = value; }
        }

        [ComVisible(true)]
        public string strFirmwareVersion
        {
            get { return m_strFirmwareVersion; }
            set { m_strFirmwareVersion = value; }
        }

        [ComVisible(true)]
        public string strCashRegisterFiscalMemorySerialNumber
        {
            get { return m_strCashRegisterFiscalMemorySerialNumber; }
            set { m_strCashRegisterFiscalMemorySerialNumber = value; }
        }

        [ComVisible(true)]
        public string strFiscalMemoryVersion
        {
            get { return m_strFiscalMemoryVersion; }
            set { m_strFiscalMemoryVersion = value; }
        }

        [ComVisible(true)]
        public string strEJSerialNumber
        {
            get { return m_strEJSerialNumber; }
            set { m_strEJSerialNumber = value; }
        }

        [ComVisible(true)]
        public string strEJVersion
        {
            get { return m_strEJVersion; }
            set { m_strEJVersion = value; }
        }

        /// <summary>
        /// A plain int with no range check, so zero or negative values pass through unchanged.
        /// </summary>
        [ComVisible(true)]
        public int iEJNo
        {
            get { return m_iEJNo; }
            set { m_iEJNo = value; }
        }
    }
}
