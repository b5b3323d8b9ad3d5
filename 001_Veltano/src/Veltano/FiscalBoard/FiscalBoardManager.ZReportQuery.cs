/*
 * Asks the fiscal device for one Z report by number and turns its tagged reply into a
 * DailyMemoryEntry plus the Z and receipt numbers. bGetZReport builds a one-field TLV request and
 * sends it through m_iFloppyCommunication. When the exchange succeeds, it walks the returned TLV
 * objects and matches each tag against the FLOPPY_RESPONSE_FIELDS_Z_REPORT values, writing
 * scalars, dates and the indexed cashier, department, VAT and currency arrays into the entry.
 * Quantity-price records are routed by process type into paired count and amount fields. The
 * method needs m_bFiscalBoardManagerIsAuthorized to be set first, and its final result comes from
 * the response-code tag rather than from the transport alone.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Linq;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        #region GetZReport (+TLV)
        /// <summary>
        /// Method that gets the daily memory entry (Z Report)
        /// </summary>
        /// <param name="prm_iZNumber">Z number to request</param>
        /// <param name="prm_out_xDailyMemoryEntry">Daily memory entry filled from the response</param>
        /// <param name="prm_out_iReceiptNumber">Receipt number of the Z report</param>
        /// <param name="prm_out_iZNumber">Z number returned by the device</param>
        /// <returns>Returns a boolean value signifying the success/failure of the method</returns>
        public bool bGetZReport(int prm_iZNumber, out DailyMemoryEntry prm_out_xDailyMemoryEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber)

        {
            // Variables declaration
            bool bProcessResult = false;
            // Out parameters must be assigned before any return, so the caller gets a fresh entry
            // and zeros for both numbers even when the method leaves early on authorization or
            // communication failure.
            prm_out_xDailyMemoryEntry = new DailyMemoryEntry();
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;

            if (!m_bFiscalBoardManagerIsAuthorized)
            {
                // Without authorization nothing is sent to the device, and the caller sees false
                // with the default out values set above.
                return false;
            }

            // Request data
            var requestTLVDataObject = new List<TLVDataObject>();            
            // The Z number is written as at least four digits with leading zeros: 7 becomes "0007"
            // and 123 becomes "0123". The width is only a minimum, so 12345 stays "12345".
            requestTLVDataObject.AddTLVData(FLOPPY_MESSAGE_TYPES.GET_Z_REPORT, FLOPPY_REQUEST_FIELDS_GET_Z_REPORT.Z_NUMBER, string.Format("{0,4:0000}", prm_iZNumber));							

            // Response data
            List<TLVDataObject> listTLVDataObject;
            // Filled by the send call and read only on the failure path below, where it decides
            // what is returned.
            ResponseMessage.RESPONSE_CODE eResponseCode;

            // Process
            bProcessResult = m_iFloppyCommunication.
                bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.GET_Z_REPORT,requestTLVDataObject, out listTLVDataObject, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY);

            // Response code checking
            if (bProcessResult == false)
            {                
                // A failed exchange skips parsing entirely, so the out values stay at their
                // defaults. The caller gets whatever bCommunicationError returns for the received
                // code.
                return ResponseMessage.bCommunicationError(eResponseCode);
            }

            // Holds the device's response code once the loop finds its tag. If the tag appears
            // more than once the last value wins, and that value decides success at the end.
            string strFloppyResponse = string.Empty;

            // After we have responded with specific response to GMP3.0, we want to parse it differently.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && listTLVDataObject.First().xChildren.Count > 0)
            {
                // With GMP3 version 2 the reply can arrive wrapped in one outer object. When the
                // first object has children, those children become the list to walk; otherwise the
                // top-level list is used as received.
                listTLVDataObject = listTLVDataObject.First().xChildren;
            }

            // Each object is matched by tag alone, so order in the reply does not matter, unknown
            // tags are skipped and a repeated scalar tag overwrites the earlier value. The Z and
            // receipt numbers use TryParse straight into the out parameters, so a non-numeric
            // value leaves them at 0. The totals and counts use long.Parse or Double.Parse, which
            // throw on non-numeric text, so the method ends with an exception instead of returning
            // false.
            foreach (TLVDataObject xTLVDataObjectItem in listTLVDataObject)
            {
                // Response code
                if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.RESPONSE_CODE))
                {
                    // Only stored here; it is checked after the whole reply has been read, so the
                    // entry's fields are filled even when the code later reports an error.
                    strFloppyResponse = xTLVDataObjectItem.strValue;
                }                
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.DAILY_START_DATE))
                {
                    // Sales date - yy,mm,dd

                    int.TryParse(xTLVDataObjectItem.strValue.Substring(0, 2), out int iYears);
                    int.TryParse(xTLVDataObjectItem.strValue.Substring(2, 2), out int iMonths);
                    int.TryParse(xTLVDataObjectItem.strValue.Substring(4, 2), out int iDays);

                    // The value is read as a two-digit year, month and day, with 2000 added to the
                    // year. For example, "240315" gives 15 March 2024 at midnight.
                    prm_out_xDailyMemoryEntry.xDailyStartDate = new DateTime(iYears + 2000, iMonths, iDays);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.Z_START_DATE_TIME))
                {
                    // Sales date-time - yy,mm,dd,hh,mm

                    int.TryParse(xTLVDataObjectItem.strValue.Substring(0, 2), out int iYears);
                    int.TryParse(xTLVDataObjectItem.strValue.Substring(2, 2), out int iMonths);
                    int.TryParse(xTLVDataObjectItem.strValue.Substring(4, 2), out int iDays);
                    int.TryParse(xTLVDataObjectItem.strValue.Substring(6, 2), out int iHour);
                    int.TryParse(xTLVDataObjectItem.strValue.Substring(8, 2), out int iMinute);

                    // Same layout with hour and minute appended and seconds fixed at zero. For
                    // example, "2403150930" gives 15 March 2024 09:30:00.
                    prm_out_xDailyMemoryEntry.xZStartDateTime = new DateTime(iYears + 2000, iMonths, iDays, iHour, iMinute, 0);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.Z_NUMBER))
                {
                    // Z number - nnnn	

                    int.TryParse(xTLVDataObjectItem.strValue, out prm_out_iZNumber);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.RECEIPT_NUMBER))
                {
                    // Receipt number - nnnnnn (document number Z)	

                    int.TryParse(xTLVDataObjectItem.strValue, out prm_out_iReceiptNumber);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.TOTAL_AMOUNT))
                {
                    // Total amount	

                    prm_out_xDailyMemoryEntry.lTotal = long.Parse(xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.VAT_AMOUNT))
                {
                    // VAT amunt

                    prm_out_xDailyMemoryEntry.lVat = long.Parse(xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_TOTAL_AMOUNT))
                {
                    // Current total amount

                    prm_out_xDailyMemoryEntry.decCumulativeTotal = Double.Parse( xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_VAT_AMOUNT))
                {
                    // Current VAT amount

                    prm_out_xDailyMemoryEntry.decCumulativeVat = Double.Parse(xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.TOTAL_RECEIPT_COUNT))
                {
                    // Total receipt number

                    prm_out_xDailyMemoryEntry.lTotalReceiptCount = long.Parse(xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.FISCAL_RECEIPT_COUNT))
                {
                    // Fiscal receipt number

                    prm_out_xDailyMemoryEntry.lFiscalReceiptCount = long.Parse(xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.NON_FISCAL_RECEIPT_COUNT))
                {
                    // Non-fiscal receipt number	

                    prm_out_xDailyMemoryEntry.lNonFiscalReceiptCount = long.Parse(xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.NON_SALE_COUNT))
                {
                    // Non-sale count	

                    prm_out_xDailyMemoryEntry.lNonSaleCount = long.Parse(xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.RECEIPT_NO_COUNTER))
                {
                    // Receipt No Counter

                    prm_out_xDailyMemoryEntry.lReceiptNoCounter = long.Parse(xTLVDataObjectItem.strValue);
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.CASHIER_DATA))
                {
                    // Cashiers

                    if (xTLVDataObjectItem.xChildren.Count == 3)
                    {
                        // A cashier record is used only when it has exactly three children; any
                        // other count drops it silently. Child values are found by tag, not by
                        // position, and the cashier id becomes the index into both clerk arrays.
                        int iCashierId = int.Parse(xTLVDataObjectItem.xChildren.Where(xCashierData => xCashierData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_CASHIER_DATA.CASHIER_ID)).First().strValue);
                        long lCount = long.Parse(xTLVDataObjectItem.xChildren.Where(xCashierData => xCashierData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_CASHIER_DATA.CASHIER_SALES_COUNT)).First().strValue);
                        long lAmount = long.Parse(xTLVDataObjectItem.xChildren.Where(xCashierData => xCashierData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_CASHIER_DATA.CASHIER_SALES_TOTAL)).First().strValue);

                        // For example, children with id "3", sales count "12" and sales total
                        // "4500" give laClerksAmount[3] = 4500 and laClerksCount[3] = 12. A later
                        // record with the same id overwrites these.
                        prm_out_xDailyMemoryEntry.laClerksAmount[iCashierId] = lAmount;
                        prm_out_xDailyMemoryEntry.laClerksCount[iCashierId] = lCount;
                    }
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.DEPARTMENT_DATA))
                {
                    // Departments
                    if (xTLVDataObjectItem.xChildren.Count == 3)
                    {
                        // Department records follow the cashier pattern: exactly three children
                        // looked up by tag, with the department id indexing the sales amount and
                        // count arrays.
                        int iDepartmentId = int.Parse(xTLVDataObjectItem.xChildren.Where(xDepartmentData => xDepartmentData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_DEPARTMENT_DATA.DEPARTMENT_ID)).FirstOrDefault().strValue);
                        long lCount= long.Parse(xTLVDataObjectItem.xChildren.Where(xDepartmentData => xDepartmentData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_DEPARTMENT_DATA.DEPARTMENT_SALES_COUNT)).FirstOrDefault().strValue);
                        long lAmount = long.Parse(xTLVDataObjectItem.xChildren.Where(xDepartmentData => xDepartmentData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_DEPARTMENT_DATA.DEPARTMENT_SALES_TOTAL)).FirstOrDefault().strValue);

                        // A second record for the same department id replaces the first rather
                        // than adding to it.
                        prm_out_xDailyMemoryEntry.laDepartmentSalesAmount[iDepartmentId] = lAmount;
                        prm_out_xDailyMemoryEntry.laDepartmentSalesCount[iDepartmentId] = lCount;
                    }
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.VAT_DATA))
                {
                    // VAT records

                    if (xTLVDataObjectItem.xChildren.Count == 4)
                    {
                        // VAT records need exactly four children, each found by tag. The VAT id is
                        // the shared index into the VAT amount and VAT sales-total arrays.
                        int iVatId = int.Parse(xTLVDataObjectItem.xChildren.Where(xVatData => xVatData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA.VAT_ID)).FirstOrDefault().strValue);
                        int iVatRate = int.Parse(xTLVDataObjectItem.xChildren.Where(xVatData => xVatData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA.VAT_RATE)).FirstOrDefault().strValue);
                        long lAmountVat = long.Parse(xTLVDataObjectItem.xChildren.Where(xVatData => xVatData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA.VAT_TOTAL)).FirstOrDefault().strValue);
                        long lAmountSales = long.Parse(xTLVDataObjectItem.xChildren.Where(xVatData => xVatData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA.VAT_SALES_TOTAL)).FirstOrDefault().strValue);

                        // For example, id "1" with VAT total "180" and sales total "1180" stores
                        // 180 in laTotalVatAmount[1] and 1180 in laTotalVatSalesAmount[1].
                        prm_out_xDailyMemoryEntry.laTotalVatAmount[iVatId] = lAmountVat;
                        prm_out_xDailyMemoryEntry.laTotalVatSalesAmount[iVatId] = lAmountSales;                        
                    }
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.FOREIGN_CURRENCY_DATA))
                {
                    // Foreign currencies

                    if (xTLVDataObjectItem.xChildren.Count == 4)
                    {

                        // Foreign-currency records need exactly four children, all found by tag:
                        // id, sales count, foreign total and domestic total.
                        int iCurrencyId = int.Parse(xTLVDataObjectItem.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_ID)).FirstOrDefault().strValue);
                        long lCurrenciesCount = long.Parse(xTLVDataObjectItem.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_SALES_COUNT)).FirstOrDefault().strValue);
                        long lCurrenciesTotalForeignAmount = long.Parse(xTLVDataObjectItem.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_FOREIGN_TOTAL)).FirstOrDefault().strValue);
                        long lCurrenciesTotalDomesticAmount = long.Parse(xTLVDataObjectItem.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_DOMESTIC_TOTAL)).FirstOrDefault().strValue);

                        // All three arrays use the currency id as index, so entries at the same
                        // index describe one currency. A repeated id overwrites all three.
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesCount[iCurrencyId] = lCurrenciesCount;
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesTotalForeignAmount[iCurrencyId] = lCurrenciesTotalForeignAmount;
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesTotalDomesticAmount[iCurrencyId] = lCurrenciesTotalDomesticAmount;
                    }
                }
                else if (xTLVDataObjectItem.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.QUANTITY_PRICE_DATA))
                {
                    // Quantity Price also known as Document records (1st part) "Union, differences, other movements"

                    if (xTLVDataObjectItem.xChildren.Count == 3)
                    {

                        // Each quantity-price record carries a process type, a quantity and a
                        // price, read by tag. Only records with exactly three children reach this
                        // point.
                        int iType = int.Parse(xTLVDataObjectItem.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_QUANTITY_PRICE_DATA.PROCESS_TYPE)).FirstOrDefault().strValue);
                        long lCount= long.Parse(xTLVDataObjectItem.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_QUANTITY_PRICE_DATA.QUANTITY)).FirstOrDefault().strValue);
                        long lAmount = long.Parse(xTLVDataObjectItem.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT_QUANTITY_PRICE_DATA.PRICE)).FirstOrDefault().strValue);

                        // The integer is cast straight to the enum and matched against its
                        // members. A value that matches no case falls through the switch and
                        // stores nothing, without raising an error.
                        switch ((FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES)iType)
                        {
                        // Every filled case writes the quantity into a Count field and the price
                        // into the matching Amount field. A repeated process type overwrites the
                        // earlier pair.
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PERCENT_SURCHARGE: // %+
                            prm_out_xDailyMemoryEntry.lPlusPercentCount = lCount;
                            prm_out_xDailyMemoryEntry.lPlusPercentAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PERCENT_DISCOUNT: // %-
                            prm_out_xDailyMemoryEntry.lMinusPercentCount = lCount;
                            prm_out_xDailyMemoryEntry.lMinusPercentAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.DISCOUNT: // X%-	Discounts (Percentage - Amount)
                            prm_out_xDailyMemoryEntry.lDiscountCount = lCount;
                            prm_out_xDailyMemoryEntry.lDiscountAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.NET_SALES: // Net sales
                            prm_out_xDailyMemoryEntry.lNetSaleCount = lCount;
                            prm_out_xDailyMemoryEntry.lNetSaleAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.RA: // RA	Received on account (multi-use)
                            prm_out_xDailyMemoryEntry.lReceivedOnAccountCount = lCount;
                            prm_out_xDailyMemoryEntry.lReceivedOnAccountAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PO: // PO	Paid out (multi-use)

                            prm_out_xDailyMemoryEntry.lPaidOutCount = lCount;
                            prm_out_xDailyMemoryEntry.lPaidOutAmount = lAmount;
                            break;

                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.EC: // EC	Error correction (multi-use)

                            prm_out_xDailyMemoryEntry.lErrorCorrectionCount = lCount;
                            prm_out_xDailyMemoryEntry.lErrorCorrectionAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.ALL_VOID: // VA	Void all receipt (multi-use)
                            prm_out_xDailyMemoryEntry.lAllReceiptVoidsCount = lCount;
                            prm_out_xDailyMemoryEntry.lAllReceiptVoidsAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.RECEIPT_CANCEL: // All SALES receipt voids
                            prm_out_xDailyMemoryEntry.lAllSalesReceiptVoidCount = lCount;
                            prm_out_xDailyMemoryEntry.lAllSalesReceiptVoidAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID: // VOID	Void (single-use)
                            prm_out_xDailyMemoryEntry.lVoidsCount = lCount;
                            prm_out_xDailyMemoryEntry.lVoidsAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE: // † 	Invoices total quantity / price
                            prm_out_xDailyMemoryEntry.lInvoicesCount = lCount;
                            prm_out_xDailyMemoryEntry.lInvoicesAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY: // † Services total quantity / price
                            // A case with an empty body accepts the type but stores nothing, so
                            // those totals keep the values the new DailyMemoryEntry started with.
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID_INVOICE: // * Void all invoices (multi-use)
                            prm_out_xDailyMemoryEntry.lVoidInvoicesCount = lCount;
                            prm_out_xDailyMemoryEntry.lVoidInvoicesAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID_PHARMACY: // • Void all services (multi-use)
                            break;
                        // Receipt payment records (cash, check, credit card) fill their own
                        // fields, separate from the invoice payment fields further down.
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CASH: // T1	Cash
                            prm_out_xDailyMemoryEntry.lCashCount = lCount;
                            prm_out_xDailyMemoryEntry.lCashAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CHECK: // T2	Check
                            prm_out_xDailyMemoryEntry.lCheckCount = lCount;
                            prm_out_xDailyMemoryEntry.lCheckAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CREDIT_CARD: // T3	Credit card
                            prm_out_xDailyMemoryEntry.lCreditCount = lCount;
                            prm_out_xDailyMemoryEntry.lCreditAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CREDIT_NOCARD: // T4	Credit cardless
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.E_PURSE: // T6	e-Purse
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.MOBILE_PAYMENT: // T7	Mobile payment
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.GIFT: // T8	Gift coupon
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.NO_PAYMENT: // TF Sale with no payment (e.g. gifts) (9)
                            break;
                        // Invoice payments are kept apart from the receipt payments above. For
                        // example, a record typed INVOICE_CASH fills lInvoicesCashCount and
                        // lInvoicesCashAmount and leaves lCashCount untouched.
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CASH: // HT1 Cash (1)
                            prm_out_xDailyMemoryEntry.lInvoicesCashCount = lCount;
                            prm_out_xDailyMemoryEntry.lInvoicesCashAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CHECK: // HT2 Check (1)
                            prm_out_xDailyMemoryEntry.lInvoicesCheckCount = lCount;
                            prm_out_xDailyMemoryEntry.lInvoicesCheckAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CREDIT_CARD: // HT3 Credit card (1)
                            prm_out_xDailyMemoryEntry.lInvoicesCreditCount = lCount;
                            prm_out_xDailyMemoryEntry.lInvoicesCreditAmount = lAmount;
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CREDIT_CARDLESS: // HT4 Credit cardless (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_E_PURSE: // HT6 e-Purse (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_MOBILE: // HT7 Mobile payment (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_GIFT: // HT8 Gift coupon (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_NO_PAYMENT: // HTF Invoice with no payment (9)
                            break;
                        // Every process type in this run has an empty body, so such records are
                        // parsed above but leave the entry unchanged.
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY_CASH: // BT1 Cash (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY_CHECK: // BT2 Check (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY_CREDIT_CARD: // BT3 Credit card (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY_CREDIT_CARDLESS: // BT4 Credit cardless (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY_E_PURSE: // BT6 e-Purse (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY_MOBILE: // BT7 Mobile payment (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY_GIFT: // BT8 Gift coupon (1)
                            break;
                        case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY_NO_PAYMENT: // BTF Service with no payment (9)
                            break;
                        }
                    }
                }
            }

            // Check response code type
            bProcessResult = ResponseMessage.Parse(ref strFloppyResponse);
            // Parse receives the stored response code by reference, and its result replaces the
            // transport result, so a successful exchange can still end in false.
            if (bProcessResult == true)
            {
                // Set only on success; prop_iPluId is class-level state and is left unchanged when
                // the response-code check fails.
                prop_iPluId = 1;
            }
            // True means both the exchange and the response code passed. Once the exchange has
            // succeeded, the out values are filled whichever result is returned.
            return bProcessResult;
        }

        #endregion
    }

}
