/*
 * Requests a Z report from the fiscal board over the floppy link and unpacks the TLV response into
 * a DailyMemoryEntry plus the receipt and Z numbers. The method checks the manager's authorization
 * flag, sends a request with no payload through m_iFloppyCommunication, and unwraps the response
 * one level when the GMP3 version is 2. It then walks the top-level TLV items and routes each tag
 * into a scalar field or into a per-id array slot. Nested groups are handled per tag: cashier,
 * department, VAT, foreign currency, and quantity/price groups. The saved response code is parsed
 * last, and only a successful parse resets the shared prop_iPluId to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Veltano.Floppy.DataModel;

using Veltano.CommonLibrary;


using static Veltano.DataTypes.Enums;
using Veltano.DataTypes;

using Veltano.GMP;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Provides connection with fiscal board. 
    /// </summary>
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Saves day sale amount to daily memory.
        /// </summary>
        /// <param name="prm_out_xDailyMemoryEntry"></param>
        /// <param name="prm_out_iReceiptNumber"></param>
        /// <param name="prm_out_iZNumber"></param>
        /// <returns>true/false</returns>
        public bool bZReport(out DailyMemoryEntry prm_out_xDailyMemoryEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber)
        {
            // The result stays false unless ResponseMessage.Parse succeeds at the end, so every
            // early exit reports failure or a communication result instead.
            Boolean bZReport = false;
            // C# requires out parameters to be set on every path, so they are filled before the
            // early returns. A caller whose request is rejected or fails receives an empty entry
            // and zero receipt and Z numbers.
            prm_out_xDailyMemoryEntry = new DailyMemoryEntry();
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;

            // if fiscal board manager is not authorized - return
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // A Z report request carries no TLV fields of its own, so an empty list is sent. The
            // board builds the whole report from its own memory.
            List<TLVDataObject> laRequestDataList = new List<TLVDataObject>();
            // This list is filled by the send call and may be replaced by the children of its
            // first item below.
            List<TLVDataObject> laResponseDataList;
            ResponseMessage.RESPONSE_CODE eResponseResult;

            // When sending or receiving fails, the method returns whatever bCommunicationError
            // decides for the response code, and no response fields are read. The out parameters
            // keep the defaults set above.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.Z_REPORT, laRequestDataList, out laResponseDataList, out eResponseResult, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseResult);

            // This stays empty if the response carries no RESPONSE_CODE tag, and the empty string
            // is still handed to ResponseMessage.Parse after the loop.
            string strReturn = string.Empty;

            // Under GMP3 version 2 the fields can arrive wrapped in a single container item. When
            // that first item has children, they replace the list so the loop below sees the
            // fields directly; otherwise the list is used as received. First() throws
            // InvalidOperationException if the response list is empty.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && laResponseDataList.First().xChildren.Count > 0)
            {
                // Only the first item's children are kept. With the wrapped layout, any later
                // top-level items are not visited.
                laResponseDataList = laResponseDataList.First().xChildren;
            }

            // Each item is matched by tag against the Z report field enum. Tags that match no
            // branch are ignored. A repeated scalar tag overwrites the earlier value, since every
            // branch assigns rather than adds.
            foreach (var xData in laResponseDataList)
            {
                if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.RESPONSE_CODE.GetStringValue())
                {
                    // The code is only stored here and interpreted after the loop, so every other
                    // field is parsed whatever the code says.
                    strReturn = xData.strValue;
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.DAILY_START_DATE.GetStringValue())
                {
                    // The first six characters are read as three two-digit pairs: year, month,
                    // day.
                    int iYear, iMonth, iDay;

                    // Substring throws ArgumentOutOfRangeException if the value is shorter than
                    // six characters. A pair that is not a number makes TryParse yield 0.
                    int.TryParse(xData.strValue.Substring(0, 2), out iYear);
                    int.TryParse(xData.strValue.Substring(2, 2), out iMonth);
                    int.TryParse(xData.strValue.Substring(4, 2), out iDay);

                    // The two-digit year is offset by 2000, so a pair of 07 becomes year 2007. A
                    // month or day of 0, for example from a failed TryParse, makes the DateTime
                    // constructor throw ArgumentOutOfRangeException.
                    prm_out_xDailyMemoryEntry.xDailyStartDate = new DateTime(iYear + 2000, iMonth, iDay);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.Z_START_DATE_TIME.GetStringValue())
                {
                    // The first ten characters are five two-digit pairs: year, month, day, hour,
                    // minute. Seconds are not sent and are fixed at zero below.
                    int iYear, iMonth, iDay, iHour, iMinute;

                    int.TryParse(xData.strValue.Substring(0, 2), out iYear);
                    int.TryParse(xData.strValue.Substring(2, 2), out iMonth);
                    int.TryParse(xData.strValue.Substring(4, 2), out iDay);
                    int.TryParse(xData.strValue.Substring(6, 2), out iHour);
                    int.TryParse(xData.strValue.Substring(8, 2), out iMinute);

                    // The same +2000 offset applies to the year. Hour must be 0–23 and minute
                    // 0–59, or the constructor throws.
                    prm_out_xDailyMemoryEntry.xZStartDateTime = new DateTime(iYear + 2000, iMonth, iDay, iHour, iMinute, 0);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.Z_NUMBER.GetStringValue())
                {
                    // TryParse writes straight into the out parameter, so a malformed Z number
                    // leaves it at 0 rather than throwing.
                    int.TryParse(xData.strValue, out prm_out_iZNumber);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.RECEIPT_NUMBER.GetStringValue())
                {
                    // Like the Z number, a malformed receipt number becomes 0 through TryParse.
                    int.TryParse(xData.strValue, out prm_out_iReceiptNumber);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.TOTAL_AMOUNT.GetStringValue())
                {
                    // Unlike the two numbers above, amounts use long.Parse. A malformed or
                    // out-of-range value throws FormatException or OverflowException out of this
                    // method before the response code is checked.
                    prm_out_xDailyMemoryEntry.lTotal = long.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.VAT_AMOUNT.GetStringValue())
                {
                    // The VAT amount follows the same long.Parse rules as the total.
                    prm_out_xDailyMemoryEntry.lVat = long.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_TOTAL_AMOUNT.GetStringValue())
                {
                    // The cumulative totals are parsed as double using the current culture's
                    // number format. A malformed value throws, as with the long fields.
                    prm_out_xDailyMemoryEntry.decCumulativeTotal = double.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_VAT_AMOUNT.GetStringValue())
                {
                    prm_out_xDailyMemoryEntry.decCumulativeVat = double.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.TOTAL_RECEIPT_COUNT.GetStringValue())
                {
                    // Each receipt counter is stored as received. The counters are not checked
                    // against one another.
                    prm_out_xDailyMemoryEntry.lTotalReceiptCount = long.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.FISCAL_RECEIPT_COUNT.GetStringValue())
                {
                    prm_out_xDailyMemoryEntry.lFiscalReceiptCount = long.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.NON_FISCAL_RECEIPT_COUNT.GetStringValue())
                {
                    prm_out_xDailyMemoryEntry.lNonFiscalReceiptCount = long.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.NON_SALE_COUNT.GetStringValue())
                {
                    prm_out_xDailyMemoryEntry.lNonSaleCount = long.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.RECEIPT_NO_COUNTER.GetStringValue())
                {
                    prm_out_xDailyMemoryEntry.lReceiptNoCounter = long.Parse(xData.strValue);
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.CASHIER_DATA.GetStringValue())
                {
                    // A cashier group is processed only when it has exactly three children. Any
                    // other count is skipped silently and leaves the arrays unchanged.
                    if (xData.xChildren.Count == 3)
                    {
                        // Children are located by tag, not by position, so their order inside the
                        // group does not matter. First() throws InvalidOperationException if a tag
                        // is absent even though the count is three.
                        int iCashierId = int.Parse(xData.xChildren.Where(xCashierData => xCashierData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_CASHIER_DATA.CASHIER_ID.GetStringValue()).First().strValue);
                        long lCashierSalesCount = long.Parse(xData.xChildren.Where(xCashierData => xCashierData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_CASHIER_DATA.CASHIER_SALES_COUNT.GetStringValue()).First().strValue);
                        long lCashierSalesTotal = long.Parse(xData.xChildren.Where(xCashierData => xCashierData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_CASHIER_DATA.CASHIER_SALES_TOTAL.GetStringValue()).First().strValue);

                        // Cashier ids are 1-based: id 1 fills index 0. The array sizes come from
                        // DailyMemoryEntry, and an id of 0 or one past the array length throws
                        // IndexOutOfRangeException.
                        prm_out_xDailyMemoryEntry.laClerksAmount[iCashierId - 1] = lCashierSalesTotal;
                        prm_out_xDailyMemoryEntry.laClerksCount[iCashierId - 1] = lCashierSalesCount;
                    }
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.DEPARTMENT_DATA.GetStringValue())
                {
                    // A department group likewise needs exactly three children and is otherwise
                    // skipped.
                    if (xData.xChildren.Count == 3)
                    {
                        // The child is found by tag with FirstOrDefault, so the order of children
                        // is irrelevant to the result.
                        int iDepartmentId = int.Parse(xData.xChildren.Where(xDepartmentData => xDepartmentData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_DEPARTMENT_DATA.DEPARTMENT_ID.GetStringValue()).FirstOrDefault().strValue);
                        long lDepartmentSalesCount = long.Parse(xData.xChildren.Where(xDepartmentData => xDepartmentData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_DEPARTMENT_DATA.DEPARTMENT_SALES_COUNT.GetStringValue()).FirstOrDefault().strValue);
                        long lDepartmentSalesTotal = long.Parse(xData.xChildren.Where(xDepartmentData => xDepartmentData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_DEPARTMENT_DATA.DEPARTMENT_SALES_TOTAL.GetStringValue()).FirstOrDefault().strValue);

                        // Department ids are 1-based: id 3 fills index 2 of both the amount and
                        // the count arrays.
                        prm_out_xDailyMemoryEntry.laDepartmentSalesAmount[iDepartmentId - 1] = lDepartmentSalesTotal;
                        prm_out_xDailyMemoryEntry.laDepartmentSalesCount[iDepartmentId - 1] = lDepartmentSalesCount;
                    }
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.VAT_DATA.GetStringValue())
                {
                    // A VAT group must have exactly four children, or it is ignored.
                    if (xData.xChildren.Count == 4)
                    {
                        int iVatId = int.Parse(xData.xChildren.Where(xVatData => xVatData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA.VAT_ID.GetStringValue()).FirstOrDefault().strValue);
                        int iVatRate = int.Parse(xData.xChildren.Where(xVatData => xVatData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA.VAT_RATE.GetStringValue()).FirstOrDefault().strValue);
                        long lVatTotal = long.Parse(xData.xChildren.Where(xVatData => xVatData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA.VAT_TOTAL.GetStringValue()).FirstOrDefault().strValue);
                        long lVatSalesTotal = long.Parse(xData.xChildren.Where(xVatData => xVatData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_VAT_DATA.VAT_SALES_TOTAL.GetStringValue()).FirstOrDefault().strValue);

                        // VAT ids are 1-based. Id 2 writes the tax total and the taxed sales total
                        // into index 1 of their arrays.
                        prm_out_xDailyMemoryEntry.laTotalVatAmount[iVatId - 1] = lVatTotal;
                        prm_out_xDailyMemoryEntry.laTotalVatSalesAmount[iVatId - 1] = lVatSalesTotal;
                    }
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.FOREIGN_CURRENCY_DATA.GetStringValue())
                {
                    // A foreign currency group needs exactly four children, or it is skipped.
                    if (xData.xChildren.Count == 4)
                    {
                        // The currency id picks the slot. The count, foreign total and domestic
                        // total for one currency share that index.
                        int iCurencyId = int.Parse(xData.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_ID.GetStringValue()).FirstOrDefault().strValue);
                        long lCurrencySalesCount = long.Parse(xData.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_SALES_COUNT.GetStringValue()).FirstOrDefault().strValue);
                        long lCurrencyForeignTotal = long.Parse(xData.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_FOREIGN_TOTAL.GetStringValue()).FirstOrDefault().strValue);
                        long lCurrencyDomesticTotal = long.Parse(xData.xChildren.Where(xForeignCurrencyData => xForeignCurrencyData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_FOREIGN_CURRENCY_DATA.CURRENCY_DOMESTIC_TOTAL.GetStringValue()).FirstOrDefault().strValue);

                        // Ids are 1-based here too: currency id 1 fills index 0 of all three
                        // arrays.
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesCount[iCurencyId - 1] = lCurrencySalesCount;
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesTotalForeignAmount[iCurencyId - 1] = lCurrencyForeignTotal;
                        prm_out_xDailyMemoryEntry.laForeignCurrenciesTotalDomesticAmount[iCurencyId - 1] = lCurrencyDomesticTotal;
                    }
                }
                else if (xData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT.QUANTITY_PRICE_DATA.GetStringValue())
                {
                    // Each quantity/price group has exactly three children: a process type, a
                    // quantity and a price. Groups of any other size are ignored.
                    if (xData.xChildren.Count == 3)
                    {
                        // The process type is a plain integer selecting which count/amount pair of
                        // the entry receives the quantity and price below.
                        int iProcessType = int.Parse(xData.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_QUANTITY_PRICE_DATA.PROCESS_TYPE.GetStringValue()).FirstOrDefault().strValue);
                        long lProcessQuantity = long.Parse(xData.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_QUANTITY_PRICE_DATA.QUANTITY.GetStringValue()).FirstOrDefault().strValue);
                        long lProcesPrice = long.Parse(xData.xChildren.Where(xQuantityPriceData => xQuantityPriceData.strTag == FLOPPY_RESPONSE_FIELDS_Z_REPORT_QUANTITY_PRICE_DATA.PRICE.GetStringValue()).FirstOrDefault().strValue);

                        // Casting an integer to an enum never fails, so a type with no matching
                        // case simply falls through the switch and changes nothing. A type
                        // repeated in the response overwrites its pair instead of adding to it.
                        switch ((FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES)iProcessType)
                        {
                            // Each case copies the quantity into a Count field and the price into
                            // the matching Amount field. For example, a group with type
                            // PERCENT_SURCHARGE, quantity 4 and price 1250 sets lPlusPercentCount
                            // to 4 and lPlusPercentAmount to 1250.
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PERCENT_SURCHARGE:
                                prm_out_xDailyMemoryEntry.lPlusPercentCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lPlusPercentAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PERCENT_DISCOUNT:
                                prm_out_xDailyMemoryEntry.lMinusPercentCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lMinusPercentAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.DISCOUNT:
                                prm_out_xDailyMemoryEntry.lDiscountCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lDiscountAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.NET_SALES:
                                prm_out_xDailyMemoryEntry.lNetSaleCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lNetSaleAmount = lProcesPrice;
                                break;
                            // RA and PO fill the received-on-account and paid-out pairs.
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.RA:
                                prm_out_xDailyMemoryEntry.lReceivedOnAccountCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lReceivedOnAccountAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PO:
                                prm_out_xDailyMemoryEntry.lPaidOutCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lPaidOutAmount = lProcesPrice;
                                break;
                            // EC fills the error-correction pair, and ALL_VOID and RECEIPT_CANCEL
                            // below fill two separate void pairs of the entry.
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.EC:
                                prm_out_xDailyMemoryEntry.lErrorCorrectionCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lErrorCorrectionAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.ALL_VOID:
                                prm_out_xDailyMemoryEntry.lAllReceiptVoidsCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lAllReceiptVoidsAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.RECEIPT_CANCEL:
                                prm_out_xDailyMemoryEntry.lAllSalesReceiptVoidCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lAllSalesReceiptVoidAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID:
                                prm_out_xDailyMemoryEntry.lVoidsCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lVoidsAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE:
                                prm_out_xDailyMemoryEntry.lInvoicesCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.PHARMACY:
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID_INVOICE:
                                prm_out_xDailyMemoryEntry.lVoidInvoicesCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lVoidInvoicesAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VOID_PHARMACY:
                                break;
                            // From here the payment-type cases fill one pair per payment kind for
                            // ordinary receipts.
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CASH:
                                prm_out_xDailyMemoryEntry.lCashCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lCashAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CHECK:
                                prm_out_xDailyMemoryEntry.lCheckCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lCheckAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CREDIT_CARD:
                                prm_out_xDailyMemoryEntry.lCreditCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lCreditAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.E_PURSE:
                                prm_out_xDailyMemoryEntry.lFoodCheck_FoodCardCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lFoodCheck_FoodCardAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.CREDIT_CARD2:
                                prm_out_xDailyMemoryEntry.lCreditCard2Count = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lCreditCard2Amount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.VIRTUAL_POS:
                                prm_out_xDailyMemoryEntry.lVirtualPosCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lVirtualPosAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.BONUS:
                                prm_out_xDailyMemoryEntry.lBonusCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lBonusAmount = lProcesPrice;
                                break;
                            // Each payment kind is named by its own enum value and matching
                            // fields. Adding a new one needs both a case here and fields in
                            // DailyMemoryEntry.
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.YEMEK_SEPETI:
                                prm_out_xDailyMemoryEntry.lYemekSepetiCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lYemekSepetiAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.GIFT_CHECK_CARD:
                                prm_out_xDailyMemoryEntry.lGiftCard_GiftCheckCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lGiftCard_GiftCheckAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.TRANSFER_EFT:
                                prm_out_xDailyMemoryEntry.lTransfer_EFTCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lTransfer_EFTAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.ELECTRONIC_MONEY_QUICK_MONEY_TRANSFER:
                                prm_out_xDailyMemoryEntry.lElectronicMoney_QuickMoneyCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lElectronicMoney_QuickMoneyAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT:
                                prm_out_xDailyMemoryEntry.lOverdraft_TimeDeposit_OpenAccountCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lOverdraft_TimeDeposit_OpenAccountAmount = lProcesPrice;
                                break;
                            // The INVOICE_ cases mirror the receipt payment cases above but fill
                            // the lInvoices… pairs, so the invoice and receipt totals are kept
                            // apart.
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CASH:
                                prm_out_xDailyMemoryEntry.lInvoicesCashCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesCashAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CHECK:
                                prm_out_xDailyMemoryEntry.lInvoicesCheckCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesCheckAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CREDIT_CARD:
                                prm_out_xDailyMemoryEntry.lInvoicesCreditCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesCreditAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_E_PURSE:
                                prm_out_xDailyMemoryEntry.lInvoicesFoodCheck_FoodCardCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesFoodCheck_FoodCardAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_CREDIT_CARD2:
                                prm_out_xDailyMemoryEntry.lInvoicesCreditCard2Count = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesCreditCard2Amount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_VIRTUAL_POS:
                                prm_out_xDailyMemoryEntry.lInvoicesVirtualPosCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesVirtualPosAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_BONUS:
                                prm_out_xDailyMemoryEntry.lInvoicesBonusCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesBonusAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_YEMEK_SEPETI:
                                prm_out_xDailyMemoryEntry.lInvoicesYemekSepetiCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesYemekSepetiAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_GIFT_CHECK_CARD:
                                prm_out_xDailyMemoryEntry.lInvoicesGiftCard_GiftCheckCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesGiftCard_GiftCheckAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_TRANSFER_EFT:
                                prm_out_xDailyMemoryEntry.lInvoicesTransfer_EFTCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesTransfer_EFTAmount = lProcesPrice;
                                break;
                            // The enum member spelling differs from the field name it fills; the
                            // mapping is by this case, not by name.
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_ELEKTRONIC_MONEY_QUICK_MONEY_TRANSFER:
                                prm_out_xDailyMemoryEntry.lInvoicesElectronicMoney_QuickMoneyCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesElectronicMoney_QuickMoneyAmount = lProcesPrice;
                                break;
                            case FLOPPY_Z_REPORT_QUANTITY_PRICE_PROCESS_TYPES.INVOICE_OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT:
                                prm_out_xDailyMemoryEntry.lInvoicesOverdraft_TimeDeposit_OpenAccountCount = lProcessQuantity;
                                prm_out_xDailyMemoryEntry.lInvoicesOverdraft_TimeDeposit_OpenAccountAmount = lProcesPrice;
                                break;
                        }
                    }
                }
            }

            // The response code is interpreted only after every field has been copied. The out
            // parameters can therefore hold data even when this returns false. Parse receives the
            // string by ref and may change it.
            bZReport = ResponseMessage.Parse(ref strReturn);

            if (bZReport)
            {
                // Only a successful Z report resets the shared prop_iPluId to 1. A failed or
                // rejected report leaves it as it was.
                prop_iPluId = 1;
            }

            // The result is the parse outcome alone. A field that could not be read, such as a
            // skipped group or a TryParse that yielded 0, does not turn it false.
            return bZReport;
        }
    }
}
