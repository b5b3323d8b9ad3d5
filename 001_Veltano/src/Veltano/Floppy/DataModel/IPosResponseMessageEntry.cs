/*
 * COM-visible POS response: authorization and answer codes, total, transaction and card types,
 * acquirer and issuer, merchant and terminal, batch and Stan numbers, timestamp, card number and
 * prefix, reference number, message text, error code, installments, currency and decimal point,
 * strConnectlessID, and Z, receipt and EJ numbers, plus three lists of point, discount and
 * transaction-type entries.
 */
namespace Veltano.Floppy.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosResponseMessageEntry
    {
        string strAuthorizationCode { get; set; }

        string strAnswerCode { get; set; }

        /// <summary>
        /// The total is a long here, whereas the request's dTotalPrice is a double, so carrying a
        /// value across needs a conversion.
        /// </summary>
        long lTotalPrice { get; set; }

        byte bytePosem { get; set; }

        byte byteTransactionType { get; set; }

        int iAcquirerID { get; set; }

        int iIssuerID { get; set; }

        string strMerchantID { get; set; }

        string strTerminalID { get; set; }

        int iBatchNo { get; set; }

        int iStanNo { get; set; }

        DateTime xTransactionDateTime { get; set; }

        string strCardNumber { get; set; }

        string strReferanceNo { get; set; }

        byte byteCardType { get; set; }

        string strResponseMessage { get; set; }

        byte byteErrorCode { get; set; }

        int iInstallmentNumber { get; set; }

        int iCurrencyCode { get; set; }

        int iDecimalPoint { get; set; }

        string strConnectlessID { get; set; }

        List<PosBankPointInformationEntry> xListPosBankCampaignPointInfoEntry { get; set; }

        List<PosInformationOfDiscountEntry> xListPosInformationOfDiscountEntry { get; set; }

        byte bytePosQueryInformation { get; set; }

        List<PosTransactionTypeEntry> xListPosTransactionTypeEntry { get; set; }

        string strCardPrefix { get; set; }

        int iZNumber { get; set; }

        int iReceiptNumber { get; set; }

        int iEJNo { get; set; }
    }
}
