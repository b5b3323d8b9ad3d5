/*
 * COM-visible POS payment request: Z, receipt and EJ numbers, total as a double, acquirer and
 * issuer ids, authorization and reference codes, timestamp, merchant and terminal ids, decimal
 * point id, one-byte installment count, currency code, and batch and Stan numbers.
 */
namespace Veltano.Floppy.DataModel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosPaymentRequestEntry
    {
        int iZNumber { get; set; }

        int iReceiptNumber { get; set; }

        int iEJNumber { get; set; }

        double dTotalPrice { get; set; }

        /// <summary>
        /// If this byte carries ENUM_POS_TRANSACTION_TYPE codes, the largest one, 129, still fits
        /// within the byte's 0 to 255 range.
        /// </summary>
        byte byteTransactionType { get; set; }

        int iAcquirerID { get; set; }

        int iIssuerID { get; set; }

        string strAuthorizationCode { get; set; }

        string strReferanceCode { get; set; }

        DateTime xDatetimeTransaction { get; set; }

        string strMerchantID { get; set; }

        string strTerminalID { get; set; }

        int iDecimalPointID { get; set; }

        byte byteInstallmentNumber { get; set; }

        int iCurrencyCode { get; set; }

        int iBatchNumber { get; set; }

        int iStanNumber { get; set; }
    }
}
