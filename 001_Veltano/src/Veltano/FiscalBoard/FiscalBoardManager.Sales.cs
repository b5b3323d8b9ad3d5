/*
 * Sends sales-mode requests to the fiscal board through a shared communication object and reads
 * back receipt counters and totals. Each operation first zeroes its out values and stops unless
 * the manager is authorized. It then builds a dictionary of request fields keyed by enum names,
 * formats numbers as zero-padded strings, and sends it under a message type through
 * m_iFloppyCommunication. A transport failure returns through ResponseMessage.bCommunicationError.
 * Otherwise the response pairs are matched by key, numeric fields are parsed into out parameters,
 * and ResponseMessage.Parse turns the response code into the result. The PLU id counter lives in
 * the FloppyKeys singleton, and each PLU sale advances it.
 */
using System;
using System.Collections.Generic;

using Veltano.CommonLibrary;
using Veltano.Floppy.DataModel;
using static Veltano.DataTypes.Enums;
using Veltano.GMP;

/// ---------------------------------------------------------------------
///  Filename: FiscalBoardManager.cs
///  Purpose: Fiscal Board Manager class
/// ---------------------------------------------------------------------------

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        /// Plu Id property
        public int prop_iPluId
        {
            // The getter reloads the id from the FloppyKeys singleton on every read and caches it
            // in m_iPluId. The singleton holds the live value, so any change made elsewhere to
            // FloppyKeys is seen on the next read.
            get
            {
                m_iPluId = FloppyKeys.xGetInstance().iPluId;
                return m_iPluId;
            }
            set
            {
                // Values outside 1..199999 reset to 1, so zero and negatives become 1. An
                // increment past the top wraps: 199999 + 1 gives 200000, which is stored as 1.
                if (value <= 0)
                    m_iPluId = 1;
                else if (value > 199999)
                    m_iPluId = 1;
                else
                    m_iPluId = value;

                // The clamped value is written back to the singleton so the next getter call,
                // which reads from there, returns it.
                FloppyKeys.xGetInstance().iPluId = m_iPluId;
            }
        }

        /// Is Activated property
        public bool bIsActivated { get { return m_bIsActivated; } }

        // Veltano.Floppy Communication

		/// <summary>
		/// Enters the sales screen.
		/// </summary>
		/// <returns>The enter sales screen.</returns>
		/// <param name="prm_iCashierId">Prm i cashier identifier.</param>
		/// <param name="prm_strCashierPassword">Prm string cashier password.</param>
        public bool bEnterSalesScreen(int prm_iCashierId, string prm_strCashierPassword)
        {
            // Authorization is checked before any message is built; when it is false nothing is
            // sent to the board.
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMessageData = new Dictionary<string, string>();
            // "{0:00}" pads the cashier id to at least two digits, so 3 becomes "03". The pattern
            // only sets a minimum width, so an id of 123 is sent as "123".
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_SALES_MODE.CASHIER_ID.ToString(), (string.Format("{0:00}", prm_iCashierId)));
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_SALES_MODE.CASHIER_PASSWORD.ToString(),(string.Format("{0:0000}",prm_strCashierPassword)));

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // The response dictionary and code come back as out values. When the send reports
            // failure, the method returns whatever ResponseMessage.bCommunicationError gives for
            // that code, and the response fields are not read.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SALES_MODE, xMessageData, out xResponseData, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            // Only the response code is taken from the sales-mode reply; any other fields in it
            // are ignored.
            foreach (KeyValuePair<string, string> xItem in  xResponseData)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_SALES_MODE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
            }

            // The boolean outcome comes from the device's response code string. A successful
            // transport alone does not make the call succeed.
            return ResponseMessage.Parse(ref strResponseCode);
        }

		/// <summary>
		/// Sales the department.
		/// </summary>
		/// <returns><c>true</c>, if department was saled, <c>false</c> otherwise.</returns>
		/// <param name="prm_strDocumentGUID">Prm string document GUID.</param>
		/// <param name="prm_iDepartmentId">Prm i department identifier.</param>
		/// <param name="prm_iPriceOfOneProduct">Prm i price of one product.</param>
		/// <param name="prm_iQuantityOfProduct">Prm i quantity of product.</param>
		/// <param name="prm_out_iReceiptNumber">Prm out i receipt number.</param>
		/// <param name="prm_out_iZNumber">Prm out i z number.</param>
		/// <param name="prm_out_iEJNo">Prm out i e jno.</param>
		/// <param name="prm_out_lTotalPrice">Prm out l total price.</param>
		/// <param name="prm_out_lReceiptTotalPrice">Prm out l receipt total price.</param>
		/// <param name="prm_out_lReceiptTotalVat">Prm out l receipt total vat.</param>
        public bool bSaleDepartment(string prm_strDocumentGUID, int prm_iDepartmentId, int prm_iPriceOfOneProduct, int prm_iQuantityOfProduct, out int prm_out_iReceiptNumber,
            out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lTotalPrice, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            // Out values are zeroed before the authorization check, so every early return leaves
            // callers with zeros rather than unassigned or stale numbers.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lTotalPrice = 0l;
            prm_out_lReceiptTotalPrice = 0l;
            prm_out_lReceiptTotalVat = 0l;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMessageData = new Dictionary<string, string>();
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            // The department id is padded to two digits, and price and quantity to eight. For
            // example, a price of 1999 becomes "00001999". The integers are sent as the caller
            // passed them, with no scaling here.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.DEPARTMENT_ID.ToString(),string.Format("{0:00}",prm_iDepartmentId));
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.PRICE_OF_ONE_PRODUCT.ToString(),string.Format("{0:00000000}",prm_iPriceOfOneProduct));
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.QUANTITY_OF_PRODUCT.ToString(),string.Format("{0:00000000}",prm_iQuantityOfProduct));

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // DEPARTMENT_SALES selects the device operation. The request dictionary, out values
            // and parser type follow the same pattern as every other call in this class.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.DEPARTMENT_SALES, xMessageData, out xResponseData, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            // Response fields can arrive in any order because each one is matched by its enum
            // name. Keys that match none of the branches are skipped without error.
            foreach (KeyValuePair<string, string> xItem in  xResponseData)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.Z_NUMBER.ToString())
                {
                    // int.TryParse sets the out value to 0 when the text is not a valid number. A
                    // malformed field therefore reads as zero instead of throwing.
                    int.TryParse(xItem.Value, out prm_out_iZNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iReceiptNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.EJ_NO.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iEJNo);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.TOTAL_PRICE.ToString())
                {
                    // Totals use long.TryParse, so amounts beyond the int range still parse. An
                    // unparsable total is left at 0.
                    long.TryParse(xItem.Value, out prm_out_lTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.RECEIPT_TOTAL_PRICE.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalVat);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_SALES.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
            }

            // The numeric outputs are filled even when the response code marks a failure. Callers
            // should check the return value before relying on them.
            return ResponseMessage.Parse(ref strResponseCode);
        }

		/// <summary>
		/// Sales the plu.
		/// </summary>
		/// <returns><c>true</c>, if plu was saled, <c>false</c> otherwise.</returns>
		/// <param name="prm_strDocumentGUID">Prm string document GUID.</param>
		/// <param name="prm_xPluEntry">Prm x plu entry.</param>
		/// <param name="prm_out_iReceiptNumber">Prm out i receipt number.</param>
		/// <param name="prm_out_iZNumber">Prm out i z number.</param>
		/// <param name="prm_out_iEJNo">Prm out i e jno.</param>
		/// <param name="prm_out_lTotalPrice">Prm out l total price.</param>
		/// <param name="prm_out_lReceiptTotalPrice">Prm out l receipt total price.</param>
		/// <param name="prm_out_lReceiptTotalVat">Prm out l receipt total vat.</param>
        public bool bSalePlu(string prm_strDocumentGUID, PluEntry prm_xPluEntry, out int prm_out_iReceiptNumber,
            out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lTotalPrice, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            // These outputs are cleared first for the same reason as in bSaleDepartment. Any
            // return before the response loop leaves them at zero.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lTotalPrice = 0l;
            prm_out_lReceiptTotalPrice = 0l;
            prm_out_lReceiptTotalVat = 0l;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMessageData = new Dictionary<string, string>();
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            // When m_bSalePluWithBarcode is set, the PLU id comes from the shared counter instead
            // of the entry. It is read before the increment below, so this request carries the
            // current counter value and the next sale gets the following one. Six-digit padding
            // turns 42 into "000042".
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.PLU_ID.ToString(),string.Format("{0:000000}",(m_bSalePluWithBarcode ? prop_iPluId : prm_xPluEntry.iPluId)));
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.BARCODE.ToString(), string.Format("{0:00000000000000}", prm_xPluEntry.strBarcode));
            // The unit price is scaled by 100 into whole hundredths before formatting, so 12.5
            // becomes 1250 and is sent as "00001250". Rounding keeps two decimals with midpoints
            // away from zero, and the int cast then drops any fraction that is left.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0:00000000}", (int)Math.Round((decimal)(prm_xPluEntry.decUnitPrice * 100d), 2, MidpointRounding.AwayFromZero)));
            // Quantity is scaled by 1000 instead of 100, so 1.5 becomes 1500 and is sent as
            // "00001500". Rounding and the int cast work the same way as for the price.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0:00000000}", (int)Math.Round((decimal)(prm_xPluEntry.decQuantityOfProduct * 1000d), 3, MidpointRounding.AwayFromZero)));
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.DEPARTMENT_ID.ToString(),string.Format("{0:00}",prm_xPluEntry.iDepartmentId));
            // The VAT rate goes through the same two-digit minimum-width pattern as the department
            // id.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.VAT_RATE.ToString(),string.Format("{0:00}",prm_xPluEntry.decVatRate));
            // The price limit uses the same hundredths scaling as the unit price, so a limit of 50
            // is sent as "00005000".
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.PRICE_LIMIT.ToString(),string.Format("{0:00000000}",(int)Math.Round((decimal)(prm_xPluEntry.decPriceLimitation*100d),2,MidpointRounding.AwayFromZero)));
            // The name is added as given, with no padding or length handling in this method.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_SALES.PLU_NAME.ToString(),prm_xPluEntry.strName);

            // The counter advances after the request is built and before it is sent. It therefore
            // moves on even when the send fails or the device rejects the sale. Through the
            // setter, 199999 wraps back to 1.
            prop_iPluId += 1;

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // PLU_SALES uses the same transport call as the department sale. A transport failure
            // returns early, and the out values stay at zero.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.PLU_SALES, xMessageData, out xResponseData, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            // The reply carries the same field set as a department sale, each under its own
            // PLU_SALES enum key.
            foreach (KeyValuePair<string, string> xItem in  xResponseData)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES.Z_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iZNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iReceiptNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES.EJ_NO.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iEJNo);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES.TOTAL_PRICE.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES.RECEIPT_TOTAL_PRICE.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalVat);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_SALES.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
            }

            // The result depends only on the response code. As with department sales, the parsed
            // totals are filled whether or not that code means success.
            return ResponseMessage.Parse(ref strResponseCode);
        }

		/// <summary>
		/// Cancels the last transaction.
		/// </summary>
		/// <returns><c>true</c>, if last transaction was canceled, <c>false</c> otherwise.</returns>
		/// <param name="prm_strDocumentGUID">Prm string document GUID.</param>
		/// <param name="prm_out_iReceiptNumber">Prm out i receipt number.</param>
		/// <param name="prm_out_iZNumber">Prm out i z number.</param>
		/// <param name="prm_out_iEJNo">Prm out i e jno.</param>
		/// <param name="prm_out_lCanceledAmount">Prm out l canceled amount.</param>
		/// <param name="prm_out_lReceiptTotalPrice">Prm out l receipt total price.</param>
		/// <param name="prm_out_lReceiptTotalVat">Prm out l receipt total vat.</param>
        public bool bCancelLastTransaction(string prm_strDocumentGUID, out int prm_out_iReceiptNumber,
            out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lCanceledAmount, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            // Six outputs are cleared here. The cancelled amount stands in for the line total
            // returned by the sale calls.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lCanceledAmount = 0l;
            prm_out_lReceiptTotalPrice = 0l;
            prm_out_lReceiptTotalVat = 0l;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMessageData = new Dictionary<string, string>();
            // Only the document GUID is sent. No item, price or quantity goes with the request, so
            // this method does not choose which transaction is cancelled.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_CANCEL_LAST_TRANSACTION.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // CANCEL_LAST_TRANSACTION is the message type. The rest of the exchange matches the
            // sale calls.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CANCEL_LAST_TRANSACTION, xMessageData, out xResponseData, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            foreach (KeyValuePair<string, string> xItem in  xResponseData)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.Z_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iZNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iReceiptNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.EJ_NO.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iEJNo);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.CANCELED_AMOUNT.ToString())
                {
                    // The cancelled amount is parsed as long, in the slot where the sale calls
                    // read TOTAL_PRICE. A missing or unparsable value leaves it at 0.
                    long.TryParse(xItem.Value, out prm_out_lCanceledAmount);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RECEIPT_TOTAL_PRICE.ToString())
                {
                    // After the cancellation, the receipt totals are read from the same kinds of
                    // fields as in a sale.
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalVat);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_LAST_TRANSACTION.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
            }

            // Success is decided by the response code alone, as in the other methods.
            return ResponseMessage.Parse(ref strResponseCode);
        }

		/// <summary>
		/// Cancels the department.
		/// </summary>
		/// <returns><c>true</c>, if department was canceled, <c>false</c> otherwise.</returns>
		/// <param name="prm_strDocumentGUID">Prm string document GUID.</param>
		/// <param name="prm_iDepartmentId">Prm i department identifier.</param>
		/// <param name="prm_iPriceOfOneProduct">Prm i price of one product.</param>
		/// <param name="prm_iNumberOfProduct">Prm i number of product.</param>
		/// <param name="prm_out_iReceiptNumber">Prm out i receipt number.</param>
		/// <param name="prm_out_iZNumber">Prm out i z number.</param>
		/// <param name="prm_out_iEJNo">Prm out i e jno.</param>
		/// <param name="prm_out_lCanceledAmount">Prm out l canceled amount.</param>
		/// <param name="prm_out_lReceiptTotalPrice">Prm out l receipt total price.</param>
		/// <param name="prm_out_lReceiptTotalVat">Prm out l receipt total vat.</param>
        public bool bDepartmentCancel(string prm_strDocumentGUID, int prm_iDepartmentId, int prm_iPriceOfOneProduct, int prm_iNumberOfProduct, out int prm_out_iReceiptNumber,
            out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lCanceledAmount, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            // Outputs are zeroed first so an unauthorized or failed call returns zeros for every
            // counter and amount.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lCanceledAmount = 0l;
            prm_out_lReceiptTotalPrice = 0l;
            prm_out_lReceiptTotalVat = 0l;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMessageData = new Dictionary<string, string>();
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            // Field widths match bSaleDepartment: two digits for the department and eight for
            // price and quantity.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL.DEPARTMENT_ID.ToString(),string.Format("{0:00}",prm_iDepartmentId));
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL.PRICE_OF_ONE_PRODUCT.ToString(),string.Format("{0:00000000}",prm_iPriceOfOneProduct));
            // The number-of-product argument fills the QUANTITY_OF_PRODUCT field, the same key
            // name the sale request uses for its quantity.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_DEPARTMENT_CANCEL.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0:00000000}", prm_iNumberOfProduct));

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // DEPARTMENT_CANCEL is sent with the same parser type. A transport failure skips the
            // response loop.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.DEPARTMENT_CANCEL, xMessageData, out xResponseData, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            // The reply includes CANCELED_AMOUNT instead of TOTAL_PRICE. Otherwise its fields
            // match the department sale.
            foreach (KeyValuePair<string, string> xItem in  xResponseData)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.Z_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iZNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iReceiptNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.EJ_NO.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iEJNo);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.CANCELED_AMOUNT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lCanceledAmount);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RECEIPT_TOTAL_PRICE.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalVat);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_DEPARTMENT_CANCEL.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
            }

            // The returned totals are meaningful only when this result is true.
            return ResponseMessage.Parse(ref strResponseCode);
        }

		/// <summary>
		/// Cancels the plu.
		/// </summary>
		/// <returns><c>true</c>, if plu was canceled, <c>false</c> otherwise.</returns>
		/// <param name="prm_strDocumentGUID">Prm string document GUID.</param>
		/// <param name="prm_iPluId">Prm i plu identifier.</param>
		/// <param name="prm_iPriceOfOneProduct">Prm i price of one product.</param>
		/// <param name="prm_iNumberOfProduct">Prm i number of product.</param>
		/// <param name="prm_out_iReceiptNumber">Prm out i receipt number.</param>
		/// <param name="prm_out_iZNumber">Prm out i z number.</param>
		/// <param name="prm_out_iEJNo">Prm out i e jno.</param>
		/// <param name="prm_out_lCanceledAmount">Prm out l canceled amount.</param>
		/// <param name="prm_out_lReceiptTotalPrice">Prm out l receipt total price.</param>
		/// <param name="prm_out_lReceiptTotalVat">Prm out l receipt total vat.</param>
        public bool bPluCancel(string prm_strDocumentGUID, int prm_iPluId, int prm_iPriceOfOneProduct, int prm_iNumberOfProduct, out int prm_out_iReceiptNumber,
            out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lCanceledAmount, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            // Six outputs are reset before the authorization check, matching the other cancel
            // methods.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lCanceledAmount = 0l;
            prm_out_lReceiptTotalPrice = 0l;
            prm_out_lReceiptTotalVat = 0l;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMessageData = new Dictionary<string, string>();
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_CANCEL.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            // The PLU id comes from the argument, padded to six digits. The shared counter in
            // prop_iPluId is neither read nor advanced here.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_CANCEL.PLU_ID.ToString(),string.Format("{0:000000}",prm_iPluId));
            // Price and count are formatted exactly as passed. Unlike bSalePlu, nothing is scaled
            // by 100 or 1000 here, so callers pass integers already in the units the device
            // expects.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_CANCEL.PRICE_OF_ONE_PRODUCT.ToString(),string.Format("{0:00000000}",prm_iPriceOfOneProduct));
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_PLU_CANCEL.QUANTITY_OF_PRODUCT.ToString(),string.Format("{0:00000000}",prm_iNumberOfProduct));

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // PLU_CANCEL selects the operation. The exchange otherwise follows the department
            // cancel.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.PLU_CANCEL, xMessageData, out xResponseData, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            // The reply is read with the same key matching as the department cancel, using the
            // PLU_CANCEL enum names.
            foreach (KeyValuePair<string, string> xItem in  xResponseData)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.Z_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iZNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iReceiptNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.EJ_NO.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iEJNo);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.CANCELED_AMOUNT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lCanceledAmount);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RECEIPT_TOTAL_PRICE.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalVat);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_PLU_CANCEL.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
            }

            // The boolean result comes only from the parsed response code.
            return ResponseMessage.Parse(ref strResponseCode);
        }

		/// <summary>
		/// Cancels the receipt.
		/// </summary>
		/// <returns><c>true</c>, if receipt was canceled, <c>false</c> otherwise.</returns>
		/// <param name="prm_strDocumentGUID">Prm string document GUID.</param>
		/// <param name="prm_out_iReceiptNumber">Prm out i receipt number.</param>
		/// <param name="prm_out_iZNumber">Prm out i z number.</param>
		/// <param name="prm_out_iEJNo">Prm out i e jno.</param>
		/// <param name="prm_out_lReceiptTotalPrice">Prm out l receipt total price.</param>
		/// <param name="prm_out_lReceiptTotalVat">Prm out l receipt total vat.</param>
        public bool bCancelReceipt(string prm_strDocumentGUID, out int prm_out_iReceiptNumber,
            out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            // Five outputs are cleared here because a receipt cancel returns no per-line or
            // cancelled amount.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lReceiptTotalPrice = 0l;
            prm_out_lReceiptTotalVat = 0l;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMessageData = new Dictionary<string, string>();
            // Only the document GUID is sent, so the whole receipt under that document is the
            // target of the request.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_CANCEL_RECEIPT.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // CANCEL_RECEIPT is the message type. A transport failure returns through
            // bCommunicationError, and the zeroed outputs are left untouched.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CANCEL_RECEIPT, xMessageData, out xResponseData, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            // Only counters, receipt totals and the response code are read; any other key in the
            // reply is ignored.
            foreach (KeyValuePair<string, string> xItem in  xResponseData)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.Z_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iZNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iReceiptNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.EJ_NO.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iEJNo);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RECEIPT_TOTAL_PRICE.ToString())
                {
                    // Receipt total and VAT are parsed as long, and each falls back to 0 when its
                    // text is not numeric.
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalVat);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_CANCEL_RECEIPT.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
            }

            // The result follows the response code, as in every other operation here.
            return ResponseMessage.Parse(ref strResponseCode);
        }

		/// <summary>
		/// Amounts the discount.
		/// </summary>
		/// <returns><c>true</c>, if discount was amounted, <c>false</c> otherwise.</returns>
		/// <param name="prm_strDocumentGUID">Prm string document GUID.</param>
		/// <param name="prm_iDiscountAmout">Prm i discount amout.</param>
		/// <param name="prm_out_iReceiptNumber">Prm out i receipt number.</param>
		/// <param name="prm_out_iZNumber">Prm out i z number.</param>
		/// <param name="prm_out_iEJNo">Prm out i e jno.</param>
		/// <param name="prm_out_lReceiptTotalPrice">Prm out l receipt total price.</param>
		/// <param name="prm_out_lReceiptTotalVat">Prm out l receipt total vat.</param>
        public bool bAmountDiscount(string prm_strDocumentGUID, int prm_iDiscountAmout, out int prm_out_iReceiptNumber,
            out int prm_out_iZNumber, out int prm_out_iEJNo, out long prm_out_lReceiptTotalPrice, out long prm_out_lReceiptTotalVat)
        {
            // The five outputs match bCancelReceipt; a discount reply carries no per-line amount.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_lReceiptTotalPrice = 0l;
            prm_out_lReceiptTotalVat = 0l;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMessageData = new Dictionary<string, string>();
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_AMOUNT_DISCOUNT.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            // The discount is sent as an eight-digit zero-padded integer with no scaling, so 250
            // becomes "00000250". A negative value would be formatted with a leading minus sign.
            xMessageData.Add(FLOPPY_REQUEST_FIELDS_AMOUNT_DISCOUNT.DISCOUNT_AMOUNT.ToString(), string.Format("{0:00000000}", prm_iDiscountAmout));

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            // AMOUNT_DISCOUNT is sent through the same transport and parser type as the other
            // calls.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.AMOUNT_DISCOUNT, xMessageData, out xResponseData, out eResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            // The updated receipt total and VAT after the discount come back in the same fields
            // the cancel calls use.
            foreach (KeyValuePair<string, string> xItem in  xResponseData)
            {
                if (xItem.Key == FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.Z_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iZNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iReceiptNumber);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.EJ_NO.ToString())
                {
                    int.TryParse(xItem.Value, out prm_out_iEJNo);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RECEIPT_TOTAL_PRICE.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalPrice);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RECEIPT_TOTAL_VAT.ToString())
                {
                    long.TryParse(xItem.Value, out prm_out_lReceiptTotalVat);
                }
                else if (xItem.Key == FLOPPY_RESPONSE_FIELDS_AMOUNT_DISCOUNT.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xItem.Value;
                }
            }

            // The return value is the parsed response code. Totals filled above should only be
            // trusted when it is true.
            return ResponseMessage.Parse(ref strResponseCode);
        }
    }
}
