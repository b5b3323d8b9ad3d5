/*
 * Wraps the board's maintenance and query services, and every public method follows one pattern.
 * Each method returns false before sending anything unless m_bFiscalBoardManagerIsAuthorized is
 * set. Otherwise it builds a request dictionary keyed by the names of FLOPPY_REQUEST_FIELDS_* enum
 * members and passes it, with a FLOPPY_MESSAGE_TYPES value, to
 * m_iFloppyCommunication.bSendRequestAndReceiveResponse using the floppy TLV parser. If the
 * exchange fails, ResponseMessage.bCommunicationError supplies the result. If it succeeds, the
 * reply fields are scanned for the response code and any data values, and ResponseMessage.Parse on
 * that code gives the result. The authorization flag and the communication object are shared class
 * state that these methods read but never change, and no method here calls another or needs a call
 * order.
 */
using System;
using System.Collections.Generic;

using static Veltano.DataTypes.Enums;
using Veltano.CommonLibrary;
using Veltano.GMP;
using Veltano.Floppy.DataModel;

namespace Veltano.FiscalBoard
{
    partial class FiscalBoardManager:IDisposable
    {
        /// <summary>
        /// Asks the board to change its fiscal certificate and returns the fiscal code and fiscal
        /// number it reports. Both outputs are set to empty first, so an unauthorized call or a
        /// failed exchange still leaves them assigned, as out parameters require.
        /// </summary>
        public bool bChangeFiscalCertificate(out string prm_out_strFiscalCode, out string prm_out_strFiscalNumber)
        {
            prm_out_strFiscalCode = string.Empty;
            prm_out_strFiscalNumber = string.Empty;
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // The request carries no fields, so the message type alone selects the service; the
            // same holds for every method here that adds nothing to this dictionary.
            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            // When the exchange itself fails, the result comes from
            // ResponseMessage.bCommunicationError for the returned code, and no response field is
            // read.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_CHANGE_FISCAL_CERTIFICATE,
                                             ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            // Fields are matched by exact key against enum member names, and keys that match none
            // are ignored. If no response-code field is present, Parse receives strResponseCode as
            // it was initialized.
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                // The fiscal code arrives hex-encoded and is turned into text with
                // Converter.strHexStringToStr, while the fiscal number is copied as received. Both
                // outputs are written whatever the response code says, so a caller should check
                // the return value before using them.
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE), FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
                else if ( iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE), FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE.FISCAL_CODE) )
                    prm_out_strFiscalCode = Converter.strHexStringToStr(iTemp.Value);
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE), FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE.FISCAL_NUMBER) )
                    prm_out_strFiscalNumber = iTemp.Value;
            }
            // The method's result is whatever ResponseMessage.Parse makes of the response code
            // collected above.
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Asks the board to delete its logo. Only the response code is read from the reply, so the
        /// return value is the whole result.
        /// </summary>
        public bool bDeleteLogo()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_DELETE_LOGO,
                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_DELETE_LOGO), FLOPPY_RESPONSE_FIELDS_SERVICE_DELETE_LOGO.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Requests an EJ change and reports the EJ number found in the reply.
        /// </summary>
        public bool bChangeEj(out int prm_out_iEJNo)
        {
            prm_out_iEJNo = 0;
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_CHANGE_EJ,
                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                // For EJ_NO, int.TryParse writes 0 to the output when the value is not a valid
                // integer, so 0 is both the starting value and the value on a bad field.
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_EJ), FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_EJ.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_EJ), FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_EJ.EJ_NO))
                    int.TryParse(iTemp.Value, out prm_out_iEJNo);
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends the scrapping request with no fields; as with bDeleteLogo, the outcome rests only
        /// on the parsed response code.
        /// </summary>
        public bool bScrappingFiscalModule()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_SCRAPPING_FISCAL_MODULE,
                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_SCRAPPING_FISCAL_MODULE), FLOPPY_RESPONSE_FIELDS_SERVICE_SCRAPPING_FISCAL_MODULE.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends the password reset request with no fields and reports only the parsed response
        /// code.
        /// </summary>
        public bool bResetPasswords()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_RESET_PASSWORDS,
                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_PASSWORDS), FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_PASSWORDS.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends the factory-mode reset request with no fields and reports only the parsed response
        /// code.
        /// </summary>
        public bool bResetToFactoryMode()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_RESET_TO_FACTORY_MODE,
                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_PASSWORDS), FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_PASSWORDS.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends the takeover request, carrying the two revolving amounts and the identity numbers
        /// as fixed-width digit fields plus the web address. Every key is added once to a fresh
        /// dictionary, so no Add here meets a duplicate key.
        /// </summary>
        public bool bTakeOverProcess(int prm_iRevolvingTotalAmount, int prm_iRevolvingVatAmount,
                                     string prm_strNationalIdNumber, string prm_strTaxIdNumber, 
                                     string prm_strMersisIdNumber, string prm_strWebAdress, string prm_strRegistrationNumber)
        {

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            // The custom format "{0:000000000000}" renders the integer with at least twelve
            // digits, so 12345 becomes "000000012345". A negative amount keeps its minus sign in
            // front of the twelve digits, which makes the field thirteen characters long.
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS), 
                                                 FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.REVOLVING_TOTAL_AMOUNT),
                                                string.Format("{0:000000000000}", prm_iRevolvingTotalAmount));
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS), 
                                                 FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.REVOLVING_VAT_AMOUNT),
                                                 string.Format("{0:000000000000}", prm_iRevolvingVatAmount));
            // String arguments are left-padded with zeros to the field width. The same holds for
            // the tax, Mersis and registration numbers below.
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS), 
                                                 FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.NATIONAL_ID_NUMBER), 
                                                 string.Format("{0}", prm_strNationalIdNumber).PadLeft(12, '0'));
            // PadLeft only lengthens: a tax number of "12345" goes out as "0000012345", while one
            // longer than ten characters is sent at its full length.
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS), 
                                                 FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.TAX_ID_NUMBER), 
                                                 string.Format("{0}", prm_strTaxIdNumber).PadLeft(10, '0'));
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS), 
                                                 FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.MERSIS_ID_NUMBER), 
                                                 string.Format("{0}", prm_strMersisIdNumber).PadLeft(16, '0'));
            // The web address is the one field sent exactly as passed, with no padding or
            // formatting.
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS), 
                                                 FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.WEB_ADDRESS), 
                                                 prm_strWebAdress);
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS), 
                                                 FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.REGISTRATION_NUMBER), 
                                                 string.Format("{0}", prm_strRegistrationNumber).PadLeft(6, '0'));
            
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            // The exchange happens only after all seven fields are in the dictionary; a failed
            // exchange is reported through ResponseMessage.bCommunicationError.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_TAKEOVER_PROCESS,
                                                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                // Only the response code is read back, so the takeover reply yields no other data
                // to the caller.
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_TAKEOVER_PROCESS), FLOPPY_RESPONSE_FIELDS_SERVICE_TAKEOVER_PROCESS.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Reads the event log for the given mode and rebuilds it into EventLogEntry objects. The
        /// output list is created before the authorization check, so the caller always gets a list,
        /// and it is empty on any early return.
        /// </summary>
        public bool bGetEventLogList(int prm_iMode, out List<EventLogEntry> prm_out_xListEventLogEntry )
        {
            prm_out_xListEventLogEntry = new List<EventLogEntry>();
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            // The "{0:00}" format gives at least two digits: mode 3 is sent as "03", while 123
            // stays "123".
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_SERVICE_EVENT_LOG_LIST),
                                                 FLOPPY_REQUEST_FIELDS_SERVICE_EVENT_LOG_LIST.MODE), string.Format("{0:00}", prm_iMode));

            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_EVENT_LOG_LIST,
                                                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            // iSection counts the event fields already stored in xEventLogEntryTemp, the entry
            // currently being filled.
            int iSection = 0;
            EventLogEntry xEventLogEntryTemp = new EventLogEntry();
            // Grouping depends on the order in which lRequestFields enumerates its fields, because
            // nothing here sorts them or reads an entry index from the keys.
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                // Nine event fields make one entry. The entry is appended when a further field
                // arrives after the ninth, or when the fields end, and a fresh one is started. A response whose
                // entries carry more or fewer than nine fields shifts every later boundary.
                if( iSection == 9 )
                {
                    // The reset happens before the current field is handled, so that field becomes
                    // the first one of the new entry.
                    iSection = 0;
                    prm_out_xListEventLogEntry.Add(xEventLogEntryTemp);
                    xEventLogEntryTemp = new EventLogEntry();
                }

                // Event field keys are matched with Contains rather than equality, so any key that
                // includes the member name matches, and the first branch in this chain that
                // matches wins. Only RESPONSE_CODE, further down, is matched exactly.
                if( iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST), 
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_ID)))
                {
                    iSection++;
                    // Convert.ToInt32 throws FormatException on a non-numeric value, and nothing
                    // here catches it, unlike the int.TryParse calls elsewhere in this file. The
                    // same applies to priority, source and cash register mode.
                    xEventLogEntryTemp.iEventId = Convert.ToInt32(iTemp.Value);
                }
                else if (iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_DATE)))
                {
                    iSection++;
                    xEventLogEntryTemp.strEventDate = iTemp.Value;
                }
                else if (iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_TIME)))
                {
                    iSection++;
                    xEventLogEntryTemp.strEventTime = iTemp.Value; ;
                }
                else if (iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_TYPE)))
                {
                    iSection++;
                    xEventLogEntryTemp.strEventType = iTemp.Value; ;
                }
                else if (iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_DESCRIPTION)))
                {
                    iSection++;
                    // Description and cashier name arrive hex-encoded and are decoded to text;
                    // date, time and type are stored as received.
                    xEventLogEntryTemp.strEventDescription = Converter.strHexStringToStr(iTemp.Value);
                }
                else if (iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_PRIORITY)))
                {
                    iSection++;
                    xEventLogEntryTemp.iEventPriority = Convert.ToInt32(iTemp.Value);
                }
                else if (iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_SOURCE)))
                {
                    iSection++;
                    xEventLogEntryTemp.iEventSource = Convert.ToInt32(iTemp.Value);
                }
                else if (iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_CASH_REGISTER_MODE)))
                {
                    iSection++;
                    xEventLogEntryTemp.iEventCashRegisterMode = Convert.ToInt32(iTemp.Value);
                }
                else if (iTemp.Key.Contains(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.EVENT_CASHIER_NAME)))
                {
                    iSection++;
                    xEventLogEntryTemp.strEventCashierName = Converter.strHexStringToStr(iTemp.Value);
                }
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST),
                    FLOPPY_RESPONSE_FIELDS_SERVICE_EVENT_LOG_LIST.RESPONSE_CODE))
                {
                    // The response code does not advance iSection, so it never counts toward an
                    // entry's nine fields.
                    strResponseCode = iTemp.Value;
                }
            }
            // A trailing group is kept only if it received all nine fields. For example, a last
            // group of six fields is dropped without notice, and a reply with no event fields
            // yields an empty list.
            if( iSection == 9 )
                prm_out_xListEventLogEntry.Add(xEventLogEntryTemp);
            // The list is filled before the response code is parsed, so it may hold entries even
            // when the method returns false.
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Fetches the event log summary counts. All five outputs start at 0 and stay 0 for any
        /// field missing from the reply. They are also 0 for any value that cannot be parsed,
        /// because int.TryParse writes 0 on failure.
        /// </summary>
        public bool bGetSummaryEventLogList(out int prm_out_iEventCount, out int prm_out_iEventInfoCount,
                                            out int prm_out_iEventWarningCount,
                                            out int prm_out_iEventHighCount, out int prm_out_iEventUrgentCount)
        {
            prm_out_iEventCount = 0;
            prm_out_iEventInfoCount = 0;
            prm_out_iEventWarningCount = 0;
            prm_out_iEventHighCount = 0;
            prm_out_iEventUrgentCount = 0;
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_SUMMARY_EVENT_LOG_LIST,
                                                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST), FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST), FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_COUNT))
                    int.TryParse(iTemp.Value, out prm_out_iEventCount);
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST), FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_INFO_COUNT))
                    int.TryParse(iTemp.Value, out prm_out_iEventInfoCount);
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST), FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_WARNING_COUNT))
                    int.TryParse(iTemp.Value, out prm_out_iEventWarningCount);
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST), FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_HIGH_COUNT))
                    int.TryParse(iTemp.Value, out prm_out_iEventHighCount);
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST), FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_URGENT_COUNT))
                    int.TryParse(iTemp.Value, out prm_out_iEventUrgentCount);
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends the software download request with no fields and reports only the parsed response
        /// code.
        /// </summary>
        public bool bSoftwareDownload()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_SOFTWARE_DOWNLOAD,
                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_DOWNLOAD), FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_DOWNLOAD.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends the cash-register-active request with no fields and reports only the parsed
        /// response code.
        /// </summary>
        public bool bCashRegisterActive()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_CASH_REGISTER_ACTIVE,
                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_CASH_REGISTER_ACTIVE), FLOPPY_RESPONSE_FIELDS_SERVICE_CASH_REGISTER_ACTIVE.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends the authorized-access service request with no fields. This method is itself gated
        /// by m_bFiscalBoardManagerIsAuthorized, and it does not change that flag.
        /// </summary>
        public bool bAuthorizedAccess()
        {
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.SERVICE_AUTHORIZED_ACCESS,
                                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_SERVICE_AUTHORIZED_ACCESS), 
                    FLOPPY_RESPONSE_FIELDS_SERVICE_AUTHORIZED_ACCESS.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Reads the fiscal date and time as raw strings from the reply. No parsing or validation
        /// is applied, so their format is whatever the board sends.
        /// </summary>
        public bool bGetDateTime(out string prm_out_strFiscalDate, out string prm_out_strFiscalTime)
        {
            prm_out_strFiscalDate   = string.Empty;
            prm_out_strFiscalTime   = string.Empty;
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_DATE_TIME,
                                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME), FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME), FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.FISCAL_DATE))
                    prm_out_strFiscalDate = iTemp.Value;
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME), FLOPPY_RESPONSE_FIELDS_GET_DATE_TIME.FISCAL_TIME))
                    prm_out_strFiscalTime = iTemp.Value;

            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Reads the receipt limit and converts it from hundredths into a double.
        /// </summary>
        public bool bGetReceiptLimit(out double prm_out_decReceiptLimit)
        {
            prm_out_decReceiptLimit = 0.0;
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.GET_RECEIPT_LIMIT,
                                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_LIMIT), FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_LIMIT.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
                else if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_LIMIT), FLOPPY_RESPONSE_FIELDS_GET_RECEIPT_LIMIT.RECEIPT_LIMIT))
                    prm_out_decReceiptLimit = Convert.ToDouble(iTemp.Value)/100.0;

            }
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Asks the board to enter X mode with a cashier id, the cashier password and the
        /// supervisor password.
        /// </summary>
        public bool bEnterXMode(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword)
        {
            
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> ilistRequestMessage = new Dictionary<string, string>();
            // The cashier id is sent in plain decimal with no padding, so 7 goes out as "7",
            // unlike the fixed-width fields of the takeover request. Both passwords are passed
            // through unchanged.
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_X_MODE),
                                                 FLOPPY_REQUEST_FIELDS_X_MODE.CASHIER_ID), 
                                                 string.Format("{0}", prm_iCashierId));
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_X_MODE),
                                                 FLOPPY_REQUEST_FIELDS_X_MODE.CASHIER_PASSWORD),
                                                 prm_strCashierPassword);
            ilistRequestMessage.Add(Enum.GetName(typeof(FLOPPY_REQUEST_FIELDS_X_MODE),
                                                 FLOPPY_REQUEST_FIELDS_X_MODE.SUPERVISOR_PASSWORD),
                                                 prm_strSupervisorPassword);

            Dictionary<string, string> lRequestFields = new Dictionary<string, string>();
            ResponseMessage.RESPONSE_CODE objResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.X_MODE,
                                        ilistRequestMessage, out lRequestFields, out objResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(objResponseCode);

            string strResponseCode = string.Empty;
            foreach (KeyValuePair<string, string> iTemp in lRequestFields)
            {
                // Only the response code is read, so success is known only through the return
                // value of ResponseMessage.Parse.
                if (iTemp.Key == Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_X_MODE), FLOPPY_RESPONSE_FIELDS_X_MODE.RESPONSE_CODE))
                    strResponseCode = iTemp.Value;
            }
            return ResponseMessage.Parse(ref strResponseCode);
        }
    }
}
