/*
 * Asks the fiscal board for the state of the last receipt and for the electronic journal number,
 * and turns the board's replies into plain C# values. Both methods return false at once unless the
 * manager is authorized, send one request through m_iFloppyCommunication, and scan the reply for a
 * response code. That code goes to ResponseMessage.Parse, whose result becomes the method's return
 * value. A failed exchange returns ResponseMessage.bCommunicationError instead. Only the receipt
 * query decodes nested sold-item and payment records and rescales amounts from the board's integer
 * units into decimal values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.CommonLibrary;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{

    internal partial class FiscalBoardManager : IDisposable
    {
        #region Last Receipt Status

        /// <summary>
        /// Returns the active document and the queried document's identity, its counters, its
        /// totals, and one entry per sold item and per payment. The boolean result says only
        /// whether the exchange and its response code were accepted. The out values are filled from
        /// whatever tags arrived, so they may be partly set even when the result is false.
        /// </summary>
        public bool bGetLastReceiptStatus(string prm_strDocumentGUID,

           out int prm_out_enumActiveDocumentType,
           out int prm_out_enumActiveSubDocumentType,
           out string prm_out_strActiveDocumentGUID,

           out int prm_out_enumDocumentType,
           out int prm_out_enumSubDocumentType,
           out string prm_out_strDocumentGUID,

           out int prm_out_iCashierId,
           out int prm_out_iZNumber,
           out int prm_out_iReceiptNumber,

           out int prm_out_iEJNo,

           out double prm_out_decReceiptTotalPrice,
           out double prm_out_decReceiptTotalVat,
           out double prm_out_decReceiptTotalBalance,
           out double prm_out_decReceiptTotalDiscount,
           out double prm_out_decReceiptPercentDiscountAmount,
           out double prm_out_decReceiptPercentSurchargeAmount,

           out List<SoldItemEntry> prm_out_xSoldItems,
           out List<PaymentItemEntry> prm_out_xPaymentItems,

           out string prm_out_strFiscalDate,
            out string prm_out_strFiscalTime
           )
        {
            // Every out value is reset before any early return, so callers see zeros, empty
            // strings and empty lists when authorization, communication or the response fails.
            prm_out_enumActiveDocumentType = 0;
            prm_out_enumActiveSubDocumentType = 0;
            prm_out_strActiveDocumentGUID = string.Empty;

            prm_out_enumDocumentType = 0;
            prm_out_enumSubDocumentType = 0;
            prm_out_strDocumentGUID = string.Empty;

            prm_out_iCashierId = 0;

            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;

            prm_out_iEJNo = 0;

            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            prm_out_decReceiptTotalBalance = 0;
            prm_out_decReceiptTotalDiscount = 0;
            prm_out_decReceiptPercentDiscountAmount = 0;
            prm_out_decReceiptPercentSurchargeAmount = 0;
            

            // New lists are created here, so callers never receive null and can count items even
            // when nothing was parsed.
            prm_out_xPaymentItems = new List<PaymentItemEntry>();

            prm_out_xSoldItems = new List<SoldItemEntry>();

            prm_out_strFiscalDate = string.Empty;
            prm_out_strFiscalTime = string.Empty;

            // No request is sent unless the manager is authorized; the outputs keep the defaults
            // set above.
            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            // The request carries a single field, the document GUID passed in by the caller.
            List<TLVDataObject> liRequestTLVData = new List<TLVDataObject>();

            liRequestTLVData.AddTLVData(
                FLOPPY_MESSAGE_TYPES.GET_LAST_RECEIPT_STATUS,
                FLOPPY_REQUEST_FIELDS_GET_LAST_RECEIPT_STATUS.DOCUMENT_GUID,
                string.Format("{0}", prm_strDocumentGUID)
                );


            List<TLVDataObject> liResponseTLVData;
            ResponseMessage.RESPONSE_CODE enmError;

            // The TLV variant is used rather than the dictionary one because the reply holds
            // repeated, nested item records that a flat key map could not keep.
            if (m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.GET_LAST_RECEIPT_STATUS, liRequestTLVData, out liResponseTLVData, out enmError, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                // Holds the raw response code text; it stays empty if the reply has no
                // response-code tag.
                string strError = string.Empty;

                // On protocol version 2 the fields arrive nested under a single root node, so the
                // list is replaced by that root's children; on other versions the top-level list
                // is used as is. An empty response list is left as is for the emptiness test
                // below.
                if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && liResponseTLVData.Count > 0 && liResponseTLVData.First().xChildren.Count > 0)
                {
                    liResponseTLVData = liResponseTLVData.First().xChildren;
                }

                // An empty reply returns false without calling ResponseMessage.Parse.
                if (liResponseTLVData.Count > 0)
                {
                    #region Extract TLV

                    

                    // Each top-level tag is matched against the known fields. A scalar tag that
                    // appears twice keeps the last value, while each sold-item or payment tag adds
                    // one new entry. Unknown tags are ignored.
                    foreach (TLVDataObject xTLVData in liResponseTLVData)
                    {
                        if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RESPONSE_CODE))
                        {
                            strError = xTLVData.strValue;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.ACTIVE_DOCUMENT_TYPE))
                        {
                            // When the text is not a valid integer, TryParse sets the output to 0
                            // and parsing carries on without failing.
                            int.TryParse(xTLVData.strValue, out prm_out_enumActiveDocumentType);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.ACTIVE_SUB_DOCUMENT_TYPE))
                        {
                            int.TryParse(xTLVData.strValue, out prm_out_enumActiveSubDocumentType);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.ACTIVE_DOCUMENT_GUID))
                        {
                            prm_out_strActiveDocumentGUID = xTLVData.strValue;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.DOCUMENT_TYPE))
                        {
                            int.TryParse(xTLVData.strValue, out prm_out_enumDocumentType);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.SUB_DOCUMENT_TYPE))
                        {
                            int.TryParse(xTLVData.strValue, out prm_out_enumSubDocumentType);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.DOCUMENT_GUID))
                        {
                            prm_out_strDocumentGUID = xTLVData.strValue;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.CASHIER_ID))
                        {
                            int.TryParse(xTLVData.strValue, out prm_out_iCashierId);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.Z_NUMBER))
                        {
                            int.TryParse(xTLVData.strValue, out prm_out_iZNumber);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_NUMBER))
                        {
                            int.TryParse(xTLVData.strValue, out prm_out_iReceiptNumber);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.EJ_NO))
                        {
                            int.TryParse(xTLVData.strValue, out prm_out_iEJNo);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_TOTAL_PRICE))
                        {
                            // Amounts arrive as integer minor units and are divided by 100, so
                            // "12345" becomes 123.45. A value that fails to parse stays at 0, and
                            // 0 divided by 100 is still 0.
                            double.TryParse(xTLVData.strValue, out prm_out_decReceiptTotalPrice);
                            prm_out_decReceiptTotalPrice /= 100;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_TOTAL_VAT))
                        {
                            double.TryParse(xTLVData.strValue, out prm_out_decReceiptTotalVat);
                            prm_out_decReceiptTotalVat /= 100;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_TOTAL_BALANCE))
                        {
                            double.TryParse(xTLVData.strValue, out prm_out_decReceiptTotalBalance);
                            prm_out_decReceiptTotalBalance /= 100;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_SUBTOTAL_DISCOUNT))
                        {
                            double.TryParse(xTLVData.strValue, out prm_out_decReceiptTotalDiscount);
                            prm_out_decReceiptTotalDiscount /= 100;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_SUBTOTAL_PERCENT_DISCOUNT))
                        {
                            double.TryParse(xTLVData.strValue, out prm_out_decReceiptPercentDiscountAmount);
                            prm_out_decReceiptPercentDiscountAmount /= 100;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.RECEIPT_SUBTOTAL_PERCENT_SURCHARGE))
                        {
                            double.TryParse(xTLVData.strValue, out prm_out_decReceiptPercentSurchargeAmount);
                            prm_out_decReceiptPercentSurchargeAmount /= 100;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.SOLD_ITEMS_DATA))
                        {
                            // Each sold-item record is built from its own children. For each field
                            // only the first child with the matching tag is used, and a missing
                            // child leaves that property at the entry's default.
                            SoldItemEntry entry = new SoldItemEntry();

                            var data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.PLU_ID));
                            // Inside item records int.Parse and double.Parse are used instead of
                            // TryParse, so a malformed child value throws out of this method.
                            if (data.Count() > 0) entry.iPluId = int.Parse(data.First().strValue);

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.BARCODE));
                            if (data.Count() > 0) entry.strBarcode = data.First().strValue;

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.PRICE));
                            // The unit price uses the same cents scaling as the totals, so "250"
                            // becomes 2.50.
                            if (data.Count() > 0) entry.decUnitPrice = double.Parse(data.First().strValue) / 100;

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.QUANTITY));
                            // The quantity is scaled by 1000 rather than 100, so "1500" becomes
                            // 1.5 units and "250" becomes 0.25.
                            if (data.Count() > 0) entry.decQuantityOfProduct = double.Parse(data.First().strValue) / 1000;

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.DEPARTMENT_ID));
                            if (data.Count() > 0) entry.iDepartmentId = int.Parse(data.First().strValue);

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.VAT_RATE));
                            // The VAT rate is taken as sent, with no scaling, unlike the monetary
                            // fields.
                            if (data.Count() > 0) entry.decVatRate = double.Parse(data.First().strValue);

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.DISCOUNT_AMOUNT));
                            if (data.Count() > 0) entry.decDiscountAmount = double.Parse(data.First().strValue) / 100;

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.PERCENT_DISCOUNT_AMOUNT));
                            if (data.Count() > 0) entry.decPercentDiscountAmount = double.Parse(data.First().strValue) / 100;

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.PERCENT_SURCHARGE_AMOUNT));
                            if (data.Count() > 0) entry.decPercentSurchargeAmount = double.Parse(data.First().strValue) / 100;

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.PLU_NAME));
                            // The name is read from the raw bytes rather than strValue and
                            // converted with ToByteString. Trailing NUL characters are then
                            // trimmed, so a padded "ABC\0\0" becomes "ABC".
                            if (data.Count() > 0) entry.strName = data.First().baValue.ToByteString().TrimEnd(new char[] { '\x00' });

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_SOLD_ITEM_DATA.SOLDITEM_STATUS));
                            // The integer is cast straight to ENUM_SOLDITEM_STATUS. A number with
                            // no named member is still stored, because C# enum casts do not check
                            // the value.
                            if (data.Count() > 0) entry.xSoldItemStatus = (ENUM_SOLDITEM_STATUS)int.Parse(data.First().strValue);

                            // Entries are appended in the order their records appear in the reply.
                            prm_out_xSoldItems.Add(entry);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS.PAYMENT_ITEMS_DATA))
                        {
                            // Payment records are decoded the same way as sold items: first
                            // matching child wins and absent children keep their defaults.
                            PaymentItemEntry entry = new PaymentItemEntry();

                            var data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.PAYMENT_TYPE));
                            // As with the sold-item status, the cast keeps any integer, including
                            // ones that match no ENUM_PAYMENT_TYPE member.
                            if (data.Count() > 0) entry.enumPaymentType = (ENUM_PAYMENT_TYPE)int.Parse(data.First().strValue);

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.CREDIT_CARD_ISSUER_BANK));
                            if (data.Count() > 0) entry.iCreditCardIssuerBank = int.Parse(data.First().strValue);

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.POS_ACQUIRER_BANK));
                            if (data.Count() > 0) entry.iPOSAcquirerBank = int.Parse(data.First().strValue);

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.CREDIT_CARD_NUMBER));
                            // The card number and the confirmation code below are read from the
                            // raw bytes and stripped of trailing NUL padding, like the item name.
                            if (data.Count() > 0) entry.strCreditCardNumber = data.First().baValue.ToByteString().TrimEnd(new char[] { '\x00' });

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.BANK_CONFIRMATION_CODE));
                            if (data.Count() > 0) entry.strBankConfirmationCode = data.First().baValue.ToByteString().TrimEnd('\x00');

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.RATE_OF_CURRENCY));
                            // The currency rate is kept unscaled, while the payment amount below
                            // is divided by 100.
                            if (data.Count() > 0) entry.decRateOfCurrency = double.Parse(data.First().strValue);

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.CURRENCY_ID));
                            if (data.Count() > 0) entry.iCurrencyID = int.Parse(data.First().strValue);

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.PAYMENT_AMOUNT));
                            if (data.Count() > 0) entry.decPaymentAmount = double.Parse(data.First().strValue) / 100;

                            data = xTLVData.xChildren.Where(xSoldItemData => xSoldItemData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_LAST_RECEIPT_STATUS_PAYMENT_ITEM_DATA.CREDIT_CARD_INSTALLMENT_NO));
                            if (data.Count() > 0) entry.iInstallmentNumber = int.Parse(data.First().strValue);

                            prm_out_xPaymentItems.Add(entry);
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.FISCAL_DATE))
                        {
                            // The fiscal date and time tags belong to the GET_DATE_TIME field set
                            // but are matched in the same loop, and their text is passed through
                            // unchanged.
                            prm_out_strFiscalDate = xTLVData.strValue;
                        }
                        else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.FISCAL_TIME))
                        {
                            prm_out_strFiscalTime = xTLVData.strValue;
                        }
                    }

                    #endregion

                    // The overall result depends only on the response code. Values already written
                    // to the outputs stay in place whatever Parse decides; strError is passed by
                    // reference.
                    return ResponseMessage.Parse(ref strError);
                }
                else
                {
                    // A successful exchange with no TLV objects is treated as failure.
                    return false;
                }
            }
            else
            {
                // Transport or protocol failures are mapped through the error code from the
                // communication layer, and the outputs stay at their defaults.
                return ResponseMessage.bCommunicationError(enmError);
            }
        }

        #endregion

        #region GetEJNo (EJ Numarası)

        /// <summary>
        /// Reads the electronic journal number through the flat key/value exchange. The out value
        /// is 0 when authorization fails, the exchange fails, or the reply has no parsable number.
        /// </summary>
        public bool bGetEJNo(out int prm_out_iGetEJNo)
        {
            // Set first so every return path leaves a defined value.
            prm_out_iGetEJNo = 0;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<string, string> dicRequestValues;
            Dictionary<string, string> dicResponseValues;
            ResponseMessage.RESPONSE_CODE enmError;

            // The request has no fields; the message type alone selects the query.
            dicRequestValues = new Dictionary<string, string>();

            // This overload returns a dictionary keyed by field, so a repeated tag cannot show up
            // as separate entries the way it does in the TLV list.
            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_EJ_NO, dicRequestValues, out dicResponseValues, out enmError, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                string strError = string.Empty;

                foreach (KeyValuePair<string, string> Items in dicResponseValues)
                {
                    // Keys are compared with the enum member's ToString() name, not the StringEnum
                    // string value used in the receipt query. The match depends on the dictionary
                    // using those same names as keys.
                    if (Items.Key == FLOPPY_RESPONSE_FIELDS_GET_EJ_NO.RESPONSE_CODE.ToString())
                    {
                        strError = Items.Value;
                    }
                    else if (Items.Key == FLOPPY_RESPONSE_FIELDS_GET_EJ_NO.EJ_NO.ToString())
                    {
                        // An unparsable value sets the out value to 0 and does not by itself
                        // change the return value.
                        int.TryParse(Items.Value, out prm_out_iGetEJNo);
                    }
                }

                // As in the receipt query, the response code alone decides the result. An absent
                // code leaves strError empty when it is passed to Parse.
                return ResponseMessage.Parse(ref strError);
            }
            else
            {
                // Communication failures return through the same error mapping as the receipt
                // query.
                return ResponseMessage.bCommunicationError(enmError);
            }
        }

        #endregion

    }
}
