/*
 * Sends sale-related commands to the fiscal board through m_iFloppyCommunication and unpacks the
 * replies: credit payment status, free text lines on a fiscal receipt, gift sales by PLU or
 * department, and invoice collection. Every public method first clears its out values and refuses
 * to run unless m_bFiscalBoardManagerIsAuthorized is set. It then builds a request keyed by enum
 * names, scales prices and quantities to fixed-width integer strings, and copies known reply
 * fields into the out values. The boolean result comes from ResponseMessage.bCommunicationError
 * when the exchange itself fails, otherwise from ResponseMessage.Parse on the reply's response
 * code field.
 */
using Veltano.Floppy.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.GMP;
using Veltano.CommonLibrary;

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Asks the board for the credit card payment state of one document and returns every reply
        /// value through out parameters, logging a summary with the card number masked. The
        /// returned flag comes only from the response code field, so the out values may hold partly
        /// filled data even when the result is false.
        /// </summary>
        public bool bCreditPaymentStatus(string prm_strDocumentGUID, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNumber, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat, 
            out double prm_out_decReceiptRemainingPayment, out string prm_out_strCreditCardNumber, out int prm_out_iCreditCardIssuer, out int prm_out_iCreditCardAcquirer, out string prm_out_strApprovalCode, out int prm_out_iInstallmentsCount, out int prm_out_iBatchNumber, out int prm_out_iSTANSequenceNumber, out string prm_out_strUTNReferenceNo, out string prm_out_strCreditCardArcode, out string prm_out_strCreditCardErrorMessage, out int prm_out_iCreditCardDiscountAmount)
        {
            // All out parameters must be set before any return, so the authorization and
            // communication exits hand back zeros and empty strings rather than stale values.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_decReceiptTotalPrice = 0.0;
            prm_out_decReceiptTotalVat = 0.0;
            prm_out_decReceiptRemainingPayment = 0.0;
            prm_out_iCreditCardAcquirer = 0;
            prm_out_iCreditCardIssuer = 0;
            prm_out_iEJNumber = 0;
            prm_out_strApprovalCode = String.Empty;
            prm_out_strCreditCardNumber = String.Empty;
            prm_out_iInstallmentsCount = 0;
            prm_out_iBatchNumber = 0;
            prm_out_iSTANSequenceNumber = 0;
            prm_out_strUTNReferenceNo = String.Empty;
            prm_out_strCreditCardArcode = String.Empty;
            prm_out_strCreditCardErrorMessage = String.Empty;
            prm_out_iCreditCardDiscountAmount = 0;
            // An unauthorized manager returns false at once, with no request sent and nothing
            // logged.
            if (!m_bFiscalBoardManagerIsAuthorized)
            {
                return false;
            }
            // The request carries only the document GUID, keyed by the enum member's name.
            Dictionary<string, string> requestFields = new Dictionary<string, string>();
            requestFields.Add(FLOPPY_REQUEST_FIELDS_CREDIT_PAYMENT_STATUS.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);

            Dictionary<string, string> responseFields;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // On a failed exchange the result of bCommunicationError is returned and the reply
            // loop and log are skipped.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CREDIT_PAYMENT_STATUS, requestFields, out responseFields, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return ResponseMessage.bCommunicationError(eResponseCode);
            }

            // Stays empty if the reply has no RESPONSE_CODE field, and that empty string is what
            // reaches ResponseMessage.Parse.
            string temporaryResponseCode = String.Empty;

            // Each reply key is compared with enum member names; keys that match none are ignored.
            // A value that fails TryParse leaves its out parameter at zero, so a zero cannot tell
            // a missing field from a malformed one.
            foreach (KeyValuePair<string, string> pair in responseFields)
            {
                if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.Z_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iZNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iReceiptNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.EJ_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iEJNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RECEIPT_TOTAL_PRICE.ToString())
                {
                    double.TryParse(pair.Value, out prm_out_decReceiptTotalPrice);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RECEIPT_TOTAL_VAT.ToString())
                {
                    double.TryParse(pair.Value, out prm_out_decReceiptTotalVat);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RESPONSE_CODE.ToString())
                {
                    temporaryResponseCode = pair.Value;
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RECEIPT_TOTAL_BALANCE.ToString())
                {
                    double.TryParse(pair.Value, out prm_out_decReceiptRemainingPayment);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.CREDIT_CARD_NUMBER.ToString())
                {
                    // Card number, approval code, UTN reference, arcode and error message arrive
                    // hex-encoded and are turned into text with Converter.strHexStringToStr; the
                    // numeric fields are parsed directly.
                    prm_out_strCreditCardNumber = Converter.strHexStringToStr(pair.Value);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.CREDIT_CARD_ISSUER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iCreditCardIssuer);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.CREDIT_CARD_ACQUIRER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iCreditCardAcquirer);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.APPROVAL_CODE.ToString())
                {
                    prm_out_strApprovalCode = Converter.strHexStringToStr(pair.Value);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.INSTALLMENTS.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iInstallmentsCount);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.BATCH_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iBatchNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.STAN_SEQUENCE_NO.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iSTANSequenceNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.UTN_REFERENCE_NO.ToString())
                {
                    prm_out_strUTNReferenceNo = Converter.strHexStringToStr(pair.Value);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.CREDIT_CARD_ARCODE.ToString())
                {
                    prm_out_strCreditCardArcode = Converter.strHexStringToStr(pair.Value);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.CREDIT_CARD_ERROR_MESSAGE.ToString())
                {
                    prm_out_strCreditCardErrorMessage = Converter.strHexStringToStr(pair.Value);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.CREDIT_CARD_DISCOUNT_AMOUNT.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iCreditCardDiscountAmount);
                }
            }
            //Log
            StringBuilder xLogStringBuilder = new StringBuilder();
            xLogStringBuilder.Append("KREDİ KARTI ÖDEME CEVABI -->");
            xLogStringBuilder.Append(String.Format(" || prm_out_strCreditCardArcode: {0} \n", prm_out_strCreditCardArcode));
            xLogStringBuilder.Append(String.Format(" || prm_out_iCreditCardAcquirer: {0} \n", prm_out_iCreditCardAcquirer));
            xLogStringBuilder.Append(String.Format(" || prm_out_strCreditCardNumber: {0} \n", strMaskCardNumber(prm_out_strCreditCardNumber)));
            xLogStringBuilder.Append(String.Format(" || prm_out_iInstallmentsCount: {0} \n", prm_out_iInstallmentsCount));
            xLogStringBuilder.Append(String.Format(" || prm_out_iCreditCardIssuer: {0} \n", prm_out_iCreditCardIssuer));
            xLogStringBuilder.Append(String.Format(" || prm_out_strApprovalCode: {0} \n", prm_out_strApprovalCode));
            xLogStringBuilder.Append(String.Format(" || prm_out_iBatchNumber: {0} \n", prm_out_iBatchNumber));
            xLogStringBuilder.Append(String.Format(" || prm_out_iSTANSequenceNumber: {0} \n", prm_out_iSTANSequenceNumber));
            xLogStringBuilder.Append(String.Format(" || prm_out_strUTNReferenceNo: {0} \n", prm_out_strUTNReferenceNo));
            xLogStringBuilder.Append(String.Format(" || prm_out_strCreditCardErrorMessage: {0} \n", prm_out_strCreditCardErrorMessage));
            xLogStringBuilder.Append(String.Format(" || prm_out_iCreditCardDiscountAmount: {0} \n", prm_out_iCreditCardDiscountAmount));
            xLogStringBuilder.Append(String.Format(" || prm_out_iReceiptNumber: {0} \n", prm_out_iReceiptNumber));
            xLogStringBuilder.Append(String.Format(" || prm_out_iZNumber: {0} \n", prm_out_iZNumber));
            xLogStringBuilder.Append(String.Format(" || prm_out_decReceiptTotalPrice: {0} \n", prm_out_decReceiptTotalPrice));
            xLogStringBuilder.Append(String.Format(" || prm_out_decReceiptTotalVat: {0} \n", prm_out_decReceiptTotalVat));
            xLogStringBuilder.Append(String.Format(" || prm_out_decReceiptRemainingPayment: {0} \n", prm_out_decReceiptRemainingPayment));
            xLogStringBuilder.Append(String.Format(" || prm_strDocumentGUID: {0} \n", prm_strDocumentGUID));
            String strLog = xLogStringBuilder.ToString();
            TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, strLog);
            // Parse takes the code by ref and decides the final result of the whole call.
            return ResponseMessage.Parse(ref temporaryResponseCode);
        }

        /// <summary>
        /// Hides all but the last four characters of a card number: a 16-character
        /// "1234567890123456" becomes twelve asterisks followed by "3456". Null, empty, or strings
        /// of four characters or fewer come back unchanged, since there is nothing to hide beyond
        /// the visible tail.
        /// </summary>
        private static string strMaskCardNumber(string prm_strCardNumber)
        {
            if (String.IsNullOrEmpty(prm_strCardNumber) || prm_strCardNumber.Length <= 4)
            {
                return prm_strCardNumber;
            }
            return new string('*', prm_strCardNumber.Length - 4) + prm_strCardNumber.Substring(prm_strCardNumber.Length - 4);
        }

        /// <summary>
        /// Prints free text lines on the open fiscal receipt by sending them all in one TLV
        /// request. The text is split on CRLF and each piece is sent as a nested LINE_INFO object
        /// carrying its zero-based line number and content.
        /// </summary>
        public bool bFiscalReceiptFreeLine(string prm_strDocumentGUID, String prm_strLineContent)
        {
            int i = 0;
            if (!m_bFiscalBoardManagerIsAuthorized)
            {
                return false;
            }
            // This command uses the TLV variant of the send call, because each line needs a parent
            // object with child fields and the flat dictionary used elsewhere cannot hold that.
            List<TLVDataObject> xRequestTLV = new List<TLVDataObject>();


            FiscalFreeLineInfoEntry xFiscalFreeLineInfoEntry = new FiscalFreeLineInfoEntry();
            // Splits only on the exact sequence "\r\n"; a bare "\n" stays inside a line's content.
            // A null argument makes Regex.Split throw. Example: "A\r\n\r\nB" yields three entries,
            // "A", "" and "B".
            string[] satirlar = System.Text.RegularExpressions.Regex.Split(prm_strLineContent, "\r\n");

            // One entry object is reused on every pass; its values are formatted into fresh TLV
            // strings at once, so overwriting it on the next pass does not alter earlier lines.
            for (i = 0; i < satirlar.Count(); i++)
            {
                xFiscalFreeLineInfoEntry.iLineNumber = i;
                if (satirlar[i] == "")
                {
                    xFiscalFreeLineInfoEntry.strLineContent = " ";               
                }
                else
                {
                    xFiscalFreeLineInfoEntry.strLineContent = satirlar[i];
                }
                    // The parent LINE_INFO object has an empty value and gets a new child list;
                    // the two AddTLVData calls then fill it through Last(), so they must follow
                    // the parent's creation before the next line is added.
                    xRequestTLV.AddTLVData(FLOPPY_MESSAGE_TYPES.FISCAL_RECEIPT_FREE_LINE, FLOPPY_REQUEST_FIELDS_FISCAL_RECEIPT_FREE_LINE.LINE_INFO, "");
                    xRequestTLV.Last().xChildren = new List<TLVDataObject>();
                    // Line numbers start at zero and follow split order: 0 "A", 1 " ", 2 "B".
                    xRequestTLV.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.FISCAL_RECEIPT_FREE_LINE, FLOPPY_REQUEST_FIELDS_FISCAL_RECEIPT_FREE_LINE_INFO.LINE_NUMBER, string.Format("{0}", xFiscalFreeLineInfoEntry.iLineNumber));
                    xRequestTLV.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.FISCAL_RECEIPT_FREE_LINE, FLOPPY_REQUEST_FIELDS_FISCAL_RECEIPT_FREE_LINE_INFO.LINE_CONTENT, xFiscalFreeLineInfoEntry.strLineContent);
            }
            List<TLVDataObject> xResponseTLV;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.FISCAL_RECEIPT_FREE_LINE, xRequestTLV, out xResponseTLV, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return ResponseMessage.bCommunicationError(eResponseCode);
            }
            // When iGetGMP3Version is 2 the response fields sit inside the first top-level TLV, so
            // the list is swapped for that object's children; if it has none the top-level list is
            // searched as is.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                if (xResponseTLV.First().xChildren.Count > 0)
                {
                    xResponseTLV = xResponseTLV.First().xChildren;
                }
            }

            string temporaryResponseCode = String.Empty;

            // Only the response code tag is read; any other tag in the reply is ignored, and a
            // missing tag leaves the code empty for Parse.
            foreach (TLVDataObject pair in xResponseTLV)
            {
                if (pair.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_RECEIPT_FREE_LINE.RESPONSE_CODE.GetStringValue())
                {
                    temporaryResponseCode = pair.strValue;
                }
            }
            return ResponseMessage.Parse(ref temporaryResponseCode);
        }

        /// <summary>
        /// Registers a gift line for a PLU on the given document and reports the board's running
        /// totals. Prices are sent as whole cents and quantities as thousandths, each zero-padded
        /// to eight digits.
        /// </summary>
        public bool bGiveGiftPlu(string prm_strDocumentGUID, PluEntry prm_xPluEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lTotalPrice, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            // Out values are cleared first so every early return leaves them at zero.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lTotalPrice = 0;
            prm_out_lReceiptTotalPrice = 0;
            prm_out_lReceiptTotalVat = 0;
            if (!m_bFiscalBoardManagerIsAuthorized)
            {
                return false;
            }
            Dictionary<string, string> requestFields = new Dictionary<string, string>();
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            // The PLU id comes from prop_iPluId when m_bSalePluWithBarcode is set and from the
            // entry otherwise; either way it is padded to six digits, so 42 becomes "000042".
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.PLU_ID.ToString(), String.Format("{0:000000}", m_bSalePluWithBarcode ? prop_iPluId : prm_xPluEntry.iPluId));
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.BARCODE.ToString(), String.Format("{0:00000000000000}", prm_xPluEntry.strBarcode));
            // The price is scaled to cents, rounded to two decimals away from zero and then cast
            // to int, which drops any fraction left: 12.34 gives "00001234", and 12.345 gives
            // 1234.50 after rounding and then 1234. The same scaling is applied to
            // PRICE_UPPER_LIMIT.
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.PRICE.ToString(), String.Format("{0:00000000}", (int)Math.Round((decimal)(prm_xPluEntry.decUnitPrice * 100), 2, MidpointRounding.AwayFromZero)));
            // The quantity is scaled to thousandths the same way: 1.5 units becomes 1500, sent as
            // "00001500".
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.QUANTITY_OF_PRODUCT.ToString(), String.Format("{0:00000000}", (int)Math.Round((decimal)(prm_xPluEntry.decQuantityOfProduct * 1000), 3, MidpointRounding.AwayFromZero)));
            // Department id and VAT rate are padded to two digits, so department 3 is sent as
            // "03".
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.DEPARTMENT_ID.ToString(), String.Format("{0:00}", prm_xPluEntry.iDepartmentId));
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.VAT_RATE.ToString(), String.Format("{0:00}", prm_xPluEntry.decVatRate));
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.PRICE_UPPER_LIMIT.ToString(), String.Format("{0:00000000}", (int)Math.Round((decimal)(prm_xPluEntry.decPriceLimitation * 100), 2, MidpointRounding.AwayFromZero)));
            requestFields.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.PLU_NAME.ToString(), prm_xPluEntry.strName);

            Dictionary<string, string> responseFields;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.PLU_SALES_GIFT, requestFields, out responseFields, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return ResponseMessage.bCommunicationError(eResponseCode);
            }

            string temporaryResponseCode = String.Empty;

            // Totals come back as long values; fields that are missing or unparsable stay at zero,
            // and unknown keys are skipped.
            foreach (KeyValuePair<string, string> pair in responseFields)
            {
                if (pair.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.Z_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iZNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iReceiptNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.EJ_NO.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iEJNo);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.TOTAL_PRICE.ToString())
                {
                    long.TryParse(pair.Value, out prm_out_lTotalPrice);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.RECEIPT_TOTAL_PRICE.ToString())
                {
                    long.TryParse(pair.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(pair.Value, out prm_out_lReceiptTotalVat);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.RESPONSE_CODE.ToString())
                {
                    temporaryResponseCode = pair.Value;
                }
            }
            // Only the RESPONSE_CODE field decides the result; an empty code is what gets parsed
            // when the board sent none.
            return ResponseMessage.Parse(ref temporaryResponseCode);
        }

        /// <summary>
        /// Registers a gift line for a department instead of a PLU: only the document GUID, a
        /// two-digit department id and the scaled quantity are sent, and the same totals come back
        /// as for a PLU gift.
        /// </summary>
        public bool bGiveGiftDepartment(string prm_strDocumentGUID, int prm_iDepartmentId, double prm_decQuantity, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo,
                                out long prm_out_lTotalPrice, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lTotalPrice = 0;
            prm_out_lReceiptTotalPrice = 0;
            prm_out_lReceiptTotalVat = 0;
            if (!m_bFiscalBoardManagerIsAuthorized)
            {
                return false;
            }
            Dictionary<string, string> requestFields = new Dictionary<string, string>();
            requestFields.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES_GIFT.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            requestFields.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES_GIFT.DEPARTMENT_ID.ToString(), String.Format("{0:00}", prm_iDepartmentId));
            // The quantity goes in thousandths after rounding to three decimals away from zero and
            // an int cast: 2.5 becomes 2500, sent as "00002500".
            requestFields.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES_GIFT.QUANTITY_OF_PRODUCT.ToString(), String.Format("{0:00000000}", (int)Math.Round((decimal)(prm_decQuantity * 1000), 3, MidpointRounding.AwayFromZero)));

            Dictionary<string, string> responseFields;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.DEPARTMENT_SALES_GIFT, requestFields, out responseFields, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return ResponseMessage.bCommunicationError(eResponseCode);
            }

            string temporaryResponseCode = String.Empty;

            // Reply handling matches the PLU gift method field for field, using the department
            // gift enum names as keys.
            foreach (KeyValuePair<string, string> pair in responseFields)
            {
                if (pair.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.Z_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iZNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iReceiptNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.EJ_NO.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iEJNo);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.TOTAL_PRICE.ToString())
                {
                    long.TryParse(pair.Value, out prm_out_lTotalPrice);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.RECEIPT_TOTAL_PRICE.ToString())
                {
                    long.TryParse(pair.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(pair.Value, out prm_out_lReceiptTotalVat);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.RESPONSE_CODE.ToString())
                {
                    temporaryResponseCode = pair.Value;
                }
            }
            // The board's response code, or an empty string if none arrived, decides the returned
            // flag.
            return ResponseMessage.Parse(ref temporaryResponseCode);
        }

        /// <summary>
        /// Records the collection of an invoice on the fiscal board and returns the Z, receipt and
        /// EJ numbers the board assigned. Unlike the gift and payment methods, no document GUID is
        /// sent.
        /// </summary>
        public bool bInvoiceCollection(string prm_strInvoiceSerial, int prm_iInvoiceNo, double prm_decInvoicePrice, DateTime prm_xInvoiceDate,
          out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNo)
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            if (!m_bFiscalBoardManagerIsAuthorized)
            {
                return false;
            }
            Dictionary<string, string> requestFields = new Dictionary<string, string>();
            // The serial is passed through as given, while the invoice number is zero-padded to
            // eight digits, so 1234 becomes "00001234".
            requestFields.Add(FLOPPY_REQUEST_FIELDS_INVOICE_COLLECTION.INVOICE_SERIAL.ToString(), prm_strInvoiceSerial);
            requestFields.Add(FLOPPY_REQUEST_FIELDS_INVOICE_COLLECTION.INVOICE_NO.ToString(), String.Format("{0:00000000}", prm_iInvoiceNo));
            // The amount is converted to cents like the gift prices: 250.75 becomes 25075, sent as
            // "00025075".
            requestFields.Add(FLOPPY_REQUEST_FIELDS_INVOICE_COLLECTION.INVOICE_PRICE.ToString(), String.Format("{0:00000000}", (int)Math.Round((decimal)(prm_decInvoicePrice * 100), 2, MidpointRounding.AwayFromZero)));
            // Only the calendar date is used, written as two-digit year, month and day with no
            // separators, always six characters.
            requestFields.Add(FLOPPY_REQUEST_FIELDS_INVOICE_COLLECTION.INVOICE_DATE.ToString(), prm_xInvoiceDate.Date.ToString("yyMMdd"));

            Dictionary<string, string> responseFields;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.INVOICE_COLLECTION, requestFields, out responseFields, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return ResponseMessage.bCommunicationError(eResponseCode);
            }

            string temporaryResponseCode = String.Empty;

            // Only Z number, receipt number, EJ number and response code are read; any other reply
            // field is ignored.
            foreach (KeyValuePair<string, string> pair in responseFields)
            {
                if (pair.Key == FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.Z_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iZNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iReceiptNumber);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.EJ_NO.ToString())
                {
                    int.TryParse(pair.Value, out prm_out_iEJNo);
                }
                else if (pair.Key == FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.RESPONSE_CODE.ToString())
                {
                    temporaryResponseCode = pair.Value;
                }
            }

            // The board's response code, or an empty one if it was missing, becomes the result, so
            // a false return can come with the three numbers already filled.
            return ResponseMessage.Parse(ref temporaryResponseCode);
        }
    }
}
