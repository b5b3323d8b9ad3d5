/*
 * Answers receipt, payment and service commands from in-memory state held by the rest of the
 * partial class, with no device exchange in this code. That state is the open document type, the
 * receipt's running price, VAT and payment totals in hundredths, the daily totals, counters,
 * company details, clock values and receipt limit. Each handler scans the request dictionary for
 * its own keys, checks prop_enumDocumentType where a receipt must be open, updates the shared
 * fields, and fills a new response dictionary whose RESPONSE_CODE carries the outcome. A receipt
 * has to be opened elsewhere before cancel, discount, subtotal, payment or free-line calls
 * succeed, and cancel or a closing payment sets the document type back to NONE.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Management;
using Veltano.DataTypes;
using Veltano.Floppy.DataModel;

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        #region "INTERFACE_IMPLEMENTATIONS"	/************************************************************/

        /// <summary>
        /// Reports the open receipt's counters and totals and then discards it. Totals, last-item
        /// fields and the payment accumulator go to zero and the document type to NONE, but nothing
        /// is added to the daily totals. The response values are formatted before the reset, so the
        /// caller sees the totals being dropped.
        /// </summary>
        public bool bCancelReceipt(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // bResult is never changed in any handler here, so each one returns true; success or
            // refusal is signalled only through the RESPONSE_CODE entry.
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            // Only PROCESS_NUMBER is looked for and other keys are ignored; if it is absent, the
            // echoed process number is an empty string.
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_CANCEL_RECEIPT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
            }

            // NONE means no receipt is open; then no state is touched and the reply holds only the
            // process number and "0012".
            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                //Z raporu değerleri oku
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
                //Fiş numarasını göndermeliyim
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RECEIPT_TOTAL_PRICE.ToString(), string.Format("{0}", prop_lReceiptTotalPrice));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RECEIPT_TOTAL_VAT.ToString(), string.Format("{0}", prop_lReceiptTotalVat));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.PROCESS_NUMBER.ToString(), strProcessNumber);

                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RESPONSE_CODE.ToString(), "0000");

                prop_lReceiptTotalPrice = 0;
                prop_lReceiptTotalVat = 0;
                prop_lLastProductPrice = 0;
                prop_lLastProductVat = 0;
                prop_lLastPluId = 0;
                prop_lLastDepartmentId = 0;

                // Clearing the accumulated payment as well means a receipt opened later starts
                // with nothing paid, so bPayment's balance is not carried over.
                prop_lReceiptTotalPayment = 0;

                prop_enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;
            }
            else
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.PROCESS_NUMBER.ToString(), strProcessNumber);

                //Kasa yanıt vermiyor.
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        /// <summary>
        /// Takes a fixed discount in hundredths off the open receipt's price total and takes 0.08
        /// of it off the VAT total, then reports the new totals. For example, DISCOUNT_AMOUNT
        /// "1000" gives 10.0, a VAT part of 0.8, and after scaling back a reduction of 1000 in
        /// price and 80 in VAT.
        /// </summary>
        public bool bAmountDiscount(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iDiscountAmount = 0;
            string strProcessNumber = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_AMOUNT_DISCOUNT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_AMOUNT_DISCOUNT.DISCOUNT_AMOUNT.ToString())
                {
                    // int.Parse throws on non-numeric or out-of-range text, which leaves the
                    // method before any response entry is added; a missing field keeps the
                    // discount at zero, which still answers "0000" with unchanged totals.
                    iDiscountAmount = int.Parse(xItem.Value);
                }
            }

            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                double dDiscountAmountWithVat = (double)iDiscountAmount / 100;
                double dDiscountVat = dDiscountAmountWithVat * 0.08;

                // Multiplying by 100 returns both values to hundredths, and the cast truncates
                // toward zero, so any fraction of a hundredth in the VAT part is dropped.
                Int64 lDiscountAmount = (Int64)(dDiscountAmountWithVat * 100);
                Int64 lDiscountVat = (Int64)(dDiscountVat * 100);

                // There is no lower bound here: a discount larger than the total drives it to zero
                // or below, and bPayment then answers such a receipt with "0012" instead of
                // closing it normally.
                prop_lReceiptTotalPrice -= lDiscountAmount;
                prop_lReceiptTotalVat -= lDiscountVat;

                //Z raporu değerleri oku
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
                //Fiş numarasını göndermeliyim
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RECEIPT_TOTAL_PRICE.ToString(), string.Format("{0}", prop_lReceiptTotalPrice));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RECEIPT_TOTAL_VAT.ToString(), string.Format("{0}", prop_lReceiptTotalVat));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.PROCESS_NUMBER.ToString(), strProcessNumber);

                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.PROCESS_NUMBER.ToString(), strProcessNumber);

                //Kasa yanıt vermiyor.
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        /// <summary>
        /// Applies one percentage to the open receipt's price total, subtracting for a discount or
        /// adding for a surcharge, and moves the VAT total by 0.08 of that price change. The reply
        /// reports the price change as DISCOUNT_AMOUNT together with the new totals.
        /// </summary>
        public bool bPercentDiscountOrSurcharge(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iDiscountPercent = 0;
            int iSurchargePercent = 0;
            string strProcessNumber = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.DISCOUNTPERCENTAGE.ToString())
                {
                    iDiscountPercent = int.Parse(xItem.Value);
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.SURCHARGEPERCENTAGE.ToString())
                {
                    iSurchargePercent = int.Parse(xItem.Value);
                }
            }

            // When both percentages are positive the discount wins; when neither is positive the
            // value is 0, and an open receipt is then answered with "0012" and left unchanged.
            double dDiscount = ((iDiscountPercent > 0) ? iDiscountPercent : ((iSurchargePercent > 0) ? iSurchargePercent : 0)) / 100d;

            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                if (dDiscount > 0)
                {
                    double dTotalPrice = (double)prop_lReceiptTotalPrice / 100d;
                    double dTotalVat = dTotalPrice * ((double)dDiscount / 100d);
                    double dTotalDiscountVat = dTotalVat * 0.08;

                    // lTotalDiscountVat holds the price change and lTotalDiscountTaxVat the VAT
                    // change, both in hundredths and truncated toward zero by the cast.
                    Int64 lTotalDiscountVat = (Int64)(dTotalVat * 100);
                    Int64 lTotalDiscountTaxVat = (Int64)(dTotalDiscountVat * 100);

                    // The surcharge branch is reached only when the discount percentage is not
                    // positive, so one call never both lowers and raises the totals.
                    if (iDiscountPercent > 0)
                    {
                        prop_lReceiptTotalPrice -= lTotalDiscountVat;
                        prop_lReceiptTotalVat -= lTotalDiscountTaxVat;
                    }
                    else if (iSurchargePercent > 0)
                    {
                        prop_lReceiptTotalPrice += lTotalDiscountVat;
                        prop_lReceiptTotalVat += lTotalDiscountTaxVat;
                    }

                    //Z raporu değerleri oku
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
                    //Fiş numarasını göndermeliyim
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
                    // The same positive magnitude is reported for a discount and a surcharge; the
                    // direction follows only from which percentage the request carried.
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.DISCOUNT_AMOUNT.ToString(), string.Format("{0}", lTotalDiscountVat));
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RECEIPT_TOTAL_PRICE.ToString(), string.Format("{0}", prop_lReceiptTotalPrice));
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RECEIPT_TOTAL_VAT.ToString(), string.Format("{0}", prop_lReceiptTotalVat));
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.PROCESS_NUMBER.ToString(), strProcessNumber);

                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RESPONSE_CODE.ToString(), "0000");
                }
                else
                {
                    // An open receipt with no positive percentage is refused with the same code
                    // used when no receipt is open.
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.PROCESS_NUMBER.ToString(), strProcessNumber);

                    //Kasa yanıt vermiyor.
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RESPONSE_CODE.ToString(), "0012");
                }
            }
            else
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.PROCESS_NUMBER.ToString(), strProcessNumber);

                //Kasa yanıt vermiyor.
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PERCENT_DISCOUNT_OR_SURCHARGE.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        /// <summary>
        /// Read-only: reports the counters and the running price and VAT totals without changing
        /// any state, and answers "0012" when no receipt is open.
        /// </summary>
        public bool bSubtotal(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SUB_TOTAL.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
            }

            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                //Z raporu değerleri oku
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
                //Fiş numarasını göndermeliyim
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RECEIPT_TOTAL_PRICE.ToString(), string.Format("{0}", prop_lReceiptTotalPrice));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RECEIPT_TOTAL_VAT.ToString(), string.Format("{0}", prop_lReceiptTotalVat));
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.PROCESS_NUMBER.ToString(), strProcessNumber);

                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.PROCESS_NUMBER.ToString(), strProcessNumber);

                //Kasa yanıt vermiyor.
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SUB_TOTAL.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        /// <summary>
        /// Adds a payment to the open receipt's accumulated payment and reports the remaining
        /// balance. The receipt closes once payments reach or pass the total: its totals move into
        /// the daily totals and the receipt fields reset. Several calls can therefore split one
        /// receipt across partial payments.
        /// </summary>
        public bool bPayment(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iPaymentType = 0;
            Int64 lPaymentAmount = 0;
            string strProcessNumber = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.PAYMENT_TYPE.ToString())
                {
                    iPaymentType = int.Parse(xItem.Value);
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_PAYMENT.PAYMENT_AMOUNT.ToString())
                {
                    // Int64.Parse throws on malformed text before any response entry is added; an
                    // absent amount stays 0 and falls into the pay-the-rest case below.
                    lPaymentAmount = Int64.Parse(xItem.Value);
                }
            }

            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                // Zero means pay whatever is still owed. For example, with a total of 1500 and 400
                // already paid, 1100 is used, the accumulated payment becomes 1500 and the balance
                // 0, so the receipt closes.
                if (lPaymentAmount == 0)
                    lPaymentAmount = prop_lReceiptTotalPrice - prop_lReceiptTotalPayment;

                prop_lReceiptTotalPayment += lPaymentAmount;

                // This is the balance still owed, in hundredths. For example, a total of 1500
                // with 1500 paid gives 0, which closes the receipt. A payment of 1000 gives 500,
                // so the receipt stays open. Overpaying makes the balance negative, which also closes it.
                Int64 lPaymentAmountCheck = prop_lReceiptTotalPrice - prop_lReceiptTotalPayment;

                //Z raporu değerleri oku
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
                //Fiş numarasını göndermeliyim
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_NUMBER.ToString(),
                    string.Format("{0}", prop_iReceiptNumber));
                // A receipt whose total is zero or negative is set to NONE and answered with
                // "0012" without totals. The early return skips the reset below, so the running
                // totals and accumulated payment keep their values and nothing reaches the daily
                // totals.
                if (prop_lReceiptTotalPrice <= 0)
                {
                    prop_enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;

                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.PROCESS_NUMBER.ToString(),
                    strProcessNumber);
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RESPONSE_CODE.ToString(), "0012");
                    return bResult;
                }
                else
                {
                    // These totals and the balance are formatted before any reset below, so a
                    // closing payment still reports the receipt it closed.
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_PRICE.ToString(),
                    string.Format("{0}", prop_lReceiptTotalPrice));
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_VAT.ToString(),
                        string.Format("{0}", prop_lReceiptTotalVat));

                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RESPONSE_CODE.ToString(), "0000");
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.PROCESS_NUMBER.ToString(), strProcessNumber);
                    // A negative balance shows by how much payments exceed the total; for example,
                    // paying 1700 against 1500 reports -200.
                    prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RECEIPT_TOTAL_BALANCE.ToString(), string.Format("{0}", lPaymentAmountCheck));

                    // The receipt closes only when the balance reaches zero or goes below it, and only
                    // then is it added to the daily totals. Until then the document stays open, so
                    // further payments keep adding to prop_lReceiptTotalPayment.
                    if (lPaymentAmountCheck <= 0)
                    {
                        // The daily totals grow only here, so only receipts closed by payment
                        // count toward them.
                        prop_lDailyTotalAmount += prop_lReceiptTotalPrice;
                        prop_lDailyTotalVat += prop_lReceiptTotalVat;
                        prop_lReceiptTotalPrice = 0;
                        prop_lReceiptTotalVat = 0;
                        prop_lLastProductPrice = 0;
                        prop_lLastProductVat = 0;
                        prop_lLastPluId = 0;
                        prop_lLastDepartmentId = 0;

                        prop_lReceiptTotalPayment = 0;

                        prop_enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;
                    }
                }
            }
            else
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.PROCESS_NUMBER.ToString(), strProcessNumber);

                //Kasa yanıt vermiyor.
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_PAYMENT.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        /// <summary>
        /// Answers "0000" while a receipt is open and "0012" otherwise, without changing any state.
        /// Unlike the other handlers, the reply carries no PROCESS_NUMBER entry.
        /// </summary>
        public bool bFiscalReceiptFreeLine(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_FISCAL_RECEIPT_FREE_LINE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_FISCAL_RECEIPT_FREE_LINE.LINE_INFO.ToString())
                {
                    string strLineInfo = xItem.Value;
                }
            }

            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_FISCAL_RECEIPT_FREE_LINE.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_FISCAL_RECEIPT_FREE_LINE.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        #endregion "INTERFACE_IMPLEMENTATIONS"

        /// <summary>
        /// Does not depend on any state: every call returns the same fixed PASSWORD_CODE string and
        /// "0000", echoing only the process number.
        /// </summary>
        private bool bRequestCode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_REQUEST_CODE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE.PROCESS_NUMBER.ToString(), strProcessNumber);
            // string.Format with no arguments returns the format string unchanged here, since it
            // holds no placeholders.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE.PASSWORD_CODE.ToString(), string.Format("3132333435363738393031323334"));
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }

        /// <summary>
        /// Compares the PASSWORD field with a fixed literal. On a match it records SERVICE as the
        /// last screen and answers "0000"; otherwise the screen is left as it was and the reply is
        /// "0083".
        /// </summary>
        private bool bServiceScreen(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            string strPassword = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_MODE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_MODE.PASSWORD.ToString())
                {
                    strPassword = xItem.Value;
                }
            }

            // The reply keys come from the SERVICE_REQUEST_CODE response enum, not the
            // SERVICE_MODE one used for the request.
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE.PROCESS_NUMBER.ToString(), strProcessNumber);

            // The comparison is exact and case-sensitive; a missing PASSWORD field compares as an
            // empty string and is refused.
            if (strPassword == "12345678901234")
            {
                prop_enumLastScreen = ENUM_SCREEN.SERVICE;

                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE.RESPONSE_CODE.ToString(), "0083");
            }

            return bResult;
        }

        /// <summary>
        /// Copies the four company fields into shared state and always answers "0000".
        /// </summary>
        private bool bUpdateCompanyInfo(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            string strNationalIdNumber = string.Empty;
            string strTaxIdNumber = string.Empty;
            string strMersisIdNumber = string.Empty;
            string strWebAddress = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.NATIONAL_ID_NUMBER.ToString())
                {
                    strNationalIdNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.TAX_ID_NUMBER.ToString())
                {
                    strTaxIdNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.MERSIS_ID_NUMBER.ToString())
                {
                    strMersisIdNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.WEB_ADDRESS.ToString())
                {
                    strWebAddress = xItem.Value;
                }
            }

            // All four stored values are overwritten on every call, and no format check is made.
            // Because a field absent from the request stays an empty string, a request that sends
            // only some fields clears the others.
            prop_strNationalIdNumber = strNationalIdNumber;
            prop_strTaxIdNumber = strTaxIdNumber;
            prop_strMersisIdNumber = strMersisIdNumber;
            prop_strCompanyWebAddress = strWebAddress;

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_COMPANY_INFO.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_COMPANY_INFO.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }

        /// <summary>
        /// Stores the process date and time as integers taken from the request, or from the current
        /// clock when a field is missing, and answers "0000".
        /// </summary>
        private bool bUpdateDateTime(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            // The real link stamps every request with the process date and time; without them the
            // simulator takes the same stamp.
            string strProcessDate = DateTime.Now.ToString("yyMMdd");
            string strProcessTime = DateTime.Now.ToString("HHmmss");
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_DATE_TIME.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_DATE_TIME.PROCESS_DATE.ToString())
                {
                    strProcessDate = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_DATE_TIME.PROCESS_TIME.ToString())
                {
                    strProcessTime = xItem.Value;
                }
            }

            // Both values must be numeric. Int32.Parse throws on a malformed string, and in that
            // case no response dictionary entries are added. If the date
            // parses but the time fails, the date has already been stored.
            prop_iDate = Int32.Parse(strProcessDate);
            // Storing as an integer drops leading zeros: a time of "093000" becomes 93000, so
            // turning it back into six digits needs zero padding.
            prop_iTime = Int32.Parse(strProcessTime);

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_DATE_TIME.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_DATE_TIME.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }

        /// <summary>
        /// Passes the training mode's integer value as text under the name "EcrMode" and answers
        /// "0000". No check is made that no receipt is open, so the mode can change mid-receipt.
        /// </summary>
        public bool bChangeToTrainingMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_TRAINING_MODE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
            }

            // The enum is cast to int before formatting, so the stored text is its number rather
            // than its member name.
            vSetFiledValue("EcrMode", string.Format("{0}", (int)ENUM_ECR_MODE.TRAINING_MODE));
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_TRAINING_MODE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_TRAINING_MODE.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }

        /// <summary>
        /// Mirrors the training-mode handler, passing the fiscal mode's integer value under
        /// "EcrMode" with the same unconditional "0000" reply.
        /// </summary>
        public bool bChangeToFiscalMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
            }

            vSetFiledValue("EcrMode", string.Format("{0}", (int)ENUM_ECR_MODE.FISCAL_MODE));
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_FISCAL_MODE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_FISCAL_MODE.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }

        /// <summary>
        /// Parses the receipt limit, stores it as a whole number of hundredths in
        /// prop_lReceiptLimit and answers "0000". For example, "150075.9" is stored as 150075. A
        /// missing field stores 0.
        /// </summary>
        private bool bReceiptLimit(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;
            double dReceiptLimit = 0;
            foreach (KeyValuePair<string, string> xItem in prm_xDictionaryRequestFields)
            {
                if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_RECEIPT_LIMIT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = xItem.Value;
                }
                else if (xItem.Key == Enums.FLOPPY_REQUEST_FIELDS_SERVICE_RECEIPT_LIMIT.RECEIPT_LIMIT.ToString())
                {
                    // Double.Parse without a format provider uses the current culture, so which
                    // decimal separator is accepted depends on the machine. It throws on malformed
                    // text before the limit is stored or any response entry is added.
                    dReceiptLimit = Double.Parse(xItem.Value);
                }
            }

            // The limit arrives in hundredths (FiscalBoardManager scales it) and is kept truncated.
            prop_lReceiptLimit = (Int64)dReceiptLimit;

            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_RECEIPT_LIMIT.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(Enums.FLOPPY_RESPONSE_FIELDS_SERVICE_RECEIPT_LIMIT.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }
    }
}
