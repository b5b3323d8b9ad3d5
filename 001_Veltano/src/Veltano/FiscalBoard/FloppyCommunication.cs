/*
 * Sends one request to the fiscal device and returns its parsed reply. The TLV method wraps the
 * caller's fields in an envelope tagged with the message type and adds a process number, date and
 * time: flat in GMP version 2, or nested in a process group in version 3. It then builds a GMP
 * packet, encrypting it unless the message type forbids encryption, and sends it with a timeout
 * chosen by message type. It parses the reply, answers with ACK or NAK, and loops while the device
 * reports the paper-out status. The dictionary method and the reflection helpers map between field
 * enum member names and TLV tags, so callers can use names instead of tags.
 */
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.USBComm;
using Veltano.GMP;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Hidden from the designer property grid and from IntelliSense.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    class FloppyCommunication : IFloppyCommunication, IDisposable
    {
        /// <summary>
        /// Static, so every instance shares it. The prop_iProcessNumber getter overwrites it from
        /// the stored "ProcessNumber" parameter on each read.
        /// </summary>
        static int m_iProcessNumber = 1;
        /// <summary>
        /// Holds the parser message from the most recent parsed reply. Paths that return before
        /// parsing leave the previous value in place.
        /// </summary>
        public string strParserErrorCode = string.Empty;

        #region Membervars and DataCreator
        /// <summary>
        /// Created once per instance in the constructor.
        /// </summary>
        private FiscalDataManager m_xFiscalDataManager = null;
        /// <summary>
        /// Recomputed at the start of each send. It is forced to false for ECHO and for the three
        /// authentication message types.
        /// </summary>
        private bool m_bUseEncryption = false;
        /// <summary>
        /// Overwritten from FloppyKeys on every send. It selects both the request layout (flat or
        /// process-group) and the way the reply fields are extracted.
        /// </summary>
        private int m_iGMP3Version = (int)ENUM_GMP3_VERSION.VERSION2;//2 ise GMP2 , 3 ise GMP3 KULLANILACAK.

        /// <summary>
        /// The three keys are copied from FloppySecretKeys at the start of each send, so new keys
        /// take effect on the next request. If encryption is on and any key is null, the send stops
        /// before any bytes go out.
        /// </summary>
        private byte[] m_baKeyEnc = null;
        private byte[] m_baKeyHMAC = null;
        private byte[] m_baKeyIV = null; 

        public FloppyCommunication()
        {
            m_xFiscalDataManager = new FiscalDataManager();
        }
        #endregion
        #region bReceiveResponse...
        /// <summary>
        /// Raised with a null sender and null args when a reply's status tag holds "0099". It is
        /// invoked directly, so a handler must be attached before sending any request that can
        /// produce that status.
        /// </summary>
        public event EventHandler eventPaperOut;
        /// <summary>
        /// Returns true only when the send succeeded and a reply was parsed and its fields
        /// extracted. When a reply is parsed, the device's response code goes through
        /// ResponseMessage.Parse. prm_outResponse is assigned only on the early-return and
        /// transport-failure paths; otherwise it keeps its initial value. prm_xTLVResponseFields is
        /// never null.
        /// </summary>
        public bool bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES prm_enumMessageType, List<TLVDataObject> prm_xDictionaryRequestFields, out List<TLVDataObject> prm_xTLVResponseFields, out ResponseMessage.RESPONSE_CODE prm_outResponse, TLVParserV2.PARSER_TYPE prm_xParserType = TLVParserV2.PARSER_TYPE.PARSE_FLOPPY)
        {
            #region Variables
            bool bResultOk = false;
            prm_outResponse = ResponseMessage.RESPONSE_CODE.COMMUNICATION_ERROR;
            prm_xTLVResponseFields = new List<TLVDataObject>();

            GMPBuilder xGMPBuilder = new GMPBuilder();
            // Reading the keys and the version from the singletons here means the rest of the call
            // works on one consistent snapshot held in the fields.
            m_baKeyEnc = FloppySecretKeys.xGetInstance().baKeyEnc;
            m_baKeyHMAC = FloppySecretKeys.xGetInstance().baKeyHMAC;
            m_baKeyIV = FloppySecretKeys.xGetInstance().baKeyIV;
            m_iGMP3Version = FloppyKeys.xGetInstance().iGMP3Version;

            // ECHO is always sent in plaintext. Every other type starts from the FloppyKeys
            // setting, and the switch below can still turn encryption off.
            m_bUseEncryption = false;
            if (prm_enumMessageType != FLOPPY_MESSAGE_TYPES.ECHO)
                m_bUseEncryption = FloppyKeys.xGetInstance().bUseEncryption;
            #endregion

            #region Õ Process Verilerini Request'lerin içine Ekle_

            // Collects the process info and the caller's fields. At the end these become the
            // children of the envelope TLV.
            List<TLVDataObject> xFloppyRequestRequests = new List<TLVDataObject>();

            List<TLVDataObject> xToSendTLV = new List<TLVDataObject>();
            // The envelope uses the message type as its tag. It is the only element of xToSendTLV,
            // which the code below relies on when it indexes [0].
            xToSendTLV.AddTLVData(prm_enumMessageType, prm_enumMessageType, "");//Zarfın Bulunduğu TAG

            switch (prm_enumMessageType)
            {
                // The three authentication types are always sent unencrypted, whatever FloppyKeys
                // says. Because of this, the missing-key check further down never blocks them.
                case FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING:
                case FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST:
                case FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH:
                    m_bUseEncryption = false;
                    // In this case only the exact values 2 and 3 add process info. Any other
                    // version value sends the caller's fields with no process number, date or
                    // time.
                    if (m_iGMP3Version == (int)ENUM_GMP3_VERSION.VERSION2)
                    {
                        // The process number is zero-padded to six digits, so 42 becomes "000042".
                        xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_NUMBER, string.Format("{0:000000}", FloppySecretKeys.xGetInstance().iProcessNumberNextWithoutFile()));
                        // The date uses a two-digit year, then month, then day. The time on the
                        // next line is hours, minutes and seconds on a 24-hour clock.
                        xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_DATE, string.Format("{0}", DateTime.Now.ToString("yyMMdd")));
                        xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_TIME, string.Format("{0}", DateTime.Now.ToString("HHmmss")));
                    }
                    else if (m_iGMP3Version == (int)ENUM_GMP3_VERSION.VERSION3)
                    {
                        // Version 3 puts the process fields under an empty-valued PROCESS_GROUP.
                        // The caller's fields are then appended as siblings of that group (see
                        // AddRange below), not nested in a data group.
                        xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_GROUP, "");
                        xFloppyRequestRequests.Last().xChildren = new List<TLVDataObject>();
                        xFloppyRequestRequests.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_NUMBER, string.Format("{0:000000}", FloppySecretKeys.xGetInstance().iProcessNumberNextWithoutFile()));
                        xFloppyRequestRequests.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_DATE, string.Format("{0}", DateTime.Now.ToString("yyMMdd")));
                        xFloppyRequestRequests.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_TIME, string.Format("{0}", DateTime.Now.ToString("HHmmss")));
                    }
                    // The caller's fields always follow the process info, for both versions.
                    xFloppyRequestRequests.AddRange(prm_xDictionaryRequestFields);
                    break;
                default:
                    // In the default case, version 3 nests the process info in PROCESS_GROUP. The
                    // caller's fields go into a FLOPPY_DATA_GROUP, which is omitted when there are
                    // no fields. Any version other than 3 takes the flat layout in the else
                    // branch.
                    if (m_iGMP3Version == (int)ENUM_GMP3_VERSION.VERSION3)
                    {
                        xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_GROUP, "");
                        xFloppyRequestRequests.Last().xChildren = new List<TLVDataObject>();
                        xFloppyRequestRequests.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.ADMINISTRATION_SWITCH_NO_MODE, FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_NUMBER, string.Format("{0:000000}", FloppySecretKeys.xGetInstance().iProcessNumberNextWithoutFile()));
                        xFloppyRequestRequests.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.ADMINISTRATION_SWITCH_NO_MODE, FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_DATE, string.Format("{0}", DateTime.Now.ToString("yyMMdd")));
                        xFloppyRequestRequests.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.ADMINISTRATION_SWITCH_NO_MODE, FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_TIME, string.Format("{0}", DateTime.Now.ToString("HHmmss")));
                        if (prm_xDictionaryRequestFields.Count != 0)
                        {
                            xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_EXIT_MODE.FLOPPY_DATA_GROUP, "");
                            // The caller's list object itself becomes the children. Any later
                            // change the caller makes to that list is reflected in the envelope.
                            xFloppyRequestRequests.Last().xChildren = prm_xDictionaryRequestFields;
                        }
                    }
                    else
                    {
                        // Flat layout: the process number, date and time come first, then the
                        // caller's fields, all as direct children of the envelope.
                        xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_NUMBER, string.Format("{0:000000}", FloppySecretKeys.xGetInstance().iProcessNumberNextWithoutFile()));
                        xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_DATE, string.Format("{0}", DateTime.Now.ToString("yyMMdd")));
                        xFloppyRequestRequests.AddTLVData(prm_enumMessageType, FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_TIME, string.Format("{0}", DateTime.Now.ToString("HHmmss")));
                        xFloppyRequestRequests.AddRange(prm_xDictionaryRequestFields);
                    }
                    break;
            }
            TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel, String.Format("Sending Process Info: Process Number: {0}, Process Date: {1}, Process Time: {2}"
                                                                            , FloppySecretKeys.xGetInstance().iProcessNumber
                                                                            , string.Format("{0}", DateTime.Now.ToString("yyMMdd"))
                                                                            , DateTime.Now.ToString("HHmmss")));
            // The child list is created only now, so everything built above is attached in one
            // step.
            xToSendTLV[0].xChildren = new List<TLVDataObject>();
            xToSendTLV[0].xChildren.AddRange(xFloppyRequestRequests);
            // _Õ Process Verilerini Request'lerin içine Ekle_ //

            #region ŠKey'ler Yok ise Response Dönmesi Engelliyor buradan yoksa durduruyoruz
            //Key'ler Yok ise Response Dönmeyecek.
            if (m_bUseEncryption && (m_baKeyIV == null || m_baKeyEnc == null || m_baKeyHMAC == null))
            {
                // Returns before a packet is built, so nothing reaches the device and the response
                // list stays empty.
                prm_outResponse = ResponseMessage.RESPONSE_CODE.BUILDER_KEYS_NOT_EXIST_ERROR;
                return false;
            } 
            #endregion

            #region Õ GMP İsteğinin Oluşturulması ile İsteğin Floppy'e Yaz ve Floppy'den Cevabı Al_ //
            // Builds the outgoing packet from the message type and the envelope, using the
            // encryption flag and key snapshot taken above.
            byte[] baGMPOut = xGMPBuilder.baCreateMultiLevelPacket(prm_enumMessageType, xToSendTLV, m_bUseEncryption, m_baKeyEnc, m_baKeyHMAC, m_baKeyIV);

            // This placeholder is replaced by the out parameter of the send. It has the same shape
            // as the single-zero reply tested after the send.
            byte[] baGMPIn = new byte[1] { 0x00 };//First response from the floppy

            #region Õ Read Time Out'larını Belirle

            // Default wait for most message types. The groups below raise it for report, document,
            // authentication, banking and batch operations.
            int iReadTimeoutMinute = 10;

            if (prm_enumMessageType == FLOPPY_MESSAGE_TYPES.X_REPORT ||
                prm_enumMessageType == FLOPPY_MESSAGE_TYPES.Z_REPORT ||
                prm_enumMessageType == FLOPPY_MESSAGE_TYPES.PAYMENT ||
                prm_enumMessageType == FLOPPY_MESSAGE_TYPES.CANCEL_RECEIPT ||
                prm_enumMessageType == FLOPPY_MESSAGE_TYPES.EJ_DETAIL_REPORT ||
                prm_enumMessageType == FLOPPY_MESSAGE_TYPES.EJ_Z_DETAIL_REPORT ||
                prm_enumMessageType == FLOPPY_MESSAGE_TYPES.EJ_RECEIPT_DETAIL_REPORT ||
                prm_enumMessageType == FLOPPY_MESSAGE_TYPES.EJ_RECEIPT_COPY ||

              prm_enumMessageType == FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_REPORT ||
              prm_enumMessageType == FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_SALES_REPORT ||
              prm_enumMessageType == FLOPPY_MESSAGE_TYPES.MONTHLY_FISCAL_MEMORY_REPORT ||
              prm_enumMessageType == FLOPPY_MESSAGE_TYPES.END_DOCUMENT)
            {
                // Reports, payments, receipt cancellation, electronic-journal copies and
                // END_DOCUMENT wait up to an hour.
                iReadTimeoutMinute = 60;//1 Hour
            }
            else if (prm_enumMessageType == FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING ||
              prm_enumMessageType == FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST ||
              prm_enumMessageType == FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH ||
              prm_enumMessageType == FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_SUMMARY_REPORT ||
              prm_enumMessageType == FLOPPY_MESSAGE_TYPES.NON_FISCAL_RECEIPT_FREE_LINE)
            {
                // The authentication handshake, the fiscal-memory summary report and free-line
                // non-fiscal printing wait 50.
                iReadTimeoutMinute = 50;
            }
            else if (prm_enumMessageType == FLOPPY_MESSAGE_TYPES.EJ_PERIODIC_RECEIPT_COPY ||

            prm_enumMessageType == FLOPPY_MESSAGE_TYPES.X_PLU_REPORT ||
            prm_enumMessageType == FLOPPY_MESSAGE_TYPES.Z_PLU_REPORT ||
            prm_enumMessageType == FLOPPY_MESSAGE_TYPES.BATCH_ITEM_SALE ||
            prm_enumMessageType == FLOPPY_MESSAGE_TYPES.SET_BATCH_PLU ||
            prm_enumMessageType == FLOPPY_MESSAGE_TYPES.POS_PAYMENT_REQUEST ||
            prm_enumMessageType == FLOPPY_MESSAGE_TYPES.POS_BANKS_LIST ||
            prm_enumMessageType == FLOPPY_MESSAGE_TYPES.POS_GET_RESPONSE_MESSAGE ||
            prm_enumMessageType == FLOPPY_MESSAGE_TYPES.POS_START_END_OF_DAY)
            {
                // Periodic receipt copies, PLU reports, batch sales and every POS banking message
                // get the longest wait.
                iReadTimeoutMinute = 300;//Bu Kadar Süre cevap beklenmiyor.
            }
            #endregion
            TraceLog.vInsertTraceLog(enumTraceLevel.Don_tCare, string.Format("Sending Data: Process Number: {0}, Process Date: {1}, Process Time: {2} , DATA: {3} "
                                                                            , FloppySecretKeys.xGetInstance().iProcessNumber
                                                                            , string.Format("{0}", DateTime.Now.ToString("yyMMdd"))
                                                                            , DateTime.Now.ToString("HHmmss")
                                                                            , BitConverter.ToString(baGMPOut).Replace("-", " ")
                                                                            ));
           
            // Sends the packet and waits for the reply within the chosen timeout. The returned
            // flag covers only the transport step.
            bResultOk = Commands.xGetInstance().bSendDataAuthentication(ref baGMPOut, out baGMPIn, iReadTimeoutMinute);

            // A reply of exactly one zero byte triggers a single resend of the same bytes. The
            // second result is used as is, even if it is again a single zero.
            if (baGMPIn.Length==1 && baGMPIn[0]==(byte)0)
                bResultOk = Commands.xGetInstance().bSendDataAuthentication(ref baGMPOut, out baGMPIn, iReadTimeoutMinute);

            TraceLog.vInsertTraceLog(enumTraceLevel.Don_tCare, string.Format("Incoming Data: Process Number: {0}, Process Date: {1}, Process Time: {2} , DATA LENGTH: {3}, DATA: {4} "
                                                                            , FloppySecretKeys.xGetInstance().iProcessNumber
                                                                            , string.Format("{0}", DateTime.Now.ToString("yyMMdd"))
                                                                            , DateTime.Now.ToString("HHmmss")
                                                                            , baGMPIn.Length
                                                                            , BitConverter.ToString(baGMPIn).Replace("-", " ")
                                                                            ));

            #endregion

            TLVParserV2 xParserType = null;
            // Loops only while the device reports the paper-out status. Each pass handles the
            // latest reply, and every other outcome either breaks or returns.
            while (true)
            {
                // No reply bytes at all. The method ends here without sending ACK or NAK.
                if (baGMPIn == null || baGMPIn.Length == 0)
                {
                    // For these two banking types an empty reply is reported as a banking process
                    // still in progress, not as a timeout. CONTINUE_BANKING_PROCESS is passed as
                    // the default code.
                    if (prm_enumMessageType == FLOPPY_MESSAGE_TYPES.CREDIT_PAYMENT_STATUS || prm_enumMessageType == FLOPPY_MESSAGE_TYPES.POS_GET_RESPONSE_MESSAGE)
                    {
                        prm_outResponse = ResponseMessage.eFindResponseCodeByString(GMPParser.strParserErrorMessage, ResponseMessage.RESPONSE_CODE.CONTINUE_BANKING_PROCESS);
                        TraceLog.vInsertTraceLog(enumTraceLevel.Important, string.Format("prm_outResponse: CONTINUE_BANKING_PROCESS, Bankacılık işlemi devam ediyor! Process Number: {0}, Process Date: {1}, Process Time: {2} ", FloppySecretKeys.xGetInstance().iProcessNumber, string.Format("{0}", DateTime.Now.ToString("yyMMdd")), DateTime.Now.ToString("HHmmss")));
                        bResultOk = false;
                    }
                    else
                    {
                        prm_outResponse = ResponseMessage.eFindResponseCodeByString(GMPParser.strParserErrorMessage, ResponseMessage.RESPONSE_CODE.TIMEOUT);
                        TraceLog.vInsertTraceLog(enumTraceLevel.Important, string.Format("prm_outResponse: TIMEOUT, Yanıt Alınamadı! Process Number: {0}, Process Date: {1}, Process Time: {2} ", FloppySecretKeys.xGetInstance().iProcessNumber, string.Format("{0}", DateTime.Now.ToString("yyMMdd")), DateTime.Now.ToString("HHmmss")));
                        bResultOk = false;
                    }
                    return bResultOk;
                }
                else if (bResultOk && baGMPIn.Length > 0)
                {
                    // Parses with the same encryption flag and keys used to build the request, so
                    // the reply is decoded the way the request was encoded.
                    xParserType = GMPParser.xGetInstance().GMPParseAuthenticationMessage(baGMPIn, baGMPIn.Length, prm_xParserType, m_bUseEncryption, m_baKeyEnc, m_baKeyHMAC, m_baKeyIV);
                    // Treated as a failure if the parser flags an error or yields no top-level
                    // elements.
                    if (!GMPParser.bIsParsingSucceeded || xParserType.m_xResult == null || xParserType.m_xResult.Count == 0)
                    {
                        // A NAK is sent and bResultOk is cleared. The method does not return here;
                        // it falls through to the extraction below.
                        Commands.xGetInstance().bSendDataAuthentication(0x15);//NAK
                        TraceLog.vInsertTraceLog(enumTraceLevel.Important, string.Format("Sending NAK: Process Number: {0}, Process Date: {1}, Process Time: {2} , DATA: 0x15 ", FloppySecretKeys.xGetInstance().iProcessNumber, string.Format("{0}", DateTime.Now.ToString("yyMMdd")), DateTime.Now.ToString("HHmmss")));

                        prm_outResponse = ResponseMessage.eFindResponseCodeByString(GMPParser.strParserErrorMessage, ResponseMessage.RESPONSE_CODE.PARSE_ERROR);
                        TraceLog.vInsertTraceLog(enumTraceLevel.Important, string.Format("prm_outResponse: PARSE_ERROR Process Number: {0}, Process Date: {1}, Process Time: {2} , DATA: 0x15 ", FloppySecretKeys.xGetInstance().iProcessNumber, string.Format("{0}", DateTime.Now.ToString("yyMMdd")), DateTime.Now.ToString("HHmmss")));

                        bResultOk = false;
                    }
                    else
                    {
                        // ACKs the valid reply, then pauses 100 ms before continuing.
                        Commands.xGetInstance().bSendDataAuthentication(0x06);//ACK
                        TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel, string.Format("Sending ACK: Process Number: {0}, Process Date: {1}, Process Time: {2} , DATA: 0x06 ", FloppySecretKeys.xGetInstance().iProcessNumber, string.Format("{0}", DateTime.Now.ToString("yyMMdd")), DateTime.Now.ToString("HHmmss")));

                        Thread.Sleep(100);
                    }
                    strParserErrorCode = GMPParser.strParserErrorMessage;

                    // Version 2 returns the parser's top-level list unchanged.
                    if (m_iGMP3Version == (int)ENUM_GMP3_VERSION.VERSION2 && xParserType.m_xResult.Count()>0)
                        prm_xTLVResponseFields = xParserType.m_xResult;
                    else if (m_iGMP3Version == (int)ENUM_GMP3_VERSION.VERSION3 && xParserType.m_xResult.Count() > 0 && xParserType.m_xResult.First().xChildren?.Count() > 0)
                    {
                        // When the last element holds both a process group and a data group, the
                        // result is the process group's children followed by the data group's
                        // children. AddRange extends the process group's own child list in place.
                        if (xParserType.m_xResult.Last().xChildren.Where(x => x.strTag == FLOPPY_REQUEST_FIELDS_EXIT_MODE.FLOPPY_DATA_GROUP.GetStringValue()).Count() > 0 &&
                            xParserType.m_xResult.Last().xChildren.Where(x => x.strTag == FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_GROUP.GetStringValue()).Count() > 0)
                        {

                            prm_xTLVResponseFields = xParserType.m_xResult.Last().xChildren.Where(x => x.strTag == FLOPPY_REQUEST_FIELDS_EXIT_MODE.PROCESS_GROUP.GetStringValue()).FirstOrDefault().xChildren;
                            prm_xTLVResponseFields.AddRange(xParserType.m_xResult.Last().xChildren.Where(x => x.strTag == FLOPPY_REQUEST_FIELDS_EXIT_MODE.FLOPPY_DATA_GROUP.GetStringValue()).FirstOrDefault().xChildren);
                        }
                        else
                            prm_xTLVResponseFields = xParserType.m_xResult.First().xChildren;
                    }
                    else
                        bResultOk = false;

                    // Looks for the status TLV. In version 3 it sits inside the DF7F child of the
                    // first element; in version 2 it is a direct child of the first element.
                    // Missing parents give null, not an exception.
                    TLVDataObject xSASTLV = null;
                    if (xParserType.m_xResult != null && xParserType.m_xResult.Count > 0)
                    {
                        if (FloppyKeys.xGetInstance().iGMP3Version == (int)ENUM_GMP3_VERSION.VERSION3)
                        {
                            if (xParserType.m_xResult.First().xChildren?.Find(d => d.strTag == "DF7F") != null &&
                                xParserType.m_xResult.First().xChildren.Find(d => d.strTag == "DF7F").xChildren != null)
                                xSASTLV = xParserType.m_xResult.First().xChildren.Find(d => d.strTag == "DF7F").xChildren.Find(d => d.strTag == "DFC005");
                        }
                        else
                            xSASTLV = xParserType.m_xResult.First().xChildren?.Find(d => d.strTag == "DFC005");
                    }
                    // No status TLV means there is nothing more to wait for, so the loop ends.
                    if (xSASTLV == null)
                        break;
                    else if (xSASTLV.strValue == "0099")
                    {
                        eventPaperOut(null, null);
                        baGMPIn = new byte[1] { 0x00 };//First response from the floppy
                        // Receive only, with the same timeout as the original send.
                        bResultOk = Commands.xGetInstance().bReceiveDataAuthentication(out baGMPIn, iReadTimeoutMinute);
                    }
                    else
                        break;
                }
                else
                {
                    // Reached when reply bytes exist but the transport step failed. Only the two
                    // banking types refine the code, by checking the serial port; every other type
                    // keeps COMMUNICATION_ERROR.
                    if (prm_enumMessageType == FLOPPY_MESSAGE_TYPES.CREDIT_PAYMENT_STATUS || prm_enumMessageType == FLOPPY_MESSAGE_TYPES.POS_GET_RESPONSE_MESSAGE)
                    {
                        if (SerialPortUtils.bCheckSerialPort() == false)
                        {
                            prm_outResponse = ResponseMessage.eFindResponseCodeByString(GMPParser.strParserErrorMessage, ResponseMessage.RESPONSE_CODE.COM_PORT_NOT_FOUND);
                            bResultOk = false;
                        }
                        else
                        {
                            prm_outResponse = ResponseMessage.eFindResponseCodeByString(GMPParser.strParserErrorMessage, ResponseMessage.RESPONSE_CODE.CONTINUE_BANKING_PROCESS);
                            bResultOk = false;
                        }
                        if (prm_enumMessageType != FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING &&
                       prm_enumMessageType != FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST &&
                       prm_enumMessageType != FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH)
                        {
                            // Reports the chosen code through ResponseMessage and logs the
                            // resulting code and description.
                            ResponseMessage.bCommunicationError(prm_outResponse);
                            TraceLog.vInsertTraceLog(enumTraceLevel.Important, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2}", strFLOPPY_MESSAGE_TYPES_Description(prm_enumMessageType), ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription));
                        }
                    }
                    return bResultOk;
                }
            }

            // The authentication handshake carries no device response code to evaluate, so those
            // three types skip this step.
            switch (prm_enumMessageType)
            {
                case FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING:
                case FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST:
                case FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH:
                    break;
                default:
                    if (xParserType.m_xResult.Count() > 0)
                    {
                        string strResponseCode = string.Empty;

                        // The response code is looked up in the extracted list first, then one
                        // level down in the first element's children.
                        TLVDataObject xTLV = prm_xTLVResponseFields.FirstOrDefault(x => x.strTag == FLOPPY_RESPONSE_FIELDS_EJ_MODE.RESPONSE_CODE.GetStringValue());
                        // The response list can be empty after a failed GMP3 extraction, since
                        // the parser result may be non-empty while the list stays empty.
                        if (xTLV == null && prm_xTLVResponseFields.Count > 0 && prm_xTLVResponseFields.First().xChildren != null)
                            xTLV = prm_xTLVResponseFields.First().xChildren.FirstOrDefault(x => x.strTag == FLOPPY_RESPONSE_FIELDS_EJ_MODE.RESPONSE_CODE.GetStringValue());

                        // If the tag is not found, an empty string goes to ResponseMessage.Parse.
                        if (xTLV != null)
                            strResponseCode = xTLV.strValue;
                        ResponseMessage.Parse(ref strResponseCode);
                        TraceLog.vInsertTraceLog(enumTraceLevel.Necessary, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2}", strFLOPPY_MESSAGE_TYPES_Description(prm_enumMessageType), strResponseCode, ResponseMessage.strResponseDescription));

                    }
                    break;
            }
            #endregion
            return bResultOk;
        }

        /// <summary>
        /// Request keys must be member names of the FLOPPY_REQUEST_FIELDS enum for this message
        /// type; the member's attributes supply the tag. Reply fields come back keyed by member
        /// names of the matching RESPONSE enum. The dictionary is empty whenever the send fails.
        /// </summary>
        public bool bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES prm_enumMessageType, Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields, out ResponseMessage.RESPONSE_CODE prm_outResponse, TLVParserV2.PARSER_TYPE prm_xParserType = TLVParserV2.PARSER_TYPE.PARSE_FLOPPY)
        {
            #region Variables
            bool bResultOk = false;
            prm_outResponse = ResponseMessage.RESPONSE_CODE.COMMUNICATION_ERROR;
            List<TLVDataObject> xDictionary = new List<TLVDataObject>();
            List<TLVDataObject> prm_xTLVResponseFields = new List<TLVDataObject>();
            #endregion

            foreach (var temp in prm_xDictionaryRequestFields)
            {
                // Passes true to resolve against the REQUEST enum. A name with no matching member
                // yields null.
                var StrTagName = enumGetMessageTag(prm_enumMessageType, temp.Key, true);
                

                xDictionary.AddTLVData(prm_enumMessageType,
                    (Enum)StrTagName,
                    temp.Value);
            }

            bResultOk = bSendRequestAndReceiveResponseTLV(prm_enumMessageType, xDictionary, out prm_xTLVResponseFields, out prm_outResponse, prm_xParserType);
            // Always a fresh dictionary, so the caller never sees partial data from a failed send.
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Clear();
            if (bResultOk)
            {
                vAddTLVObjectToDictionary(prm_enumMessageType, ref prm_xDictionaryResponseFields, prm_xTLVResponseFields);
            }
            return bResultOk;
        }

        /// <summary>
        /// Rejects a reply whose date and time are earlier than the last accepted one. The last
        /// accepted value is stored encrypted and Base64-encoded in the "LastMessage" parameter. A
        /// reply lacking either date or time is accepted without comparison.
        /// </summary>
        private bool bCheckDateTime(Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bResultOk = true;
            string strDate = string.Empty;
            string strTime = string.Empty;
            foreach (var temp in prm_xDictionaryResponseFields)
            {
                // Enum ToString yields the member name. That matches the keys produced by
                // vAddTLVObjectToDictionary, so date and time fields from either enum are
                // recognised.
                if (temp.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_DATE.ToString())
                {
                    strDate = temp.Value.ToString();
                }
                else if (temp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.PROCESS_DATE.ToString())
                {
                    strDate = temp.Value.ToString();
                }
                else if (temp.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_TIME.ToString())
                {
                    strTime = temp.Value.ToString();
                }
                else if (temp.Key == FLOPPY_REQUEST_FIELDS_DEPARTMENT_SALES.PROCESS_TIME.ToString())
                {
                    strTime = temp.Value.ToString();
                }
            }
            if (strDate == string.Empty || strTime == string.Empty)
            {
                bResultOk = true;
            }
            else
            {
                DateTime dtReceivedTime;

                // If no value is stored yet, the default is the current time. The first comparison
                // then rejects any reply time earlier than now.
                string strLast = Parameters.strGetParameter("LastMessage", Convert.ToBase64String(EncryptionAndDecryption.Encryption(DateTime.Now.ToString("yyMMddHHmmss"))));
                if (strLast == string.Empty)
                    strLast = Convert.ToBase64String(EncryptionAndDecryption.Encryption(DateTime.Now.ToString("yyMMddHHmmss")));
                
                // ParseExact throws FormatException if the decrypted text does not match exactly
                // twelve digits in that layout.
                dtReceivedTime = DateTime.ParseExact(EncryptionAndDecryption.Decryption(strLast), "yyMMddHHmmss", CultureInfo.InvariantCulture);
                // Date and time are joined into one twelve-digit string, so each part must be six
                // digits.
                DateTime NewTime = DateTime.ParseExact(string.Format("{0}{1}", strDate, strTime), "yyMMddHHmmss", CultureInfo.InvariantCulture);

                // Only a strictly earlier reply is rejected. An equal timestamp passes and is
                // stored again.
                if (dtReceivedTime > NewTime)
                {
                    bResultOk = false;
                }
                else
                {
                    // The stored value is updated only on acceptance, so it never moves backwards.
                    Parameters.vSetParameter("LastMessage", Convert.ToBase64String(EncryptionAndDecryption.Encryption(NewTime.ToString("yyMMddHHmmss"))));

                }
            }
            return bResultOk;
        }
        #endregion

        /// <summary>
        /// Resolves a nested enum by name. For X_REPORT as a request the name is
        /// "Veltano.DataTypes.Enums+FLOPPY_REQUEST_FIELDS_X_REPORT". Returns whether the first
        /// member whose StringValue equals the tag also has a TextValue attribute. A message type
        /// with no such enum in either lookup makes GetFields throw NullReferenceException.
        /// </summary>
        public static bool bHasEnumTextValueAttribute(FLOPPY_MESSAGE_TYPES prm_enumMessageType, string prm_strMessageTag, bool prm_bIsRequest = true)
        {
            // Without an assembly name, Type.GetType searches only the calling assembly and
            // mscorlib. The second attempt names the Veltano.DataTypes assembly explicitly.
            Type typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0}", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            if (typ == null)
            {
                typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0},Veltano.DataTypes", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            }
            // GetFields also returns the enum's value__ field. It has no StringValue attribute, so
            // its empty attribute array fails the length test and it is skipped.
            var enumValues = typ.GetFields();

            foreach (var item in enumValues)
            {
                StringValueAttribute[] attribs = item.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                TextValueAttribute[] attribs2 = item.GetCustomAttributes(typeof(TextValueAttribute), false) as TextValueAttribute[];
                // The first member with a matching tag decides the result. A tag found without the
                // attribute returns false at once.
                if (attribs.Length > 0 && attribs[0].strValue == prm_strMessageTag)
                {
                    if (attribs2.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same lookup as bHasEnumTextValueAttribute, but it tests for a ByteValue attribute
        /// instead.
        /// </summary>
        public static bool bHasEnumByteValueAttribute(FLOPPY_MESSAGE_TYPES prm_enumMessageType, string prm_strMessageTag, bool prm_bIsRequest = true)
        {
            Type typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0}", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            if (typ == null)
            {
                typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0},Veltano.DataTypes", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            }
            var enumValues = typ.GetFields();

            foreach (var item in enumValues)
            {
                StringValueAttribute[] attribs = item.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                ByteValueAttribute[] attribs2 = item.GetCustomAttributes(typeof(ByteValueAttribute), false) as ByteValueAttribute[];
                if (attribs.Length > 0 && attribs[0].strValue == prm_strMessageTag)
                {
                    if (attribs2.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a wire tag to its enum member name, using the RESPONSE enum by default. Returns an
        /// empty string when nothing matches, and vAddTLVObjectToDictionary relies on that to skip
        /// unknown tags.
        /// </summary>
        private string strGetMessageTagName(FLOPPY_MESSAGE_TYPES prm_enumMessageType, string prm_strMessageTag, bool prm_bIsRequest = false)
        {
            Type typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0}", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            if (typ == null)
            {
                typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0},Veltano.DataTypes", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            }
            var enumValues = typ.GetFields();

            foreach (var item in enumValues)
            {
                StringValueAttribute[] attribs = item.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                if (attribs.Length == 0)
                    continue;
                if (attribs[0].strValue == prm_strMessageTag)
                    return item.Name;
                else if (prm_enumMessageType == FLOPPY_MESSAGE_TYPES.SERVICE_EVENT_LOG_LIST) // eğer service event log's istenmişse bu iş yapılıyor
                    if (!prm_strMessageTag.StartsWith(attribs[0].strValue) && prm_strMessageTag.Contains(attribs[0].strValue))
                        return String.Format("{0}-{1}", item.Name, prm_strMessageTag.Split('-')[2]);
            }
            return string.Empty;
        }

        /// <summary>
        /// The reverse of strGetMessageTagName: returns the StringValue tag of the member with the
        /// given name, or an empty string if none matches.
        /// </summary>
        private string strGetMessageTag(FLOPPY_MESSAGE_TYPES prm_enumMessageType, string prm_strMessageTagName, bool prm_bIsRequest = false)
        {
            Type typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0}", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            if (typ == null)
            {
                typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0},Veltano.DataTypes", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            }
            var enumValues = typ.GetFields();

            foreach (var item in enumValues)
            {
                StringValueAttribute[] attribs = item.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                if (attribs.Length == 0)
                    continue;
                if (item.Name == prm_strMessageTagName)
                    return attribs[0].strValue;
                else if (prm_enumMessageType == FLOPPY_MESSAGE_TYPES.SERVICE_EVENT_LOG_LIST)
                    if (!prm_strMessageTagName.StartsWith(attribs[0].strValue) && prm_strMessageTagName.Contains(attribs[0].strValue))
                        return String.Format("{0}-{1}", item.Name, prm_strMessageTagName.Split('-')[2]);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the boxed enum member of the resolved type with the given name, or null if there
        /// is none. Members without a StringValue attribute are never returned.
        /// </summary>
        private object enumGetMessageTag(FLOPPY_MESSAGE_TYPES prm_enumMessageType, string prm_strMessageTagName, bool prm_bIsRequest = false)
        {
            Type typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0}", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            if (typ == null)
            {
                typ = Type.GetType(String.Format("Veltano.DataTypes.Enums+FLOPPY_{1}_FIELDS_{0},Veltano.DataTypes", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"));
            }
            var enumValues = typ.GetFields();

            foreach (var item in enumValues)
            {
                StringValueAttribute[] attribs = item.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
                if (attribs.Length == 0)
                    continue;
                if (item.Name == prm_strMessageTagName)
                    return Enum.Parse(typ, item.Name);
            }
            return null;
        }

        /// <summary>
        /// Walks the TLV tree depth first, adding each parent before its children. The first
        /// occurrence of a name wins. Tags with no enum name are skipped, but their children are
        /// still visited.
        /// </summary>
        private void vAddTLVObjectToDictionary(FLOPPY_MESSAGE_TYPES prm_enumMessageType, ref Dictionary<string, string> prm_xDictionary, List<TLVDataObject> prm_xTLVList)
        {
            string strName = string.Empty;
            foreach (var TLV in prm_xTLVList)
            {
                strName = strGetMessageTagName(prm_enumMessageType, TLV.strTag, false);
                if (strName != "" && !prm_xDictionary.ContainsKey(strName)) //strName boşsa(metotda statusText, type diye byte val geliyor) ve esas key bunlarla exception yiyodu
                {
                    prm_xDictionary.Add(strName, TLV.strValue);
                }
                // Recursion shares the same dictionary, so nested fields land in one flat map.
                if (TLV.xChildren != null && TLV.xChildren.Count > 0)
                {
                    vAddTLVObjectToDictionary(prm_enumMessageType, ref prm_xDictionary, TLV.xChildren);
                }
            }
        }

        /// <summary>
        /// Returns the stored counter and saves the next value. The counter stays in 1..999999: a
        /// stored 999999 is returned and 1000000 is saved, then the next read finds 1000000 out of
        /// range, returns 1 and saves 2.
        /// </summary>
        private int prop_iProcessNumber
        {
            get
            {
                // The lock serializes reads made through the same instance.
                lock (this)
                {
                    m_iProcessNumber = Convert.ToInt32(Parameters.iGetParameter("ProcessNumber", 1));
                    if (m_iProcessNumber <= 0 || m_iProcessNumber > 999999)
                        m_iProcessNumber = 1;

                    Parameters.vSetParameter("ProcessNumber", String.Format("{0}", (m_iProcessNumber + 1)));
                    return m_iProcessNumber;
                }
            }
        }
        #region IDisposable Members

        /// <summary>
        /// Disposes the object returned by Commands.xGetInstance(), which is the same object every
        /// send and receive in this class goes through.
        /// </summary>
        public void Dispose()
        {
            if (Commands.xGetInstance() != null)
            {
                Commands.xGetInstance().Dispose();
            }
        }

        #endregion
    }
}
