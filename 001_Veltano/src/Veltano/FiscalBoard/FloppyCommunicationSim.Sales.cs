/*
 * Answers sales requests for a fiscal board without real hardware. Each handler takes a request
 * dictionary keyed by enum field names, picks out the fields it knows, updates receipt state
 * shared across the partial class and fills a fresh response dictionary that ends with a response
 * code. Sales open a fiscal receipt on first use and add each line's amount and VAT to running
 * receipt totals, and cancels subtract from those totals. The last-product fields link a sale to a
 * following cancel of the last transaction. Prices are scaled by 100 and quantities by 1000, and
 * VAT is a flat 8 percent, while the fiscal memory report properties keep their values as strings
 * in the shared field store.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Management;

using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;

namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        #region FMPrivateProperties

        /// <summary>
        /// Each double property here reads its named field from the shared string store and
        /// converts it with the current culture. Empty or malformed text throws, is caught, has the
        /// field rewritten as an empty string and returns 0. Because an empty string fails to parse
        /// as well, that field keeps reading as 0 until a setter stores a number.
        /// </summary>
        private double prop_dFMReportTotalAmount1
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("FMReportTotalAmount1"));
                }
                catch
                {
                    vSetFiledValue("FMReportTotalAmount1", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMReportTotalAmount1", String.Format("{0}", value));
            }
        }
        private double prop_dFMReportTotalVat1
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("FMReportTotalVat1"));
                }
                catch
                {
                    vSetFiledValue("FMReportTotalVat1", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMReportTotalVat1", String.Format("{0}", value));
            }
        }
        private double prop_dFMReportCumulativeTotal1
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("FMReportCumulativeTotal1"));
                }
                catch
                {
                    vSetFiledValue("FMReportCumulativeTotal1", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMReportCumulativeTotal1", String.Format("{0}", value));
            }
        }
        private double prop_dFMReportCumulativeVat1
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("FMReportCumulativeVat1"));
                }
                catch
                {
                    vSetFiledValue("FMReportCumulativeVat1", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMReportCumulativeVat1", String.Format("{0}", value));
            }
        }

        /// <summary>
        /// The integer properties differ from the double ones on failure: they rewrite the field as
        /// "0", so the next read parses cleanly instead of failing again. long.Parse throws on
        /// null, empty, non-numeric or out-of-range text such as 9223372036854775808, and every one
        /// of those cases lands in the catch.
        /// </summary>
        private long prop_lFMSalesReportZNumber1
        {
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("FMSalesReportZNumber1"));
                }
                catch
                {
                    vSetFiledValue("FMSalesReportZNumber1", String.Format("{0}", 0));
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMSalesReportZNumber1", String.Format("{0}", value));
            }
        }
        private long prop_lFMSalesReportReceiptNumber1
        {
            get
            {
                try
                {
                    return long.Parse(strGetFiledValue("FMSalesReportReceiptNumber1"));
                }
                catch
                {
                    vSetFiledValue("FMSalesReportReceiptNumber1", String.Format("{0}", 0));
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMSalesReportReceiptNumber1", String.Format("{0}", value));
            }
        }
        /// <summary>
        /// int.Parse means a stored value above 2147483647 overflows here and resets the field to
        /// 0, whereas the two long counters above accept it.
        /// </summary>
        private int prop_iFMSalesReportEjNumber1
        {
            get
            {
                try
                {
                    return int.Parse(strGetFiledValue("FMSalesReportEjNumber1"));
                }
                catch
                {
                    vSetFiledValue("FMSalesReportEjNumber1", String.Format("{0}", 0));
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMSalesReportEjNumber1", String.Format("{0}", value));
            }
        }
        /// <summary>
        /// This one follows the double pattern, so a bad stored value is cleared to an empty string
        /// rather than to "0".
        /// </summary>
        private double prop_dFMSalesReportSalesNo
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("FMSalesReportSalesNo"));
                }
                catch
                {
                    vSetFiledValue("FMSalesReportSalesNo", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMSalesReportSalesNo", String.Format("{0}", value));
            }
        }
        private double prop_dFMSalesReportCumulativeTotal1
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("FMSalesReportCumulativeTotal1"));
                }
                catch
                {
                    vSetFiledValue("FMSalesReportCumulativeTotal1", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMSalesReportCumulativeTotal1", String.Format("{0}", value));
            }
        }
        private double prop_dFMSalesReportCumulativeVat1
        {
            get
            {
                try
                {
                    return Convert.ToDouble(strGetFiledValue("FMSalesReportCumulativeVat1"));
                }
                catch
                {
                    vSetFiledValue("FMSalesReportCumulativeVat1", "");
                    return 0;
                }
            }
            set
            {
                vSetFiledValue("FMSalesReportCumulativeVat1", String.Format("{0}", value));
            }
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Switches the simulated screen to sales only when the supplied password equals the one
        /// stored under Cashier{id}Password. The method itself always returns true. Success or
        /// failure travels in the response code, 0000 on a match and 0081 otherwise, and both
        /// replies echo the process number.
        /// </summary>
        bool bSaleMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iCashierId = 0;
            string strCashierPassword = string.Empty;
            string strProcessNumber = string.Empty;

            // Keys are compared to enum names with exact, case-sensitive string equality, and
            // unknown keys are ignored. A missing field keeps its default, so a request without a
            // cashier id is checked against Cashier0Password.
            foreach (KeyValuePair<string, string> kvp in prm_xDictionaryRequestFields)
            {
                if (kvp.Key == FLOPPY_REQUEST_FIELDS_SALES_MODE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = kvp.Value;
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_SALES_MODE.CASHIER_ID.ToString())
                {
                    // int.Parse is not guarded, so a non-numeric or out-of-range cashier id throws
                    // out of the method before any response field is added.
                    iCashierId = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_SALES_MODE.CASHIER_PASSWORD.ToString())
                {
                    strCashierPassword = kvp.Value;
                }
            }

            if (strGetFiledValue(String.Format("Cashier{0}Password", iCashierId)) == strCashierPassword)
            {
                // Only the matching branch changes the screen; a failed login leaves the previous
                // screen in place.
                prop_enumLastScreen = ENUM_SCREEN.SALES;
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SALES_MODE.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SALES_MODE.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SALES_MODE.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SALES_MODE.RESPONSE_CODE.ToString(), "0081");
            }

            return bResult;
        }

        /// <summary>
        /// Adds one department line to the open receipt. It opens a fiscal receipt if none is open,
        /// prices the line, adds it to the receipt totals and remembers it as the last product, so
        /// that bCancelLastTransaction can take it back.
        /// </summary>
        bool bSaleDepartment(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iDepartmentId = 0;
            int iPriceOfOneProduct = 0;
            int iQuantityOfProduct = 0;
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> kvp in prm_xDictionaryRequestFields)
            {
                if (kvp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = kvp.Value;
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.DEPARTMENT_ID.ToString())
                {
                    iDepartmentId = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.PRICE_OF_ONE_PRODUCT.ToString())
                {
                    iPriceOfOneProduct = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.QUANTITY_OF_PRODUCT.ToString())
                {
                    iQuantityOfProduct = int.Parse(kvp.Value);
                }
            }

            // A receipt number is used up only by the sale that opens the document. Later lines
            // see a document type other than NONE and reuse that number, so three sales in a row
            // starting from NONE raise the receipt number by exactly one.
            bool bFirstReceipt = false;
            if (prop_enumDocumentType == ENUM_DOCUMENT_TYPE.NONE)
            {
                prop_enumDocumentType = ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
                bFirstReceipt = true;
            }
            if (bFirstReceipt)
            {
                prop_iReceiptNumber++;
            }

            // Price is divided by 100 and quantity by 1000. For example, price 1250 and quantity
            // 2000 give 12.5 × 2.0 = 25.0 here, and 8 percent of that gives a VAT of 2.0.
            double dPriceOfProduct = ((double)iPriceOfOneProduct / 100) * ((double)iQuantityOfProduct / 1000);
            double dVatOfProduct = dPriceOfProduct * 0.08;

            // Both amounts truncate toward zero instead of rounding. With the example above,
            // the amount is 2500 and the VAT is 200. Price 199 and quantity 1500 give 2.985, which
            // stores as 298 and VAT 23.
            long lPriceOfProduct = (long)iPriceOfOneProduct * iQuantityOfProduct / 1000;
            // VAT comes from the double path and is truncated after scaling back up by 100, so it
            // is not derived from the integer amount. A double result that lands just below a
            // whole number, such as 22.9999, stores as 22.
            long lVatOfProduct = (long)(dVatOfProduct * 100);

            // The methods here only add to and subtract from these totals and never reset them, so
            // they keep accumulating for as long as the document stays open.
            prop_lReceiptTotalPrice += lPriceOfProduct;
            prop_lReceiptTotalVat += lVatOfProduct;

            // Overwritten on every priced sale, so bCancelLastTransaction can only reverse the
            // most recent line. Earlier lines need a department or PLU cancel.
            prop_lLastProductPrice = lPriceOfProduct;
            prop_lLastProductVat = lVatOfProduct;

            prop_lLastDepartmentId = iDepartmentId;

            // Amounts and totals go out as integer strings in the scaled units, for example 2500
            // rather than 25.00.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.Z_NUMBER.ToString(), String.Format("{0}", prop_iZNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.RECEIPT_NUMBER.ToString(), String.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.TOTAL_PRICE.ToString(), String.Format("{0}", lPriceOfProduct));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.RECEIPT_TOTAL_PRICE.ToString(), String.Format("{0}", prop_lReceiptTotalPrice));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.RECEIPT_TOTAL_VAT.ToString(), String.Format("{0}", prop_lReceiptTotalVat));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Follows the same pricing and receipt flow as the department sale, keyed by PLU id. A
        /// missing or zero price is taken from one of ten stored slots, chosen by (id + 9) % 10 +
        /// 1, so id 1 uses slot 1, id 10 uses slot 10, id 11 uses slot 1 again and id 0 uses slot
        /// 10. The stored value is truncated to int.
        /// </summary>
        public bool bSalePlu(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iPluId = 0;
            int iPriceOfOneProduct = 0;
            int iQuantityOfProduct = 0;
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> kvp in prm_xDictionaryRequestFields)
            {
                if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_SALES.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = kvp.Value;
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_SALES.PLU_ID.ToString())
                {
                    iPluId = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_SALES.PRICE_OF_ONE_PRODUCT.ToString())
                {
                    iPriceOfOneProduct = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_SALES.QUANTITY_OF_PRODUCT.ToString())
                {
                    iQuantityOfProduct = int.Parse(kvp.Value);
                }
            }
            // A sale without a price takes the one kept for the PLU, in the slot GET_PLU answers from.
            if (iPriceOfOneProduct == 0)
                iPriceOfOneProduct = (int)dFieldNumber("PluPriceOfOneProduct" + ((iPluId + 9) % 10 + 1));

            // The opening logic is the same as in the department sale, so PLU and department lines
            // mixed on one receipt share a single receipt number.
            bool bFirstReceipt = false;
            if (prop_enumDocumentType == ENUM_DOCUMENT_TYPE.NONE)
            {
                prop_enumDocumentType = ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
                bFirstReceipt = true;
            }
            if (bFirstReceipt)
            {
                prop_iReceiptNumber++;
            }

            double dPriceOfProduct = ((double)iPriceOfOneProduct / 100) * ((double)iQuantityOfProduct / 1000);
            double dVatOfProduct = dPriceOfProduct * 0.08;

            // The cast to long before multiplying keeps large inputs from overflowing int. For
            // example, price 100000 times quantity 100000 is 10000000000, which yields 10000000
            // here.
            long lPriceOfProduct = (long)iPriceOfOneProduct * iQuantityOfProduct / 1000;
            long lVatOfProduct = (long)(dVatOfProduct * 100);

            // A PLU line feeds the same receipt totals as a department line, so the totals cover
            // both kinds of sale together.
            prop_lReceiptTotalPrice += lPriceOfProduct;
            prop_lReceiptTotalVat += lVatOfProduct;

            prop_lLastProductPrice = lPriceOfProduct;
            prop_lLastProductVat = lVatOfProduct;

            // Only the PLU id is remembered here; a department id stored by an earlier department
            // sale stays as it was.
            prop_lLastPluId = iPluId;

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES.Z_NUMBER.ToString(), String.Format("{0}", prop_iZNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES.RECEIPT_NUMBER.ToString(), String.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES.TOTAL_PRICE.ToString(), String.Format("{0}", lPriceOfProduct));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES.RECEIPT_TOTAL_PRICE.ToString(), String.Format("{0}", prop_lReceiptTotalPrice));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES.RECEIPT_TOTAL_VAT.ToString(), String.Format("{0}", prop_lReceiptTotalVat));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }

        /// <summary>
        /// Records a free PLU line. It opens a receipt if needed and remembers the PLU id, but it
        /// adds nothing to the totals and reports a line price of 0. The last product price and VAT
        /// are left untouched, so a following cancel of the last transaction subtracts the line
        /// that was sold before the gift.
        /// </summary>
        public bool bGiveGiftPlu(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iPluId = 0;
            int iQuantityOfProduct = 0;

            Random rnd = new Random();
            int prcOfOneProduct = rnd.Next(10, 50);

            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> kvp in prm_xDictionaryRequestFields)
            {
                if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = kvp.Value;
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.PLU_ID.ToString())
                {
                    iPluId = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_SALES_GIFT.QUANTITY_OF_PRODUCT.ToString())
                {
                    iQuantityOfProduct = int.Parse(kvp.Value);
                }
            }

            bool bFirstReceipt = false;
            if (prop_enumDocumentType == ENUM_DOCUMENT_TYPE.NONE)
            {
                prop_enumDocumentType = ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
                bFirstReceipt = true;
            }
            // The gift line can be the one that opens a receipt, so it can use up a receipt number
            // even though it adds no amount.
            if (bFirstReceipt)
            {
                prop_iReceiptNumber++;
            }

            prop_lLastPluId = iPluId;

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.Z_NUMBER.ToString(), String.Format("{0}", prop_iZNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.RECEIPT_NUMBER.ToString(), String.Format("{0}", prop_iReceiptNumber));
            // The decimal zero formats as "0", which matches the integer formatting of the other
            // amount fields.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.TOTAL_PRICE.ToString(), String.Format("{0}", (decimal)0));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.RECEIPT_TOTAL_PRICE.ToString(), String.Format("{0}", prop_lReceiptTotalPrice));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.RECEIPT_TOTAL_VAT.ToString(), String.Format("{0}", prop_lReceiptTotalVat));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_SALES_GIFT.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        }

        /// <summary>
        /// Reverses the most recent priced line by subtracting the remembered last price and VAT.
        /// If no document is open, it answers 0012 and changes nothing.
        /// </summary>
        public bool bCancelLastTransaction(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> kvp in prm_xDictionaryRequestFields)
            {
                if (kvp.Key == FLOPPY_REQUEST_FIELDS_CANCEL_LAST_TRANSACTION.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = kvp.Value;
                }
            }

            // Only the document type is checked here, not whether any line has been sold. On a
            // freshly opened receipt, the remembered values are whatever the previous sale left.
            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                prop_lReceiptTotalPrice -= prop_lLastProductPrice;
                prop_lReceiptTotalVat -= prop_lLastProductVat;

                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.Z_NUMBER.ToString(), String.Format("{0}", prop_iZNumber));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RECEIPT_NUMBER.ToString(), String.Format("{0}", prop_iReceiptNumber));
                // The reported cancelled amount is the remembered price, read before it is cleared
                // below.
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.CANCELED_AMOUNT.ToString(), String.Format("{0}", prop_lLastProductPrice));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RECEIPT_TOTAL_PRICE.ToString(), String.Format("{0}", prop_lReceiptTotalPrice));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RECEIPT_TOTAL_VAT.ToString(), String.Format("{0}", prop_lReceiptTotalVat));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RESPONSE_CODE.ToString(), "0000");

                // Clearing after the response makes a repeated cancel subtract 0 and report 0. For
                // example, a 2500 line cancelled twice lowers the total by 2500 only once.
                prop_lLastProductPrice = 0;
                prop_lLastProductVat = 0;
            }
            else
            {
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        /// <summary>
        /// Subtracts a line recomputed from the request's own price and quantity, using the same
        /// formula as a sale. The cancelled amount matches a sold line only when the same values
        /// are sent. Nothing links the cancel to an earlier sale, so the totals move by whatever
        /// the request describes.
        /// </summary>
        public bool bDepartmentCancel(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iDepartmentId = 0;
            int iPriceOfOneProduct = 0;
            int iQuantityOfProduct = 0;
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> kvp in prm_xDictionaryRequestFields)
            {
                if (kvp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = kvp.Value;
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL.DEPARTMENT_ID.ToString())
                {
                    iDepartmentId = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL.PRICE_OF_ONE_PRODUCT.ToString())
                {
                    iPriceOfOneProduct = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL.QUANTITY_OF_PRODUCT.ToString())
                {
                    iQuantityOfProduct = int.Parse(kvp.Value);
                }
            }

            // Requires an open document; otherwise the reply is 0012 and the totals stay as they
            // are.
            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                double dPriceOfProduct = ((double)iPriceOfOneProduct / 100) * ((double)iQuantityOfProduct / 1000);
                double dVatOfProduct = dPriceOfProduct * 0.08;

                // Uses the same truncating arithmetic as the sale. Price 199 with quantity 1500
                // gives 298 and VAT 23, so cancelling that request after selling it returns the
                // totals exactly to where they were.
                long lPriceOfProduct = (long)iPriceOfOneProduct * iQuantityOfProduct / 1000;
                long lVatOfProduct = (long)(dVatOfProduct * 100);

                // The last-product fields are left alone, so a later cancel of the last
                // transaction still subtracts the last sold line, even if it was already cancelled
                // here.
                prop_lReceiptTotalPrice -= lPriceOfProduct;
                prop_lReceiptTotalVat -= lVatOfProduct;

                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.Z_NUMBER.ToString(), String.Format("{0}", prop_iZNumber));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RECEIPT_NUMBER.ToString(), String.Format("{0}", prop_iReceiptNumber));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.CANCELED_AMOUNT.ToString(), String.Format("{0}", lPriceOfProduct));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RECEIPT_TOTAL_PRICE.ToString(), String.Format("{0}", prop_lReceiptTotalPrice));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RECEIPT_TOTAL_VAT.ToString(), String.Format("{0}", prop_lReceiptTotalVat));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        /// <summary>
        /// Mirrors the department cancel for PLU lines. Unlike bSalePlu, it has no stored-price
        /// fallback, so a request without a price cancels an amount of 0.
        /// </summary>
        public bool bPluCancel(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResult = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            int iPluId = 0;
            int iPriceOfOneProduct = 0;
            int iQuantityOfProduct = 0;
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> kvp in prm_xDictionaryRequestFields)
            {
                if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_CANCEL.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = kvp.Value;
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_CANCEL.PLU_ID.ToString())
                {
                    iPluId = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_CANCEL.PRICE_OF_ONE_PRODUCT.ToString())
                {
                    iPriceOfOneProduct = int.Parse(kvp.Value);
                }
                else if (kvp.Key == FLOPPY_REQUEST_FIELDS_PLU_CANCEL.QUANTITY_OF_PRODUCT.ToString())
                {
                    iQuantityOfProduct = int.Parse(kvp.Value);
                }
            }

            // As in the department cancel, an open document is the only precondition; otherwise
            // 0012 is returned.
            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                double dPriceOfProduct = ((double)iPriceOfOneProduct / 100) * ((double)iQuantityOfProduct / 1000);
                double dVatOfProduct = dPriceOfProduct * 0.08;

                // This computes the same long amount a PLU sale with equal price and quantity
                // would have added, so an exact reversal depends on the caller resending the sold
                // price rather than relying on the stored slot.
                long lPriceOfProduct = (long)iPriceOfOneProduct * iQuantityOfProduct / 1000;
                long lVatOfProduct = (long)(dVatOfProduct * 100);

                // As with the department cancel, the last-product price and VAT stay set, so
                // bCancelLastTransaction acts independently of this subtraction.
                prop_lReceiptTotalPrice -= lPriceOfProduct;
                prop_lReceiptTotalVat -= lVatOfProduct;

                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.Z_NUMBER.ToString(), String.Format("{0}", prop_iZNumber));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RECEIPT_NUMBER.ToString(), String.Format("{0}", prop_iReceiptNumber));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.CANCELED_AMOUNT.ToString(), String.Format("{0}", lPriceOfProduct));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RECEIPT_TOTAL_PRICE.ToString(), String.Format("{0}", prop_lReceiptTotalPrice));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RECEIPT_TOTAL_VAT.ToString(), String.Format("{0}", prop_lReceiptTotalVat));
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RESPONSE_CODE.ToString(), "0012");
            }

            return bResult;
        }

        #endregion
    }
}
