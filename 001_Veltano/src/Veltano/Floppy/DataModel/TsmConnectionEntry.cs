/*
 * Holds connection settings as nineteen strings for COM callers through ITsmConnectionEntry. The
 * settings are two IP addresses, each with GMP, EDIP, upload and NTP ports, then first and second
 * GMP, EDIP and upload telephone numbers, then tone-or-pulse, external line and TCP read timeout
 * values. Every value, numeric or not, is a string that the properties store and return unchanged,
 * with no parsing, range check or address validation. Nothing here turns a port such as "5000"
 * into a number or rejects text like "abc".
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TsmConnectionEntry : ITsmConnectionEntry
    {
        /// <summary>
        /// Every field starts as an empty string, so an unset setting reads as "" rather than null.
        /// A reader cannot tell a setting never assigned from one deliberately cleared to empty.
        /// </summary>
        private string m_strFirstIp = string.Empty;
        private string m_strFirstIpGmpPort = string.Empty;
        private string m_strFirstIpEdipPort = string.Empty;
        private string m_strFirstIpUploadPort = string.Empty;
        private string m_strFirstIpNtpPort = string.Empty;
        /// <summary>
        /// The second IP block mirrors the first field for field, with the same four port kinds.
        /// Nothing requires that both blocks are filled or that they differ.
        /// </summary>
        private string m_strSecondIp = string.Empty;
        private string m_strSecondIpGmpPort = string.Empty;
        private string m_strSecondIpEdipPort = string.Empty;
        private string m_strSecondIpUploadPort = string.Empty;
        private string m_strSecondIpNtpPort = string.Empty;
        /// <summary>
        /// Telephone numbers come in first and second pairs for GMP, EDIP and upload only. There is
        /// no NTP number, so they match three of the four port kinds above.
        /// </summary>
        private string m_strFirstGmpTelNo = string.Empty;
        private string m_strSecondGmpTelNo = string.Empty;
        private string m_strFirstEdipTelNo = string.Empty;
        private string m_strSecondEdipTelNo = string.Empty;
        private string m_strFirstUploadTelNo = string.Empty;
        private string m_strSecondUploadTelNo = string.Empty;
        /// <summary>
        /// Tone-or-pulse and the external line setting are free text here. No set of allowed values
        /// is enforced, so any string is accepted.
        /// </summary>
        private string m_strToneOrPulse = string.Empty;
        private string m_strExternalLineOut = string.Empty;
        /// <summary>
        /// The TCP read timeout is also text. This class fixes no unit or range, and it stores an
        /// empty string as readily as a number.
        /// </summary>
        private string m_strTcpReadTimeout = string.Empty;

        [ComVisible(true)]
        public string strFirstIp
        {
            get { return m_strFirstIp; }
            set { m_strFirstIp = value; }
        }

        [ComVisible(true)]
        public string strFirstIpGmpPort
        {
            get { return m_strFirstIpGmpPort; }
            set { m_strFirstIpGmpPort = value; }
        }

        [ComVisible(true)]
        public string strFirstIpEdipPort
        {
            get { return m_strFirstIpEdipPort; }
            set { m_strFirstIpEdipPort = value; }
        }

        [ComVisible(true)]
        public string strFirstIpUploadPort
        {
            get { return m_strFirstIpUploadPort; }
            set { m_strFirstIpUploadPort = value; }
        }

        [ComVisible(true)]
        public string strFirstIpNtpPort
        {
            get { return m_strFirstIpNtpPort; }
            set { m_strFirstIpNtpPort = value; }
        }

        [ComVisible(true)]
        public string strSecondIp
        {
            get { return m_strSecondIp; }
            set { m_strSecondIp = value; }
        }

        [ComVisible(true)]
        public string strSecondIpGmpPort
        {
            get { return m_strSecondIpGmpPort; }
            set { m_strSecondIpGmpPort = value; }
        }

        [ComVisible(true)]
        public string strSecondIpEdipPort
        {
            get { return m_strSecondIpEdipPort; }
            set { m_strSecondIpEdipPort = value; }
        }

        [ComVisible(true)]
        public string strSecondIpUploadPort
        {
            get { return m_strSecondIpUploadPort; }
            set { m_strSecondIpUploadPort = value; }
        }

        [ComVisible(true)]
        public string strSecondIpNtpPort
        {
            get { return m_strSecondIpNtpPort; }
            set { m_strSecondIpNtpPort = value; }
        }

        [ComVisible(true)]
        public string strFirstGmpTelNo
        {
            get { return m_strFirstGmpTelNo; }
            set { m_strFirstGmpTelNo = value; }
        }

        [ComVisible(true)]
        public string strSecondGmpTelNo
        {
            get { return m_strSecondGmpTelNo; }
            set { m_strSecondGmpTelNo = value; }
        }

        [ComVisible(true)]
        public string strFirstEdipTelNo
        {
            get { return m_strFirstEdipTelNo; }
            set { m_strFirstEdipTelNo = value; }
        }

        [ComVisible(true)]
        public string strSecondEdipTelNo
        {
            get { return m_strSecondEdipTelNo; }
            set { m_strSecondEdipTelNo = value; }
        }

        [ComVisible(true)]
        public string strFirstUploadTelNo
        {
            get { return m_strFirstUploadTelNo; }
            set { m_strFirstUploadTelNo = value; }
        }

        [ComVisible(true)]
        public string strSecondUploadTelNo
        {
            get { return m_strSecondUploadTelNo; }
            set { m_strSecondUploadTelNo = value; }
        }

        [ComVisible(true)]
        public string strToneOrPulse
        {
            get { return m_strToneOrPulse; }
            set { m_strToneOrPulse = value; }
        }

        [ComVisible(true)]
        public string strExternalLineOut
        {
            get { return m_strExternalLineOut; }
            set { m_strExternalLineOut = value; }
        }

        [ComVisible(true)]
        public string strTcpReadTimeout
        {
            get { return m_strTcpReadTimeout; }
            set { m_strTcpReadTimeout = value; }
        }
    }
}
