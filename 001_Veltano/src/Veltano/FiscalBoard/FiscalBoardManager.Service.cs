/*
 * Runs the service-menu operations of the fiscal board manager. Each method builds a request tag
 * dictionary, sends it through m_iFloppyCommunication in one request/response exchange using the
 * floppy parser, and then scans the returned tags. Every method first checks
 * m_bFiscalBoardManagerIsAuthorized and returns false without sending anything when it is not set,
 * so authorization must be in place before any of these calls. A transport failure becomes the
 * return value through ResponseMessage.bCommunicationError; otherwise the RESPONSE_CODE tag goes
 * to ResponseMessage.Parse, whose result is returned. Only bRequestCode and bGetVersionInformation
 * read data tags back, into out parameters.
 */
using System;
using System.Collections.Generic;
using static Veltano.DataTypes.Enums;
using Veltano.CommonLibrary;
using static Veltano.GMP.TLVParserV2;
using Veltano.Floppy.DataModel;

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        #region Services
        #region Basic Services
        /// <summary>
        /// Asks the board for a password code and hands it out through the out parameter. The
        /// boolean result reflects the board's response code, not whether a code arrived.
        /// </summary>
        public bool bRequestCode(out string prm_out_strPasswordCode)
        {
            // An out parameter must be set on every return path, including the early authorization
            // and communication exits below. On those paths the caller gets an empty string, never
            // null.
            prm_out_strPasswordCode = string.Empty;
            // Nothing is sent when unauthorized, and the caller sees the same false it would get
            // for a board-reported error.
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // The request carries no tags; the message type alone selects the operation.
            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            // Sends and waits in one call. On failure the response tags are not read, and the
            // error code is mapped to the return value instead.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_REQUEST_CODE, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;
            string strPasswordCode = string.Empty;
            
            // Tags are matched by key, so any tag not listed here is ignored. If no RESPONSE_CODE
            // tag arrives, Parse below receives the empty string.
            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                // Enum ToString yields the member name, so the key is compared with the text
                // "RESPONSE_CODE". Renaming the enum member would change which tag matches.
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_REQUEST_CODE.PASSWORD_CODE.ToString())
                {
                    // The password value is passed through Converter.strHexStringToStr, while the
                    // response code is kept raw for Parse.
                    strPasswordCode = Converter.strHexStringToStr(entry.Value);
                }
            }

            // The decoded code is handed out even when Parse then reports an error, so the return
            // value decides whether it is usable.
            prm_out_strPasswordCode = strPasswordCode;
            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion

        #region Service Screen
        /// <summary>
        /// Sends the manufacturer password to enter service mode. Success depends only on the
        /// response code returned by the board.
        /// </summary>
        public bool bServiceScreen(string prm_strManufacturePassword)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            // string.Format with "{0}" turns a null password into an empty string, so a null
            // argument is sent as an empty tag value rather than failing.
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_MODE.PASSWORD.ToString(), string.Format("{0}", prm_strManufacturePassword));

            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_MODE, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;

            // Only RESPONSE_CODE is read; any other tag the board returns is discarded.
            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_MODE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion

        #region Update Company Information
        /// <summary>
        /// Sends the five company identifiers in one message. Each is wrapped in
        /// string.Format("{0}", …), which passes a string through unchanged and maps null to an
        /// empty string.
        /// </summary>
        public bool bUpdateCompanyInfo(string prm_strNationalIdNumber, string prm_strTaxIdNumber, string prm_strMersisIdNumber, string prm_strCompanyWebAddress, string prm_strCompanyRegistrationNumber)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // The keys are distinct enum names, so Dictionary.Add does not throw here. Adding a
            // repeated key would raise ArgumentException.
            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.NATIONAL_ID_NUMBER.ToString(), string.Format("{0}", prm_strNationalIdNumber));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.TAX_ID_NUMBER.ToString(), string.Format("{0}", prm_strTaxIdNumber));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.MERSIS_ID_NUMBER.ToString(), string.Format("{0}", prm_strMersisIdNumber));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.WEB_ADDRESS.ToString(), string.Format("{0}", prm_strCompanyWebAddress));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_COMPANY_INFO.REGISTRATION_NUMBER.ToString(), string.Format("{0}", prm_strCompanyRegistrationNumber));
            
            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_COMPANY_INFO, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;

            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_COMPANY_INFO.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }

            // The result comes from ResponseMessage.Parse on the board's code. If the code tag is
            // absent, Parse gets an empty string.
            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion

        #region Change Operation Modes
        /// <summary>
        /// Switches the board to training mode using the fiscal code and number as given.
        /// </summary>
        public bool bChangeToTrainingMode(string prm_strFiscalCode, string prm_strFiscalNumber)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            // Unlike the methods above, the raw arguments go in without string.Format. A null
            // argument therefore stays null in the tag dictionary instead of becoming empty.
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TRAINING_MODE.FISCAL_CODE.ToString(), prm_strFiscalCode);
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TRAINING_MODE.FISCAL_NUMBER.ToString(), prm_strFiscalNumber);
           
            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_TRAINING_MODE, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;

            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_TRAINING_MODE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <param name="prm_iRevolvingTotalAmount">Devreden Toplam</param>
        /// <param name="prm_iRevolvingVatAmount">Devreden KDV</param>
        /// <param name="prm_strMersisIdNumber">Mkellef Mersis No</param>
        /// <param name="prm_strWebAdress">Firma web adresi</param>
        public bool bChangeToFiscalMode(string prm_strFiscalCode, string prm_strFiscalNumber, int prm_iRevolvingTotalAmount, int prm_iRevolvingVatAmount, string prm_strNationalIdNumber, string prm_strTaxIdNumber, string prm_strMersisIdNumber, string prm_strWebAdress, string prm_strRegistrationNumber)
        {
            // Switching to fiscal mode sends the carried-over totals and the company identifiers
            // in a single request. As with every service here, it is refused locally, with nothing
            // sent, when the manager is not authorized.
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.FISCAL_CODE.ToString(), prm_strFiscalCode);
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.FISCAL_NUMBER.ToString(), string.Format("{0:00000000}", prm_strFiscalNumber));
            // Integer amounts are zero-padded to twelve digits, so 150 becomes "000000000150". A
            // value with more than twelve digits is written in full, because the custom format
            // pads but never truncates.
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.REVOLVING_TOTAL_AMOUNT.ToString(), string.Format("{0:000000000000}", prm_iRevolvingTotalAmount));
            // The carried-over VAT amount uses the same twelve-digit padding as the total above.
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.REVOLVING_VAT_AMOUNT.ToString(), string.Format("{0:000000000000}", prm_iRevolvingVatAmount));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.NATIONAL_ID_NUMBER.ToString(), string.Format("{0:000000000000}", prm_strNationalIdNumber));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.TAX_ID_NUMBER.ToString(), string.Format("{0:0000000000}", prm_strTaxIdNumber));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.MERSIS_ID_NUMBER.ToString(), string.Format("{0:0000000000000000}", prm_strMersisIdNumber));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.WEB_ADDRESS.ToString(), prm_strWebAdress);
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_FISCAL_MODE.REGISTRATION_NUMBER.ToString(), string.Format("{0:000000}", prm_strRegistrationNumber));
            
            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_FISCAL_MODE, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);
            
            string strResponseCode = string.Empty;

            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_FISCAL_MODE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion

        #region Update Date & Time
        /// <summary>
        /// The request carries the new date and time as its process date and time.
        /// </summary>
        public bool bUpdateDateTime(string prm_strFiscalDate, string prm_strFiscalTime)
        {
            // The date and time strings are forwarded unchanged; no parsing or validation happens
            // in this method.
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_DATE_TIME.PROCESS_DATE.ToString(), prm_strFiscalDate);
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_DATE_TIME.PROCESS_TIME.ToString(), prm_strFiscalTime);
            
            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_DATE_TIME, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;

            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_DATE_TIME.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion

        #region Software Information Message
        /// <summary>
        /// Reads the board's identification and version data into a new SoftwareVersionEntry.
        /// </summary>
        public bool bGetVersionInformation(out SoftwareVersionEntry prm_out_xSoftwareVersionEntry)
        {
            // Created before the authorization check so the out parameter is never null. On any
            // early exit the caller gets an entry whose fields keep their default values.
            prm_out_xSoftwareVersionEntry = new SoftwareVersionEntry();
            
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // No request tags are needed; the message type alone asks for the version data.
            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();

            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_SOFTWARE_VERSION, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;
            // Each known tag fills one field, and tags with other keys are skipped. Fields whose
            // tag is missing from the response keep their defaults.
            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.RESPONSE_CODE.ToString())
                {
                    // The response code is kept raw and is not decoded like the data fields below.
                    strResponseCode = entry.Value;
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_BRAND.ToString())
                {
                    // Text fields are each passed through Converter.strHexStringToStr before being
                    // stored.
                    prm_out_xSoftwareVersionEntry.strCashRegisterBrand = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_MODEL.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strCashRegisterModel = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_SERIAL_NUMBER.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strCashRegisterSerialNumber = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.OPERATING_SYSTEM_VERSION.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strOperatingSystemVersion = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_FISCAL_BOARD_SERIAL_NUMBER.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strCashRegisterFiscalBoardSerialNumber = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.FIRMWARE_VERSION.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strFirmwareVersion = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_FISCAL_MEMORY_SERIAL_NUMBER.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strCashRegisterFiscalMemorySerialNumber = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.FISCAL_MEMORY_VERSION.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strFiscalMemoryVersion = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.EJ_SERIAL_NUMBER.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strEJSerialNumber = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.EJ_VERSION.ToString())
                {
                    prm_out_xSoftwareVersionEntry.strEJVersion = Converter.strHexStringToStr(entry.Value);
                }
                else if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.EJ_NO.ToString())
                {
                    // EJ_NO is read as a plain decimal number and is not decoded like the text
                    // fields. int.TryParse leaves iEjNo at 0 when the value is empty or not
                    // numeric; for example, "12A" gives 0.
                    int iEjNo = 0;
                    int.TryParse(entry.Value, out iEjNo); 
                    prm_out_xSoftwareVersionEntry.iEJNo = iEjNo;
                }
            }
            // Fields filled above are kept even when Parse reports an error code, so callers
            // should check the result before trusting the entry.
            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion

        #region TCP &TSM configuration Message
        /// <summary>
        /// Tells the board to start downloading its parameters. The request has no tags, and only
        /// the response code is checked.
        /// </summary>
        public bool bStartDownloadingParameters()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();

            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_DOWNLOAD_PARAMETERS, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_DOWNLOAD_PARAMETERS.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends two address groups of four ports each, six telephone numbers, the tone/pulse,
        /// external line-out and TCP read timeout values, all in one configuration message.
        /// </summary>
        public bool bSetTsmConnection(TsmConnectionEntry prm_xTsmConnectionEntry)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP.ToString(), string.Format("{0:000000000000}", prm_xTsmConnectionEntry.strFirstIp));
            // Every tag is added whether or not the entry's field is empty or null, so the board
            // always receives the full key set. Dictionary values may be null without Add failing.
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP_GMP_PORT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strFirstIpGmpPort));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP_EDIP_PORT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strFirstIpEdipPort));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP_UPLOAD_PORT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strFirstIpUploadPort));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP_NTP_PORT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strFirstIpNtpPort));

            // The second address group mirrors the first, with the same four port tags under
            // SECOND_ names.
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP.ToString(), string.Format("{0:000000000000}", prm_xTsmConnectionEntry.strSecondIp));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP_GMP_PORT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strSecondIpGmpPort));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP_EDIP_PORT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strSecondIpEdipPort));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP_UPLOAD_PORT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strSecondIpUploadPort));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP_NTP_PORT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strSecondIpNtpPort));

            // Telephone numbers come in first/second pairs for each of the GMP, EDIP and upload
            // services.
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_GMP_TEL_NO.ToString(), string.Format("{0:00000000000000}", prm_xTsmConnectionEntry.strFirstGmpTelNo));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_GMP_TEL_NO.ToString(), string.Format("{0:00000000000000}",prm_xTsmConnectionEntry.strSecondGmpTelNo));

            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_EDIP_TEL_NO.ToString(), string.Format("{0:00000000000000}",prm_xTsmConnectionEntry.strFirstEdipTelNo));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_EDIP_TEL_NO.ToString(), string.Format("{0:00000000000000}",prm_xTsmConnectionEntry.strSecondEdipTelNo));

            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_UPLOAD_TEL_NO.ToString(), string.Format("{0:00000000000000}",prm_xTsmConnectionEntry.strFirstUploadTelNo));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_UPLOAD_TEL_NO.ToString(), string.Format("{0:00000000000000}",prm_xTsmConnectionEntry.strSecondUploadTelNo));

            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.TONE_OR_PULSE.ToString(), string.Format("{0:0}",prm_xTsmConnectionEntry.strToneOrPulse));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.EXTERNAL_LINE_OUT.ToString(), string.Format("{0:0000}", prm_xTsmConnectionEntry.strExternalLineOut));
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.TCP_READ_TIMEOUT.ToString(), string.Format("{0:000000}", prm_xTsmConnectionEntry.strTcpReadTimeout));

            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_TSM_CONFIGURATION, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_TSM_CONFIGURATION.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion

        #region Receipt Limit Configuration Message
        /// <summary>
        /// Converts the receipt limit from a double into a string scaled to hundredths before
        /// sending.
        /// </summary>
        public bool bSetReceiptLimit(double prm_decReceiptLimit)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            // The limit is multiplied by 100 and formatted with eight zero digits, which rounds
            // away any remaining fraction. For example, 12.5 becomes 1250 and is sent as
            // "00001250". A limit of 1000000 gives nine digits, because the format pads but never
            // truncates. Binary floating point also matters: 0.29 times 100 is 28.999999999999996,
            // which rounds to "00000029".
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_RECEIPT_LIMIT.RECEIPT_LIMIT.ToString(), string.Format("{0:00000000}", prm_decReceiptLimit * 100));

            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_RECEIPT_LIMIT, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_RECEIPT_LIMIT.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion

        #region GPRS Internet Configuration Message
        /// <summary>
        /// Sends the APN name, user name and password for the GPRS connection as given, without
        /// formatting. Only the response code is read back.
        /// </summary>
        public bool bSetApn(string prm_strAPNName, string prm_strUsername, string prm_strPassword)
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xMsgRequestTags = new Dictionary<string, string>();
            // A null argument is stored as a null tag value; Dictionary allows null values, so Add
            // does not fail here.
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_SET_APN.APN_NAME.ToString(), prm_strAPNName);
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_SET_APN.USERNAME.ToString(), prm_strUsername);
            xMsgRequestTags.Add(FLOPPY_REQUEST_FIELDS_SERVICE_SET_APN.PASSWORD.ToString(), prm_strPassword);

            Dictionary<string, string> xMsgResponseTags;
            ResponseMessage.RESPONSE_CODE xCommunicationErrorCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_SET_APN, xMsgRequestTags, out xMsgResponseTags, out xCommunicationErrorCode, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(xCommunicationErrorCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> entry in xMsgResponseTags)
            {
                if (entry.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_SET_APN.RESPONSE_CODE.ToString())
                {
                    strResponseCode = entry.Value;
                }
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }
        #endregion
        
        #endregion
    }
}
