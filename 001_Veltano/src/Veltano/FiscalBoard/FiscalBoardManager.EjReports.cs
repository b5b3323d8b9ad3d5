/*
 * Asks the fiscal board, through m_iFloppyCommunication, for its tamper and mesh status, switches
 * it into EJ mode, reads EJ summary reports and requests EJ receipt reports and copies. Each
 * method first checks m_bFiscalBoardManagerIsAuthorized and returns false when it is not set. It
 * then builds a request, either as a string dictionary or as a TLV list, and sends it with the
 * matching send method. If the exchange fails, it returns
 * ResponseMessage.bCommunicationError(eResponse); otherwise it scans the reply for the response
 * code and any data fields. The final result always comes from ResponseMessage.Parse on that code.
 * The TLV readers also use the FloppyKeys singleton's GMP3 version to decide whether the reply
 * fields are nested one level deep.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.GMP;
using static Veltano.GMP.TLVParserV2;

#endregion

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Sends CONTROL_TAMPER_SWITCH with no fields and turns the reply's two status fields into
        /// booleans; the flags are filled even when the response code makes the method return
        /// false.
        /// </summary>
        public bool bTamperSwitch(out bool prm_out_bMeshDetected, out bool prm_out_bTamperDetected)
        {
            // Both flags start as true, so an unauthorized call, a failed exchange or a reply
            // without these fields reports mesh and tamper as detected.
            prm_out_bMeshDetected = true;
            prm_out_bTamperDetected = true;

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // The tamper query carries no request fields; an empty dictionary is still required by
            // the send method.
            Dictionary<string, string> xRequestData = new Dictionary<string, string>();

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponse;
            // On a failed exchange xResponseData is not read at all, and the result comes from the
            // communication error code instead of the board's response code.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.CONTROL_TAMPER_SWITCH,
                                                                       xRequestData, out xResponseData, out eResponse, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponse);

            //
            //Parse response
            //

            string strResponseCode = string.Empty;
            // Dictionary keys are matched against enum member names via ToString(), unlike the TLV
            // methods below, which match StringEnum string values.
            foreach (var xResponseItem in xResponseData)
            {
                if (xResponseItem.Key == FLOPPY_RESPONSE_FIELDS_CONTROL_TAMPER_SWITCH.RESPONSE_CODE.ToString())
                {
                    // If the reply has no RESPONSE_CODE key, strResponseCode stays empty and that
                    // empty string is what Parse receives.
                    strResponseCode = xResponseItem.Value;
                }
                else if (
                    xResponseItem.Key ==
                    FLOPPY_RESPONSE_FIELDS_CONTROL_TAMPER_SWITCH.MESH_DETECTED.ToString())
                {
                    // Only the exact value "00" clears the mesh flag; "01", an empty string or any
                    // other value leaves it true.
                    prm_out_bMeshDetected = (xResponseItem.Value == "00") ? false : true;
                }
                else if (
                    xResponseItem.Key ==
                    FLOPPY_RESPONSE_FIELDS_CONTROL_TAMPER_SWITCH.TAMPER_DETECTED.ToString())
                {
                    // This field uses the opposite mapping from the mesh field: only the exact
                    // value "01" clears the tamper flag, while "00" or any other value sets it to
                    // true.
                    prm_out_bTamperDetected = (xResponseItem.Value == "01") ? false : true;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Sends EJ_MODE as a TLV request carrying the cashier id and both passwords, and reports
        /// only whether the board accepted it.
        /// </summary>
        public bool bEnterEjScreen(int prm_iCashierId, string prm_strCashierPassword,
                                   string prm_strSupervisorPassword)
        {

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            List<TLVDataObject> xTLVDataToSend = new List<TLVDataObject>();

            // The cashier id is written with "{0}", plain decimal with no zero padding, so 7 is
            // sent as "7", unlike the four-digit numbers sent by the receipt methods.
            xTLVDataToSend.AddTLVData(FLOPPY_MESSAGE_TYPES.EJ_MODE,
                                      FLOPPY_REQUEST_FIELDS_EJ_MODE.CASHIER_ID,
                                      string.Format("{0}", prm_iCashierId));

            // The passwords are passed through exactly as given, with no formatting or length
            // check here.
            xTLVDataToSend.AddTLVData(FLOPPY_MESSAGE_TYPES.EJ_MODE,
                                      FLOPPY_REQUEST_FIELDS_EJ_MODE.CASHIER_PASSWORD,
                                      prm_strCashierPassword);

            xTLVDataToSend.AddTLVData(FLOPPY_MESSAGE_TYPES.EJ_MODE,
                                      FLOPPY_REQUEST_FIELDS_EJ_MODE.SUPERVISOR_PASSWORD,
                                      prm_strSupervisorPassword);

            List<TLVDataObject> xResponseList;
            ResponseMessage.RESPONSE_CODE eResponse;
            if (
                !m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(
                    FLOPPY_MESSAGE_TYPES.EJ_MODE, xTLVDataToSend, out xResponseList, out eResponse, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponse);

            //
            //Parse response
            //

            string strResponseCode = string.Empty;

            // With GMP3 version 2, the reply fields can arrive wrapped inside the first TLV
            // object, so when that object has children the list is replaced by them. First()
            // throws InvalidOperationException if the reply list is empty, because the version
            // test is evaluated first.
            if(FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xResponseList.First().xChildren.Count > 0)
            {
                xResponseList = xResponseList.First().xChildren;
            }

            // Only the response code is read from an EJ mode reply; all other tags are ignored.
            foreach (var xTLVData in xResponseList)
            {
                // TLV tags are compared with the StringEnum string value attached to the enum
                // member, not with the member name.
                if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_MODE.RESPONSE_CODE))
                {
                    strResponseCode = xTLVData.strValue;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);            
        }

        /// <summary>
        /// Reads EJ_DETAIL_REPORT and splits its flat tag list into four EjEntry records: the first
        /// and last sales entries and the first and last Z entries, each with a date, time, Z
        /// number and receipt number.
        /// </summary>
        public bool bEjDetailReport(out EjEntry prm_out_xEjEntryFirstSales, out EjEntry prm_out_xEjEntryLastSales, out EjEntry prm_out_xEjEntryFirstZ, out EjEntry prm_out_xEjEntryLastZ)
        {
            // All four outputs are new empty entries before the authorization check, so a caller
            // gets non-null objects even when the method returns false; fields missing from the
            // reply keep EjEntry's defaults.
            prm_out_xEjEntryFirstSales = new EjEntry();
            prm_out_xEjEntryLastSales = new EjEntry();
            prm_out_xEjEntryFirstZ = new EjEntry();
            prm_out_xEjEntryLastZ = new EjEntry();

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            // The detail report request has no fields.
            List<TLVDataObject> xRequestData = new List<TLVDataObject>();
          

            List<TLVDataObject> xResponseList;
            ResponseMessage.RESPONSE_CODE eResponse;
            if (
                !m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(
                    FLOPPY_MESSAGE_TYPES.EJ_DETAIL_REPORT, xRequestData, out xResponseList, out eResponse, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponse);

            //
            //Parse response
            //

            string strResponseCode = string.Empty;

            // This is the same version-2 unwrapping as in bEnterEjScreen: the children of the
            // first TLV replace the list when present.
            if(FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xResponseList.First().xChildren.Count > 0)
            {
                xResponseList = xResponseList.First().xChildren;
            }

            // Each tag is matched against the chain below, and the first match wins. Unknown tags
            // are skipped, and a tag that appears twice overwrites the earlier value.
            foreach (var xTLVData in xResponseList)
            {
                if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.RESPONSE_CODE))
                {
                    strResponseCode = xTLVData.strValue;
                }
                else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_SALES_DATE))
                {
                    // Date and time are stored as the raw strings from the board, with no parsing
                    // or validation.
                    prm_out_xEjEntryFirstSales.strDate = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_SALES_TIME))
                {
                    prm_out_xEjEntryFirstSales.strTime = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_SALES_Z_NUMBER))
                {
                    // Convert.ToInt32 turns "0012" into 12 and a null value into 0, but throws
                    // FormatException on a non-numeric value, which ends the parse with an
                    // exception instead of a false result.
                    prm_out_xEjEntryFirstSales.iZNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag ==
                    StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_SALES_RECEIPT_NUMBER))
                {
                    prm_out_xEjEntryFirstSales.iReceiptNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_SALES_DATE))
                {
                    // The last-sales fields follow the same pattern as the first-sales ones,
                    // filling the second output entry.
                    prm_out_xEjEntryLastSales.strDate = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_SALES_TIME))
                {
                    prm_out_xEjEntryLastSales.strTime = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_SALES_Z_NUMBER))
                {
                    prm_out_xEjEntryLastSales.iZNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag ==
                    StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_SALES_RECEIPT_NUMBER))
                {
                    prm_out_xEjEntryLastSales.iReceiptNumber = Convert.ToInt32(xTLVData.strValue);
                } else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_Z_DATE))
                {
                    // The first-Z and last-Z fields fill the third and fourth entries in the same
                    // way.
                    prm_out_xEjEntryFirstZ.strDate = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_Z_TIME))
                {
                    prm_out_xEjEntryFirstZ.strTime = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_Z_NUMBER))
                {
                    prm_out_xEjEntryFirstZ.iZNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag ==
                    StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_Z_RECEIPT_NUMBER))
                {
                    prm_out_xEjEntryFirstZ.iReceiptNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_Z_DATE))
                {
                    prm_out_xEjEntryLastZ.strDate = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_Z_TIME))
                {
                    prm_out_xEjEntryLastZ.strTime = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_Z_NUMBER))
                {
                    prm_out_xEjEntryLastZ.iZNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag ==
                    StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_Z_RECEIPT_NUMBER))
                {
                    prm_out_xEjEntryLastZ.iReceiptNumber = Convert.ToInt32(xTLVData.strValue);
                }
            }

            // The four entries stay filled even if the response code makes Parse return false.
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Reads EJ_Z_DETAIL_REPORT: first and last sales entries from flat tags, plus one EjEntry
        /// per EJ_DATA container in the reply.
        /// </summary>
        public bool bEjZDetailReport(out EjEntry prm_out_xEjEntryFirstSales, out EjEntry prm_out_xEjEntryLastSales, out List<EjEntry> prm_out_xListEjEntry)
        {
            prm_out_xEjEntryFirstSales = new EjEntry();
            prm_out_xEjEntryLastSales = new EjEntry();
            // The list starts empty and stays empty if the reply holds no usable EJ_DATA objects.
            prm_out_xListEjEntry = new List<EjEntry>();

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            List<TLVDataObject> xRequestData = new List<TLVDataObject>();
          

            List<TLVDataObject> xResponseList;
            ResponseMessage.RESPONSE_CODE eResponse;
            if (
                !m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(
                    FLOPPY_MESSAGE_TYPES.EJ_Z_DETAIL_REPORT, xRequestData, out xResponseList, out eResponse, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponse);

            //
            //Parse response
            //            
            string strResponseCode = string.Empty;

            // This is the same version-2 unwrapping of the first TLV's children as in the other
            // TLV readers.
            if(FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xResponseList.First().xChildren.Count > 0)
            {
                xResponseList = xResponseList.First().xChildren;
            }

            foreach (var xTLVData in xResponseList)
            {
                if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.RESPONSE_CODE))
                {
                    strResponseCode = xTLVData.strValue;
                }
                else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_DATA))
                {                                        
                    // Only an EJ_DATA object with exactly four children becomes an entry; one with
                    // more or fewer children is skipped without any error.
                    if (xTLVData.xChildren.Count == 4)
                    {
                        EjEntry xMyEjEntry = new EjEntry();

                        // Each child is found by its tag, so the order of the four children does
                        // not matter. If a tag is absent, for example when another tag appears
                        // twice, FirstOrDefault yields null and reading strValue throws
                        // NullReferenceException.
                        xMyEjEntry.strDate = xTLVData.xChildren.Where(xEJData => xEJData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_DATA_Z_DATE)).FirstOrDefault().strValue;
                        xMyEjEntry.strTime = xTLVData.xChildren.Where(xEJData => xEJData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_DATA_Z_TIME)).FirstOrDefault().strValue;
                        // int.Parse throws on a null value as well as on non-numeric text, whereas
                        // the flat fields use Convert.ToInt32, which maps null to 0. For example,
                        // "0005" becomes 5.
                        xMyEjEntry.iZNumber = int.Parse(xTLVData.xChildren.Where(xEJData => xEJData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_DATA_Z_NUMBER)).FirstOrDefault().strValue);
                        xMyEjEntry.iReceiptNumber = int.Parse(xTLVData.xChildren.Where(xEJData => xEJData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_DATA_Z_RECEIPT_NUMBER)).FirstOrDefault().strValue);

                        // Entries are appended in the order their EJ_DATA objects appear in the
                        // reply.
                        prm_out_xListEjEntry.Add(xMyEjEntry);
                    }
                }
                else if (xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_FIRST_SALES_DATE))
                {
                    // The flat first-sales and last-sales tags fill the two single entries exactly
                    // as in bEjDetailReport.
                    prm_out_xEjEntryFirstSales.strDate = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_FIRST_SALES_TIME))
                {
                    prm_out_xEjEntryFirstSales.strTime = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_FIRST_SALES_Z_NUMBER))
                {
                    prm_out_xEjEntryFirstSales.iZNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag ==
                    StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_FIRST_SALES_RECEIPT_NUMBER))
                {
                    prm_out_xEjEntryFirstSales.iReceiptNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_LAST_SALES_DATE))
                {
                    prm_out_xEjEntryLastSales.strDate = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_LAST_SALES_TIME))
                {
                    prm_out_xEjEntryLastSales.strTime = xTLVData.strValue;
                }
                else if (
                    xTLVData.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_LAST_SALES_Z_NUMBER))
                {
                    prm_out_xEjEntryLastSales.iZNumber = Convert.ToInt32(xTLVData.strValue);
                }
                else if (
                    xTLVData.strTag ==
                    StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_LAST_SALES_RECEIPT_NUMBER))
                {
                    prm_out_xEjEntryLastSales.iReceiptNumber = Convert.ToInt32(xTLVData.strValue);
                }                
            }

            // The list and entries are left filled whatever the response code says.
            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Asks the board for an EJ receipt detail report over a Z-number range or a Z date-time
        /// range, and returns only the response code's verdict.
        /// </summary>
        public bool bEjReceiptDetailReport(int prm_iStartZNumber, int prm_iEndZNumber, DateTime? prm_xStartDate, DateTime? prm_xEndDate)
        {

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestData = new Dictionary<string, string>();

            // The Z-number range wins whenever both numbers are non-zero, and 0 counts as not
            // given. The "{0:0000}" format pads to four digits, so 12 becomes "0012", while
            // numbers above 9999 keep all their digits.
            if (prm_iStartZNumber != 0 && prm_iEndZNumber != 0)
            {
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_DETAIL_REPORT.START_Z_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iStartZNumber));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_DETAIL_REPORT.END_Z_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iEndZNumber));
            }
            else if (prm_xStartDate.HasValue && prm_xEndDate.HasValue)
            {
                // The date range is used only when the Z-number pair is incomplete and both dates
                // are present. Each date is sent as ten digits: two-digit year, month, day, hour
                // and minute, with seconds dropped. If neither pair is complete, the request goes
                // out with no fields.
                xRequestData.Add(
                    FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_DETAIL_REPORT.START_Z_DATE_TIME.ToString(),
                    prm_xStartDate.Value.ToString("yyMMddHHmm"));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_DETAIL_REPORT.END_Z_DATE_TIME.ToString(),
                                 prm_xEndDate.Value.ToString("yyMMddHHmm"));
            }

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponse;
            if (
                !m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                    FLOPPY_MESSAGE_TYPES.EJ_RECEIPT_DETAIL_REPORT, xRequestData, out xResponseData, out eResponse, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponse);

            //
            //Parse response
            //

            string strResponseCode = string.Empty;
            // Only RESPONSE_CODE is read; the report itself is not returned through this method.
            foreach (var xResponseItem in xResponseData)
            {
                if (
                    xResponseItem.Key ==
                    FLOPPY_RESPONSE_FIELDS_EJ_RECEIPT_DETAIL_REPORT.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xResponseItem.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }


        /// <summary>
        /// Requests a copy of a single EJ receipt. It is selected by Z and receipt number, by
        /// date-time plus receipt number, or by date-time alone, tried in that order.
        /// </summary>
        public bool bEjReceiptCopy(int prm_iZNumber, int prm_iReceiptNumber, DateTime? prm_xReceiptDateTime)
        {

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestData = new Dictionary<string, string>();

            // The first mode needs both numbers non-zero and ignores the date even if one is
            // given.
            if (prm_iZNumber != 0 && prm_iReceiptNumber != 0)
            {
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY.Z_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iZNumber));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY.RECEIPT_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iReceiptNumber));
            }
            else if (prm_xReceiptDateTime.HasValue && prm_iReceiptNumber != 0)
            {
                // The second mode is reached only when the Z number is 0 and a receipt number and
                // date are present. The date goes out as six digits, yyMMdd, and the time as six
                // digits, HHmmss, in separate fields.
                xRequestData.Add(
                    FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY.RECEIPT_DATE.ToString(),
                    prm_xReceiptDateTime.Value.ToString("yyMMdd"));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY.RECEIPT_TIME.ToString(),
                                 prm_xReceiptDateTime.Value.ToString("HHmmss"));
                // In this mode the receipt number is padded to four digits as in the first mode,
                // so 3 becomes "0003".
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY.RECEIPT_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iReceiptNumber));
            }
            else if (prm_xReceiptDateTime.HasValue)
            {
                // The third mode covers a date with a zero receipt number, and also a non-zero Z
                // number paired with a zero receipt number. Without a date, such input sends an
                // empty request.
                xRequestData.Add(
                    FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY.RECEIPT_DATE.ToString(),
                    prm_xReceiptDateTime.Value.ToString("yyMMdd"));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY.RECEIPT_TIME.ToString(),
                                 prm_xReceiptDateTime.Value.ToString("HHmmss"));
            }

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponse;
            if (
                !m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                    FLOPPY_MESSAGE_TYPES.EJ_RECEIPT_COPY, xRequestData, out xResponseData, out eResponse, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponse);

            //
            //Parse response
            //

            string strResponseCode = string.Empty;
            // As with the other copy requests, only the response code is read back.
            foreach (var xResponseItem in xResponseData)
            {
                if (
                    xResponseItem.Key ==
                    FLOPPY_RESPONSE_FIELDS_EJ_RECEIPT_COPY.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xResponseItem.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }

        /// <summary>
        /// Requests copies of EJ receipts across a period, bounded either by Z and receipt numbers
        /// or by a Z date-time range.
        /// </summary>
        public bool bEjPeriodicReceiptCopy(int prm_iStartZNumber, int prm_iEndZNumber, int prm_iStartReceiptNumber, int prm_iEndReceiptNumber, DateTime? prm_xZStartDate, DateTime? prm_xZEndDate)
        {

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestData = new Dictionary<string, string>();

            // All four numbers must be non-zero for the number range. If any one of them is 0, the
            // method falls through to the date range, and with no dates the request is sent empty.
            if (prm_iStartZNumber != 0 && prm_iEndZNumber != 0 && prm_iStartReceiptNumber != 0 && prm_iEndReceiptNumber != 0)
            {
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.START_Z_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iStartZNumber));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.END_Z_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iEndZNumber));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.START_RECEIPT_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iStartReceiptNumber));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.END_RECEIPT_NUMBER.ToString(),
                                 string.Format("{0:0000}", prm_iEndReceiptNumber));
            }
            else if (prm_xZStartDate.HasValue && prm_xZEndDate.HasValue)
            {
                // Both dates use the same ten-digit year-to-minute form as the receipt detail
                // report.
                xRequestData.Add(
                    FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.START_Z_DATE_TIME.ToString(),
                    prm_xZStartDate.Value.ToString("yyMMddHHmm"));
                xRequestData.Add(FLOPPY_REQUEST_FIELDS_EJ_PERIODIC_RECEIPT_COPY.END_Z_DATE_TIME.ToString(),
                                 prm_xZEndDate.Value.ToString("yyMMddHHmm"));
            }

            Dictionary<string, string> xResponseData;
            ResponseMessage.RESPONSE_CODE eResponse;
            if (
                !m_iFloppyCommunication.bSendRequestAndReceiveResponse(
                    FLOPPY_MESSAGE_TYPES.EJ_PERIODIC_RECEIPT_COPY, xRequestData, out xResponseData, out eResponse, PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(eResponse);

            //
            //Parse response
            //

            string strResponseCode = string.Empty;
            // The result depends only on the RESPONSE_CODE field; other reply fields are ignored.
            foreach (var xResponseItem in xResponseData)
            {
                if (
                    xResponseItem.Key ==
                    FLOPPY_RESPONSE_FIELDS_EJ_PERIODIC_RECEIPT_COPY.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xResponseItem.Value;
                }
            }

            // An absent response code reaches Parse as an empty string, the same as in the other
            // methods here.
            return ResponseMessage.Parse(ref strResponseCode);
        }
    }
}
