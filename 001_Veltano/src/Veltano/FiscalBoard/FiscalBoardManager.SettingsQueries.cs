/*
 * Reads configuration and records back from the fiscal device: products by barcode or id,
 * cashiers, the supervisor password, discount and surcharge rates, display and printer settings,
 * receipt header and footer lines, the idle message, company identifiers and barcode type
 * definitions. Nearly every method follows one pattern. It resets its out values, then returns
 * false early unless m_bFiscalBoardManagerIsAuthorized is set. It then builds a tag dictionary,
 * sends one message through m_iFloppyCommunication.bSendRequestAndReceiveResponse with the floppy
 * parser, and walks the returned tags by enum name, decoding hex-encoded text and scaling
 * fixed-point numbers. The result usually comes from ResponseMessage.Parse on the response-code
 * tag, or from ResponseMessage.bCommunicationError when the exchange itself fails. bGetPluIndex
 * and bGetAllCashiers are built on bGetPlu and bGetCashier, and bGetCustomerCardNumber answers
 * from a constant without any exchange.
 */
using System;
using System.Collections.Generic;
using Veltano.CommonLibrary;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Fetches one PLU record. The barcode wins when both arguments are given; the id is sent
        /// only when the barcode is null or empty and the id is positive. With an empty barcode and
        /// an id of zero or less, the request goes out with no tags at all, and the device's answer
        /// decides the outcome.
        /// </summary>
        public Boolean bGetPlu(Int32 prm_iPluId, String prm_strBarcode, out PluEntry prm_out_xPluEntry)
        {
            // Assigned before the authorization check so the caller gets a non-null entry with
            // default fields even on an early false return.
            prm_out_xPluEntry = new PluEntry();

            // Unauthorized calls return false without sending anything to the device.
            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            if (!string.IsNullOrEmpty(prm_strBarcode))
            {
                // The barcode is left-padded with zeros to 14 characters, so "8690123" becomes
                // "00000008690123". A barcode already 14 characters or longer is sent unchanged,
                // since PadLeft never truncates.
                tags.Add(FLOPPY_REQUEST_FIELDS_GET_PLU.BARCODE.ToString(), prm_strBarcode.PadLeft(14, '0'));
            }
            else if (prm_iPluId > 0)
            {
                // The id is zero-padded to at least six digits: 42 becomes "000042", while ids
                // above 999999 are written out in full.
                tags.Add(FLOPPY_REQUEST_FIELDS_GET_PLU.PLU_ID.ToString(), String.Format("{0:000000}", prm_iPluId));
            }

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            // When the exchange fails, the out entry keeps its defaults and the result is whatever
            // ResponseMessage.bCommunicationError reports for the returned code.
            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_PLU, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            // Stays empty if the response carries no response-code tag, and that empty string is
            // what goes to ResponseMessage.Parse.
            String strResponseCode = String.Empty;

            // Guards the numeric conversions below: a non-numeric or out-of-range value makes
            // Convert throw, which lands in the catch instead of reaching the caller.
            try
            {
                // Tags are matched against the enum member names. Unlisted keys are ignored, and
                // the order of tags in the response does not matter.
                foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
                {
                    if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU.RESPONSE_CODE.ToString())
                    {
                        strResponseCode = kvResultTag.Value;
                    }
                    else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_ID.ToString())
                    {
                        // Convert.ToInt32 throws on text that is not an integer; the catch below
                        // turns that into a false result.
                        prm_out_xPluEntry.iPluId = Convert.ToInt32(kvResultTag.Value);
                    }
                    else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU.BARCODE.ToString())
                    {
                        prm_out_xPluEntry.strBarcode = kvResultTag.Value;
                    }
                    else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU.DEPARTMENT_ID.ToString())
                    {
                        prm_out_xPluEntry.iDepartmentId = Convert.ToInt32(kvResultTag.Value);
                    }
                    else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_OF_ONE_PRODUCT.ToString())
                    {
                        // Prices arrive as integers in hundredths: "1250" becomes 12.5. The price
                        // limit below uses the same scaling.
                        prm_out_xPluEntry.decUnitPrice = Convert.ToDouble(kvResultTag.Value) / 100;
                    }
                    else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU.PRICE_LIMIT.ToString())
                    {
                        prm_out_xPluEntry.decPriceLimitation = Convert.ToDouble(kvResultTag.Value) / 100;
                    }
                    else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU.QUANTITY_OF_PRODUCT.ToString())
                    {
                        // Stock quantity arrives in thousandths: "1500" becomes 1.5.
                        prm_out_xPluEntry.decStock = Convert.ToDouble(kvResultTag.Value) / 1000;
                    }
                    else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU.PLU_NAME.ToString())
                    {
                        // The name arrives as a hex string and is decoded into text by
                        // Converter.strHexStringToStr.
                        prm_out_xPluEntry.strName = Converter.strHexStringToStr(kvResultTag.Value);
                    }
                }

                // Parse runs only after every tag is read, so the out entry is filled even when
                // the response code reports a failure. Callers should check the return value
                // before trusting the fields.
                return (ResponseMessage.Parse(ref strResponseCode));
            }
            catch
            {
                {
                    // Records UNEXPECTED_ERROR in ResponseMessage.enumResponse, where it remains
                    // after the return. Fields read before the failing tag stay set in the out
                    // entry.
                    ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.UNEXPECTED_ERROR;
                    return false;
                }
            }
        }

        /// <summary>
        /// Asks the device whether a PLU exists, choosing barcode or id with the same padding and
        /// precedence as bGetPlu. The result is taken from the PLU_STATE tag alone, without
        /// ResponseMessage.Parse, so a response lacking that tag yields false whatever its response
        /// code says.
        /// </summary>
        public Boolean bGetPluState(Int32 prm_iPluId, String prm_strBarcode = "")
        {
            bool bIsPluExist = false;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            if (!string.IsNullOrEmpty(prm_strBarcode))
            {
                tags.Add(FLOPPY_REQUEST_FIELDS_GET_PLU_STATE.BARCODE.ToString(), prm_strBarcode.PadLeft(14, '0'));
            }
            else if (prm_iPluId > 0)
            {
                tags.Add(FLOPPY_REQUEST_FIELDS_GET_PLU_STATE.PLU_ID.ToString(), String.Format("{0:000000}", prm_iPluId));
            }
            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            // A failed exchange returns the bCommunicationError result instead of a state answer.
            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_PLU_STATE, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU_STATE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PLU_STATE.PLU_STATE.ToString())
                {
                    // Exact string comparison: only "01" counts as existing, so "1" or "001" would
                    // give false.
                    bIsPluExist = (kvResultTag.Value == "01" ? true : false);
                }
            }

            return bIsPluExist;
        }

        /// <summary>
        /// Resolves a barcode to its PLU id by calling bGetPlu with id 0, so only the barcode can
        /// be sent. The id is copied out only when bGetPlu succeeds and otherwise stays 0. An empty
        /// barcode makes bGetPlu send a request with no tags.
        /// </summary>
        public Boolean bGetPluIndex(String prm_PluBarcode, out int prm_iPluId)
        {
            prm_iPluId = 0;
            bool bResult = false;
            PluEntry tmpPluEntry = new PluEntry();
            bResult = bGetPlu(0, prm_PluBarcode, out tmpPluEntry);
            if (bResult)
            {
                prm_iPluId = tmpPluEntry.iPluId;
            }
            return bResult;
        }

        /// <summary>
        /// Reads the discount and surcharge rates with an empty request. Each value is divided by
        /// m_iHundredMultiple using integer division, so fractions are dropped: with a divisor of
        /// 100, "1550" gives 15. These conversions sit outside any try block, so a non-numeric
        /// value throws to the caller instead of returning false.
        /// </summary>
        public Boolean bGetDiscountAndSurchargePercentage(out Int32 prm_out_iDiscountPercentage, out Int32 prm_out_iSurchargePercentage)
        {
            prm_out_iDiscountPercentage = 0;
            prm_out_iSurchargePercentage = 0;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_DISCOUNT_SURCHARGE_RATE, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_DISCOUNT_SURCHARGE_RATE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_DISCOUNT_SURCHARGE_RATE.DISCOUNT_PERCENTAGE.ToString())
                {
                    prm_out_iDiscountPercentage = Convert.ToInt32(kvResultTag.Value) / m_iHundredMultiple;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_DISCOUNT_SURCHARGE_RATE.SURCHARGE_PERCENTAGE.ToString())
                {
                    prm_out_iSurchargePercentage = Convert.ToInt32(kvResultTag.Value) / m_iHundredMultiple;
                }
            }

            // As in the other readers, the out values are already set by the time Parse decides
            // the result.
            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary>
        /// Returns a fixed 16-digit number and true without checking authorization or contacting
        /// the device.
        /// </summary>
        public Boolean bGetCustomerCardNumber(out String prm_out_strCustomerCardNo)
        {
            prm_out_strCustomerCardNo = "9876543210123456";
            return true;
        }

        /// <summary> Kasiyer Bilgisi Alır.</summary>
        /// <param name="prm_iCashierId">Kasiyer ID</param>
        /// <param name="prm_out_xCashierEntry">Kasiyer Bilgisi</param>
        /// <returns>Başarı Değeri</returns>
        public Boolean bGetCashier(Int32 prm_iCashierId, out CashierEntry prm_out_xCashierEntry)
        {
            // Reset before the authorization check so the out entry is never null.
            prm_out_xCashierEntry = new CashierEntry();

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            // The id is sent as plain decimal without padding: 3 becomes "3".
            tags.Add(FLOPPY_REQUEST_FIELDS_GET_CASHIER.CASHIER_ID.ToString(), String.Format("{0}", prm_iCashierId));

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_CASHIER, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            // The id is copied from the argument rather than from the response, and only after the
            // exchange succeeded.
            prm_out_xCashierEntry.iCashierId = prm_iCashierId;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_CASHIER.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_NAME.ToString())
                {
                    // The cashier name is hex-decoded, while the password below is kept exactly as
                    // received.
                    prm_out_xCashierEntry.strCashierName = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_CASHIER.CASHIER_PASSWORD.ToString())
                {
                    prm_out_xCashierEntry.strCashierPassword = kvResultTag.Value;
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary> Tüm Kasiyerlerin Bilgisini Alır.</summary>
        public Boolean bGetAllCashiers(out List<CashierEntry> prm_out_xListCashierEntry)
        {
            // Created first so an unauthorized call still hands back an empty list instead of
            // null.
            prm_out_xListCashierEntry = new List<CashierEntry>();

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            CashierEntry xTmpCashierEntry = new CashierEntry();

            // The condition calls bGetCashier before testing i <= 4, so the loop stops at the
            // first id that fails and never looks past a gap. When ids 1 to 4 all succeed, a
            // request for id 5 is still sent before the bound ends the loop, and its result is
            // discarded. At most four entries are added.
            for (int i = 1; bGetCashier(i, out xTmpCashierEntry) && i <= 4; i++)
            {
                // Each entry is built anew with the loop index as its id, copying the name and
                // password out of the temporary entry.
                prm_out_xListCashierEntry.Add(new CashierEntry { iCashierId = i, strCashierName = xTmpCashierEntry.strCashierName, strCashierPassword = xTmpCashierEntry.strCashierPassword });
            }

            // Returns true after authorization no matter how many cashiers were found, including
            // none.
            return true;
        }

        /// <summary> Ekran Parlaklığı Bilgisi Alır.</summary>
        /// <param name="prm_out_iDisplayBrightness">Ekran Parlaklığı</param>
        /// <returns>Başarı Değeri</returns>
        public Boolean bGetDisplayBrightness(out Int32 prm_out_iDisplayBrightness)
        {
            prm_out_iDisplayBrightness = 0;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            // This message takes no request fields, so the tag dictionary stays empty.
            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_DISPLAY_BRIGHTNESS, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            String strDisplayBrightness = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_DISPLAY_BRIGHTNESS.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_DISPLAY_BRIGHTNESS.DISPLAY_BRIGHTNESS.ToString())
                {
                    strDisplayBrightness = kvResultTag.Value;
                }
            }

            // Parsing happens after the loop in its own try block. A missing or non-numeric tag
            // makes Int32.Parse throw, and the swallowed exception keeps the out value at 0. The
            // result still follows the response code, so true with a brightness of 0 is possible.
            try
            {
                prm_out_iDisplayBrightness = Int32.Parse(strDisplayBrightness);
            }
            catch { }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary> Yazıcı Yoğunluğu Bilgisi Alır.</summary>
        /// <param name="prm_out_iPrinterIntensity">Yazıcı Yoğunluğu</param>
        /// <returns>Başarı Değeri</returns>
        public Boolean bGetPrinterIntensity(out Int32 prm_out_iPrinterIntensity)
        {
            prm_out_iPrinterIntensity = 0;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            // Same empty request and post-loop parsing as the brightness reader.
            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_PRINTER_INTENSITY, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            String strPrinterIntensity = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PRINTER_INTENSITY.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_PRINTER_INTENSITY.PRINTER_INTENSITY.ToString())
                {
                    strPrinterIntensity = kvResultTag.Value;
                }
            }

            try
            {
                // A missing or non-numeric intensity leaves 0 without affecting the returned
                // result.
                prm_out_iPrinterIntensity = Int32.Parse(strPrinterIntensity);
            }
            catch { }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary> Süpervisör Şifresi Bilgisi Alır.</summary>
        /// <param name="prm_out_strSupervisorPassword">Süpervisör Şifresi</param>
        /// <returns>Başarı Değeri</returns>
        public Boolean bGetSupervisor(out String prm_out_strSupervisorPassword)
        {
            prm_out_strSupervisorPassword = String.Empty;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_SUPERVISOR, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_SUPERVISOR.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_SUPERVISOR.SUPERVISOR_PASSWORD.ToString())
                {
                    // The password is returned as received, without hex decoding.
                    prm_out_strSupervisorPassword = kvResultTag.Value;
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary> Fis Baslik Bilgilerini Alır.</summary>
        /// <param name="prm_straHeaderLines">Başlık Satırları 1-10</param>
        /// <returns>Başarı Değeri</returns>
        public Boolean bGetRecieptHeader(out String[] prm_straHeaderLines)
        {
            // Always ten slots; a header line the device does not return stays null rather than
            // empty.
            prm_straHeaderLines = new String[10];

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_RECEIPT_HEADER, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE1.ToString())
                {
                    // HEADER_LINE1 through HEADER_LINE10 map to indexes 0 through 9, and each is
                    // hex-decoded before being stored.
                    prm_straHeaderLines[0] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE2.ToString())
                {
                    prm_straHeaderLines[1] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE3.ToString())
                {
                    prm_straHeaderLines[2] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE4.ToString())
                {
                    prm_straHeaderLines[3] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE5.ToString())
                {
                    prm_straHeaderLines[4] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE6.ToString())
                {
                    prm_straHeaderLines[5] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE7.ToString())
                {
                    prm_straHeaderLines[6] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE8.ToString())
                {
                    prm_straHeaderLines[7] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE9.ToString())
                {
                    prm_straHeaderLines[8] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_HEADER.HEADER_LINE10.ToString())
                {
                    prm_straHeaderLines[9] = Converter.strHexStringToStr(kvResultTag.Value);
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary> Fis Alt Bilgilerini Alır.</summary>
        /// <param name="prm_straFooterLines">Alt Bilgi 1-5</param>
        /// <returns>Başarı Değeri</returns>
        public Boolean bGetRecieptFooter(out String[] prm_straFooterLines)
        {
            // Five slots, filled from FOOTER_LINE1 to FOOTER_LINE5 into indexes 0 to 4; lines not
            // returned stay null.
            prm_straFooterLines = new String[5];

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_RECEIPT_FOOTER, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE1.ToString())
                {
                    // Footer lines are hex-decoded like the header lines.
                    prm_straFooterLines[0] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE2.ToString())
                {
                    prm_straFooterLines[1] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE3.ToString())
                {
                    prm_straFooterLines[2] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE4.ToString())
                {
                    prm_straFooterLines[3] = Converter.strHexStringToStr(kvResultTag.Value);
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_FOOTER.FOOTER_LINE5.ToString())
                {
                    prm_straFooterLines[4] = Converter.strHexStringToStr(kvResultTag.Value);
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary> Bosta Beklerken Gözüken Mesajı Alır.</summary>
        /// <param name="prm_out_strIdleMessage">Bosta Beklerken Gözüken Mesaj</param>
        /// <returns>Başarı Değeri</returns>
        public Boolean bGetIdleMessage(out String prm_out_strIdleMessage)
        {
            prm_out_strIdleMessage = String.Empty;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_IDLE_MESSAGE, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_IDLE_MESSAGE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_IDLE_MESSAGE.IDLE_MESSAGE.ToString())
                {
                    // The idle message is stored as received, without hex decoding, unlike the
                    // receipt lines.
                    prm_out_strIdleMessage = kvResultTag.Value;
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary> Firma Bilgilerini Alır.</summary>
        /// <param name="prm_out_strNationalIdNumber">Ulusal İş Tanıtım Numarası</param>
        /// <param name="prm_out_strTaxIdNumber">Vergi Numarası</param>
        /// <param name="prm_out_strMersisIdNumber">Mersis Numarası</param>
        /// <param name="prm_out_strCompanyWebAddress">Firma İnternet Adresi</param>
        /// <returns>Başarı Değeri</returns>
        public Boolean bGetCompanyInfo(out String prm_out_strNationalIdNumber, out String prm_out_strTaxIdNumber, out String prm_out_strMersisIdNumber, out String prm_out_strCompanyWebAddress)
        {
            // All four outputs start empty, so any identifier the device omits comes back as an
            // empty string rather than null.
            prm_out_strNationalIdNumber = String.Empty;
            prm_out_strTaxIdNumber = String.Empty;
            prm_out_strMersisIdNumber = String.Empty;
            prm_out_strCompanyWebAddress = String.Empty;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<String, String> tags = new Dictionary<String, String>();

            Dictionary<String, String> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_COMPANY_INFO, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            String strResponseCode = String.Empty;

            foreach (KeyValuePair<String, String> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.NATIONAL_ID_NUMBER.ToString())
                {
                    // The identifier fields are stored as received; only the web address below is
                    // hex-decoded.
                    prm_out_strNationalIdNumber = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.TAX_ID_NUMBER.ToString())
                {
                    prm_out_strTaxIdNumber = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.MERSIS_ID_NUMBER.ToString())
                {
                    prm_out_strMersisIdNumber = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_COMPANY_INFO.WEB_ADDRESS.ToString())
                {
                    prm_out_strCompanyWebAddress = Converter.strHexStringToStr(kvResultTag.Value);
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }

        /// <summary> Barkod tanımları komutu</summary>
        /// <param name="prm_iBarcodeStartingNumber">Barkodun ilk iki hanesi</param>
        /// <param name="prm_out_iBarcodeType">Barkodun tipi</param>
        /// <returns>Başarı Değeri</returns>
        public bool bGetBarcodeDefinition(int prm_iBarcodeStartingNumber, out int prm_out_iBarcodeType)
        {
            // -1 remains only when the call returns early or the response has no type tag.
            prm_out_iBarcodeType = -1;

            if (m_bFiscalBoardManagerIsAuthorized == false)
                return false;

            Dictionary<string, string> tags = new Dictionary<string, string>();
            // The prefix is sent as plain decimal with no padding: 27 becomes "27" and 5 becomes
            // "5".
            tags.Add(FLOPPY_REQUEST_FIELDS_GET_BARCODE.BARCODE_STARTING_NUMBER.ToString(), String.Format("{0}", prm_iBarcodeStartingNumber));

            Dictionary<string, string> dicResultTags;
            ResponseMessage.RESPONSE_CODE enumResponseCode;

            if (m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_BARCODE, tags, out dicResultTags, out enumResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY) == false)
                return (ResponseMessage.bCommunicationError(enumResponseCode));

            string strResponseCode = string.Empty;

            foreach (KeyValuePair<string, string> kvResultTag in dicResultTags)
            {
                if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_BARCODE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = kvResultTag.Value;
                }
                else if (kvResultTag.Key == FLOPPY_RESPONSE_FIELDS_GET_BARCODE.TYPE_OF_BARCODE.ToString())
                {
                    // TryParse writes 0 to the out value when the text is not a valid integer, so
                    // a malformed type replaces the -1 default with 0.
                    int.TryParse(kvResultTag.Value, out prm_out_iBarcodeType);
                }
            }

            return (ResponseMessage.Parse(ref strResponseCode));
        }
    }
}
