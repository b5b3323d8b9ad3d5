using System;
using System.Collections.Generic;
using Veltano.CommonLibrary;
using Veltano.Floppy.DataModel;
using static Veltano.DataTypes.Enums;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Simulator cases for the document jobs outside the sale lines: changing and ending a
    /// document, the gift department line, the card payment status, the non-sale documents that
    /// move cash in or out of the drawer, the EJ copy and number, and the barcode print flags.
    /// Amounts are in hundredths, as on the wire.
    /// </summary>
    partial class FloppyCommunicationSim
    {
        /// <summary>The request value under the member's name, or "" when it was not sent.</summary>
        private static string strRequestField(Dictionary<string, string> prm_xDictionaryRequestFields, Enum prm_eField)
        {
            string strValue;
            return prm_xDictionaryRequestFields.TryGetValue(prm_eField.ToString(), out strValue) && strValue != null ? strValue : string.Empty;
        }

        private static long lParseField(string prm_strValue)
        {
            long lValue;
            long.TryParse(prm_strValue, out lValue);
            return lValue;
        }

        /// <summary>Text as the board sends it in a DICT answer: the hex of its code page 1254 bytes.</summary>
        private static string strTextToHex(string prm_strText)
        {
            byte[] baText = Converter.xTurkishEncoding.GetBytes(prm_strText ?? string.Empty);
            return Converter.ToHexStr(baText, 0, baText.Length);
        }

        private long prop_lCashInDrawer
        {
            get { return lParseField(strGetFiledValue("CashInDrawer")); }
            set { vSetFiledValue("CashInDrawer", string.Format("{0}", value)); }
        }

        /// <summary>The GUID of the open document, as the last request that named one sent it.</summary>
        private string prop_strDocumentGuid
        {
            get { return strGetFiledValue("DocumentGuid") ?? string.Empty; }
            set { vSetFiledValue("DocumentGuid", value); }
        }

        /// <summary>Opens a fiscal receipt, with the next receipt number, when no document is open.</summary>
        private void vOpenReceiptIfNone()
        {
            if (prop_enumDocumentType == ENUM_DOCUMENT_TYPE.NONE)
            {
                prop_enumDocumentType = ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
                prop_iReceiptNumber++;
            }
        }

        /// <summary>
        /// Changes the type of the open document; with no open document the answer is "0012".
        /// </summary>
        private bool bChangeDocumentType(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CHANGE_DOCUMENT_TYPE.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.PROCESS_NUMBER));

            if (prop_enumDocumentType == ENUM_DOCUMENT_TYPE.NONE)
            {
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CHANGE_DOCUMENT_TYPE.RESPONSE_CODE.ToString(), "0012");
                return true;
            }

            prop_enumDocumentType = (ENUM_DOCUMENT_TYPE)(int)lParseField(strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.DOCUMENT_TYPE));
            prop_enumSubDocumentType = (ENUM_SUB_DOCUMENT_TYPE)(int)lParseField(strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.SUB_DOCUMENT_TYPE));
            prop_strDocumentGuid = strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_CHANGE_DOCUMENT_TYPE.DOCUMENT_GUID);

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CHANGE_DOCUMENT_TYPE.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>Ends the open document the way END_DOCUMENT does.</summary>
        private bool bRemoteEndDocument(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prop_enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;
            prop_strDocumentGuid = string.Empty;

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_REMOTE_END_DOCUMENT.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.EJ_NO.ToString(), string.Format("{0}", prop_iEJNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>
        /// A gift department line goes on the open receipt (opening one if needed) like the gift
        /// PLU line: it is free, so the receipt totals do not change.
        /// </summary>
        private bool bGiveGiftDepartment(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            vOpenReceiptIfNone();
            prop_lLastDepartmentId = lParseField(strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES_GIFT.DEPARTMENT_ID));
            prop_strDocumentGuid = strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES_GIFT.DOCUMENT_GUID);

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES_GIFT.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.EJ_NO.ToString(), string.Format("{0}", prop_iEJNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.TOTAL_PRICE.ToString(), "0");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.RECEIPT_TOTAL_PRICE.ToString(), string.Format("{0}", prop_lReceiptTotalPrice));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.RECEIPT_TOTAL_VAT.ToString(), string.Format("{0}", prop_lReceiptTotalVat));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES_GIFT.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>
        /// The state of the card payment on the open receipt: its totals, the balance still owed
        /// and the last approval of the bank POS (see FloppyCommunicationSim.Pos.cs).
        /// </summary>
        private bool bCreditPaymentStatus(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_CREDIT_PAYMENT_STATUS.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.EJ_NUMBER.ToString(), string.Format("{0}", prop_iEJNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RECEIPT_TOTAL_PRICE.ToString(), string.Format("{0}", prop_lReceiptTotalPrice));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RECEIPT_TOTAL_VAT.ToString(), string.Format("{0}", prop_lReceiptTotalVat));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RECEIPT_TOTAL_BALANCE.ToString(), string.Format("{0}", Math.Max(0, prop_lReceiptTotalPrice - prop_lReceiptTotalPayment)));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.CREDIT_CARD_ISSUER.ToString(), strGetFiledValue("PosLastIssuerId") ?? "0");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.CREDIT_CARD_ACQUIRER.ToString(), strGetFiledValue("PosLastAcquirerId") ?? "0");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.APPROVAL_CODE.ToString(), strTextToHex(strGetFiledValue("PosLastApprovalCode")));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.INSTALLMENTS.ToString(), strGetFiledValue("PosLastInstallments") ?? "0");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.BATCH_NUMBER.ToString(), string.Format("{0}", prop_iPosBatchNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.STAN_SEQUENCE_NO.ToString(), strGetFiledValue("PosLastStanNo") ?? "0");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.UTN_REFERENCE_NO.ToString(), strTextToHex(strGetFiledValue("PosLastReferenceNo")));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CREDIT_PAYMENT_STATUS.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>An invoice collection is a document of its own and puts the invoice amount in the drawer.</summary>
        private bool bInvoiceCollection(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prop_lCashInDrawer += lParseField(strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_INVOICE_COLLECTION.INVOICE_PRICE));
            prop_iReceiptNumber++;

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_INVOICE_COLLECTION.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.EJ_NO.ToString(), string.Format("{0}", prop_iEJNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_INVOICE_COLLECTION.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>The printed invoice data is only printed; no state changes.</summary>
        private bool bPrintedInvoice(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PRINTED_INVOICE.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_PRINTED_INVOICE.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PRINTED_INVOICE.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>Cash received on account goes into the drawer.</summary>
        private bool bReceivedOnAccount(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prop_lCashInDrawer += lParseField(strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_RECEIVED_ON_ACCOUNT.ADVANCE_AMOUNT));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_RECEIVED_ON_ACCOUNT.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_RECEIVED_ON_ACCOUNT.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_RECEIVED_ON_ACCOUNT.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>Cash paid out leaves the drawer; more than the drawer holds is refused with "0012".</summary>
        private bool bPaidOut(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            long lAmount = lParseField(strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_PAID_OUT.PAYMENT_AMOUNT));
            bool bCovered = lAmount <= prop_lCashInDrawer;
            if (bCovered)
                prop_lCashInDrawer -= lAmount;

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PAID_OUT.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_PAID_OUT.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PAID_OUT.RESPONSE_CODE.ToString(), bCovered ? "0000" : "0012");
            return true;
        }

        private bool bOpenCashDrawer(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_OPEN_CASH_DRAWER.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_OPEN_CASH_DRAWER.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_OPEN_CASH_DRAWER.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>
        /// Copies of the receipts in a Z/receipt range or a date range. A Z range past the current
        /// Z number is refused with "0012", as is a request naming no range at all.
        /// </summary>
        private bool bEjPeriodicReceiptCopy(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strStartZ = strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.START_Z_NUMBER);
            string strStartDate = strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.START_Z_DATE_TIME);
            bool bInRange = strStartZ.Length > 0
                ? lParseField(strStartZ) <= lParseField(strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.END_Z_NUMBER)) && lParseField(strStartZ) <= prop_iZNumber
                : strStartDate.Length > 0;

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_EJ_PERIODIC_RECEIPT_COPY.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_EJ_PERIODIC_RECEIPT_COPY.RESPONSE_CODE.ToString(), bInRange ? "0000" : "0012");
            return true;
        }

        private bool bGetEJNo(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_EJ_NO.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_GET_EJ_NO.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_EJ_NO.EJ_NO.ToString(), string.Format("{0}", prop_iEJNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_EJ_NO.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        private bool bSetPrintSoldItemsBarcode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            vSetFiledValue("PrintSoldItemsBarcode", strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_SET_PRINT_SOLDITEMS_BARCODE.PRINT_BARCODE));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SET_PRINT_SOLDITEMS_BARCODE.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_SET_PRINT_SOLDITEMS_BARCODE.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SET_PRINT_SOLDITEMS_BARCODE.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        private bool bSetPrintReceiptBarcode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            vSetFiledValue("PrintReceiptBarcode", strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_SET_PRINT_RECEIPT_BARCODE.PRINT_BARCODE));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SET_PRINT_RECEIPT_BARCODE.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_SET_PRINT_RECEIPT_BARCODE.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SET_PRINT_RECEIPT_BARCODE.RESPONSE_CODE.ToString(), "0000");
            return true;
        }
    }
}
