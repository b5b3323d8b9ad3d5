/*
 * Collects the fields of one payment response as plain read/write properties, each passing
 * straight through to a private field with no validation. Alongside the scalar results it holds
 * three lists of PosBankPointInformationEntry, PosInformationOfDiscountEntry and
 * PosTransactionTypeEntry items. Each list is created empty with the object, so callers can add to
 * it immediately. Text defaults to empty, numbers to zero and the transaction time to
 * DateTime.MinValue. COM clients use it through IPosResponseMessageEntry, since
 * ClassInterfaceType.None generates no class interface.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PosResponseMessageEntry : IPosResponseMessageEntry
    {
        private string m_strAuthorizationCode = string.Empty;
        [ComVisible(true)]
        public string strAuthorizationCode
        {
            get { return m_strAuthorizationCode; }
            set { m_strAuthorizationCode = value; }
        }

        private string m_strAnswerCode = string.Empty;
        [ComVisible(true)]
        public string strAnswerCode
        {
            get { return m_strAnswerCode; }
            set { m_strAnswerCode = value; }
        }

        /// <summary>
        /// The amount is a long here, while PosPaymentRequestEntry carries dTotalPrice as a double;
        /// this class performs no conversion between the two and does not apply iDecimalPoint.
        /// </summary>
        private long m_lTotalPrice = 0;
        [ComVisible(true)]
        public long lTotalPrice
        {
            get { return m_lTotalPrice; }
            set { m_lTotalPrice = value; }
        }

        /// <summary>
        /// This is stored as a single byte, default 0, and is not interpreted here.
        /// </summary>
        private byte m_bytePosem = 0;
        [ComVisible(true)]
        public byte bytePosem
        {
            get { return m_bytePosem; }
            set { m_bytePosem = value; }
        }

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

        /// <summary>
        /// These are named iBatchNo and iStanNo here, unlike iBatchNumber and iStanNumber on the
        /// request, so copying between the two classes must map the names by hand.
        /// </summary>
        private int m_iBatchNo = 0;
        [ComVisible(true)]
        public int iBatchNo
        {
            get { return m_iBatchNo; }
            set { m_iBatchNo = value; }
        }

        private int m_iStanNo = 0;
        [ComVisible(true)]
        public int iStanNo
        {
            get { return m_iStanNo; }
            set { m_iStanNo = value; }
        }

        /// <summary>
        /// This defaults to DateTime.MinValue, with an unspecified kind, until it is set.
        /// </summary>
        private DateTime m_xTransactionDateTime = new DateTime();
        [ComVisible(true)]
        public DateTime xTransactionDateTime
        {
            get { return m_xTransactionDateTime; }
            set { m_xTransactionDateTime = value; }
        }

        /// <summary>
        /// The card number is kept as text, so leading zeros and any masking characters are
        /// preserved exactly as assigned.
        /// </summary>
        private string m_strCardNumber = string.Empty;
        [ComVisible(true)]
        public string strCardNumber
        {
            get { return m_strCardNumber; }
            set { m_strCardNumber = value; }
        }

        private string m_strReferanceNo = string.Empty;
        [ComVisible(true)]
        public string strReferanceNo
        {
            get { return m_strReferanceNo; }
            set { m_strReferanceNo = value; }
        }

        private byte m_byteCardType = 0;
        [ComVisible(true)]
        public byte byteCardType
        {
            get { return m_byteCardType; }
            set { m_byteCardType = value; }
        }

        private string m_strResponseMessage = string.Empty;
        [ComVisible(true)]
        public string strResponseMessage
        {
            get { return m_strResponseMessage; }
            set { m_strResponseMessage = value; }
        }

        /// <summary>
        /// Error codes range from 0 to 255, and 0 is also the value of an entry whose error code
        /// was never set.
        /// </summary>
        private byte m_byteErrorCode = 0;
        [ComVisible(true)]
        public byte byteErrorCode
        {
            get { return m_byteErrorCode; }
            set { m_byteErrorCode = value; }
        }

        /// <summary>
        /// This is an int here, whereas the request holds the installment count in a byte, so
        /// values above 255 fit here but not there.
        /// </summary>
        private int m_iInstallmentNumber = 0;
        [ComVisible(true)]
        public int iInstallmentNumber
        {
            get { return m_iInstallmentNumber; }
            set { m_iInstallmentNumber = value; }
        }

        private int m_iCurrencyCode = 0;
        [ComVisible(true)]
        public int iCurrencyCode
        {
            get { return m_iCurrencyCode; }
            set { m_iCurrencyCode = value; }
        }

        private int m_iDecimalPoint = 0;
        [ComVisible(true)]
        public int iDecimalPoint
        {
            get { return m_iDecimalPoint; }
            set { m_iDecimalPoint = value; }
        }

        /// <summary>
        /// This is kept as text with an empty default, like the other string identifiers.
        /// </summary>
        private string m_strConnectlessID = string.Empty;
        [ComVisible(true)]
        public string strConnectlessID
        {
            get { return m_strConnectlessID; }
            set { m_strConnectlessID = value; }
        }

        /// <summary>
        /// The getter returns the live list, so items a caller adds change this entry directly; the
        /// setter replaces the reference and accepts null, after which reads return null.
        /// </summary>
        private List<PosBankPointInformationEntry> m_xListPosBankCampaignPointInfoEntry = new List<PosBankPointInformationEntry>();
        [ComVisible(true)]
        public List<PosBankPointInformationEntry> xListPosBankCampaignPointInfoEntry
        {
            get { return m_xListPosBankCampaignPointInfoEntry; }
            set { m_xListPosBankCampaignPointInfoEntry = value; }
        }

        private List<PosInformationOfDiscountEntry> m_xListPosInformationOfDiscountEntry = new List<PosInformationOfDiscountEntry>();
        [ComVisible(true)]
        public List<PosInformationOfDiscountEntry> xListPosInformationOfDiscountEntry
        {
            get { return m_xListPosInformationOfDiscountEntry; }
            set { m_xListPosInformationOfDiscountEntry = value; }
        }

        /// <summary>
        /// This holds one byte, default 0, exposed as bytePosQueryInformation; it stores no
        /// PosQueryInformationEntry items.
        /// </summary>
        private byte m_xListPosQueryInformation = 0;
        [ComVisible(true)]
        public byte bytePosQueryInformation
        {
            get { return m_xListPosQueryInformation; }
            set { m_xListPosQueryInformation = value; }
        }

        /// <summary>
        /// This holds PosTransactionTypeEntry name/byte pairs; like the other lists, it is shared
        /// by reference on get and set.
        /// </summary>
        private List<PosTransactionTypeEntry> m_xListPosTransactionTypeEntry = new List<PosTransactionTypeEntry>();
        [ComVisible(true)]
        public List<PosTransactionTypeEntry> xListPosTransactionTypeEntry
        {
            get { return m_xListPosTransactionTypeEntry; }
            set { m_xListPosTransactionTypeEntry = value; }
        }

        private string m_strCardPrefix = string.Empty;
        [ComVisible(true)]
        public string strCardPrefix
        {
            get { return m_strCardPrefix; }
            set { m_strCardPrefix = value; }
        }

        /// <summary>
        /// iZNumber and iReceiptNumber share names with PosPaymentRequestEntry, but the EJ number
        /// is iEJNo here and iEJNumber there; no member copies values between the two classes.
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

        private int m_iEJNo = 0;
        [ComVisible(true)]
        public int iEJNo
        {
            get { return m_iEJNo; }
            set { m_iEJNo = value; }
        }
    }
}
