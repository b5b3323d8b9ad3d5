/*
 * Simulates the fiscal board's answers to configuration queries, with no real device behind them.
 * Each handler takes a request dictionary keyed by enum field names and builds a new response
 * dictionary. It copies the request's PROCESS_NUMBER back, adds a RESPONSE_CODE, and fills the
 * remaining fields from the simulator's prop_ settings held elsewhere in this partial class. Apart
 * from the cashier, barcode and VAT handlers, the request's contents only affect the echoed
 * process number. All handlers return true, except the barcode handler when adding to its response
 * throws.
 */
using Veltano.DataTypes;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;

namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        /// <summary>
        /// Reads PROCESS_NUMBER and CASHIER_ID from the request, then answers with the name and
        /// password of the matching one of four configured cashier slots.
        /// </summary>
        private bool bGetCashier(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string,string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            // Defaults to slot 1, so a request without CASHIER_ID gets the first cashier's
            // details.
            int iCashierId = 1;

            // Matching is by exact key string against the enum member's ToString() output. Keys
            // that match neither field are ignored. A dictionary cannot hold duplicate keys, so
            // each field is read at most once.
            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_CASHIER.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
                else if(pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_CASHIER.CASHIER_ID.ToString())
                {
                    // int.Parse throws on an empty or non-numeric CASHIER_ID, and the exception
                    // leaves this method before any response field is added.
                    iCashierId = int.Parse(pair.Value);
                }
            }

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.RESPONSE_CODE.ToString(), "0000");

            // An id outside 1 to 4 falls to the default branch and adds no CASHIER_NAME or
            // CASHIER_PASSWORD. The response still carries code "0000" and the process number. For
            // example, CASHIER_ID "5" yields only those two entries.
            switch (iCashierId)
            {
                case 1:
                    // Passing the property through string.Format("{0}", ...) turns a null setting
                    // into an empty string, so these two fields are never null.
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_NAME.ToString(), string.Format("{0}", this.prop_strCashier1Name));
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_PASSWORD.ToString(), string.Format("{0}", this.prop_strCashier1Password));
                    break;
                case 2:
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_NAME.ToString(), string.Format("{0}", this.prop_strCashier2Name));
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_PASSWORD.ToString(), string.Format("{0}", this.prop_strCashier2Password));
                    break;
                case 3:
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_NAME.ToString(), string.Format("{0}", this.prop_strCashier3Name));
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_PASSWORD.ToString(), string.Format("{0}", this.prop_strCashier3Password));
                    break;
                case 4:
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_NAME.ToString(), string.Format("{0}", this.prop_strCashier4Name));
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_PASSWORD.ToString(), string.Format("{0}", this.prop_strCashier4Password));
                    break;
                default:
                    break;
            }

            return bSucceed;
        }

        /// <summary>
        /// Returns the single configured supervisor password. Nothing in the request except
        /// PROCESS_NUMBER is read.
        /// </summary>
        private bool bGetSupervisor(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_SUPERVISOR.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_SUPERVISOR.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_SUPERVISOR.RESPONSE_CODE.ToString(), "0000");
            // The property is added as is, unlike the cashier fields, so a null setting appears in
            // the response as a null value.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_SUPERVISOR.SUPERVISOR_PASSWORD.ToString(),this.prop_strSupervisorPassword);

            return bSucceed;
        }

        /// <summary>
        /// Answers with the configured per-receipt limit, together with the echoed process number
        /// and code "0000".
        /// </summary>
        private bool bGetReceiptLimit(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_RECEIPT_LIMIT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_LIMIT.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_LIMIT.RESPONSE_CODE.ToString(), "0000");
            // The limit is turned into text with the default ToString() of its numeric type.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_LIMIT.RECEIPT_LIMIT.ToString(), this.prop_lReceiptLimit.ToString());

            return bSucceed;
        }

        /// <summary>
        /// Answers with ten receipt header lines taken in order from the prop_strReceiptHeaderLine1
        /// to 10 settings.
        /// </summary>
        private bool bGetRecieptHeader(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_RECEIPT_HEADER.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.RESPONSE_CODE.ToString(), "0000");
            // Header lines are added without null coalescing, so an unset line is returned as a
            // null value.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE1.ToString(), this.prop_strReceiptHeaderLine1);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE2.ToString(), this.prop_strReceiptHeaderLine2);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE3.ToString(), this.prop_strReceiptHeaderLine3);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE4.ToString(), this.prop_strReceiptHeaderLine4);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE5.ToString(), this.prop_strReceiptHeaderLine5);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE6.ToString(), this.prop_strReceiptHeaderLine6);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE7.ToString(), this.prop_strReceiptHeaderLine7);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE8.ToString(), this.prop_strReceiptHeaderLine8);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE9.ToString(), this.prop_strReceiptHeaderLine9);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE10.ToString(), this.prop_strReceiptHeaderLine10);

            return bSucceed;
        }

        /// <summary>
        /// Answers with five receipt footer lines from the prop_strReceiptFooterLine settings, in
        /// the same way as the header handler.
        /// </summary>
        private bool bGetRecieptFooter(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_RECEIPT_FOOTER.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE1.ToString(), this.prop_strReceiptFooterLine1);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE2.ToString(), this.prop_strReceiptFooterLine2);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE3.ToString(), this.prop_strReceiptFooterLine3);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE4.ToString(), this.prop_strReceiptFooterLine4);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE5.ToString(), this.prop_strReceiptFooterLine5);

            return bSucceed;
        }

        /// <summary>
        /// Answers with the configured idle message.
        /// </summary>
        private bool bGetIdleMessage(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_IDLE_MESSAGE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
            }
            string strIdleMessage = this.prop_strIdleMessage;
            // Replaces a null idle message with an empty string before it is added, so
            // IDLE_MESSAGE always holds text.
            strIdleMessage = strIdleMessage ?? "";

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_IDLE_MESSAGE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_IDLE_MESSAGE.RESPONSE_CODE.ToString(),  "0000");
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_IDLE_MESSAGE.IDLE_MESSAGE.ToString(), strIdleMessage);

            return bSucceed;
        }

        /// <summary>
        /// Answers with the four company identity fields from the simulator settings. Each null
        /// setting becomes an empty string.
        /// </summary>
        private bool bGetCompanyInfo(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_COMPANY_INFO.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
            }

            string strNationalIdNumber = this.prop_strNationalIdNumber;
            string strTaxIdNumber = this.prop_strTaxIdNumber;
            string strMersisIdNumber = this.prop_strMersisIdNumber;
            string strCompanyWebAddress = this.prop_strCompanyWebAddress;

            // Coalescing happens before the Add calls, so none of the four identity fields is ever
            // null in the response.
            strNationalIdNumber = strNationalIdNumber ?? "";
            strTaxIdNumber =  strTaxIdNumber ?? "";
            strMersisIdNumber = strMersisIdNumber ?? "";
            strCompanyWebAddress = strCompanyWebAddress ?? "";

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.NATIONAL_ID_NUMBER.ToString(), strNationalIdNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.TAX_ID_NUMBER.ToString(), strTaxIdNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.MERSIS_ID_NUMBER.ToString(), strMersisIdNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.WEB_ADDRESS.ToString(), strCompanyWebAddress);            

            return bSucceed;
        }

        /// <summary>
        /// Returns the date and time SERVICE_DATE_TIME last set, or the local clock of the machine
        /// running the simulation while none was set.
        /// </summary>
        private bool bGetDateTime(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Also reads PROCESS_NUMBER from the request. Both fields use the formats shown below.
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_DATE_TIME.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.RESPONSE_CODE.ToString(), "0000");
            // When prop_iDate is non-zero, it is zero-padded to six digits, so 50102 becomes
            // "050102". Otherwise the local clock is formatted as yyMMdd.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.FISCAL_DATE.ToString(), prop_iDate != 0 ? string.Format("{0:000000}", prop_iDate) : DateTime.Now.ToString("yyMMdd"));
            // The time field also tests prop_iDate, so prop_iTime is used only when a date is set.
            // In that case a zero prop_iTime is returned as "000000". With no date set, the local
            // clock is formatted as HHmmss.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.FISCAL_TIME.ToString(), prop_iDate != 0 ? string.Format("{0:000000}", prop_iTime) : DateTime.Now.ToString("HHmmss"));

            return bSucceed;
        }

        /// <summary>
        /// Looks up the configured barcode type for a two-character starting number from "20" to
        /// "29", given in the request's BARCODE_STARTING_NUMBER.
        /// </summary>
        private bool bGetBarcodeDefinition(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            string strStartingNumber = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_BARCODE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = pair.Value;
                }
                else if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_BARCODE.BARCODE_STARTING_NUMBER.ToString())
                {
                    strStartingNumber = pair.Value;
                }
            }
            // -1 marks that no starting number matched. Any configured type value of -1 would be
            // reported the same way.
            int iBarcodeType = -1;
            // The match is an exact string comparison, so "020", " 20" or a missing field all fall
            // to the default branch and leave iBarcodeType at -1.
            switch (strStartingNumber)
            {
                case "20":
                    iBarcodeType = prop_iBarcode20Type;
                    break;
                case "21":
                    iBarcodeType = prop_iBarcode21Type;
                    break;
                case "22":
                    iBarcodeType = prop_iBarcode22Type;
                    break;
                case "23":
                    iBarcodeType = prop_iBarcode23Type;
                    break;
                case "24":
                    iBarcodeType = prop_iBarcode24Type;
                    break;
                case "25":
                    iBarcodeType = prop_iBarcode25Type;
                    break;
                case "26":
                    iBarcodeType = prop_iBarcode26Type;
                    break;
                case "27":
                    iBarcodeType = prop_iBarcode27Type;
                    break;
                case "28":
                    iBarcodeType = prop_iBarcode28Type;
                    break;
                case "29":
                    iBarcodeType = prop_iBarcode29Type;
                    break;
                default:
                    break;
            }

            // If any Add throws, the method returns false, and the caller receives whatever
            // entries were added before the failure.
            try
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_BARCODE.PROCESS_NUMBER.ToString(), strProcessNumber);
                // An unmatched starting number gets code "0036" with no TYPE_OF_BARCODE field. For
                // example, "30" yields only the process number and "0036".
                if (iBarcodeType == -1)
                {
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_BARCODE.RESPONSE_CODE.ToString(), "0036");
                }
                else
                {
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_BARCODE.RESPONSE_CODE.ToString(), "0000");
                    // The type is written as its decimal integer text.
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_BARCODE.TYPE_OF_BARCODE.ToString(), string.Format("{0}", iBarcodeType));
                }
            }
            catch
            {
                // The exception is swallowed; only the false return value signals it.
                bSucceed = false;
            }
            return bSucceed;
        }

        /// <summary>
        /// Returns the rate of one of eight configured VAT slots, chosen by the request's VAT_ID
        /// string "1" to "8".
        /// </summary>
        private bool bGetVat(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bSucceed = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            string strVatId = string.Empty;

            foreach (KeyValuePair<string, string> pair in prm_xDictionaryRequestFields)
            {
                if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_VAT.PROCESS_NUMBER.ToString())
                    strProcessNumber = pair.Value;
                else if (pair.Key == Enums.FLOPPY_REQUEST_FIELDS_GET_VAT.VAT_ID.ToString())
                    strVatId = pair.Value;
            }

            // The process number is added first, before either response code is chosen.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.PROCESS_NUMBER.ToString(), strProcessNumber);

            // A missing or empty VAT_ID skips the lookup and produces code "0012" with no
            // RATE_OF_VAT.
            if (!string.IsNullOrEmpty(strVatId))
            {
                switch (strVatId)
                {
                    case "1":
                        // string.Format without a format provider uses the current culture, so the
                        // decimal separator in RATE_OF_VAT follows the machine's settings.
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString(), string.Format("{0}", this.prop_decVatRate1));
                        break;
                    case "2":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString(), string.Format("{0}", this.prop_decVatRate2));
                        break;
                    case "3":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString(), string.Format("{0}", this.prop_decVatRate3));
                        break;
                    case "4":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString(), string.Format("{0}", this.prop_decVatRate4));
                        break;
                    case "5":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString(), string.Format("{0}", this.prop_decVatRate5));
                        break;
                    case "6":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString(), string.Format("{0}", this.prop_decVatRate6));
                        break;
                    case "7":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString(), string.Format("{0}", this.prop_decVatRate7));
                        break;
                    case "8":
                        prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString(), string.Format("{0}", this.prop_decVatRate8));
                        break;
                    // A VAT_ID that is present but not "1" to "8", such as "9" or "01", adds no
                    // rate. It still receives code "0000" below.
                    default:
                        break;
                }
                // The success code is added after the switch, so it is present for every non-empty
                // VAT_ID, whether or not a rate was found.
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                // Only the empty or missing VAT_ID case reaches this branch, giving the process
                // number plus "0012".
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_GET_VAT.RESPONSE_CODE.ToString(), "0012");
            }

            return bSucceed;
        }
   }
}
