/*
 * Sends cash-register commands to a fiscal board over the Floppy link and turns each reply into a
 * true or false result. Every public method first checks m_bFiscalBoardManagerIsAuthorized and
 * returns false without sending anything when it is not set. Next it builds a request, sends it
 * through m_iFloppyCommunication, and scans the reply for the response code. It returns
 * ResponseMessage.Parse of that code, or ResponseMessage.bCommunicationError when the exchange
 * itself fails. The batch sale builds a nested TLV tree instead of a flat dictionary and also
 * collects receipt counters, totals and per-item response messages. The other methods send a flat
 * key and value dictionary whose keys are enum names.
 */
namespace Veltano.FiscalBoard
{
    using System;
    using System.Collections.Generic;
    using Veltano.GMP;
    using Veltano.CommonLibrary;
    using Veltano.DataTypes;
    using static Veltano.DataTypes.Enums;
    using System.Linq;
    using Veltano.Floppy.DataModel;

    #region FiscalBoardManager
    internal partial class FiscalBoardManager : IDisposable
    {
        #region Public
        /// <summary>
        /// Sends a whole receipt's items in one BATCH_ITEM_SALE request and reads back the receipt,
        /// Z and EJ numbers, the totals and one ResponseMessageEntry per item code reported. Any
        /// item with an empty or non-numeric strBarcode makes long.Parse throw before anything is
        /// sent. Any amount whose scaled value does not fit an int makes the decimal-to-int cast
        /// throw an OverflowException.
        /// </summary>
        public bool bSaleBatchItems(string prm_strDocumentGUID, List<SoldItemEntry> prm_xSoldItems, double prm_decReceiptSubtotalDiscount, double prm_decReceiptSubtotalPercentDiscountSurcharge, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNumber, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat, out List<ResponseMessageEntry> prm_xListResponseMessageEntry)
        {
            // All out values get a value before the authorization check, so an early false return
            // still leaves zeros and an empty list for the caller.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNumber = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            prm_xListResponseMessageEntry = new List<ResponseMessageEntry>();
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // The request is a list of TLV nodes: DOCUMENT_GUID first, then one SALES_ITEM_DATA
            // node per item, then the subtotal discount fields.
            List<TLVDataObject> xTLVDataObject_BATCH_ITEM_SALE = new List<TLVDataObject>();
            xTLVDataObject_BATCH_ITEM_SALE.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.DOCUMENT_GUID, prm_strDocumentGUID);
            int iSoldItemIndex = 0;
            foreach (SoldItemEntry xSoldItemEntry in prm_xSoldItems)
            {
                // Each item is a parent node with an empty value, and its fields go into its own
                // child list.
                xTLVDataObject_BATCH_ITEM_SALE.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.SALES_ITEM_DATA, "");
                // Last() is the SALES_ITEM_DATA node just added, so each child list belongs to the
                // current item and not to an earlier one.
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren = new List<TLVDataObject>();
                // The index is the item's position in prm_xSoldItems, padded to four digits, so
                // the third item is sent as "0002".
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.SOLD_ITEM_INDEX, string.Format("{0:0000}", iSoldItemIndex));
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PLU_ID, string.Format("{0:000000}", xSoldItemEntry.iPluId));
                // The barcode is parsed as a number and re-padded to 14 digits, so "8690000000012"
                // goes out as "08690000000012" and any leading zeros in the input are normalized.
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.BARCODE, string.Format("{0:00000000000000}", long.Parse(xSoldItemEntry.strBarcode)));
                // Money is sent as whole hundredths. The value is rounded to two decimals away
                // from zero, and the int cast drops any remaining fraction, so a unit price of
                // 12.5 becomes 1250 and is sent as "00001250".
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.UNIT_PRICE, string.Format("{0:00000000}", (int)Math.Round((decimal)(xSoldItemEntry.decUnitPrice * 100), 2, MidpointRounding.AwayFromZero)));
                // Quantity uses thousandths instead of hundredths, so 2.5 units becomes 2500 and
                // is sent as "00002500".
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.QUANTITY, string.Format("{0:00000000}", (int)Math.Round((decimal)(xSoldItemEntry.decQuantityOfProduct * 1000), 3, MidpointRounding.AwayFromZero)));
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.DEPARTMENT_ID, string.Format("{0:00}", xSoldItemEntry.iDepartmentId));
                // The VAT rate is written with at least two integer digits, so a rate of 8 is sent
                // as "08".
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.VAT_RATE, string.Format("{0:00}", xSoldItemEntry.decVatRate));
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.ITEM_DISCOUNT_AMOUNT, string.Format("{0:00000000}", (int)Math.Round((decimal)(xSoldItemEntry.decDiscountAmount * 100), 2, MidpointRounding.AwayFromZero)));
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PLU_NAME, xSoldItemEntry.strName);
                xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PRICE_UPPER_LIMIT, string.Format("{0:00000000}", (int)Math.Round((decimal)(xSoldItemEntry.decPriceLimitation * 100), 2, MidpointRounding.AwayFromZero)));
                // The sign picks the tag and only the magnitude is sent. A value of 5.25 goes as
                // PERCENT_SURCHARGE "0525", and -10 goes as PERCENT_DISCOUNT "1000". Zero falls
                // into the discount branch as "0000". The rounding here uses the default banker's
                // rounding of Math.Round(decimal).
                if (xSoldItemEntry.decPercentDiscountSurcharge > 0)
                    xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PERCENT_SURCHARGE, string.Format("{0:0000}", Math.Abs((int)Math.Round((decimal)(xSoldItemEntry.decPercentDiscountSurcharge * 100)))));
                else
                    xTLVDataObject_BATCH_ITEM_SALE.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE_SALES_ITEM_DATA.PERCENT_DISCOUNT, string.Format("{0:0000}", Math.Abs((int)Math.Round((decimal)(xSoldItemEntry.decPercentDiscountSurcharge * 100)))));

                // The index only advances after all of an item's children are added, so indexes
                // stay 0-based and gap-free.
                iSoldItemIndex++;
            }
            // The subtotal discount is formatted straight from the scaled double with no int cast,
            // so the format rounds it to a whole number: 12.5 becomes "00001250".
            xTLVDataObject_BATCH_ITEM_SALE.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.SUBTOTAL_DISCOUNT_AMOUNT, string.Format("{0:00000000}", prm_decReceiptSubtotalDiscount * 100));
            // Same sign rule as the item percent: a positive value is sent as a surcharge
            // percentage, while zero or a negative value is sent as a discount percentage,
            // magnitude times 100 in four digits.
            if (prm_decReceiptSubtotalPercentDiscountSurcharge > 0)
                xTLVDataObject_BATCH_ITEM_SALE.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.SUBTOTAL_SURCHARGEPERCENTAGE, string.Format("{0:0000}", Math.Abs((int)Math.Round((decimal)(prm_decReceiptSubtotalPercentDiscountSurcharge * 100)))));
            else
                xTLVDataObject_BATCH_ITEM_SALE.AddTLVData(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, FLOPPY_REQUEST_FIELDS_BATCH_ITEM_SALE.SUBTOTAL_DISCOUNTPERCENTAGE, string.Format("{0:0000}", Math.Abs((int)Math.Round((decimal)(prm_decReceiptSubtotalPercentDiscountSurcharge * 100)))));

            List<TLVDataObject> xResponseTLVDataObject_BATCH_ITEM_SALE;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // A transport or protocol failure ends the call here with bCommunicationError's
            // verdict, and the out values stay at their initial zeros.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE, xTLVDataObject_BATCH_ITEM_SALE, out xResponseTLVDataObject_BATCH_ITEM_SALE, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;
            // When FloppyKeys reports GMP3 version 2 and the first reply node has children, the
            // fields are nested one level down, so the loop reads that child list instead. First()
            // throws on an empty reply list.
            if(CommonLibrary.FloppyKeys.xGetInstance().iGetGMP3Version == 2
                && xResponseTLVDataObject_BATCH_ITEM_SALE.First().xChildren.Count > 0)
            {
                xResponseTLVDataObject_BATCH_ITEM_SALE = xResponseTLVDataObject_BATCH_ITEM_SALE.First().xChildren;
            }
            // Tags are compared against each field's GetStringValue(). Unknown tags are ignored,
            // and if a tag repeats, the last occurrence wins for the scalar outputs.
            foreach (TLVDataObject xTLVDataObject in xResponseTLVDataObject_BATCH_ITEM_SALE)
            {
                if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.Z_NUMBER.GetStringValue())
                {
                    // TryParse leaves 0 in the out value when the text is not a valid integer, so
                    // a malformed counter reads as 0 rather than failing the call.
                    int.TryParse(xTLVDataObject.strValue, out prm_out_iZNumber);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.RECEIPT_NUMBER.GetStringValue())
                {
                    int.TryParse(xTLVDataObject.strValue, out prm_out_iReceiptNumber);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.EJ_NUMBER.GetStringValue())
                {
                    int.TryParse(xTLVDataObject.strValue, out prm_out_iEJNumber);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.RESPONSE_CODE.GetStringValue())
                {
                    strResponseCode = xTLVDataObject.strValue;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.RESPONSE_CODE_DATA.GetStringValue())
                {
                    // Only RESPONSE_CODE_DATA nodes with exactly two children become entries. The
                    // code expects one child tagged SOLD_ITEM_INDEX and one tagged
                    // SOLD_ITEM_RESPONSE_CODE, because FirstOrDefault yields null when a tag is
                    // absent.
                    if (xTLVDataObject.xChildren.Count == 2)
                    {
                        ResponseMessageEntry xResponseMessageEntry = new ResponseMessageEntry();
                        // iMessageIndex is parsed from the reported SOLD_ITEM_INDEX text, so
                        // "0002" becomes 2, matching the 0-based index sent in the request.
                        xResponseMessageEntry.iMessageIndex = int.Parse(xTLVDataObject.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.SOLD_ITEM_INDEX.GetStringValue()).FirstOrDefault().strValue);
                        string strSoldItemResponseCode = xTLVDataObject.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.SOLD_ITEM_RESPONSE_CODE.GetStringValue()).FirstOrDefault().strValue;
                        // Parse stores its result in ResponseMessage's static iResponseCode and
                        // strResponseDescription, so they must be copied right after this call,
                        // before the next Parse overwrites them.
                        ResponseMessage.Parse(ref strSoldItemResponseCode);
                        xResponseMessageEntry.iResponseCode = ResponseMessage.iResponseCode;
                        xResponseMessageEntry.strResponseMessage = ResponseMessage.strResponseDescription;
                        prm_xListResponseMessageEntry.Add(xResponseMessageEntry);
                    }
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.TOTAL_AMOUNT.GetStringValue())
                {
                    // Totals are parsed as given, with no division by 100, using the current
                    // culture's number format. Unparsable text leaves 0.
                    double.TryParse(xTLVDataObject.strValue, out prm_out_decReceiptTotalPrice);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_BATCH_ITEM_SALE.TOTAL_VAT.GetStringValue())
                {
                    double.TryParse(xTLVDataObject.strValue, out prm_out_decReceiptTotalVat);
                }
            }

            // The overall result comes from the top-level RESPONSE_CODE. Parsing it last also
            // leaves ResponseMessage's static fields describing the receipt as a whole rather than
            // the last item.
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Asks the board to open the cash drawer. The request carries no fields, and the result
        /// depends only on the reply's response code.
        /// </summary>
        public bool bOpenCashDrawer()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;
            
            // An empty dictionary is still sent, because OPEN_CASH_DRAWER needs no parameters.
            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();

            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            if(!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.OPEN_CASH_DRAWER, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);
            
            string strResponseCode = string.Empty;

            // Reply keys are matched against the enum member name from ToString(), unlike the TLV
            // tags in the batch sale. If no key matches, an empty code string is passed to Parse.
            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_OPEN_CASH_DRAWER.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends printed invoice bytes to the board as one hex string field under PRINTED_INVOICE.
        /// A null prm_baData throws at the Length read, before any communication.
        /// </summary>
        public bool bPrintedInvoice(string prm_strDocumentGUID, byte[] prm_baData)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // The whole array from index 0 to Length is converted, so an empty array produces an
            // empty field value.
            string strInvoiceDataString = Converter.ToHexStr(prm_baData, 0, prm_baData.Length);
            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_PRINTED_INVOICE.PRINTED_INVOICE_DATA.ToString(), strInvoiceDataString);
            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.PRINTED_INVOICE, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_PRINTED_INVOICE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }
            
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Records cash received on account by sending the amount as ADVANCE_AMOUNT, then reports
        /// success from the board's response code. The rounding and int cast match the batch sale
        /// prices.
        /// </summary>
        public bool bReceivedOnAccount(double prm_decAmount)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;
      
            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();
            // Like the sale amounts, this value goes out in hundredths, so 100.5 is sent as "00010050".
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_RECEIVED_ON_ACCOUNT.ADVANCE_AMOUNT.ToString(), string.Format("{0:00000000}", (int)Math.Round((decimal)(prm_decAmount * 100), 2, MidpointRounding.AwayFromZero)));
            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.RECEIVED_ON_ACCOUNT, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_RECEIVED_ON_ACCOUNT.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Records a paid-out cash amount under PAYMENT_AMOUNT, using the same hundredths encoding
        /// as the other money fields, and returns the parsed response code.
        /// </summary>
        public bool bPaidOut(double prm_decAmount)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();
            // The value goes out in hundredths, so 35.5 is sent as "00003550".
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_PAID_OUT.PAYMENT_AMOUNT.ToString(), string.Format("{0:00000000}", (int)Math.Round((decimal)(prm_decAmount * 100), 2, MidpointRounding.AwayFromZero)));
            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.PAID_OUT, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_PAID_OUT.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Requests set mode using a cashier id with the cashier and supervisor passwords. The
        /// board's response code alone decides the result.
        /// </summary>
        public bool bEnterSetMode(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();
            // The cashier id is sent as plain decimal text without padding, so 7 goes out as "7".
            // The two passwords are sent exactly as given.
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_MODE.CASHIER_ID.ToString(), string.Format("{0}", prm_iCashierId));
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_MODE.CASHIER_PASSWORD.ToString(), prm_strCashierPassword);
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_MODE.SUPERVISOR_PASSWORD.ToString(), prm_strSupervisorPassword);
            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_MODE, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_SET_MODE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends the display brightness as plain decimal text. No range is checked here, so any
        /// limit is left to the board's response code.
        /// </summary>
        public bool bSetDisplayBrightness(int prm_iDisplayBrightness)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_DISPLAY_BRIGHTNESS.DISPLAY_BRIGHTNESS.ToString(), string.Format("{0}", prm_iDisplayBrightness));
            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_DISPLAY_BRIGHTNESS, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_SET_DISPLAY_BRIGHTNESS.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Registers a cashier on the board from a CashierEntry's id, name and password, then
        /// returns the parsed response code.
        /// </summary>
        public bool bSetCashier(CashierEntry prm_xCashierEntry)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_CASHIER.CASHIER_ID.ToString(), string.Format("{0}", prm_xCashierEntry.iCashierId));
            // String.Format turns a null name or password into an empty string, so a null field
            // goes out empty rather than throwing.
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_CASHIER.CASHIER_NAME.ToString(), string.Format("{0}", prm_xCashierEntry.strCashierName));
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_CASHIER.CASHIER_PASSWORD.ToString(), string.Format("{0}", prm_xCashierEntry.strCashierPassword));
            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_CASHIER, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_SET_CASHIER.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }
        /// <summary>
        /// Sends printer intensity as an unpadded decimal string, and the board decides whether the
        /// value is accepted.
        /// </summary>
        public bool bSetPrinterIntensity(int prm_iPrinterIntensity)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_PRINTER_INTENSITY.PRINTER_INTENSITY.ToString(), string.Format("{0}", prm_iPrinterIntensity));
            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_PRINTER_INTENSITY, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_SET_PRINTER_INTENSITY.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sets the supervisor password on the board. The value passes through string.Format, so a
        /// null password is sent as an empty string.
        /// </summary>
        public bool bSetSupervisor(string prm_strSupervisorPassword)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestMessage = new Dictionary<string, string>();
            xRequestMessage.Add(FLOPPY_REQUEST_FIELDS_SET_SUPERVISOR.SUPERVISOR_PASSWORD.ToString(), string.Format("{0}", prm_strSupervisorPassword));
            Dictionary<string, string> xResponseMessage;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_SUPERVISOR, xRequestMessage, out xResponseMessage, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (System.Collections.Generic.KeyValuePair<string, string> cloc in xResponseMessage)
            {
                if (cloc.Key == FLOPPY_RESPONSE_FIELDS_SET_SUPERVISOR.RESPONSE_CODE.ToString())
                {
                    strResponseCode = cloc.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion
    }
    #endregion
}
