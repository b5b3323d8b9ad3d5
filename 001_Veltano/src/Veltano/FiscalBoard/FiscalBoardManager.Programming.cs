/*
 * Sends the programming commands that load receipt header and footer lines, the idle message,
 * barcode, currency, VAT, department, PLU, discount and surcharge settings into the fiscal board.
 * Every method returns false without sending anything unless m_bFiscalBoardManagerIsAuthorized is
 * set. Each then builds a dictionary keyed by request field enum names with fixed-width text
 * values and sends it through m_iFloppyCommunication with the floppy parser. A transport failure
 * goes to ResponseMessage.bCommunicationError; otherwise the reply's RESPONSE_CODE field goes to
 * ResponseMessage.Parse. bSetPLU also advances the shared prop_iPluId counter on every authorized
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management;
using Veltano.Floppy;
using Veltano.Floppy.DataModel;
using Veltano.GMP;
using static Veltano.DataTypes.Enums;

namespace Veltano.FiscalBoard
{
    partial class FiscalBoardManager : IDisposable
    {
        #region SET INITIALIZATION COMMANDS
        /// <summary>
        /// Sends ten receipt header lines in one SET_RECEIPT_HEADER request. The caller's array is
        /// changed in place, because over-long lines are replaced by their shortened form. It must
        /// hold at least ten non-null strings: a null element fails at the Length check, and fewer
        /// than ten fails when the request is filled. Elements past the tenth are trimmed but never
        /// sent.
        /// </summary>
        public bool bSetRecieptHeader(string[] prm_straHeaderLines)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            // Lines of 32 characters or fewer are left untouched. Longer lines are cut to 32
            // characters, and then the 32nd is overwritten, so a 40-character line leaves 31
            // visible characters plus a NUL.
            for (int i = 0; i < prm_straHeaderLines.Count(); i++)
            {
                if (prm_straHeaderLines[i].Length > 32)
                {
                    prm_straHeaderLines[i] = prm_straHeaderLines[i].Substring(0, 32);
                    StringBuilder strBuilder = new StringBuilder(prm_straHeaderLines[i]);
                    // The StringBuilder is needed because strings are immutable. Index 31 is
                    // always valid here, since the Substring above leaves exactly 32 characters.
                    strBuilder[31] = Convert.ToChar(0x00);//sets the last string letter to zero
                    prm_straHeaderLines[i] = string.Copy(strBuilder.ToString());
                }
            }


            #region request data assigns
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE1.ToString(), string.Format("{0}", prm_straHeaderLines[0]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE2.ToString(), string.Format("{0}", prm_straHeaderLines[1]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE3.ToString(), string.Format("{0}", prm_straHeaderLines[2]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE4.ToString(), string.Format("{0}", prm_straHeaderLines[3]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE5.ToString(), string.Format("{0}", prm_straHeaderLines[4]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE6.ToString(), string.Format("{0}", prm_straHeaderLines[5]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE7.ToString(), string.Format("{0}", prm_straHeaderLines[6]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE8.ToString(), string.Format("{0}", prm_straHeaderLines[7]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE9.ToString(), string.Format("{0}", prm_straHeaderLines[8]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_HEADER.HEADER_LINE10.ToString(), string.Format("{0}", prm_straHeaderLines[9]));
            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            // When the exchange fails, the reply dictionary is not read; the method returns
            // whatever bCommunicationError reports for the transport code.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_RECEIPT_HEADER, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    // Only the RESPONSE_CODE entry is taken. Dictionary keys are unique, so at
                    // most one entry matches. If the reply has no such field, resCode keeps its
                    // initial value and is passed on as is.
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_RECEIPT_HEADER.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            // The board's answer code is passed by ref to Parse, and the method returns Parse's
            // result as the outcome of the command.
            return ResponseMessage.Parse(ref resCode);
        }

        /// <summary>
        /// Works like bSetRecieptHeader but sends five footer lines. The array must hold at least
        /// five non-null strings. It is trimmed in place to 31 visible characters plus a NUL
        /// wherever a line is longer than 32.
        /// </summary>
        public bool bSetRecieptFooter(string[] prm_straFooterLines)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            for (int i = 0; i < prm_straFooterLines.Count(); i++)
            {
                // The trimming rule is the same as for the header, so both kinds of line respect
                // the same 32-character field width.
                if (prm_straFooterLines[i].Length > 32)
                {
                    prm_straFooterLines[i] = prm_straFooterLines[i].Substring(0, 32);
                    StringBuilder strBuilder = new StringBuilder(prm_straFooterLines[i]);
                    strBuilder[31] = Convert.ToChar(0x00);//sets the last string letter to zero
                    prm_straFooterLines[i] = string.Copy(strBuilder.ToString());
                }
            }

            #region request data assigns
            // Only indexes 0 to 4 are sent. Any extra elements are still trimmed by the loop above
            // but never leave the method.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE1.ToString(), string.Format("{0}", prm_straFooterLines[0]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE2.ToString(), string.Format("{0}", prm_straFooterLines[1]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE3.ToString(), string.Format("{0}", prm_straFooterLines[2]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE4.ToString(), string.Format("{0}", prm_straFooterLines[3]));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_RECEIPT_FOOTER.FOOTER_LINE5.ToString(), string.Format("{0}", prm_straFooterLines[4]));
            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_RECEIPT_FOOTER, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_RECEIPT_FOOTER.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }

        /// <summary>
        /// Sends one idle message string as it is. Unlike the header and footer, no length trimming
        /// is applied here, so any length limit is left to the board's reply code.
        /// </summary>
        public bool bSetIdleMessage(string prm_strIdleMessage)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();


            #region request data assigns
            // Format("{0}") turns a null message into an empty string, so the request always
            // carries the field.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_IDLE_MESSAGE.IDLE_MESSAGE.ToString(), string.Format("{0}", prm_strIdleMessage));
            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_IDLE_MESSAGE, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_IDLE_MESSAGE.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }

        /// <summary>
        /// Sends the barcode type and starting number as zero-padded decimal text. A request that
        /// was built is always sent, even when a value needs more digits than the padding.
        /// </summary>
        public bool bSetBarcodeDefinition(int prm_iBarcodeType, int prm_iBarcodeStartingNumber)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            #region request data assigns
            // "{0:00}" pads to at least two digits without cutting longer values: type 3 becomes
            // "03", while 123 stays "123". The starting number on the next line uses the same
            // format.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_BARCODE.TYPE_OF_BARCODE.ToString(), string.Format("{0:00}", prm_iBarcodeType));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_BARCODE.BARCODE_STARTING_NUMBER.ToString(), string.Format("{0:00}", prm_iBarcodeStartingNumber));

            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_BARCODE, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_BARCODE.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }

        /// <summary>
        /// Sends one currency definition. The rate is converted to a fixed-point integer, and the
        /// sign position is reduced to its first character.
        /// </summary>
        public bool bSetCurrency(CurrencyEntry prm_xCurrencyEntry)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            #region request data assigns
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_ID.ToString(), string.Format("{0:00}", prm_xCurrencyEntry.iCurrencyId));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_NAME.ToString(), prm_xCurrencyEntry.strName);
            // The rate is scaled by 10000 to four implied decimals and padded to eight digits: a
            // rate of 1.2345 becomes "00012345". Any further fraction is rounded by the custom
            // numeric format.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_RATE.ToString(), string.Format("{0:00000000}", prm_xCurrencyEntry.decRateOfCurrency * 100 * 100));
            // Custom numeric patterns apply only to numeric arguments, so a string code passes
            // through Format unchanged and is not padded.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_CODE.ToString(), string.Format("{0:000}", prm_xCurrencyEntry.strCurrencyCode));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_NUMBER.ToString(), string.Format("{0:0000}", prm_xCurrencyEntry.iCurrencyNumber));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_SIGN.ToString(), string.Format("{0:0}", prm_xCurrencyEntry.strSign));
            // Substring(0, 1) requires strSignDirection to hold at least one character, and throws
            // before anything is sent when it is empty. Because its result is a string, the
            // "{0:0}" pattern has no effect on it.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_CURRENCY.CURRENCY_SIGN_POSITION.ToString(), string.Format("{0:0}", prm_xCurrencyEntry.strSignDirection.Substring(0, 1)));
            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_CURRENCY, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_CURRENCY.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }

        /// <summary>
        /// Sends one VAT rate slot: a two-digit id and a rate with two implied decimals.
        /// </summary>
        public bool bSetVat(VatEntry prm_xVatEntry)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            #region request data assigns
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_VAT.VAT_ID.ToString(), string.Format("{0:00}", prm_xVatEntry.iVatId));
            // The percentage is scaled by 100 and padded to four digits: 18 becomes "1800" and 8.5
            // becomes "0850". A rate of 100 or more produces five digits, because the pattern
            // never truncates.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_VAT.RATE_OF_VAT.ToString(), string.Format("{0:0000}", prm_xVatEntry.decVatRate * 100));
            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_VAT, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_VAT.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }
        #endregion

        #region SET DEPARTMENT
        /// <summary>
        /// Sends one department record: its id, linked VAT id, unit price, price limit and name.
        /// Both amounts carry two implied decimals.
        /// </summary>
        public bool bSetDepartment(DepartmentEntry prm_xDepartmentEntry)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            #region request data assigns
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.DEPARTMENT_ID.ToString(), string.Format("{0:00}", prm_xDepartmentEntry.iDepartmentId));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.VAT_ID.ToString(), string.Format("{0:00}", prm_xDepartmentEntry.iVatId));
            // Prices are multiplied by 100 and padded to eight digits: 12.50 becomes "00001250".
            // The price limit on the next line is scaled the same way.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0:00000000}", prm_xDepartmentEntry.decPrice * 100));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.PRICE_LIMIT.ToString(), string.Format("{0:00000000}", prm_xDepartmentEntry.decPriceLimitation * 100));
            // The name is added without formatting or trimming, so its length is not checked
            // before sending.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_DEPARTMENT.DEPARTMENT_NAME.ToString(), prm_xDepartmentEntry.strName);
            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_DEPARTMENT, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_DEPARTMENT.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }
        #endregion

        #region SET PLU
        /// <summary>
        /// Sends one PLU record. The id comes either from the running prop_iPluId counter or from
        /// the entry, depending on m_bSalePluWithBarcode.
        /// </summary>
        public bool bSetPLU(PluEntry prm_xPluEntry)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            #region request data assigns
            // When m_bSalePluWithBarcode is set, the entry's own iPluId is ignored and the current
            // counter value is used, padded to six digits: 42 becomes "000042".
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_PLU.PLU_ID.ToString(), string.Format("{0:000000}", m_bSalePluWithBarcode ? prop_iPluId : prm_xPluEntry.iPluId));
            // The barcode is formatted with a numeric pattern. A string argument would pass
            // through unchanged rather than being padded to fourteen digits.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_PLU.BARCODE.ToString(), string.Format("{0:00000000000000}", prm_xPluEntry.strBarcode));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_PLU.DEPARTMENT_ID.ToString(), string.Format("{0:00}", prm_xPluEntry.iDepartmentId));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_PLU.PRICE_OF_ONE_PRODUCT.ToString(), string.Format("{0:00000000}", prm_xPluEntry.decUnitPrice * 100));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_PLU.PRICE_LIMIT.ToString(), string.Format("{0:00000000}", prm_xPluEntry.decPriceLimitation * 100));
            // The stock quantity uses three implied decimals: 2.5 becomes 2500, which is sent as
            // "00002500".
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_PLU.QUANTITY_OF_PRODUCT.ToString(), string.Format("{0:00000000}", prm_xPluEntry.decStock * 1000));
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_PLU.PLU_NAME.ToString(), prm_xPluEntry.strName);

            // The counter advances on every authorized call, before the request is sent. It
            // therefore moves on even when the flag is off, when communication fails, or when the
            // board rejects the record.
            prop_iPluId++;

            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_PLU, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_PLU.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }
        #endregion

        #region SET DISCOUNT PERCENTAGE
        /// <summary>
        /// Sends the discount rate. The integer percentage is scaled by m_iHundredMultiple and then
        /// padded to four digits.
        /// </summary>
        public bool bSetDiscountPercentage(int prm_iDiscountPercentage)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            #region request data assigns
            // Multiplying two ints can overflow silently in an unchecked context. Any product with
            // more than four digits is sent in full, because "0000" only pads and never truncates.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_DISCOUNT_RATE.DISCOUNT_PERCENTAGE.ToString(), string.Format("{0:0000}", prm_iDiscountPercentage * m_iHundredMultiple));
            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_DISCOUNT_RATE, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_DISCOUNT_RATE.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }
        #endregion

        #region SET SURCHAGE PERCENTAGE
        /// <summary>
        /// Sends the surcharge rate using the same scaling and four-digit padding as
        /// bSetDiscountPercentage, under the SET_SURCHARGE_RATE message type.
        /// </summary>
        public bool bSetSurchagePercentage(int prm_iSurchagePercentage)
        {
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> kvpRequestData = new Dictionary<string, string>();

            #region request data assigns
            // The same m_iHundredMultiple factor is used for discount and surcharge, so both rates
            // reach the board in one scale.
            kvpRequestData.Add(FLOPPY_REQUEST_FIELDS_SET_SURCHARGE_RATE.SURCHARGE_PERCENTAGE.ToString(), string.Format("{0:0000}", prm_iSurchagePercentage * m_iHundredMultiple));
            #endregion
            Dictionary<string, string> kvpResponseData;
            ResponseMessage.RESPONSE_CODE resResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SET_SURCHARGE_RATE, kvpRequestData, out kvpResponseData, out resResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(resResponseCode);
            
                    string resCode = string.Empty;
                    foreach (KeyValuePair<string, string> kvpField in kvpResponseData)
                    {
                        // The SET_SURCHARGE_RATE response field enum is used here, matching the
                        // request type sent above.
                        if (kvpField.Key == FLOPPY_RESPONSE_FIELDS_SET_SURCHARGE_RATE.RESPONSE_CODE.ToString())
                        {
                            resCode = kvpField.Value;
                        }
                    }
            return ResponseMessage.Parse(ref resCode);
        }
        #endregion

    }
}
