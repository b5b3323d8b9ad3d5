/*
 * Exposes receipt operations to COM callers as thin wrappers over m_xFiscalBoardManager:
 * percentage discount or surcharge, subtotal, payments, credit payment status, free text lines,
 * gift items and invoice collection. Each method zeroes any out values, then rejects the call
 * unless License reports authorization, and most also require screen mode 1. Several then look up
 * the document type of the GUID and check it against an allowed set. Failures found here set the
 * static DataModel.ResponseMessage.enumResponse and return false. Money and percentages cross this
 * boundary as Double in units but travel to and from the board as integer hundredths.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Resources;
using System.IO.Ports;
using System.Management;

using System.Reflection.Emit;

using Microsoft.Win32;






using Veltano.FiscalBoard;



using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;


namespace Veltano.Floppy
{
    public partial class Floppy : IFloppy
    {
        #region Exported Functions

        /// <summary>
        /// Applies a percentage discount or surcharge to the document and returns the resulting
        /// amount with the new receipt total and VAT in units. The three board values come back as
        /// Int64 hundredths and are converted only when the board call succeeds. On failure the
        /// Double outs stay 0, while the receipt, Z and EJ numbers keep whatever the board wrote,
        /// since they are passed straight through as out targets.
        /// </summary>
        [ComVisible(true)]
        public bool bPercentDiscountOrSurcharge(String prm_strDocumentGUID, Double prm_decPercentage,
            out Int32 prm_out_iReceiptNumber, out Int32 prm_out_iZNumber, out Int32 prm_out_iEJNo,
            out Double prm_out_decDiscountOrSurchargeAmount, out Double prm_out_decReceiptTotalPrice, out Double prm_out_decReceiptTotalVat)
        {
            #region Setup
            DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

            String strDocumentNumber = String.Empty;

            // These locals hold the board's results in hundredths until the call succeeds and they
            // can be converted to units.
            Int64 iReceiptTotalPrice = 0;
            Int64 iReceiptTotalVat = 0;
            Int64 iDocumentTotalPrice = 0;

            // All out parameters are zeroed first so that every early return below leaves them
            // defined, as C# requires before the method exits.
            prm_out_decDiscountOrSurchargeAmount = 0;

            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            #endregion

            // Authorization is checked before anything else. An unlicensed call gets
            // NEED_TO_AUTHORIZED and never reaches the fiscal board.
            if (License.xGetInstance().bIsAuthorized == false)
            {
                // The reason is stored in the static DataModel.ResponseMessage.enumResponse. None
                // of the methods here reset it on success.
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Only screen mode 1 is accepted. Any other mode fails with
            // NEED_TO_ACTIVATE_SALES_SCREEN_MODE before the document is looked up.
            if (CommonLibrary.FloppyKeys.xGetInstance().iScreenMode != 1)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            #region Get Document Type
            try
            {
                // The boolean result of bGetDocumentType is not used here. Only a thrown exception
                // counts as failure, and it leaves the type at NONE.
                bGetDocumentType(prm_strDocumentGUID, out enumDocumentType, out enumSubDocumentType, out strDocumentNumber);
            }
            catch
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }

            // An unresolved type, including one left by an exception, is treated as a fiscal
            // receipt, so the discount is still allowed.
            if (enumDocumentType == DataModel.ENUM_DOCUMENT_TYPE.NONE)
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
            }

            // Only receipt, invoice, waybill, advance, return and the two food card document types
            // pass. Any other type fails with INVALID_DOCUMENT_TYPE.
            switch (enumDocumentType)
            {
                case DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18:
                    break;

                default:
                    DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                    return false;
            }
            #endregion

            // The percentage goes to the board in hundredths, rounded on a decimal with
            // AwayFromZero. For example, 15.5 becomes 1550, 0.125 becomes 12.5 and then 13, and
            // -0.125 becomes -13. The rounded value must fit in Int32, because the
            // decimal-to-Int32 cast throws OverflowException outside that range.
            if (m_xFiscalBoardManager.bPercentDiscountOrSurcharge(prm_strDocumentGUID, (Int32)Math.Round((decimal)(prm_decPercentage * 100), 0, MidpointRounding.AwayFromZero),
                out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNo, out iDocumentTotalPrice, out iReceiptTotalPrice, out iReceiptTotalVat) == true)
            {
                // Dividing by 100.0 forces floating-point division, so 1999 hundredths becomes
                // 19.99 rather than the integer 19.
                prm_out_decDiscountOrSurchargeAmount = (Double)(iDocumentTotalPrice / 100.0);
                prm_out_decReceiptTotalPrice = (Double)(iReceiptTotalPrice / 100.0);
                prm_out_decReceiptTotalVat = (Double)(iReceiptTotalVat / 100.0);

                return true;
            }
            else
            {
                // This wrapper sets no response code on this path and leaves the Double outs at 0.
                return false;
            }
        }

        /// <summary>
        /// Returns the current receipt total and VAT of the document in units. Unlike the discount
        /// method, it has no fallback from NONE to fiscal receipt. A document whose type lookup
        /// throws or stays NONE therefore fails with INVALID_DOCUMENT_TYPE.
        /// </summary>
        [ComVisible(true)]
        public bool bSubtotal(String prm_strDocumentGUID,
                                    out Int32 prm_out_iReceiptNumber, out Int32 prm_out_iZNumber, out Int32 prm_out_iEJNo,
                                    out Double prm_out_decReceiptTotalPrice, out Double prm_out_decReceiptTotalVat)
        {
            #region Setup
            DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

            String strDocumentNumber = String.Empty;

            Int64 iReceiptTotalPrice = 0;
            Int64 iReceiptTotalVat = 0;

            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            #endregion
            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (CommonLibrary.FloppyKeys.xGetInstance().iScreenMode != 1)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            #region Get Document Type
            try
            {
                // As above, the lookup's boolean result is ignored, and only an exception sets the
                // type to NONE.
                bGetDocumentType(prm_strDocumentGUID, out enumDocumentType, out enumSubDocumentType, out strDocumentNumber);
            }
            catch
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }
            switch (enumDocumentType)
            {
                case DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18:
                    break;

                default:
                    DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                    return false;
            }
            #endregion

            // Totals arrive as Int64 hundredths and are converted only on success. For example,
            // 11800 and 1800 become 118.00 and 18.00.
            if (m_xFiscalBoardManager.bSubtotal(prm_strDocumentGUID, out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNo, out iReceiptTotalPrice, out iReceiptTotalVat) == true)
            {
                prm_out_decReceiptTotalPrice = (Double)(iReceiptTotalPrice / 100.0);
                prm_out_decReceiptTotalVat = (Double)(iReceiptTotalVat / 100.0);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A private payment variant that takes no order entry list and calls the board's
        /// bPaymentOld. It is hidden from COM, and it checks only authorization and the food card
        /// rule, not screen mode.
        /// </summary>
        [ComVisible(false)]
        private bool bPaymentOld(String prm_strDocumentGUID, DataModel.ENUM_PAYMENT_TYPE prm_enumPaymentType, Double prm_decPaymentAmount, Int32 prm_iCurrencyIndex, Int32 prm_iInstallmentCount,
                                    out Int32 prm_out_iReceiptNumber, out Int32 prm_out_iZNumber, out Int32 prm_out_iEJNo,
                                    out Double prm_out_decReceiptTotalPrice, out Double prm_out_decReceiptTotalVat, out Double prm_out_decReceiptRemainingPayment)
        {
            #region Setup
            DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

            String strDocumentNumber = String.Empty;

            Int64 iReceiptTotalPrice = 0;
            Int64 iReceiptTotalVat = 0;
            // Remaining payment is also held in hundredths until the board call succeeds.
            Int64 iReceiptRemainingPayment = 0;

            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            prm_out_decReceiptRemainingPayment = 0;
            #endregion

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            #region Get Document Type
            try
            {
                bGetDocumentType(prm_strDocumentGUID, out enumDocumentType, out enumSubDocumentType, out strDocumentNumber);
            }
            catch
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }
            // Food card documents accept only E_PURSE or FOOD_CARD payments, and any other payment
            // type against them fails with INVALID_DOCUMENT_TYPE. Every other document type,
            // including NONE after a failed lookup, passes unchecked.
            if ((enumDocumentType == DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8 ||
                    enumDocumentType == DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18) &&
                (prm_enumPaymentType != DataModel.ENUM_PAYMENT_TYPE.E_PURSE &&
                    prm_enumPaymentType != DataModel.ENUM_PAYMENT_TYPE.FOOD_CARD))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }
            #endregion


            // The amount is sent as rounded hundredths, so 12.5 becomes 1250. The currency index
            // and installment count pass through unchanged. Hundredths beyond Int32 range make the
            // decimal cast throw OverflowException.
            if (m_xFiscalBoardManager.bPaymentOld(prm_strDocumentGUID, prm_enumPaymentType, (Int32)Math.Round((decimal)(prm_decPaymentAmount * 100), 0, MidpointRounding.AwayFromZero),
                                                prm_iCurrencyIndex, prm_iInstallmentCount,
                                                out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNo,
                                                out iReceiptTotalPrice, out iReceiptTotalVat, out iReceiptRemainingPayment) == true)
            {
                prm_out_decReceiptTotalPrice = (Double)(iReceiptTotalPrice / 100.0);
                prm_out_decReceiptTotalVat = (Double)(iReceiptTotalVat / 100.0);
                // Remaining payment converts the same way, so 250 hundredths reads as 2.50.
                prm_out_decReceiptRemainingPayment = (Double)(iReceiptRemainingPayment / 100.0);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Records a payment of the given type and amount on the document and passes the order
        /// entry list to the board. It returns receipt total, VAT and remaining payment in units.
        /// There is no screen mode check, so once licensed a payment is accepted in any mode.
        /// </summary>
        [ComVisible(true)]
        public bool bPayment(String prm_strDocumentGUID, DataModel.ENUM_PAYMENT_TYPE prm_enumPaymentType, Double prm_decPaymentAmount, Int32 prm_iCurrencyIndex, Int32 prm_iInstallmentCount, List<DataModel.OrderEntry> prm_xListOderEntry,
                                    out Int32 prm_out_iReceiptNumber, out Int32 prm_out_iZNumber, out Int32 prm_out_iEJNo,
                                    out Double prm_out_decReceiptTotalPrice, out Double prm_out_decReceiptTotalVat, out Double prm_out_decReceiptRemainingPayment)
        {
            #region Setup
            DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

            String strDocumentNumber = String.Empty;

            Int64 iReceiptTotalPrice = 0;
            Int64 iReceiptTotalVat = 0;
            Int64 iReceiptRemainingPayment = 0;

            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            prm_out_decReceiptRemainingPayment = 0;
            #endregion

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            #region Get Document Type
            try
            {
                bGetDocumentType(prm_strDocumentGUID, out enumDocumentType, out enumSubDocumentType, out strDocumentNumber);
            }
            catch
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }
            // The food card restriction is the only document type rule here. Unlike the discount
            // and subtotal methods, there is no list of allowed types.
            if ((enumDocumentType == DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8 ||
                    enumDocumentType == DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18) &&
                (prm_enumPaymentType != DataModel.ENUM_PAYMENT_TYPE.E_PURSE &&
                    prm_enumPaymentType != DataModel.ENUM_PAYMENT_TYPE.FOOD_CARD))
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                return false;
            }
            #endregion


            // prm_xListOderEntry is handed to the board as is. This method neither inspects it nor
            // checks it for null.
            if (m_xFiscalBoardManager.bPayment(prm_strDocumentGUID, prm_enumPaymentType, (Int32)Math.Round((decimal)(prm_decPaymentAmount * 100), 0, MidpointRounding.AwayFromZero),
                                                prm_iCurrencyIndex, prm_iInstallmentCount, prm_xListOderEntry,
                                                out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNo,
                                                out iReceiptTotalPrice, out iReceiptTotalVat, out iReceiptRemainingPayment) == true)
            {
                prm_out_decReceiptTotalPrice = (Double)(iReceiptTotalPrice / 100.0);
                prm_out_decReceiptTotalVat = (Double)(iReceiptTotalVat / 100.0);
                // On success, all three values are divided by 100.0. For example, 5000, 762 and 0
                // hundredths become 50.00, 7.62 and 0.00.
                prm_out_decReceiptRemainingPayment = (Double)(iReceiptRemainingPayment / 100.0);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the card transaction result for the document along with receipt totals. The card
        /// fields cover card number, issuer, acquirer, approval code, installments, batch, STAN,
        /// UTN reference, arcode, error message and discount amount. It requires only
        /// authorization, with no screen mode or document type check.
        /// </summary>
        [ComVisible(true)]
        public bool bCreditPaymentStatus(String prm_strDocumentGUID,
                    out Int32 prm_out_iReceiptNumber, out Int32 prm_out_iZNumber, out Int32 prm_out_iEJNumber,
                    out Double prm_out_decReceiptTotalPrice, out Double prm_out_decReceiptTotalVat, out Double prm_out_decReceiptRemainingPayment,
                    out String prm_out_strCreditCardNumber, out Int32 prm_out_iCreditCardIssuer, out Int32 prm_out_iCreditCardAcquirer, out String prm_out_strApprovalCode, out Int32 prm_out_iInstallmentsCount,
                    out Int32 prm_out_iBatchNumber, out Int32 prm_out_iSTANSequenceNumber, out String prm_out_strUTNReferenceNo,
                    out String prm_out_strCreditCardArcode, out String prm_out_strCreditCardErrorMessage, out Int32 prm_out_iCreditCardDiscountAmount)
        {
            #region Setup
            Int64 iReceiptTotalPrice = 0;
            Int64 iReceiptTotalVat = 0;
            Int64 iReceiptRemainingPayment = 0;

            // Every out value, including each string as String.Empty, gets a default, so an
            // unlicensed call returns fully defined results.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNumber = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            prm_out_decReceiptRemainingPayment = 0;

            prm_out_strCreditCardNumber = String.Empty;
            prm_out_iCreditCardAcquirer = 0;
            prm_out_iCreditCardIssuer = 0;
            prm_out_strApprovalCode = String.Empty;
            prm_out_iInstallmentsCount = 0;
            prm_out_iBatchNumber = 0;
            prm_out_iSTANSequenceNumber = 0;
            prm_out_strUTNReferenceNo = String.Empty;
            prm_out_strCreditCardArcode = String.Empty;
            prm_out_strCreditCardErrorMessage = String.Empty;
            prm_out_iCreditCardDiscountAmount = 0;
            #endregion

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // The board writes the totals directly into the Double outs, still in hundredths. They
            // are divided by 100 only after success, so 4575 becomes 45.75.
            // prm_out_iCreditCardDiscountAmount is returned without that division.
            if (m_xFiscalBoardManager.bCreditPaymentStatus(prm_strDocumentGUID, out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNumber,
                out prm_out_decReceiptTotalPrice, out prm_out_decReceiptTotalVat, out prm_out_decReceiptRemainingPayment,
                out prm_out_strCreditCardNumber, out prm_out_iCreditCardIssuer, out prm_out_iCreditCardAcquirer, out prm_out_strApprovalCode, out prm_out_iInstallmentsCount,
                out prm_out_iBatchNumber, out prm_out_iSTANSequenceNumber, out prm_out_strUTNReferenceNo,
                out prm_out_strCreditCardArcode, out prm_out_strCreditCardErrorMessage, out prm_out_iCreditCardDiscountAmount) == true)
            {
                // The division is done on Double, so no integer truncation occurs. For example, 1
                // becomes 0.01.
                prm_out_decReceiptTotalPrice = prm_out_decReceiptTotalPrice / 100;
                prm_out_decReceiptTotalVat = prm_out_decReceiptTotalVat / 100;
                prm_out_decReceiptRemainingPayment = prm_out_decReceiptRemainingPayment / 100;

                return true;
            }
            else
            {
                // On failure the totals keep the raw, undivided values the board wrote, because
                // they were its out targets.
                return false;
            }
        }

        /// <summary>
        /// Adds a free text line to the document after the same license, screen mode and document
        /// type checks as the subtotal method. As there, a NONE type is rejected rather than
        /// defaulted. The board's result is returned directly.
        /// </summary>
        [ComVisible(true)]
        public bool bFiscalReceiptFreeLine(String prm_strDocumentGUID, String prm_strLineContent)
        {
            #region Setup
            DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

            String strDocumentNumber = String.Empty;
            #endregion

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (CommonLibrary.FloppyKeys.xGetInstance().iScreenMode != 1)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            #region Get Document Type
            // The lookup result is ignored, and only an exception sets NONE, which the switch
            // below rejects.
            try
            {
                bGetDocumentType(prm_strDocumentGUID, out enumDocumentType, out enumSubDocumentType, out strDocumentNumber);
            }
            catch
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }
            switch (enumDocumentType)
            {
                case DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18:
                    break;

                default:
                    DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                    return false;
            }
            #endregion

            return m_xFiscalBoardManager.bFiscalReceiptFreeLine(prm_strDocumentGUID, prm_strLineContent);
        }

        /// <summary>
        /// Sends a free text line through the board's non-fiscal path and returns its receipt, Z
        /// and EJ numbers. No document type is looked up, so any GUID reaches the board once
        /// license and screen mode pass.
        /// </summary>
        [ComVisible(true)]
        public bool bNonFiscalReceiptFreeLine(String prm_strDocumentGUID, String prm_strLineContent,
                    out Int32 prm_out_iReceiptNumber, out Int32 prm_out_iZNumber, out Int32 prm_out_iEJNo)
        {
            String strDocumentNumber = String.Empty;

            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (CommonLibrary.FloppyKeys.xGetInstance().iScreenMode != 1)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // The board's result is returned as is, and the three numbers hold whatever it wrote,
            // even on failure.
            return m_xFiscalBoardManager.bNonFiscalReceiptFreeLine(prm_strDocumentGUID, prm_strLineContent, out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNo);
        }

        /// <summary>
        /// Adds a gift item described by prm_xPluEntry to the document. It returns that line's
        /// total along with the updated receipt total and VAT in units.
        /// </summary>
        [ComVisible(true)]
        public bool bGiveGiftPlu(String prm_strDocumentGUID, DataModel.PluEntry prm_xPluEntry,
            out Int32 prm_out_iReceiptNumber, out Int32 prm_out_iZNumber, out Int32 prm_out_iEJNo,
            out Double prm_out_decTotalPrice, out Double prm_out_decReceiptTotalPrice, out Double prm_out_decReceiptTotalVat)
        {
            #region Setup
            DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            DataModel.ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

            String strDocumentNumber = String.Empty;

            Int64 iDocumentTotalPrice = 0;
            Int64 iReceiptTotalPrice = 0;
            Int64 iReceiptTotalVat = 0;

            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decTotalPrice = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            #endregion

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (CommonLibrary.FloppyKeys.xGetInstance().iScreenMode != 1)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            #region Get Document Type
            try
            {
                // Here the board's own bGetDocumentType is called and its result is used. A false
                // return ends the call with false and sets no response code in this method. An
                // exception falls through with the type at NONE.
                if(!m_xFiscalBoardManager.bGetDocumentType(prm_strDocumentGUID, out enumDocumentType, out enumSubDocumentType, out strDocumentNumber))
                {
                    return false;
                }
            }
            catch
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;
            }

            // NONE, whether from an exception or reported by the board, is treated as a fiscal
            // receipt so the gift can still be added.
            if (enumDocumentType == DataModel.ENUM_DOCUMENT_TYPE.NONE)
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
            }

            switch (enumDocumentType)
            {
                case DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18:
                    break;

                default:
                    DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                    return false;
            }
            #endregion

            // The item goes to the board unchanged. Conversion happens only on the way out.
            if (m_xFiscalBoardManager.bGiveGiftPlu(prm_strDocumentGUID, prm_xPluEntry,
                out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNo,
                out iDocumentTotalPrice, out iReceiptTotalPrice, out iReceiptTotalVat) == true)
            {
                // All three board values are in hundredths. For example, 350 becomes 3.50 for the
                // line total.
                prm_out_decTotalPrice = (Double)(iDocumentTotalPrice / 100.0);
                prm_out_decReceiptTotalPrice = (Double)(iReceiptTotalPrice / 100.0);
                prm_out_decReceiptTotalVat = (Double)(iReceiptTotalVat / 100.0);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Records collection of an invoice identified by serial, number, price and date. Its out
        /// values come in the order Z, receipt, EJ, which differs from the other methods. It needs
        /// license and screen mode 1 and takes no document GUID. The price is passed to the board
        /// as a Double in units, not converted to hundredths as in the payment methods.
        /// </summary>
        [ComVisible(true)]
        public bool bInvoiceCollection(String prm_strInvoiceSerial, Int32 prm_iInvoiceNo, Double prm_decInvoicePrice, DateTime prm_xInvoiceDate,
            out Int32 prm_out_iZNumber, out Int32 prm_out_iReceiptNumber, out Int32 prm_out_iEJNo)
        {
            #region Setup
            DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.NONE;


            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            #endregion

            if (License.xGetInstance().bIsAuthorized == false)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (CommonLibrary.FloppyKeys.xGetInstance().iScreenMode != 1)
            {
                DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            #region Get Document Type
            if (enumDocumentType == DataModel.ENUM_DOCUMENT_TYPE.NONE)
            {
                enumDocumentType = DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
            }

            switch (enumDocumentType)
            {
                case DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED:
                case DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN:
                    break;

                default:
                    DataModel.ResponseMessage.enumResponse = DataModel.ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                    return false;
            }
            #endregion
            // The board's result is returned directly, and the out numbers keep whatever it wrote.
            return m_xFiscalBoardManager.bInvoiceCollection(prm_strInvoiceSerial, prm_iInvoiceNo, prm_decInvoicePrice, prm_xInvoiceDate,
                out prm_out_iZNumber, out prm_out_iReceiptNumber, out prm_out_iEJNo);
        }

        #endregion
    }
}
