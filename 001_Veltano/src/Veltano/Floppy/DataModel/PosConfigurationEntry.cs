/*
 * Holds one point-of-sale configuration record as independent read/write properties. Every
 * property passes straight through to its private field with no validation, parsing or conversion,
 * so a value that is assigned is read back unchanged. Strings start empty and numbers start at
 * zero, so a new entry has no null members until a caller assigns null.
 */
using System.Runtime.InteropServices;


namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// With ClassInterfaceType.None, COM generates no class interface, so COM clients reach these
    /// members through the implemented IPosConfigurationEntry interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PosConfigurationEntry : IPosConfigurationEntry
    {
        private string m_strEcrOption = string.Empty;
        [ComVisible(true)]
        public string strEcrOption
        {
            get { return m_strEcrOption; }
            set { m_strEcrOption = value; }
        }

        private int m_iAcquirerID = 0;
        [ComVisible(true)]
        public int iAcquirerID
        {
            get { return m_iAcquirerID; }
            set { m_iAcquirerID = value; }
        }

        /// <summary>
        /// This is a single byte, so a protocol value above 255 cannot be stored here.
        /// </summary>
        private byte m_byteEcrProtocolVer = 0;
        [ComVisible(true)]
        public byte byteEcrProtocolVer
        {
            get { return m_byteEcrProtocolVer; }
            set { m_byteEcrProtocolVer = value; }
        }

        /// <summary>
        /// The Main, Disaster, UploadAfar and Dailup endpoints each pair an IP string with a port
        /// string; ports are kept as text and are never checked to be numeric or in range.
        /// </summary>
        private string m_strIPMain = string.Empty;
        [ComVisible(true)]
        public string strIPMain
        {
            get { return m_strIPMain; }
            set { m_strIPMain = value; }
        }

        private string m_strPortMain = string.Empty;
        [ComVisible(true)]
        public string strPortMain
        {
            get { return m_strPortMain; }
            set { m_strPortMain = value; }
        }

        private string m_strIPDisaster = string.Empty;
        [ComVisible(true)]
        public string strIPDisaster
        {
            get { return m_strIPDisaster; }
            set { m_strIPDisaster = value; }
        }

        private string m_strPortDisaster = string.Empty;
        [ComVisible(true)]
        public string strPortDisaster
        {
            get { return m_strPortDisaster; }
            set { m_strPortDisaster = value; }
        }

        private string m_strIPUploadAfar = string.Empty;
        [ComVisible(true)]
        public string strIPUploadAfar
        {
            get { return m_strIPUploadAfar; }
            set { m_strIPUploadAfar = value; }
        }

        private string m_strPortUploadAfar = string.Empty;
        [ComVisible(true)]
        public string strPortUploadAfar
        {
            get { return m_strPortUploadAfar; }
            set { m_strPortUploadAfar = value; }
        }

        private string m_strIPDailup = string.Empty;
        [ComVisible(true)]
        public string strIPDailup
        {
            get { return m_strIPDailup; }
            set { m_strIPDailup = value; }
        }

        private string m_strPortDailup = string.Empty;
        [ComVisible(true)]
        public string strPortDailup
        {
            get { return m_strPortDailup; }
            set { m_strPortDailup = value; }
        }

        /// <summary>
        /// This is stored as free text, so leading zeros or symbols are kept exactly as given.
        /// </summary>
        private string m_strTelephoneNumber = string.Empty;
        [ComVisible(true)]
        public string strTelephoneNumber
        {
            get { return m_strTelephoneNumber; }
            set { m_strTelephoneNumber = value; }
        }

    }

}
