/*
 * Runs single request and reply exchanges with the fiscal board over m_iFloppyCommunication and
 * turns each reply into out values plus a bool result. Each public request method first checks
 * m_bFiscalBoardManagerIsAuthorized. It then builds a request, either a flat dictionary keyed by
 * enum member names or, in the version-3 path of bAuthenticationFinish, a nested TLV list, and
 * sends it. A transport failure returns the bCommunicationError result; otherwise the method scans
 * the reply fields and ends with ResponseMessage.Parse on the response code. bAuthenticationFinish
 * also updates the shared m_iPairingProcessNumber and m_bIsActivated, and bRestart reinitializes
 * through vInitialize. Two static loops, SendEcho and CheckTamperSwitch, poll every five seconds
 * with a fresh manager per cycle, and CheckTamperSwitch publishes mesh and tamper flags to the
 * FloppyKeys singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

using ResponseCode = Veltano.Floppy.DataModel.ResponseMessage.RESPONSE_CODE;

namespace Veltano.FiscalBoard {
    /// <summary>
    /// API for Floppy Manager
    /// </summary>
	internal partial class FiscalBoardManager : IDisposable {

        /// <summary>
        /// 인증완료
        /// </summary>
        /// <param name="prm_strAuthenticationUniqueId">인증 고유번호</param>
        /// <param name="prm_strPcPosBrand">PC-POS 브랜드</param>
        /// <param name="prm_strPcPosModel">PC-POS 모델</param>
        /// <param name="prm_strPcPosSerialNumber">PC-POS 시리얼</param>
        /// <param name="prm_strFiscalBoardBrand">FISCAL BOARD 브랜드</param>
        /// <param name="prm_strFiscalBoardModel">FISCAL BOARD 모델</param>
        /// <param name="prm_strFiscalBoardSerialNumber">FISCAL BOARD 시리얼</param>
        /// <param name="prm_strKeyCheckValue">인증값</param>
        /// <param name="prm_iDeviceIndex">일련번호</param>
        /// <param name="prm_out_iKeyCancelCounter">Authentication Response Code는 "인증 성공"이나 인증 시도 거부 횟수가 높아졌을 경우 리턴됨.</param>
        /// <param name="prm_out_iExternalDeviceIndex">Authentication Response Code가 "복코되어있음"일 경우에만 리턴됨.</param>
        /// <param name="prm_out_strASecret">A-비밀번호</param>
        /// <returns>입력데이터가 올바르다면 true.</returns>
        public bool bAuthenticationFinish (
			string prm_strAuthenticationUniqueId, 
			string prm_strPcPosBrand, string prm_strPcPosModel, string prm_strPcPosSerialNumber,
			string prm_strFiscalBoardBrand, string prm_strFiscalBoardModel, string prm_strFiscalBoardSerialNumber,
			string prm_strKeyCheckValue, int prm_iDeviceIndex,
			out int prm_out_iKeyCancelCounter,
			out int prm_out_iExternalDeviceIndex, out string prm_out_strASecret) {

            // The outs are set before the authorization check so every early return leaves them at
            // zero or empty; when a numeric field is present but unparsable, int.TryParse writes 0
            // into it.
            prm_out_iKeyCancelCounter = 0;
            prm_out_iExternalDeviceIndex = 0;
            prm_out_strASecret = string.Empty;
            // When not authorized, returns false without any communication and leaves the pairing
            // process number and activation flag untouched.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            // Declared outside the version branches because the shared tail reads it; if the GMP3
            // version is neither 2 nor 3, no request is sent and the code stays empty.
            string l_strResponseCode = string.Empty;
            // Version 2 sends one flat dictionary whose keys are enum member names produced by
            // ToString(), and reads the reply the same way.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2) {
                Dictionary<string, string> l_dicRequestData = new Dictionary<string, string>();
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.AUTHENTICATION_UNIQUE_ID.ToString(),    prm_strAuthenticationUniqueId);
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.PC_POS_BRAND.ToString(),               prm_strPcPosBrand);
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.PC_POS_MODEL.ToString(),               prm_strPcPosModel);
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.PC_POS_SERIAL_MODEL.ToString(),        prm_strPcPosSerialNumber);
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.FISCAL_BOARD_BRAND.ToString(),         prm_strFiscalBoardBrand);
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.FISCAL_BOARD_MODEL.ToString(),         prm_strFiscalBoardModel);
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.FISCAL_BOARD_SERIAL_MODEL.ToString(),  prm_strFiscalBoardSerialNumber);
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.KEY_CHECK_DATA.ToString(),             prm_strKeyCheckValue);
                // The device index travels as decimal text, so 7 is sent as "7".
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.EXTERNAL_DEVICE_INDEX.ToString(),      prm_iDeviceIndex.ToString());

                Dictionary<string, string> l_dicResponseData;
                ResponseCode l_enumFloppyResponseCode;
                // On a transport failure the outs keep their defaults, and m_iPairingProcessNumber
                // keeps whatever value it held before this call.
                if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse
                    (FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH,
                    l_dicRequestData,
                    out l_dicResponseData,
                    out l_enumFloppyResponseCode,
                    TLVParserV2.PARSER_TYPE.PARSE_GMP))
                    return ResponseMessage.bCommunicationError(l_enumFloppyResponseCode);

                // Reply fields are matched by enum name and unknown keys are ignored;
                // PROCESS_NUMBER goes into the instance field m_iPairingProcessNumber, which the
                // process check after the branches compares.
                foreach (var item in l_dicResponseData) {
                    if (item.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.RESPONSE_CODE.ToString())
                        l_strResponseCode = item.Value;
                    else if (item.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.KEY_CANCEL_COUNTER.ToString())
                        int.TryParse(item.Value, out prm_out_iKeyCancelCounter);
                    else if (item.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.EXTERNAL_DEVICE_INDEX.ToString())
                        int.TryParse(item.Value, out prm_out_iExternalDeviceIndex);
                    else if (item.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.A_SECRET.ToString())
                        prm_out_strASecret = item.Value;
                    else if (item.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.PROCESS_NUMBER.ToString())
                        int.TryParse(item.Value, out m_iPairingProcessNumber);
                }
            }
            else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3) {
                // Builds two top-level TLV groups in order: EXTERNAL_DATA_GROUP with the six
                // PC-POS and board identity values, then a pairing group with key check data and
                // device index. Last() refers to the group just added, so each group's children
                // must be attached before the next top-level add.
                List<TLVDataObject> l_dicRequestData = new List<TLVDataObject>();
                l_dicRequestData.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.EXTERNAL_DATA_GROUP, "");
                l_dicRequestData.Last().xChildren = new List<TLVDataObject>();
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.AUTHENTICATION_UNIQUE_ID, prm_strAuthenticationUniqueId);
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.PC_POS_BRAND, prm_strPcPosBrand);
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.PC_POS_MODEL, prm_strPcPosModel);
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.PC_POS_SERIAL_MODEL, prm_strPcPosSerialNumber);
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.FISCAL_BOARD_BRAND, prm_strFiscalBoardBrand);
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.FISCAL_BOARD_MODEL, prm_strFiscalBoardModel);
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.FISCAL_BOARD_SERIAL_MODEL, prm_strFiscalBoardSerialNumber);
                // The pairing group tag is taken from the
                // FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING enum, while every other request
                // field here uses the AUTHENTICATION_FINISH enum.
                l_dicRequestData.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PAIRING_DATA_GROUP, "");
                l_dicRequestData.Last().xChildren = new List<TLVDataObject>();
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.KEY_CHECK_DATA, prm_strKeyCheckValue);
                l_dicRequestData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_FINISH.EXTERNAL_DEVICE_INDEX, prm_iDeviceIndex.ToString());

                List<TLVDataObject> l_TLVResponseData;
                ResponseCode l_enumFloppyResponseCode;
                if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV
                    (FLOPPY_MESSAGE_TYPES.AUTHENTICATION_FINISH,
                    l_dicRequestData,
                    out l_TLVResponseData,
                    out l_enumFloppyResponseCode,
                    TLVParserV2.PARSER_TYPE.PARSE_GMP))
                    return ResponseMessage.bCommunicationError(l_enumFloppyResponseCode);

                // Top-level reply groups are matched by tag string through GetStringValue; groups
                // with other tags are ignored.
                foreach (var item in l_TLVResponseData) {
                    if (item.strTag == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.PROCESS_GROUP.GetStringValue()) {
                        // The process group is read only when it holds exactly three children;
                        // with any other count the process number is not updated from this reply.
                        if (item.xChildren.Count == 3) {
                            int.TryParse(item.xChildren
                                .Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.PROCESS_NUMBER.GetStringValue())
                                .FirstOrDefault().strValue, out m_iPairingProcessNumber);
                        }
                    }
                    else if (item.strTag == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.PAIRING_DATA_GROUP.GetStringValue()) {
                        // The pairing group is read only with exactly three children; it supplies
                        // the key cancel counter, the external device index and the response code.
                        if (item.xChildren.Count == 3) {
                            int.TryParse(item.xChildren
                                .Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.KEY_CANCEL_COUNTER.GetStringValue())
                                .FirstOrDefault().strValue, out prm_out_iKeyCancelCounter);

                            int.TryParse(item.xChildren
                                .Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.EXTERNAL_DEVICE_INDEX.GetStringValue())
                                .FirstOrDefault().strValue, out prm_out_iExternalDeviceIndex);

                            // In version 3 the response code comes from inside the pairing group,
                            // so a reply whose pairing group lacks three children leaves the code
                            // empty.
                            l_strResponseCode = item.xChildren
                                .Where(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_FINISH.RESPONSE_CODE.GetStringValue())
                                .FirstOrDefault().strValue;
                        }
                    }
                }
            }

            // Logs the process number as it stands after parsing, which is the previous value when
            // the reply did not carry one.
            TraceLog.vInsertTraceLog(enumTraceLevel.Normal, string.Format("Incoming Process Info: Process Number: {0} [Finish]", m_iPairingProcessNumber));
            // The reply's process number must equal iProcessNumber in the FloppySecretKeys
            // singleton; on a mismatch the method returns false before the response code is
            // judged, even though the outs may already hold reply values.
            if (m_iPairingProcessNumber != FloppySecretKeys.xGetInstance().iProcessNumber) return false;

            // Only a response code converting to 0 sets m_bIsActivated; nothing in this method
            // ever clears it.
            if (l_strResponseCode.ConvertToInt() == 0)
                m_bIsActivated = true;

            // The bool result comes from ResponseMessage.Parse; the code is passed by ref, so
            // Parse may rewrite it, and the rewritten value is not read afterwards.
            return ResponseMessage.Parse(ref l_strResponseCode);
        }

        /// <summary>
        /// Echo 요청
        /// </summary>
        public bool bEcho () {
            // Sends an ECHO with an empty request body, so the call only tests that the board
            // answers and reports a response code.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> l_dicRequestData = new Dictionary<string, string>();

            Dictionary<string, string> l_dicResponseData;
            ResponseCode l_enumFloppyResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                FLOPPY_MESSAGE_TYPES.ECHO,
                l_dicRequestData,
                out l_dicResponseData,
                out l_enumFloppyResponseCode,
                TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(l_enumFloppyResponseCode);

            // The result depends only on RESPONSE_CODE; if the reply lacks it, the empty string
            // goes to Parse.
            string l_strResponseCode = string.Empty;
            string l_v = string.Empty;
            foreach (var item in l_dicResponseData) {
                if (item.Key == FLOPPY_RESPONSE_FIELDS_ECHO.RESPONSE_CODE.ToString())
                    l_strResponseCode = item.Value;
                else if (item.Key == FLOPPY_RESPONSE_FIELDS_ECHO.STATUS.ToString())
                    l_v = item.Value;
            }

            return ResponseMessage.Parse(ref l_strResponseCode);
        }

        /// <summary>
        /// 재기동 요청
        /// </summary>
        public bool bRestart () {
            // Unauthorized callers get false without a restart request being sent or the manager
            // being reinitialized.
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> l_dicRequestData = new Dictionary<string, string>();

            Dictionary<string, string> l_dicResponseData;
            ResponseCode l_enumFloppyResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                FLOPPY_MESSAGE_TYPES.RESTART,
                l_dicRequestData,
                out l_dicResponseData,
                out l_enumFloppyResponseCode,
                TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(l_enumFloppyResponseCode);

            // Only RESPONSE_CODE is read from the restart reply; any other fields are ignored.
            string l_strResponseCode = string.Empty;
            foreach (var item in l_dicResponseData) {
                if (item.Key == FLOPPY_RESPONSE_FIELDS_RESTART.RESPONSE_CODE.ToString())
                    l_strResponseCode = item.Value;
            }

            // vInitialize runs whenever the transport succeeded, whatever the response code says;
            // a transport failure returns earlier and skips it.
            vInitialize();
            return ResponseMessage.Parse(ref l_strResponseCode);
        }

        /// <summary>
        /// Static polling loop: each pass checks m_xThreadSendEcho.IsAlive, returns as soon as it
        /// is false, and otherwise sends an echo through a new manager named by a fresh Guid, then
        /// waits five seconds.
        /// </summary>
        private static void SendEcho() {
            while (true) {
                if (m_xThreadSendEcho.IsAlive) {
                    Guid l_guidLogId = Guid.NewGuid();
                    // A new manager is created each cycle, and the loop continues regardless of
                    // the echo result.
                    bool l_bFloppyImp = new FiscalBoardManager(l_guidLogId.ToString()).bEcho();
                    System.Threading.Thread.Sleep(5000);
                }
                else
                    return;
            }
        }

        /// <summary>
        /// Polls the tamper switch for as long as m_xThread.IsAlive is true; it sleeps before each
        /// poll, so the first check happens five seconds after start.
        /// </summary>
        public static void CheckTamperSwitch () {
            while (m_xThread.IsAlive) {
                System.Threading.Thread.Sleep(5000);
                Guid l_guidLogId = Guid.NewGuid();
                // bTamperSwitch writes straight into the static fields m_bMeshDetected and
                // m_bTamperDetected, which the edge logic below then adjusts before publishing.
                bool l_bFloppyImp = new FiscalBoardManager(l_guidLogId.ToString()).bTamperSwitch(out m_bMeshDetected, out m_bTamperDetected);
                if (l_bFloppyImp) {
                    // A mesh detection is published only when it shows on two consecutive
                    // successful polls: the first hit is cleared and remembered in
                    // m_bMeshDetectedOld. For polls true, true, false, true the published values
                    // are false, true, false, false.
                    if (!m_bMeshDetectedOld && m_bMeshDetected) {
                        m_bMeshDetected = false;
                        m_bMeshDetectedOld = true;
                    }
                    else if (!m_bMeshDetected) {
                        // A successful poll that reports no mesh resets the memory, so the next
                        // detection again needs two polls in a row.
                        m_bMeshDetectedOld = false;
                    }

                    // Tamper detection uses the same two-poll rule with m_bTamperDetectedOld.
                    if (!m_bTamperDetectedOld && m_bTamperDetected) {
                        m_bTamperDetected = false;
                        m_bTamperDetectedOld = true;
                    }
                    else if (!m_bTamperDetected) {
                        m_bTamperDetectedOld = false;
                    }
                }
                else {
                    // A failed poll publishes both flags as false but leaves the Old flags as they
                    // were, so a detect, failure, detect sequence publishes true on the second
                    // detect.
                    m_bMeshDetected = false;
                    m_bTamperDetected = false;
                }

                // Both flags are copied to the FloppyKeys singleton on every cycle, failed polls
                // included.
                FloppyKeys.xGetInstance().bMeshDetected = m_bMeshDetected;
                FloppyKeys.xGetInstance().bTamperDetected = m_bTamperDetected;
            }
        }

        /// <summary>
        /// F/Board 상태 닫기
        /// </summary>
        public void Dispose() {
            // The null check and the reset to null make repeated Dispose calls harmless.
            if (m_iFloppyCommunication != null) {
                m_iFloppyCommunication.Dispose();
                m_iFloppyCommunication = null;
            }
        }

        /// <summary>
        /// 화면 확인
        /// </summary>
        /// <param name="prm_out_enumScreen">
        /// 0x10: 대기 (Waiting)
        /// 0x20: 판매 (Sales) (영업 개시 이후에만 응답)
        /// 0x21: 참여 (Training)
        /// 0xB0: 준비 작업 Z-Report (Before making Z-Report)
        /// 0xB1: 기간 분류 Z-Report (Periodic Z-Report)
        /// 0xB2: 분류 Z-Report (Z-Report)
        /// 0xB3: 기간 집계 Z-Report (Periodic Total Z-Report)
        /// 0xB4: 집계 Z-Report (Total Z-Report)
        /// 0xB5: 임시 집계 Z-Report (X-Report)
        /// 0xD0: 과거 레포트 확인 (View old periodic report)
        /// 0xT0: 테스트모드 (Test mode)
        /// 0xE0: 오류 (Error)
        /// </param>
        public bool bGetScreen(out ENUM_SCREEN prm_out_enumScreen)
        {
            // NONE remains the screen value when authorization or communication fails or the reply
            // has no SCREEN_NO field.
            prm_out_enumScreen = ENUM_SCREEN.NONE;
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> l_dicRequestData = new Dictionary<string, string>();

            Dictionary<string, string> l_dicResponseData;
            ResponseCode l_enumFloppyResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                FLOPPY_MESSAGE_TYPES.GET_SCREEN,
                l_dicRequestData,
                out l_dicResponseData,
                out l_enumFloppyResponseCode,
                TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(l_enumFloppyResponseCode);

            string l_strResponseCode = string.Empty;
            foreach (var item in l_dicResponseData)
            {
                // SCREEN_NO is read with int.Parse as decimal text, which throws on non-numeric
                // text; the enum cast does not check that the number is a defined member.
                if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_SCREEN.RESPONSE_CODE.ToString())
                    l_strResponseCode = item.Value;
                else if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_SCREEN.SCREEN_NO.ToString())
                    prm_out_enumScreen = (ENUM_SCREEN)int.Parse(item.Value);
            }

            return ResponseMessage.Parse(ref l_strResponseCode);
        }

        /// <summary>
        /// 영수증 확인
        /// </summary>
        /// <param name="prm_strDocumentGUID">취소된 경우 취소된 영수증의 전표 일련번호</param>
        /// <param name="prm_out_enumDocumentType">전표 종류</param>
        /// <param name="prm_out_enumSubDocumentType">전표 세부구분</param>
        /// <param name="prm_out_strDocumentGUID">전표 일련번호</param>
        /// <returns>결과가 Response Code 0x01일 경우 true.</returns>
        public bool bGetDocumentType(string prm_strDocumentGUID,
            out ENUM_DOCUMENT_TYPE prm_out_enumDocumentType, out ENUM_SUB_DOCUMENT_TYPE prm_out_enumSubDocumentType,
            out string prm_out_strDocumentGUID)
        {
            // These defaults remain for any field the reply omits and for every early return.
            prm_out_enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;
            prm_out_enumSubDocumentType = ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;
            prm_out_strDocumentGUID = string.Empty;
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> l_dicRequestData = new Dictionary<string, string>();

            // The GUID field is sent only when the argument is non-blank after trimming; a null
            // argument throws at Trim before anything is sent.
            if (prm_strDocumentGUID.Trim() != string.Empty)
                l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_GET_DOCUMENT_TYPE.DOCUMENT_GUID.ToString(), prm_strDocumentGUID);

            Dictionary<string, string> l_dicResponseData;
            ResponseCode l_enumFloppyResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                FLOPPY_MESSAGE_TYPES.GET_DOCUMENT_TYPE,
                l_dicRequestData,
                out l_dicResponseData,
                out l_enumFloppyResponseCode,
                TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(l_enumFloppyResponseCode);

            string l_strResponseCode = string.Empty;
            foreach (var item in l_dicResponseData)
            {
                // The type fields are read with int.Parse and cast without range checks, so
                // non-numeric text throws and unknown numbers pass through as undefined enum
                // values.
                if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE.RESPONSE_CODE.ToString())
                    l_strResponseCode = item.Value;
                else if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE.DOCUMENT_TYPE.ToString())
                    prm_out_enumDocumentType = (ENUM_DOCUMENT_TYPE)int.Parse(item.Value);
                else if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE.SUB_DOCUMENT_TYPE.ToString())
                    prm_out_enumSubDocumentType = (ENUM_SUB_DOCUMENT_TYPE)int.Parse(item.Value);
                else if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE.DOCUMENT_GUID.ToString())
                    prm_out_strDocumentGUID = Converter.strHexStringToStr(item.Value);
            }

            return ResponseMessage.Parse(ref l_strResponseCode);
        }

        /// <summary>
        /// 부가세율 확인
        /// </summary>
        /// <param name="prm_iVatId">부가세율 구분 번호</param>
        /// <param name="prm_out_xVatEntry">부가세율 데이터</param>
        /// <returns>결과가 Response Code 0x01일 경우 true.</returns>
        public bool bGetVat(int prm_iVatId, out VatEntry prm_out_xVatEntry)
        {
            // The entry is created up front with the requested id, so the caller gets an object
            // carrying that id even when the call fails.
            prm_out_xVatEntry = new VatEntry { iVatId = prm_iVatId };
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> l_dicRequestData = new Dictionary<string, string>();
            // The VAT id is sent as decimal text, so 3 becomes "3".
            l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_GET_VAT.VAT_ID.ToString(), string.Format("{0}", prm_iVatId));

            Dictionary<string, string> l_dicResponseData;
            ResponseCode l_enumFloppyResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                FLOPPY_MESSAGE_TYPES.GET_VAT,
                l_dicRequestData,
                out l_dicResponseData,
                out l_enumFloppyResponseCode,
                TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(l_enumFloppyResponseCode);

            string l_strResponseCode = string.Empty;
            foreach (var item in l_dicResponseData)
            {
                // Only RESPONSE_CODE and RATE_OF_VAT are read; other reply fields are ignored.
                if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_VAT.RESPONSE_CODE.ToString())
                    l_strResponseCode = item.Value;
                else if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_VAT.RATE_OF_VAT.ToString())
                    prm_out_xVatEntry.decVatRate = Convert.ToDouble(item.Value) / 100;
            }

            return ResponseMessage.Parse(ref l_strResponseCode);
        }

        /// <summary>
        /// 부서 상태 확인
        /// </summary>
        /// <param name="prm_iDepartmentId">부서 번호</param>
        /// <returns>결과가 Response Code 0x01일 경우 true.</returns>
        public bool bGetDepartmentState(int prm_iDepartmentId) {
            // The department state starts inactive, so a reply without a DEPARTMENT_STATE field
            // yields false.
            bool l_bDepartmentState = false;
            if (!m_bFiscalBoardManagerIsAuthorized) return false;

            Dictionary<string, string> l_dicRequestData = new Dictionary<string, string>();
            // The department number is sent as decimal text, so 12 becomes "12".
            l_dicRequestData.Add(FLOPPY_REQUEST_FIELDS_GET_DEPARTMENT_STATE.DEPARTMENT_ID.ToString(), string.Format("{0}", prm_iDepartmentId));

            Dictionary<string, string> l_dicResponseData;
            ResponseCode l_enumFloppyResponseCode;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                FLOPPY_MESSAGE_TYPES.GET_DEPARTMENT_STATE,
                l_dicRequestData,
                out l_dicResponseData,
                out l_enumFloppyResponseCode,
                TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(l_enumFloppyResponseCode);

            string l_strResponseCode = string.Empty;
            foreach (var item in l_dicResponseData)
            {
                if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT_STATE.RESPONSE_CODE.ToString())
                    l_strResponseCode = item.Value;
                else if (item.Key == FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT_STATE.DEPARTMENT_STATE.ToString())
                    l_bDepartmentState = item.Value == "01" ? true : false;
            }

            // True when the board answers with success and the department is active.
            return ResponseMessage.Parse(ref l_strResponseCode) && l_bDepartmentState;
        }
    }
}
