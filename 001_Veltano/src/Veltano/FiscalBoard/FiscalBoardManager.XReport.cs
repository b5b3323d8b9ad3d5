/*
 * Requests an X report from the fiscal board over the floppy link and unpacks the TLV reply into a
 * DailyMemoryEntry, plus the receipt and Z numbers. bXReport first checks the manager's
 * authorization flag, then sends an X_REPORT message with no payload objects. It then walks the
 * returned TLV objects and dispatches on each tag to fill scalar totals, dates, or indexed arrays
 * from nested records. The GMP3 version read from FloppyKeys decides whether the fields sit at the
 * top level or one level down. Success is decided only after the walk, from the response code
 * gathered during it, and a successful run also sets the shared prop_iPluId property to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        #region X Report

        /// <summary>
        /// sends X report request to Fiscal board and gets Daily memory data
        /// </summary>
        /// <param name="prm_out_xDailyMemoryEntry">Daily memory response</param>
        /// <param name="prm_out_iReceiptNumber">Receipt Number response</param>
        /// <param name="prm_out_iZNumber">Z number response</param>
        /// <returns>Returns whether or not x report is a success</returns>
        public bool bXReport(out DailyMemoryEntry prm_out_xDailyMemoryEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber)
        {
            // Stays false on every early exit; it is set only from the response code parse at the
            // end of the method.
            var bIsSuccess = false;
            // The out values are assigned before any check, so each return path gives the caller a
            // fresh empty entry and zero counters. This includes the authorization and
            // communication exits.
            prm_out_xDailyMemoryEntry = new DailyMemoryEntry();
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;

            // Without authorization nothing is sent to the board, and the caller gets false with
            // the defaults set above.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            // The X report request carries no TLV objects, so this list is passed empty and only
            // the message type identifies the request.
            var xObjectsToBeSent = new List<TLVDataObject>();
            List<TLVDataObject> xMessageSpacesInformation;
            ResponseMessage.RESPONSE_CODE iFloppyResponse;

            // Sends the request and receives the reply already split into TLV objects by the
            // floppy parser type. If the exchange fails, the method returns whatever
            // bCommunicationError reports for the response code, and the out values keep their
            // defaults.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.X_REPORT, xObjectsToBeSent, out xMessageSpacesInformation, out iFloppyResponse, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(iFloppyResponse);

            // Holds the device's response code for the final success check. It stays empty if no
            // RESPONSE_CODE object arrives, and that empty string is then what gets parsed at the
            // end.
            var strResponseCode = string.Empty;


            // With GMP3 version 2, the report fields can arrive nested under the first TLV object.
            // When that object has children, the scan moves down to them; otherwise the top-level
            // list is scanned as received. First() needs at least one object in the list when this
            // version check passes.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xMessageSpacesInformation.First().xChildren.Count > 0)
                xMessageSpacesInformation = xMessageSpacesInformation.First().xChildren;

            // Each object is matched by tag against the string values of the enum members, and a
            // tag matching no branch is skipped. Values are assigned rather than added, so if a
            // tag appears twice the later object's value is the one kept.
            foreach (var xFloppyResponseChild in xMessageSpacesInformation)
            {
                // The response code is only recorded here; it is not acted on until every field
                // has been read.
                if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.RESPONSE_CODE))
                {
                    strResponseCode = xFloppyResponseChild.strValue;
                    // Skips the remaining tag comparisons for this object, since a response code
                    // object carries no report data.
                    continue;
                }

                // The daily start date is packed as three two-character fields: two-digit year,
                // month, day. The year is offset by 2000 when the DateTime is built.
                if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.DAILY_START_DATE))
                {
                    int ii, mi, di;
                    // TryParse leaves a field at 0 when its two characters are not digits; no
                    // exception is raised at this step.
                    int.TryParse(xFloppyResponseChild.strValue.Substring(0, 2), out ii);
                    int.TryParse(xFloppyResponseChild.strValue.Substring(2, 2), out mi);
                    int.TryParse(xFloppyResponseChild.strValue.Substring(4, 2), out di);
                    // Only year, month and day are used, so the time of day of xDailyStartDate is
                    // midnight.
                    prm_out_xDailyMemoryEntry.xDailyStartDate = new DateTime(ii + 2000, mi, di);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.Z_START_DATE_TIME))
                {
                    // Uses the same year, month and day prefix as the daily start date, followed
                    // by hour at characters 6–7 and minute at characters 8–9, so the value needs
                    // at least ten characters.
                    int ii, mi, di;
                    int.TryParse(xFloppyResponseChild.strValue.Substring(0, 2), out ii);
                    int.TryParse(xFloppyResponseChild.strValue.Substring(2, 2), out mi);
                    int.TryParse(xFloppyResponseChild.strValue.Substring(4, 2), out di);
                    int tmiHour, tmiMinute;
                    int.TryParse(xFloppyResponseChild.strValue.Substring(6, 2), out tmiHour);
                    int.TryParse(xFloppyResponseChild.strValue.Substring(8, 2), out tmiMinute);

                    // Seconds are always 0 because the packed value carries no seconds field.
                    prm_out_xDailyMemoryEntry.xZStartDateTime = new DateTime(ii + 2000, mi, di, tmiHour, tmiMinute, 0);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.Z_NUMBER))
                {
                    // The Z number is read with TryParse, so text that is not an integer leaves
                    // the out parameter at 0 instead of raising an exception.
                    int.TryParse(xFloppyResponseChild.strValue, out prm_out_iZNumber);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.RECEIPT_NUMBER))
                {
                    // The receipt number follows the same TryParse rule as the Z number,
                    // defaulting to 0 on unreadable text.
                    int.TryParse(xFloppyResponseChild.strValue, out prm_out_iReceiptNumber);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.TOTAL_AMOUNT))
                {
                    // Totals use long.Parse, so unlike the TryParse fields above, text that is not
                    // an integer raises an exception that propagates out of the method.
                    prm_out_xDailyMemoryEntry.lTotal = long.Parse(xFloppyResponseChild.strValue);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.VAT_AMOUNT))
                {
                    prm_out_xDailyMemoryEntry.lVat = long.Parse(xFloppyResponseChild.strValue);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.CUMULATIVE_TOTAL_AMOUNT))
                {
                    // The cumulative totals are parsed as double, so they accept decimal text that
                    // the long fields would reject. double.Parse reads the decimal separator
                    // according to the current culture.
                    prm_out_xDailyMemoryEntry.decCumulativeTotal = double.Parse(xFloppyResponseChild.strValue);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.CUMULATIVE_VAT_AMOUNT))
                {
                    prm_out_xDailyMemoryEntry.decCumulativeVat = double.Parse(xFloppyResponseChild.strValue);

                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.CASH_IN_DRAWER))
                {
                    // Cash in drawer is stored as an integer amount, like the daily total and VAT,
                    // not as a double like the cumulative figures.
                    prm_out_xDailyMemoryEntry.lCashInDrawerAmount = long.Parse(xFloppyResponseChild.strValue);

                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.TOTAL_RECEIPT_COUNT))
                {
                    // The receipt counters below each come from their own tag, and each is parsed
                    // with long.Parse.
                    prm_out_xDailyMemoryEntry.lTotalReceiptCount = long.Parse(xFloppyResponseChild.strValue);

                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.FISCAL_RECEIPT_COUNT))
                {
                    prm_out_xDailyMemoryEntry.lFiscalReceiptCount = long.Parse(xFloppyResponseChild.strValue);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.NON_FISCAL_RECEIPT_COUNT))
                {
                    prm_out_xDailyMemoryEntry.lNonFiscalReceiptCount = long.Parse(xFloppyResponseChild.strValue);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.NO_SALE_COUNT))
                {
                    prm_out_xDailyMemoryEntry.lNonSaleCount = long.Parse(xFloppyResponseChild.strValue);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.RECEIPT_NO_COUNTER))
                {
                    // The receipt number counter is kept in the entry separately from the receipt
                    // number returned through the out parameter; each comes from its own tag.
                    prm_out_xDailyMemoryEntry.lReceiptNoCounter = long.Parse(xFloppyResponseChild.strValue);
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.CASHIER_DATA))
                {
                    // A cashier record is a constructed TLV object whose children hold the ID,
                    // sales count and sales total. It is used only when it has exactly three
                    // children; any other count skips it silently.
                    if (xFloppyResponseChild.xChildren.Count == 3)
                    {
                        // Each child is located by its tag rather than its position, so the order
                        // of the three children inside the record does not matter.
                        var iCashierID = int.Parse(xFloppyResponseChild.xChildren.Where(xCashierData => xCashierData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_CASHIER_DATA.CASHIER_ID)).First().strValue);
                        var lCashierSalesCount = long.Parse(xFloppyResponseChild.xChildren.Where(xCashierData => xCashierData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_CASHIER_DATA.CASHIER_SALES_COUNT)).First().strValue);
                        var lCashierSalesAmount = long.Parse(xFloppyResponseChild.xChildren.Where(xCashierData => xCashierData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_CASHIER_DATA.CASHIER_SALES_TOTAL)).First().strValue);

                        // The cashier ID is used directly as the array index, so cashier n fills
                        // element n of both the amount and count arrays.
                        prm_out_xDailyMemoryEntry.laClerksAmount[iCashierID] = lCashierSalesAmount;
                        prm_out_xDailyMemoryEntry.laClerksCount[iCashierID] = lCashierSalesCount;
                    }
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.DEPARTMENT_DATA))
                {
                    // A department record is likewise used only with exactly three children: ID,
                    // sales count and sales total.
                    if (xFloppyResponseChild.xChildren.Count == 3)
                    {
                        // Children are looked up by tag, so their order within the record is
                        // irrelevant.
                        var iDepartmentID = int.Parse(xFloppyResponseChild.xChildren.Where(xDepartmentData => xDepartmentData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_DEPARTMENT_DATA.DEPARTMENT_ID)).FirstOrDefault().strValue);
                        var lDepartmentSalesCount = long.Parse(xFloppyResponseChild.xChildren.Where(xDepartmentData => xDepartmentData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_DEPARTMENT_DATA.DEPARTMENT_SALES_COUNT)).FirstOrDefault().strValue);
                        var lDepartmentSalesAmount = long.Parse(xFloppyResponseChild.xChildren.Where(xDepartmentData => xDepartmentData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_DEPARTMENT_DATA.DEPARTMENT_SALES_TOTAL)).FirstOrDefault().strValue);


                        // Department IDs are 1-based here: ID 1 lands in element 0 and ID 8 in
                        // element 7, for both the amount and count arrays.
                        prm_out_xDailyMemoryEntry.laDepartmentSalesAmount[iDepartmentID - 1] = lDepartmentSalesAmount;
                        prm_out_xDailyMemoryEntry.laDepartmentSalesCount[iDepartmentID - 1] = lDepartmentSalesCount;
                    }
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_Z_REPORT.VAT_DATA))
                {
                    // A VAT record is taken only with exactly four children, found by tag: VAT ID,
                    // rate, VAT total and sales total.
                    if (xFloppyResponseChild.xChildren.Count == 4)
                    {
                        var iVatID = int.Parse(xFloppyResponseChild.xChildren.Where(xVatData => xVatData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_VAT_DATA.VAT_ID)).FirstOrDefault().strValue);
                        var iVatRate = int.Parse(xFloppyResponseChild.xChildren.Where(xVatData => xVatData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_VAT_DATA.VAT_RATE)).FirstOrDefault().strValue);
                        var lVatTotal = long.Parse(xFloppyResponseChild.xChildren.Where(xVatData => xVatData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_VAT_DATA.VAT_TOTAL)).FirstOrDefault().strValue);
                        var lVatSalesTotal = long.Parse(xFloppyResponseChild.xChildren.Where(xVatData => xVatData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_VAT_DATA.VAT_SALES_TOTAL)).FirstOrDefault().strValue);
                        // VAT IDs are 1-based, so ID 1 fills element 0. The VAT total and the VAT
                        // sales total are stored at the same position in their two arrays.
                        prm_out_xDailyMemoryEntry.laTotalVatAmount[iVatID - 1] = lVatTotal;
                        prm_out_xDailyMemoryEntry.laTotalVatSalesAmount[iVatID - 1] = lVatSalesTotal;
                    }
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.FOREIGN_CURRENCY_DATA))
                {
                    // A foreign currency record is taken only with exactly four children: currency
                    // ID, sales count, total in the foreign currency, and total in domestic
                    // currency.
                    if (xFloppyResponseChild.xChildren.Count == 4)
                    {
                        var iCurrencyID = int.Parse(xFloppyResponseChild.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_ID)).FirstOrDefault().strValue);
                        var lCurrencySalesCount = long.Parse(xFloppyResponseChild.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_SALES_COUNT)).FirstOrDefault().strValue);
                        var lCurrencyForeignTotal = long.Parse(xFloppyResponseChild.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_FOREIGN_TOTAL)).FirstOrDefault().strValue);
                        var lCurrencyDomesticTotal = long.Parse(xFloppyResponseChild.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_DOMESTIC_TOTAL)).FirstOrDefault().strValue);

                        // All three arrays share the index currency ID − 1, so the count and both
                        // totals for one currency line up. For example, currency ID 2 fills
                        // element 1 of each.
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesCount[iCurrencyID - 1] = lCurrencySalesCount;
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesTotalForeignAmount[iCurrencyID - 1] = lCurrencyForeignTotal;
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesTotalDomesticAmount[iCurrencyID - 1] = lCurrencyDomesticTotal;
                    }
                }

                else if (xFloppyResponseChild.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT.QUANTITY_PRICE_DATA))
                {
                    // A quantity/price record needs exactly three children: a numeric process type
                    // that selects the destination fields, a count, and an amount.
                    if (xFloppyResponseChild.xChildren.Count == 3)
                    {
                        var iProcessID = int.Parse(xFloppyResponseChild.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_QUANTITY_PRICE_DATA.PROCESS_TYPE)).FirstOrDefault().strValue);
                        var lProcessCount = long.Parse(xFloppyResponseChild.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_QUANTITY_PRICE_DATA.QUANTITY)).FirstOrDefault().strValue);
                        var lProcessTotal = long.Parse(xFloppyResponseChild.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_X_REPORT_QUANTITY_PRICE_DATA.PRICE)).FirstOrDefault().strValue);

                        // The numeric process type is cast to the enum. A value matching no case
                        // leaves the entry unchanged, because the switch has no default branch.
                        switch ((FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES)iProcessID)
                        {

                            // Each case copies the count and amount into one fixed pair of entry
                            // fields, overwriting any earlier value for the same process type.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PERCENT_SURCHARGE:
                                {
                                    prm_out_xDailyMemoryEntry.lPlusPercentCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lPlusPercentAmount = lProcessTotal;
                                    break;
                                }
                            // Percent discounts and plain discounts are kept in separate field
                            // pairs, chosen by their distinct process types.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PERCENT_DISCOUNT:
                                {
                                    prm_out_xDailyMemoryEntry.lMinusPercentCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lMinusPercentAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.DISCOUNT:
                                {
                                    prm_out_xDailyMemoryEntry.lDiscountCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lDiscountAmount = lProcessTotal;
                                    break;
                                }
                            // Net sales arrive as a process type in this record, not as a
                            // top-level tag.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.NET_SALES:
                                {
                                    prm_out_xDailyMemoryEntry.lNetSaleCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lNetSaleAmount = lProcessTotal;
                                    break;
                                }
                            // Received-on-account and paid-out movements each have their own count
                            // and amount pair.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.RA:
                                {
                                    prm_out_xDailyMemoryEntry.lReceivedOnAccountCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lReceivedOnAccountAmount = lProcessTotal;
                                    break;

                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PO:
                                {
                                    prm_out_xDailyMemoryEntry.lPaidOutCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lPaidOutAmount = lProcessTotal;
                                    break;

                                }

                            // Error corrections are counted separately from the void cases below.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.EC:
                                {
                                    prm_out_xDailyMemoryEntry.lErrorCorrectionCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lErrorCorrectionAmount = lProcessTotal;
                                    break;

                                }
                            // ALL_VOID fills the all-receipt-voids pair. RECEIPT_CANCEL, next,
                            // fills the sales-receipt-void pair, so the two process types land in
                            // distinct fields.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.ALL_VOID:
                                {
                                    prm_out_xDailyMemoryEntry.lAllReceiptVoidsCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lAllReceiptVoidsAmount = lProcessTotal;
                                    break;

                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.RECEIPT_CANCEL:
                                {
                                    prm_out_xDailyMemoryEntry.lAllSalesReceiptVoidCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lAllSalesReceiptVoidAmount = lProcessTotal;
                                    break;

                                }
                            // VOID fills its own voids pair, separate from both receipt-level void
                            // pairs above.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID:
                                {
                                    prm_out_xDailyMemoryEntry.lVoidsCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lVoidsAmount = lProcessTotal;
                                    break;

                                }
                            // Invoice totals and void invoice totals are separate process types
                            // with separate field pairs.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesAmount = lProcessTotal;
                                    break;

                                }
                            // Pharmacy process types are matched but stored nowhere, so their
                            // records have no effect on the entry.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY: break;
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID_INVOICE:
                                {
                                    prm_out_xDailyMemoryEntry.lVoidInvoicesCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lVoidInvoicesAmount = lProcessTotal;
                                    break;

                                }
                            // The pharmacy void type is likewise accepted without storing
                            // anything.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID_PHARMACY: break;
                            // The cases from cash through overdraft carry per-payment-type totals
                            // for receipts.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CASH:
                                {
                                    prm_out_xDailyMemoryEntry.lCashCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lCashAmount = lProcessTotal;
                                    break;

                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CHECK:
                                {
                                    prm_out_xDailyMemoryEntry.lCheckCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lCheckAmount = lProcessTotal;
                                    break;

                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CREDIT_CARD:
                                {
                                    prm_out_xDailyMemoryEntry.lCreditCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lCreditAmount = lProcessTotal;
                                    break;

                                }
                            // E_PURSE is stored in the food check and food card pair.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.E_PURSE:
                                {
                                    prm_out_xDailyMemoryEntry.lFoodCheck_FoodCardCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lFoodCheck_FoodCardAmount = lProcessTotal;
                                    break;

                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CREDIT_CARD2:
                                {
                                    prm_out_xDailyMemoryEntry.lCreditCard2Count = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lCreditCard2Amount = lProcessTotal;
                                    break;

                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VIRTUAL_POS:
                                {
                                    prm_out_xDailyMemoryEntry.lVirtualPosCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lVirtualPosAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.BONUS:
                                {
                                    prm_out_xDailyMemoryEntry.lBonusCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lBonusAmount = lProcessTotal;
                                    break;

                                }
                            // This process type keeps its own count and amount pair, separate from
                            // the other payment types.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.YEMEK_SEPETI:
                                {
                                    prm_out_xDailyMemoryEntry.lYemekSepetiCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lYemekSepetiAmount = lProcessTotal;
                                    break;
                                }
                            // Gift cards and gift checks share one pair of fields.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.GIFT_CHECK_CARD:
                                {
                                    prm_out_xDailyMemoryEntry.lGiftCard_GiftCheckCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lGiftCard_GiftCheckAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.TRANSFER_EFT:
                                {
                                    prm_out_xDailyMemoryEntry.lTransfer_EFTCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lTransfer_EFTAmount = lProcessTotal;
                                    break;
                                }
                            // Electronic money and quick money transfers share one pair of fields.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.ELECTRONIC_MONEY_QUICK_MONEY_TRANSFER:
                                {
                                    prm_out_xDailyMemoryEntry.lElectronicMoney_QuickMoneyCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lElectronicMoney_QuickMoneyAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT:
                                {
                                    prm_out_xDailyMemoryEntry.lOverdraft_TimeDeposit_OpenAccountCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lOverdraft_TimeDeposit_OpenAccountAmount = lProcessTotal;
                                    break;
                                }
                            // The invoice payment types mirror the receipt payment cases but write
                            // to separate lInvoices fields, so receipt and invoice payments are
                            // never mixed in one total.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CASH:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesCashCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesCashAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CHECK:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesCheckCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesCheckAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CREDIT_CARD:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesCreditCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesCreditAmount = lProcessTotal;
                                    break;
                                }
                            // The invoice e-purse type maps to the invoice food check and food
                            // card pair, matching the receipt-side E_PURSE mapping.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_E_PURSE:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesFoodCheck_FoodCardCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesFoodCheck_FoodCardAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CREDIT_CARD2:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesCreditCard2Count = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesCreditCard2Amount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_VIRTUAL_POS:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesVirtualPosCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesVirtualPosAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_BONUS:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesBonusCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesBonusAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_YEMEK_SEPETI:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesYemekSepetiCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesYemekSepetiAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_GIFT_CHECK_CARD:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesGiftCard_GiftCheckCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesGiftCard_GiftCheckAmount = lProcessTotal;
                                    break;
                                }
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_TRANSFER_EFT:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesTransfer_EFTCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesTransfer_EFTAmount = lProcessTotal;
                                    break;
                                }
                            // This enum member is spelled ELEKTRONIC while the field it fills uses
                            // Electronic; both names are used exactly as they stand.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_ELEKTRONIC_MONEY_QUICK_MONEY_TRANSFER:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesElectronicMoney_QuickMoneyCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesElectronicMoney_QuickMoneyAmount = lProcessTotal;
                                    break;
                                }
                            // This is the last recognized process type; any other numeric value
                            // falls through the switch unrecorded.
                            case FLOPPY_X_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT:
                                {
                                    prm_out_xDailyMemoryEntry.lInvoicesOverdraft_TimeDeposit_OpenAccountCount = lProcessCount;
                                    prm_out_xDailyMemoryEntry.lInvoicesOverdraft_TimeDeposit_OpenAccountAmount = lProcessTotal;
                                    break;
                                }
                        }
                    }
                }
            }

            // The response code is evaluated only after every field has been parsed. As a result,
            // the entry and both out counters are already filled even when Parse reports failure,
            // and the caller receives them with a false result.
            bIsSuccess = ResponseMessage.Parse(ref strResponseCode);
            if (bIsSuccess)
            {
                // prop_iPluId is set to 1 only on success; a failed response code leaves it as it
                // was.
                prop_iPluId = 1;
            }
            // The result comes solely from ResponseMessage.Parse; how many fields were recognized
            // during the walk does not affect it.
            return bIsSuccess;
        }
        #endregion

    }

}
