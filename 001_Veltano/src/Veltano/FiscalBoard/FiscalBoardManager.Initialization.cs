/*
 * Sends document-closing, free-text and coupling requests to a fiscal board and turns the replies
 * into output values. The constructor stores the key, and vInitialize parses it as a Guid. An
 * empty Guid selects FloppyCommunicationSim; any other Guid selects FloppyCommunication, whose
 * paper-out event is forwarded through this object's eventPaperOut. If channel setup throws,
 * m_bFiscalBoardManagerIsAuthorized stays false and every request method returns false. Otherwise
 * each request zeroes its outputs, sends its fields over m_iFloppyCommunication, copies known
 * response tags into its out parameters, and returns ResponseMessage.Parse of the reply's response
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Closes a document and returns the receipt, Z and EJ numbers reported by the board. The
        /// outputs stay 0 if the manager is not authorized or the channel fails.
        /// </summary>
        public bool bEndDocument(string prm_strDocumentGUID, int prm_iDocumentClosingReason, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo)
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestFields = new Dictionary<string, string>();
            xRequestFields.Add(DataTypes.Enums.FLOPPY_REQUEST_FIELDS_END_DOCUMENT.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            // The closing reason is zero-padded to at least four digits. For example, 7 is sent as
            // "0007" and 12345 as "12345".
            xRequestFields.Add(DataTypes.Enums.FLOPPY_REQUEST_FIELDS_END_DOCUMENT.DOCUMENT_CLOSING_REASON.ToString(), String.Format("{0:0000}", prm_iDocumentClosingReason));

            Dictionary<string, string> xResponseFields = null;
            ResponseMessage.RESPONSE_CODE eResponseStatus;

            // On a transport failure, the result of bCommunicationError is returned and the
            // outputs keep their zero values.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.END_DOCUMENT, xRequestFields, out xResponseFields, out eResponseStatus, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseStatus);

            // This stays empty if the reply carries no RESPONSE_CODE field. Its value is passed by
            // ref to ResponseMessage.Parse, which decides the return value.
            string strFirstError = String.Empty;

            foreach (KeyValuePair<string, string> xResponseField in xResponseFields)
            {
                if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_END_DOCUMENT.Z_NUMBER.ToString())
                {
                    // Int32.Parse throws FormatException on a non-numeric value. The free-line
                    // method uses TryParse instead and falls back to 0.
                    prm_out_iZNumber = Int32.Parse(xResponseField.Value);
                }
                else if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_END_DOCUMENT.RECEIPT_NUMBER.ToString())
                {
                    prm_out_iReceiptNumber = Int32.Parse(xResponseField.Value);
                }
                else if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_END_DOCUMENT.EJ_NO.ToString())
                {
                    prm_out_iEJNo = Int32.Parse(xResponseField.Value);
                }
                else if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_END_DOCUMENT.RESPONSE_CODE.ToString())
                {
                    strFirstError = xResponseField.Value;
                }
            }

            return ResponseMessage.Parse(ref strFirstError);
        }

        /// <summary>
        /// Prints a block of text as free lines on a non-fiscal receipt. Each CRLF-separated line
        /// goes out as its own numbered LINE_INFO entry in a TLV request, not as a flat field
        /// dictionary.
        /// </summary>
        public bool bNonFiscalReceiptFreeLine(string prm_strDocumentGUID, string prm_strLineContent, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo)
        {
            int idx = 0;

            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            List<GMP.TLVDataObject> xRequestTLV = new List<GMP.TLVDataObject>();
            // One entry object is reused for every line. Its values are copied into TLV strings on
            // each pass, so reuse does not leak between lines.
            FiscalFreeLineInfoEntry xFreeLine = new FiscalFreeLineInfoEntry();

            // The text splits only on the exact "\r\n" pair, so a bare "\n" stays inside a line.
            // For example, "A\r\n\r\nB" gives ["A", "", "B"], and a trailing CRLF adds a final
            // empty line.
            string[] aLines = System.Text.RegularExpressions.Regex.Split(prm_strLineContent, "\r\n");

            xRequestTLV.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.NON_FISCAL_RECEIPT_FREE_LINE, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.DOCUMENT_GUID, prm_strDocumentGUID);

            for (idx = 0; idx < aLines.Count(); idx++)
            {
                // Line numbers are zero-based and follow the split order. In the example above,
                // they are 0, 1 and 2.
                xFreeLine.iLineNumber = idx;
                if (aLines[idx] == "")
                {
                    // An empty line is sent as a single space, so the empty middle line of
                    // "A\r\n\r\nB" is printed as " ".
                    xFreeLine.strLineContent = " ";
                }
                else
                {
                    xFreeLine.strLineContent = aLines[idx];
                }

                // A LINE_INFO parent is added with an empty value. The next two calls attach the
                // line number and content as its children through Last(), so they must directly
                // follow this call.
                xRequestTLV.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.NON_FISCAL_RECEIPT_FREE_LINE, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.LINE_INFO, "");
                xRequestTLV.Last().xChildren = new List<GMP.TLVDataObject>();
                xRequestTLV.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.NON_FISCAL_RECEIPT_FREE_LINE, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE_INFO.LINE_NUMBER, String.Format("{0}", xFreeLine.iLineNumber));
                xRequestTLV.Last().xChildren.AddTLVData(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.NON_FISCAL_RECEIPT_FREE_LINE, DataTypes.Enums.FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE_INFO.LINE_CONTENT, xFreeLine.strLineContent);
            }

            List<GMP.TLVDataObject> xResponseTLV = null;
            ResponseMessage.RESPONSE_CODE eResponseStatus;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.NON_FISCAL_RECEIPT_FREE_LINE, xRequestTLV, out xResponseTLV, out eResponseStatus, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseStatus);

            string strFirstError = String.Empty;

            // With GMP3 version 2, the reply fields come nested under the first TLV element. This
            // step therefore expects at least one element, and it flattens to that element's
            // children when there are any.
            if (CommonLibrary.FloppyKeys.xGetInstance().iGMP3Version == 2 && xResponseTLV.First().xChildren.Count > 0)
            {
                xResponseTLV = xResponseTLV.First().xChildren;
            }

            foreach (GMP.TLVDataObject xResponseField in xResponseTLV)
            {
                if (xResponseField.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.Z_NUMBER))
                {
                    // TryParse sets the output to 0 when the value is not numeric. Unlike Parse in
                    // the other methods, it does not throw.
                    Int32.TryParse(xResponseField.strValue, out prm_out_iZNumber);
                }
                else if (xResponseField.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.RECEIPT_NUMBER))
                {
                    Int32.TryParse(xResponseField.strValue, out prm_out_iReceiptNumber);
                }
                else if (xResponseField.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.EJ_NO))
                {
                    Int32.TryParse(xResponseField.strValue, out prm_out_iEJNo);
                }
                else if (xResponseField.strTag == DataTypes.StringEnum.GetStringValue(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.RESPONSE_CODE))
                {
                    strFirstError = xResponseField.strValue;
                }
            }

            return ResponseMessage.Parse(ref strFirstError);
        }

        /// <summary>
        /// Works like bEndDocument but uses the REMOTE_END_DOCUMENT message and field set. It also
        /// sends the fiscal code and number string unchanged.
        /// </summary>
        public bool bRemoteEndDocument(
            string prm_strDocumentGUID,
            int prm_iDocumentClosingReason,
            string prm_strFiscalCodeAndNumber,
            out int prm_out_iReceiptNumber,
            out int prm_out_iZNumber,
            out int prm_out_iEJNo
        )
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestFields = new Dictionary<string, string>();
            xRequestFields.Add(DataTypes.Enums.FLOPPY_REQUEST_FIELDS_REMOTE_END_DOCUMENT.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);
            // Uses the same four-digit zero padding as bEndDocument.
            xRequestFields.Add(DataTypes.Enums.FLOPPY_REQUEST_FIELDS_REMOTE_END_DOCUMENT.DOCUMENT_CLOSING_REASON.ToString(), String.Format("{0:0000}", prm_iDocumentClosingReason));
            xRequestFields.Add(DataTypes.Enums.FLOPPY_REQUEST_FIELDS_REMOTE_END_DOCUMENT.FISCAL_CODE_AND_NUMBER.ToString(), prm_strFiscalCodeAndNumber);

            Dictionary<string, string> xResponseFields = null;
            ResponseMessage.RESPONSE_CODE eResponseStatus;

            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.REMOTE_END_DOCUMENT, xRequestFields, out xResponseFields, out eResponseStatus, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseStatus);

            string strFirstError = String.Empty;

            foreach (KeyValuePair<string, string> xResponseField in xResponseFields)
            {
                if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.Z_NUMBER.ToString())
                {
                    prm_out_iZNumber = Int32.Parse(xResponseField.Value);
                }
                else if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.RECEIPT_NUMBER.ToString())
                {
                    prm_out_iReceiptNumber = Int32.Parse(xResponseField.Value);
                }
                else if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.EJ_NO.ToString())
                {
                    prm_out_iEJNo = Int32.Parse(xResponseField.Value);
                }
                else if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_REMOTE_END_DOCUMENT.RESPONSE_CODE.ToString())
                {
                    strFirstError = xResponseField.Value;
                }
            }

            return ResponseMessage.Parse(ref strFirstError);
        }

        #region Events
        #region EventPaperOut
        /// <summary>
        /// Custom accessors update the handler list without a lock. Each accessor reads gs, builds
        /// the combined or reduced delegate, and swaps it in only if gs has not changed in the
        /// meantime.
        /// </summary>
        public event System.EventHandler eventPaperOut
        {
            add
            {
                System.EventHandler xCurrent = gs;
                System.EventHandler xPrevious;
                do
                {
                    xPrevious = xCurrent;
                    // CompareExchange returns the value it found. If another thread changed gs
                    // after it was read, the returned value differs from xPrevious, and the loop
                    // retries with the newer list.
                    xCurrent = System.Threading.Interlocked.CompareExchange(ref gs, (System.EventHandler)Delegate.Combine(xPrevious, value), xPrevious);
                } while (xCurrent != xPrevious);
            }
            remove
            {
                System.EventHandler xCurrent = gs;
                System.EventHandler xPrevious;
                do
                {
                    xPrevious = xCurrent;
                    // Delegate.Remove returns the list unchanged when the handler is not
                    // subscribed, so removing an unknown handler is a harmless retry-free
                    // exchange.
                    xCurrent = System.Threading.Interlocked.CompareExchange(ref gs, (System.EventHandler)Delegate.Remove(xPrevious, value), xPrevious);
                } while (xCurrent != xPrevious);
            }
        }
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// All setup happens here through vInitialize. A key that fails setup leaves the object
        /// constructed but unauthorized, not throwing.
        /// </summary>
        public FiscalBoardManager(string prm_strKey)
        {
            m_strKey = prm_strKey;

            vInitialize();
        }

        ~FiscalBoardManager()
        {
        }
        #endregion

        #region Methods

        private void vInitialize()
        {
            try
            {
                // A key that is not valid Guid text makes the Guid constructor throw. That
                // exception is caught by the final catch and reported as UNEXPECTED_ERROR.
                m_xAuthorizationGuid = new Guid(m_strKey);

                // An empty Guid selects the simulated channel, and no paper-out subscription is
                // made for it.
                if (m_xAuthorizationGuid == Guid.Empty)
                    m_iFloppyCommunication = new FloppyCommunicationSim();
                else
                {
                    m_iFloppyCommunication = new FloppyCommunication();
                    ((FloppyCommunication)m_iFloppyCommunication).eventPaperOut += FiscalBoardManager_eventPaperOut;
                }

                m_bFiscalBoardManagerIsAuthorized = true;
            }
            catch (System.IO.IOException)
            {
                m_bFiscalBoardManagerIsAuthorized = false;
                ResponseMessage.bCommunicationError(ResponseMessage.RESPONSE_CODE.COM_PORT_NOT_FOUND);
                return;
            }
            catch (System.UnauthorizedAccessException)
            {
                m_bFiscalBoardManagerIsAuthorized = false;
                ResponseMessage.bCommunicationError(ResponseMessage.RESPONSE_CODE.COMPORT_UNAUTORIZED_ACCESS);
                return;
            }
            catch
            {
                m_bFiscalBoardManagerIsAuthorized = false;
                ResponseMessage.bCommunicationError(ResponseMessage.RESPONSE_CODE.UNEXPECTED_ERROR);
                return;
            }

            if (!m_bFiscalBoardManagerIsAuthorized)
                return;

            // PLU settings come from the FloppyKeys singleton, and they are read only after
            // channel setup succeeded.
            prop_iPluId = CommonLibrary.FloppyKeys.xGetInstance().iPluId;
            m_bSalePluWithBarcode = CommonLibrary.FloppyKeys.xGetInstance().bSalePluWithBarcode;
        }

        /// <summary>
        /// Relays the channel's paper-out event with the original sender and arguments to the
        /// delegates held in gs.
        /// </summary>
        void FiscalBoardManager_eventPaperOut(object sender, EventArgs e)
        {
            gs(sender, e);
        }
        #endregion

        #region Members
        private Guid m_xAuthorizationGuid = Guid.Empty;
        /// <summary>
        /// This flag is checked at the start of each request method, and only vInitialize sets it
        /// true.
        /// </summary>
        private Boolean m_bFiscalBoardManagerIsAuthorized = false;
        private String m_strKey = String.Empty;
        private Boolean m_bIsActivated = false;


        /// <summary>
        /// The default PLU id stays 1 unless a later assignment replaces it.
        /// </summary>
        private Int32 m_iPluId = 1;
        private Boolean m_bSalePluWithBarcode = false;

        #endregion

        /// <summary>
        /// Asks the board for coupling and returns the PASSWORD_CODE value it sends back. The
        /// output stays empty if the manager is unauthorized, the channel fails, or the field is
        /// absent.
        /// </summary>
        public bool bRequestForCoupling(out string prm_out_strPasswordCode)
        {
            prm_out_strPasswordCode = string.Empty;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, Dictionary<string, string>> dicRequestFields = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> dicRequestAnswer2 = new Dictionary<string, string>();


            dicRequestFields.Add(DataTypes.Enums.FLOPPY_REQUEST_FIELDS_REQUEST_FOR_COUPLING.AUTHENTICATION_GROUP.ToString(), dicRequestAnswer2);

            Dictionary<string, string> xResponseFields = null;
            ResponseMessage.RESPONSE_CODE eResponseStatus;

            // The request sent is dicRequestAnswer2, which holds no fields. The
            // AUTHENTICATION_GROUP wrapper in dicRequestFields is not part of the call.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(DataTypes.Enums.FLOPPY_MESSAGE_TYPES.REQUEST_FOR_COUPLING, dicRequestAnswer2, out xResponseFields, out eResponseStatus, GMP.TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponseStatus);

            string strFirstError = String.Empty;

            foreach (KeyValuePair<string, string> xResponseField in xResponseFields)
            {
                if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_REQUEST_FOR_COUPLING.PASSWORD_CODE.ToString())
                {
                    // The password code is copied as text without parsing. If the tag repeats, the
                    // last occurrence wins.
                    prm_out_strPasswordCode = xResponseField.Value;
                }
                else if (xResponseField.Key == DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_REQUEST_FOR_COUPLING.RESPONSE_CODE.ToString())
                {
                    strFirstError = xResponseField.Value;
                }
            }

            return ResponseMessage.Parse(ref strFirstError);
        }
    }
}
