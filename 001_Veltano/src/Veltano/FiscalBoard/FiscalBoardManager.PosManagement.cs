/*
 * Sends three kinds of POS request to the fiscal board as TLV lists and reads back Z, receipt and
 * EJ counters plus a response code: connection configuration, start of maintenance, and end of
 * day. Each method follows the same order. It zeroes its outputs, stops if
 * m_bFiscalBoardManagerIsAuthorized is false, builds the request list and sends it through
 * m_iFloppyCommunication. It then unwraps the reply's first frame when that frame has children,
 * scans the frames by tag, and returns ResponseMessage.Parse of the collected response code. The
 * end-of-day call also turns each returned acquirer block into a PosEndOfDayInformationEntry.
 */
using System;
using System.Collections.Generic;
using Veltano.GMP;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.FiscalBoard;
using Veltano.Floppy.DataModel;
using System.Linq;


namespace Veltano.FiscalBoard
{
    #region class FiscalBoardManager

    internal partial class FiscalBoardManager : IDisposable
    {
        #region Communication

        /// <summary>
        /// Sends the ECR options, acquirer ID, protocol version and one nested connection block per
        /// POS entry. It returns true only if the exchange succeeds and the response code parses as
        /// success; the device's own error code comes back in prm_out_byteErrorCode.
        /// </summary>
        public bool bExecutePosConfiguration(
                                            string  prm_byteECROptions, 
                                            int     prm_iAcquirerID, 
                                            byte    prm_byteECRProtocolVersion, 
                                            List<PosInformationOfConnectionPOSEntry> prm_xListInformationOfConnectionPOS, 
                                            out byte  prm_out_byteErrorCode,
                                            out int   prm_out_iZNumber,
                                            out int   prm_out_iReceiptNumber,
                                            out int   prm_out_iEJNumber)
        {
            // Every out value is given a defined zero before the authorization check, so callers
            // see zeros rather than stale data when the method returns false early.
            prm_out_byteErrorCode = 0;
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            List<TLVDataObject> xListDataParams = new List<TLVDataObject>();

            // The ECR options string and the protocol version byte go out as plain text, with no
            // padding.
            xListDataParams.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION.ECR_OPTIONS, prm_byteECROptions.ToString());
            // The acquirer ID is zero-padded to at least four digits: 7 becomes "0007". A value
            // such as 12345 keeps all five digits, because this format pads but never truncates.
            xListDataParams.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION.BANK_ACQUIRER_ID, string.Format("{0:0000}", prm_iAcquirerID));
            xListDataParams.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION.ECR_PROTOCOL_VERSION, prm_byteECRProtocolVersion.ToString());

            // Each POS entry yields one POS_CONNECTION_INFO container holding nine child items, so
            // two entries produce two containers and eighteen children. An empty list sends only
            // the three header fields.
            foreach (PosInformationOfConnectionPOSEntry xPosInformationOfConnectionPOSEntry in prm_xListInformationOfConnectionPOS)
            {
                // The container is added with an empty value because its content is carried
                // entirely by the child items attached below.
                xListDataParams.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION.POS_CONNECTION_INFO, "");

                // Last() is the container added on the line above; the child additions below
                // depend on no other frame being appended in between.
                xListDataParams.Last().xChildren = new List<TLVDataObject>();

                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.POS_IP_ADDRESS_MAIN, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strIPAddressMain));
                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.POS_PORT_MAIN, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strPortMain));

                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.POS_IP_ADDRESS_DISASTER, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strIPAddressDisaster));
                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.POS_PORT_DISASTER, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strPortDisaster));

                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.POS_IP_ADDRESS_UPLOAD, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strIPAddressUpload));
                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.POS_PORT_UPLOAD, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strPortUpload));

                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.POS_IP_ADDRESS_DIALUP, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strIPAddressDailup));
                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.POS_PORT_DIALUP, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strPortDailup));
                xListDataParams.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION, FLOPPY_REQUEST_FIELDS_POS_CONFIGURATION_ITEM_DATA.TELEPHONE_NUMBER_POS, string.Format("{0}", xPosInformationOfConnectionPOSEntry.strTelephoneNumberDailup));
            }

            List<TLVDataObject> xListDataRsp = null;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            // If the exchange itself fails, the result is whatever
            // ResponseMessage.bCommunicationError yields for the reported code, and all counters
            // stay zero.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.POS_CONFIGURATION,
                                                                                   xListDataParams,
                                                                                   out xListDataRsp,
                                                                                   out eResponseCode,
                                                                                   TLVParserV2.PARSER_TYPE.PARSE_FLOPPY)) return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;
            // The reply may come back wrapped in a single outer frame. When that first frame has
            // children, the scan works on those children; otherwise the top-level list is scanned
            // as received.
            if (xListDataRsp.First().xChildren.Count > 0)
            {
                xListDataRsp = xListDataRsp.First().xChildren;
            }

            // Tags are matched independently and in any order. If a tag appears twice, the later
            // frame overwrites the earlier value, and tags that are not recognised are ignored.
            foreach (TLVDataObject xRspFrame in xListDataRsp)
            {
                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.Z_NUMBER))
                {
                    // int.TryParse writes 0 when the text is not a valid integer, so a malformed
                    // counter reads as zero rather than throwing.
                    int.TryParse(xRspFrame.strValue, out prm_out_iZNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.RECEIPT_NUMBER))
                {
                    int.TryParse(xRspFrame.strValue, out prm_out_iReceiptNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.EJ_NUMBER))
                {
                    int.TryParse(xRspFrame.strValue, out prm_out_iEJNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.RESPONSE_CODE))
                {
                    strResponseCode = xRspFrame.strValue;
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_CONFIGURATION.POS_ERROR_CODE))
                {
                    // byte.TryParse gives 0 for any text outside 0–255 or not numeric, so an
                    // unreadable device error code is indistinguishable from 0.
                    byte.TryParse(xRspFrame.strValue, out prm_out_byteErrorCode);
                    continue;
                }
            }

            // The final success flag comes only from the response-code frame. If no such frame
            // arrived, Parse receives the initial string.Empty.
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Requests a maintenance operation of the given type for an acquirer and returns the
        /// counters reported by the board. Its reply handling matches bExecutePosConfiguration but
        /// reads no error-code field.
        /// </summary>
        public bool bStartMaintance(int     prm_iTypeOfMaintance, 
                                    int     prm_iAcquirerID, 
                                    out int prm_out_iZNumber, 
                                    out int prm_out_iReceiptNumber, 
                                    out int prm_out_iEJNumber)
        {
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            List<TLVDataObject> xListDataParams = new List<TLVDataObject>();

            xListDataParams.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_START_MAINTANCE, FLOPPY_REQUEST_FIELDS_POS_START_MAINTANCE.MAINTANCE_TYPE, prm_iTypeOfMaintance.ToString());
            // Unlike the other two requests, the acquirer ID here is sent without zero padding, so
            // 7 goes out as "7".
            xListDataParams.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_START_MAINTANCE, FLOPPY_REQUEST_FIELDS_POS_START_MAINTANCE.BANK_ACQUIRER_ID, prm_iAcquirerID.ToString());

            List<TLVDataObject> xListDataRsp = null;
            ResponseMessage.RESPONSE_CODE eResponseCode;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.POS_START_MAINTANCE,
                                                                                   xListDataParams,
                                                                                   out xListDataRsp,
                                                                                   out eResponseCode,
                                                                                   TLVParserV2.PARSER_TYPE.PARSE_FLOPPY)) return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;
            // The same optional unwrap of a single outer frame as in the configuration reply.
            if (xListDataRsp.First().xChildren.Count > 0)
            {
                xListDataRsp = xListDataRsp.First().xChildren;
            }

            foreach (TLVDataObject xRspFrame in xListDataRsp)
            {
                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE.Z_NUMBER))
                {
                    int.TryParse(xRspFrame.strValue, out prm_out_iZNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE.RECEIPT_NUMBER))
                {
                    int.TryParse(xRspFrame.strValue, out prm_out_iReceiptNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE.EJ_NUMBER))
                {
                    int.TryParse(xRspFrame.strValue, out prm_out_iEJNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_MAINTANCE.RESPONSE_CODE))
                {
                    strResponseCode = xRspFrame.strValue;
                    continue;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Asks the board to run end of day for an acquirer and returns one
        /// PosEndOfDayInformationEntry per acquirer block in the reply, along with the counters and
        /// the parsed response code.
        /// </summary>
        public bool bStartEndofDay( int prm_iAcquirerID, 
                                    out List<PosEndOfDayInformationEntry> prm_out_xEndOfDayInformationEntry, 
                                    out int prm_out_iZNumber, 
                                    out int prm_out_iReceiptNumber, 
                                    out int prm_out_iEJNumber)
        {
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;
            // The list is created before the authorization check so that callers receive an empty
            // list, never null, on every return path.
            prm_out_xEndOfDayInformationEntry = new List<PosEndOfDayInformationEntry>();
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            List<TLVDataObject> xListDataParams = new List<TLVDataObject>();

            // Zero-padded to four digits in the same way as the configuration request.
            xListDataParams.AddTLVData(FLOPPY_MESSAGE_TYPES.POS_START_MAINTANCE, FLOPPY_REQUEST_FIELDS_POS_START_END_OF_DAY.BANK_ACQUIRER_ID, string.Format("{0:0000}", prm_iAcquirerID));

            List<TLVDataObject> xListDataRsp = null;
            ResponseMessage.RESPONSE_CODE eResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.POS_START_END_OF_DAY,
                                                                                   xListDataParams,
                                                                                   out xListDataRsp,
                                                                                   out eResponseCode,
                                                                                   TLVParserV2.PARSER_TYPE.PARSE_FLOPPY)) return ResponseMessage.bCommunicationError(eResponseCode);

            string strResponseCode = string.Empty;

            // Here the outer frame is unwrapped only when FloppyKeys reports GMP3 version 2. With
            // any other version, the top-level reply frames are scanned directly.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xListDataRsp.First().xChildren.Count > 0)
            {
                xListDataRsp = xListDataRsp.First().xChildren;
            }

            foreach (TLVDataObject xRspFrame in xListDataRsp)
            {
                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.Z_NUMBER))
                {
                    int.TryParse(xRspFrame.strValue, out prm_out_iZNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.RECEIPT_NUMBER))
                {
                    int.TryParse(xRspFrame.strValue, out prm_out_iReceiptNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.EJ_NUMBER))
                {
                    int.TryParse(xRspFrame.strValue, out prm_out_iEJNumber);
                    continue;
                }

                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.RESPONSE_CODE))
                {
                    strResponseCode = xRspFrame.strValue;
                    continue;
                }

                // An END_OF_DAY_INFO frame can occur several times, once per acquirer block, and
                // each one that has children appends a separate entry.
                if (xRspFrame.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY.END_OF_DAY_INFO))
                {
                    // Info frames with no children are skipped and add nothing to the output list.
                    if (xRspFrame.xChildren.Count > 0)
                    {
                        PosEndOfDayInformationEntry xPosEndOfDayInformationEntry = new PosEndOfDayInformationEntry();

                        // These fields use Parse on the first child with the matching tag rather
                        // than TryParse. Each of the six child tags must therefore be present with
                        // a parseable value, or an exception leaves the method instead of a false
                        // return.
                        xPosEndOfDayInformationEntry.iAcquirerId = int.Parse(xRspFrame.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.ACQUIRER_ID)).FirstOrDefault().strValue);
                        // Merchant ID, terminal ID and transaction count arrive hex-encoded and
                        // are turned back into text with Converter.strHexStringToStr. The acquirer
                        // ID, bank error code and total are read as plain numeric text.
                        xPosEndOfDayInformationEntry.strMerchantId = Converter.strHexStringToStr(xRspFrame.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.MERCHANT_ID)).FirstOrDefault().strValue);
                        xPosEndOfDayInformationEntry.strTerminalId = Converter.strHexStringToStr(xRspFrame.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.TERMINAL_ID)).FirstOrDefault().strValue);
                        xPosEndOfDayInformationEntry.byteInternalErrorCode = byte.Parse(xRspFrame.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.BANK_ERROR_CODE)).FirstOrDefault().strValue);
                        xPosEndOfDayInformationEntry.strNumberOfTransaction = Converter.strHexStringToStr(xRspFrame.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.NUMBER_OF_TRANSACTION)).FirstOrDefault().strValue);
                        // decimal.Parse follows the current culture's number format, so the
                        // separator the board uses in the total must match the culture the process
                        // runs under.
                        xPosEndOfDayInformationEntry.dTotalPrice = decimal.Parse(xRspFrame.xChildren.Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_POS_START_END_OF_DAY_ITEMS_DATA.TOTAL_PRICE_POS)).FirstOrDefault().strValue);

                        // Entries are appended in the order their info frames appear in the reply.
                        prm_out_xEndOfDayInformationEntry.Add(xPosEndOfDayInformationEntry);
                    }
                }
            }

            // As in the other methods, the boolean result depends only on the response-code frame.
            // Entries collected above are still returned through the out list even when this parse
            // reports failure.
            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion
    }
    #endregion
}
