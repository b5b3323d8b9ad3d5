/*
 * Describes one payment line for COM clients. IPaymentItemEntry is a dual interface with a fixed
 * GUID, and PaymentItemEntry stores its values in private fields without checks. The payment type
 * comes from ENUM_PAYMENT_TYPE, and the other fields hold card, bank, currency, amount and
 * installment values.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel {
    [ComVisible(true), Guid("5DD24AC0-0A08-488C-AE1F-280EC7745CE5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPaymentItemEntry {

        /// <summary>
        /// The enum getter is marshaled as a 4-byte integer, so COM clients see the payment type as
        /// its numeric value.
        /// </summary>
        ENUM_PAYMENT_TYPE enumPaymentType
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        //kredi karti ile odeme
        int iCreditCardIssuerBank
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        int iPOSAcquirerBank
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        /// <summary>
        /// The card number and confirmation code are kept as strings, which preserves any leading
        /// zeros, and they are returned exactly as set.
        /// </summary>
        string strCreditCardNumber
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        string strBankConfirmationCode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        /// <summary>
        /// The exchange rate and the amount are doubles, so fractional values are subject to binary
        /// floating-point rounding.
        /// </summary>
        double decRateOfCurrency
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        int iCurrencyID
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        double decPaymentAmount
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        int iInstallmentNumber
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
    };

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class PaymentItemEntry : IPaymentItemEntry {
        /// <summary>
        /// A new entry has payment type NONE, zero bank IDs, currency ID and installment number,
        /// empty card texts, and a zero rate and amount.
        /// </summary>
        private ENUM_PAYMENT_TYPE m_enumPaymentType = ENUM_PAYMENT_TYPE.NONE;

        private int m_iCreditCardIssuerBank = 0;
        private int m_iPosAcquirerBank = 0;
        private String m_strCreditCardNumber = string.Empty;
        private String m_strBankConfirmationCode = string.Empty;
        /// <summary>
        /// A zero rate is just the default and is not computed; nothing here applies it to the
        /// payment amount.
        /// </summary>
        private double m_decRateOfCurrency = 0.0;
        private int m_iCurrencyID = 0;
        private double m_decPaymentAmount = 0.0;
        private int m_iInstallmentNumber = 0;

        [ComVisible(true)]
        public ENUM_PAYMENT_TYPE enumPaymentType
        {
            get { return m_enumPaymentType; }
            set { m_enumPaymentType = value; }
        }

        [ComVisible(true)]
        public int iCreditCardIssuerBank
        {
            get { return m_iCreditCardIssuerBank; }
            set { m_iCreditCardIssuerBank = value; }
        }

        [ComVisible(true)]
        public int iPOSAcquirerBank {
            get { return m_iPosAcquirerBank; }
            set { m_iPosAcquirerBank = value; }
        }

        [ComVisible(true)]
        public string strCreditCardNumber {
            get { return m_strCreditCardNumber; }
            set { m_strCreditCardNumber = value; }
        }

        [ComVisible(true)]
        public string strBankConfirmationCode {
            get { return m_strBankConfirmationCode; }
            set { m_strBankConfirmationCode = value; }
        }

        [ComVisible(true)]
        public double decRateOfCurrency {
            get { return m_decRateOfCurrency; }
            set { m_decRateOfCurrency = value; }
        }

        [ComVisible(true)]
        public int iCurrencyID {
            get { return m_iCurrencyID; }
            set { m_iCurrencyID = value; }
        }

        [ComVisible(true)]
        public double decPaymentAmount {
            get { return m_decPaymentAmount; }
            set { m_decPaymentAmount = value; }
        }

        [ComVisible(true)]
        public int iInstallmentNumber {
            get { return m_iInstallmentNumber; }
            set { m_iInstallmentNumber = value; }
        }
    }
}
