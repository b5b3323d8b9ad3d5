/*
 * Carries the fields of one payment request as plain read/write properties, each passing straight
 * through to a private field with no checks. Counters and identifiers default to zero, text fields
 * to empty strings and the transaction time to DateTime.MinValue. Because of these defaults, an
 * unset value cannot be told apart from an explicit zero or empty string. COM clients see the
 * members through IPosPaymentRequestEntry, since ClassInterfaceType.None generates no class
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PosPaymentRequestEntry : IPosPaymentRequestEntry
    {
        /// <summary>
        /// The Z, receipt and EJ numbers are stored as given; nothing here links them to each other
        /// or increments them.
        /// </summary>
        private int m_iZNumber = 0;
        [ComVisible(true)]
        public int iZNumber
        {
            get { return m_iZNumber; }
            set { m_iZNumber = value; }
        }

        private int m_iReceiptNumber = 0;
        [ComVisible(true)]
        public int iReceiptNumber
        {
            get { return m_iReceiptNumber; }
            set { m_iReceiptNumber = value; }
        }

        private int m_iEJNumber = 0;
        [ComVisible(true)]
        public int iEJNumber
        {
            get { return m_iEJNumber; }
            set { m_iEJNumber = value; }
        }

        /// <summary>
        /// The amount is held as a double, so binary rounding applies: assigning 0.1 + 0.2 reads
        /// back as 0.30000000000000004, not 0.3. iDecimalPointID is a separate field, and nothing
        /// here scales the amount by it.
        /// </summary>
        private double m_dTotalPrice = 0;
        [ComVisible(true)]
        public double dTotalPrice
        {
            get { return m_dTotalPrice; }
            set { m_dTotalPrice = value; }
        }

        /// <summary>
        /// This is a single byte, the same width as PosTransactionTypeEntry.byteValue, so codes
        /// above 255 cannot be represented.
        /// </summary>
        private byte m_byteTransactionType = 0;
        [ComVisible(true)]
        public byte byteTransactionType
        {
            get { return m_byteTransactionType; }
            set { m_byteTransactionType = value; }
        }

        private int m_iAcquirerID = 0;
        [ComVisible(true)]
        public int iAcquirerID
        {
            get { return m_iAcquirerID; }
            set { m_iAcquirerID = value; }
        }

        private int m_iIssuerID = 0;
        [ComVisible(true)]
        public int iIssuerID
        {
            get { return m_iIssuerID; }
            set { m_iIssuerID = value; }
        }

        private string m_strAuthorizationCode = string.Empty;
        [ComVisible(true)]
        public string strAuthorizationCode
        {
            get { return m_strAuthorizationCode; }
            set { m_strAuthorizationCode = value; }
        }

        private string m_strReferanceCode = string.Empty;
        [ComVisible(true)]
        public string strReferanceCode
        {
            get { return m_strReferanceCode; }
            set { m_strReferanceCode = value; }
        }

        /// <summary>
        /// new DateTime() equals DateTime.MinValue with DateTimeKind.Unspecified, so an unset time
        /// carries no time zone.
        /// </summary>
        private DateTime m_xDatetimeTransaction = new DateTime();
        [ComVisible(true)]
        public DateTime xDatetimeTransaction
        {
            get { return m_xDatetimeTransaction; }
            set { m_xDatetimeTransaction = value; }
        }

        private string m_strMerchantID = string.Empty;
        [ComVisible(true)]
        public string strMerchantID
        {
            get { return m_strMerchantID; }
            set { m_strMerchantID = value; }
        }

        private string m_strTerminalID = string.Empty;
        [ComVisible(true)]
        public string strTerminalID
        {
            get { return m_strTerminalID; }
            set { m_strTerminalID = value; }
        }

        private int m_iDecimalPointID = 0;
        /// <summary>
        /// Int32 is the same type as the int backing field, so no conversion happens here.
        /// </summary>
        [ComVisible(true)]
        public Int32 iDecimalPointID
        {
            get { return m_iDecimalPointID; }
            set { m_iDecimalPointID = value; }
        }

        /// <summary>
        /// This is a byte, so at most 255 installments fit; the default is zero.
        /// </summary>
        private byte m_byteInstallmentNumber = 0;
        [ComVisible(true)]
        public byte byteInstallmentNumber
        {
            get { return m_byteInstallmentNumber; }
            set { m_byteInstallmentNumber = value; }
        }

        private int m_iCurrencyCode = 0;
        [ComVisible(true)]
        public int iCurrencyCode
        {
            get { return m_iCurrencyCode; }
            set { m_iCurrencyCode = value; }
        }

        private int m_iBatchNumber = 0;
        [ComVisible(true)]
        public int iBatchNumber
        {
            get { return m_iBatchNumber; }
            set { m_iBatchNumber = value; }
        }

        /// <summary>
        /// The batch and Stan numbers default to zero and are not validated.
        /// </summary>
        private int m_iStanNumber = 0;
        [ComVisible(true)]
        public int iStanNumber
        {
            get { return m_iStanNumber; }
            set { m_iStanNumber = value; }
        }
    }
}
