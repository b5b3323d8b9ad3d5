/*
 * Answers fiscal-board requests locally, without a device: each handler reads string fields from a
 * request dictionary and builds a new response dictionary keyed by enum member names. Handlers
 * share instance state with the rest of the partial class. bStartDocument and bEndDocument open
 * and close a document through prop_enumDocumentType, which bNonFiscalReceiptFreeLine checks and
 * bGetDocumentType reports. bEjMode sets prop_enumLastScreen, which bGetScreen returns. The Z and
 * receipt counters only feed responses, and every handler returns true, so callers have to read
 * RESPONSE_CODE to tell acceptance from rejection.
 */
using System;
using System.Collections.Generic;
using Veltano.Floppy.DataModel;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Simulación del floppy
    /// </summary>
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        /// <summary>
        /// Ignores the request and always answers with the same fixed set of hardware
        /// identification fields and response code 0000. The out dictionary is created fresh on
        /// each call, so callers never share or accumulate entries between calls.
        /// </summary>
        private bool bGetHardwareInfo(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            //En el simulador siempre ok

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.RESPONSE_CODE.ToString(), "0000");
            // The serial and model values are literal constants, so repeated calls, and separate
            // instances, report identical hardware identity.
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.FISCAL_BOARD_SERIAL_MODEL.ToString(), "C83C6782DDC23391AB6B3290");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.FISCAL_MEMORY_SERIAL_MODEL.ToString(), "52FF6D065270515023092167");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.ELECTRONIC_JOURNAL_SERIAL_MODEL.ToString(), "8BF830DEDBEB4FDEF724552E");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.FISCAL_PRINTER_BRAND.ToString(), "PROFILO");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_INFO.FISCAL_PRINTER_MODEL.ToString(), "ABC12345");

            return bCorrect;
        }

        /// <summary>
        /// Field storage is delegated to m_xFiscalDataManager, so values written here are read back
        /// through strGetFiledValue from that same object.
        /// </summary>
        public void vSetFiledValue(string prm_strFiledName, string prm_strFieldValue)
        {
            m_xFiscalDataManager.vSetFiledValue(prm_strFiledName, prm_strFieldValue);
        }

        /// <summary>
        /// Reads through the same m_xFiscalDataManager that vSetFiledValue writes to; missing-name
        /// behaviour is whatever that object does.
        /// </summary>
        public string strGetFiledValue(string prm_strFiledName)
        {
            return m_xFiscalDataManager.strGetFiledValue(prm_strFiledName);
        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Opens a document: it parses DOCUMENT_TYPE into prop_enumDocumentType, advances the
        /// receipt counter and, for any type other than NONE, creates a new document GUID and
        /// returns it with the current Z and receipt numbers. The stored type stays set until
        /// bEndDocument clears it, and the free-line and document-type handlers depend on it.
        /// </summary>
        public bool bStartDocument(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            // If the request has no DOCUMENT_TYPE field, the parse below sees "0" and the document
            // type becomes the enum member with value 0.
            string strDocumentType = "0";

            // Dictionary keys are unique, so at most one entry can match and the loop only picks
            // that value out.
            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_START_DOCUMENT.DOCUMENT_TYPE.ToString())
                {
                    strDocumentType = Field.Value;
                }
            }

            // int.Parse throws FormatException on a non-numeric value and OverflowException
            // outside the int range, and the handler does not catch either. The cast to the enum
            // does not check whether the number is a defined member, so any integer is accepted
            // here.
            prop_enumDocumentType = (ENUM_DOCUMENT_TYPE)int.Parse(strDocumentType);

            // The counter advances before the type is checked, so a request answered with 0012
            // still moves prop_iReceiptNumber on by one. Example: at 7, a NONE request leaves 8,
            // and the next accepted document reports 9.
            prop_iReceiptNumber++;

            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                // A new GUID is generated and kept for each accepted document. The response
                // carries it after passing it through strTextToHex, not as the raw GUID text.
                prop_strDocumentGuid = Guid.NewGuid().ToString();
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.DOCUMENT_GUID.ToString(), strTextToHex(prop_strDocumentGuid));
                // string.Format("{0}") writes the counter in plain decimal with no padding, so a Z
                // number of 12 is sent as "12", not a fixed-width field.
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                // A NONE document type gets response code 0012 and no GUID, Z or receipt fields,
                // so callers cannot read those keys from a rejected response.
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_START_DOCUMENT.RESPONSE_CODE.ToString(), "0012");
            }

            return bCorrect;
        }

        /// <summary>
        /// Closes the current document by resetting the type to NONE, and reports the current Z and
        /// receipt numbers with code 0000. Neither counter is changed. The call succeeds even when
        /// no document is open, and request fields are not read.
        /// </summary>
        public bool bEndDocument(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            // After this reset, bNonFiscalReceiptFreeLine rejects lines and bGetDocumentType
            // reports NONE until bStartDocument opens another document.
            prop_enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_END_DOCUMENT.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_END_DOCUMENT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_END_DOCUMENT.RESPONSE_CODE.ToString(), "0000");

            return bCorrect;
        }

        /// <summary>
        /// Accepts a free text line only while a document is open, meaning bStartDocument set a
        /// type other than NONE and bEndDocument has not run since. It echoes the request's
        /// PROCESS_NUMBER in both outcomes. PROCESS_NUMBER falls back to an empty string when the
        /// request lacks it.
        /// </summary>
        public bool bNonFiscalReceiptFreeLine(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = String.Empty;
            string strLineInfo = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
                else if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.LINE_INFO.ToString())
                {
                    strLineInfo = Field.Value;
                }
            }

            // The only gate is the shared document type, so the document type itself is not
            // checked. Any open document type accepts the line.
            if (prop_enumDocumentType != ENUM_DOCUMENT_TYPE.NONE)
            {
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.RESPONSE_CODE.ToString(), "0000");
            }
            else
            {
                // When rejected, the response keeps the echoed process number and code 0012 but
                // leaves out the Z and receipt number keys.
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.PROCESS_NUMBER.ToString(), strProcessNumber);
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_NON_FISCAL_RECEIPT_FREE_LINE.RESPONSE_CODE.ToString(), "0012");
            }

            return bCorrect;
        }

        /// <summary>
        /// Checks a cashier login plus the supervisor password before switching the stored screen
        /// to EJ. CASHIER_ID selects which of four stored cashier passwords is compared. The result
        /// is reported only through RESPONSE_CODE: 0081 when the cashier password does not match,
        /// 0082 when the cashier matches but the supervisor does not, and 0000 when both match.
        /// </summary>
        private bool bEjMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;
            int intCashierId = 0;
            String strCashierPassword = String.Empty;
            String strSupervisorPassword = String.Empty;

            String strCheckpassword = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
                else if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EJ_MODE.CASHIER_ID.ToString())
                {
                    // A CASHIER_ID that is not numeric makes int.Parse throw, so the exception
                    // leaves the handler before any response field is added.
                    intCashierId = int.Parse(Field.Value);
                }
                else if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EJ_MODE.CASHIER_PASSWORD.ToString())
                {
                    strCashierPassword = Field.Value;
                }
                else if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EJ_MODE.SUPERVISOR_PASSWORD.ToString())
                {
                    strSupervisorPassword = Field.Value;
                }
            }

            // The process number goes into the response before any password check, so it is
            // present in every outcome.
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_SET_SUPERVISOR.PROCESS_NUMBER.ToString(), strProcessNumber);

            // Ids 1 to 4 map one-to-one to the four stored cashier passwords. Any other id leaves
            // the comparison value as the empty string it started with.
            switch (intCashierId)
            {
                case 1:
                    strCheckpassword = prop_strCashier1Password;
                    break;
                case 2:
                    strCheckpassword = prop_strCashier2Password;
                    break;
                case 3:
                    strCheckpassword = prop_strCashier3Password;
                    break;
                case 4:
                    strCheckpassword = prop_strCashier4Password;
                    break;
                default:
                    break;
            }

            // The cashier comparison comes first, so a request with both passwords wrong reports
            // 0081, never 0082. Both comparisons are exact, case-sensitive string equality.
            if (strCheckpassword == strCashierPassword)
            {
                if (prop_strSupervisorPassword == strSupervisorPassword)
                {
                    // Only this path changes the screen state, and it is what bGetScreen reports
                    // afterwards. Failed attempts leave the previous screen unchanged.
                    prop_enumLastScreen = ENUM_SCREEN.EJ;
                    prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_MODE.RESPONSE_CODE.ToString(), "0000");
                }
                else
                {
                    prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_MODE.RESPONSE_CODE.ToString(), "0082");
                }
            }
            else
            {
                prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_MODE.RESPONSE_CODE.ToString(), "0081");
            }

            return bCorrect;
        }

        /// <summary>
        /// Returns the electronic-journal summary as four groups: first and last sale, and first
        /// and last Z. Each group has a date, a time, a Z number and a receipt number. The request
        /// supplies only PROCESS_NUMBER, which is echoed back. All dates and times come from the
        /// local clock at the moment of the call, and all numbers are fixed placeholders.
        /// </summary>
        private bool bEjDetailMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EJ_DETAIL_REPORT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.RESPONSE_CODE.ToString(), "0000");

            //Hora micro
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_SALES_DATE.ToString(), DateTime.Now.ToString("yyMMdd"));
            // "yyMMdd" gives a six-digit year-of-century, month and day string, and "HHmmss" gives
            // six digits of 24-hour time, so 2:05:09 pm becomes "140509". Each field calls
            // DateTime.Now separately, not from one captured instant.
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_SALES_TIME.ToString(), DateTime.Now.ToString("HHmmss"));
            // The number fields are fixed five-character zero strings, unlike the unpadded
            // counters in the document handlers, and they do not follow prop_iZNumber or
            // prop_iReceiptNumber.
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_SALES_Z_NUMBER.ToString(), "00000");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_SALES_RECEIPT_NUMBER.ToString(), "00000");

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_SALES_DATE.ToString(), DateTime.Now.ToString("yyMMdd"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_SALES_TIME.ToString(), DateTime.Now.ToString("HHmmss"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_SALES_Z_NUMBER.ToString(), "00000");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_SALES_RECEIPT_NUMBER.ToString(), "00000");

            // The Z groups use the same clock-derived date and time and the same zero placeholders
            // as the sales groups, so all four groups describe one moment.
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_Z_DATE.ToString(), DateTime.Now.ToString("yyMMdd"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_Z_TIME.ToString(), DateTime.Now.ToString("HHmmss"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_Z_NUMBER.ToString(), "00000");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_FIRST_Z_RECEIPT_NUMBER.ToString(), "00000");

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_Z_DATE.ToString(), DateTime.Now.ToString("yyMMdd"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_Z_TIME.ToString(), DateTime.Now.ToString("HHmmss"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_Z_NUMBER.ToString(), "00000");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_DETAIL_REPORT.EJ_LAST_Z_RECEIPT_NUMBER.ToString(), "00000");

            return bCorrect;
        }

        /// <summary>
        /// Same pattern as bEjDetailMode but limited to the first and last sale groups, with no
        /// Z-report groups. The PROCESS_NUMBER is echoed, the code is 0000, dates and times come
        /// from the current clock, and numbers are zero placeholders.
        /// </summary>
        private bool bEjZDetailMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EJ_Z_DETAIL_REPORT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.RESPONSE_CODE.ToString(), "0000");

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_FIRST_SALES_DATE.ToString(), DateTime.Now.ToString("yyMMdd"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_FIRST_SALES_TIME.ToString(), DateTime.Now.ToString("HHmmss"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_FIRST_SALES_Z_NUMBER.ToString(), "00000");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_FIRST_SALES_RECEIPT_NUMBER.ToString(), "00000");

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_LAST_SALES_DATE.ToString(), DateTime.Now.ToString("yyMMdd"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_LAST_SALES_TIME.ToString(), DateTime.Now.ToString("HHmmss"));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_LAST_SALES_Z_NUMBER.ToString(), "00000");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_Z_DETAIL_REPORT.EJ_LAST_SALES_RECEIPT_NUMBER.ToString(), "00000");

            return bCorrect;
        }

        /// <summary>
        /// Acknowledges a receipt detail request by echoing PROCESS_NUMBER with code 0000. It
        /// returns no report data and changes no state.
        /// </summary>
        private bool bEjReceiptDetailMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_DETAIL_REPORT.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_RECEIPT_DETAIL_REPORT.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_RECEIPT_DETAIL_REPORT.RESPONSE_CODE.ToString(), "0000");

            return bCorrect;
        }

        /// <summary>
        /// Acknowledges a receipt copy request the same way, echoing PROCESS_NUMBER with code 0000
        /// and touching no shared state.
        /// </summary>
        private bool bEjReceiptCopy(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EJ_RECEIPT_COPY.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_RECEIPT_COPY.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_EJ_RECEIPT_COPY.RESPONSE_CODE.ToString(), "0000");

            return bCorrect;
        }

        /// <summary>
        /// Reports the screen last stored in prop_enumLastScreen, which bEjMode sets after a
        /// successful login, along with the echoed process number and code 0000.
        /// </summary>
        private bool bGetScreen(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_GET_SCREEN.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_SCREEN.PROCESS_NUMBER.ToString(), strProcessNumber);
            // The screen enum is sent as its underlying integer in plain decimal, so a member with
            // value 3 is sent as "3", not as its name.
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_SCREEN.SCREEN_NO.ToString(), string.Format("{0}", (int)prop_enumLastScreen));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_SCREEN.RESPONSE_CODE.ToString(), "0000");

            return bCorrect;
        }

        /// <summary>
        /// Reports the current document state: the type set by bStartDocument and cleared by
        /// bEndDocument, and whatever prop_enumSubDocumentType holds. Both are sent as plain
        /// decimal integers with the echoed process number and code 0000.
        /// </summary>
        private bool bGetDocumentType(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_GET_DOCUMENT_TYPE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE.PROCESS_NUMBER.ToString(), strProcessNumber);
            // While no document is open this carries the integer of ENUM_DOCUMENT_TYPE.NONE, which
            // is how a caller can tell that bEndDocument has run.
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE.DOCUMENT_TYPE.ToString(), string.Format("{0}", (int)prop_enumDocumentType));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE.SUB_DOCUMENT_TYPE.ToString(), string.Format("{0}", (int)prop_enumSubDocumentType));
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DOCUMENT_TYPE.RESPONSE_CODE.ToString(), "0000");

            return bCorrect;
        }

        /// <summary>
        /// Always reports department state "01" with code 0000, whatever the request holds; only
        /// PROCESS_NUMBER is read, to echo it.
        /// </summary>
        private bool bGetDepartmentState(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_GET_DEPARTMENT_STATE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT_STATE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT_STATE.DEPARTMENT_STATE.ToString(), "01");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DEPARTMENT_STATE.RESPONSE_CODE.ToString(), "0000");

            return bCorrect;
        }

        /// <summary>
        /// Always reports PLU state "01" with code 0000; like the department query, it reads only
        /// PROCESS_NUMBER and keeps no state.
        /// </summary>
        private bool bGetPluState(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_GET_PLU_STATE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_PLU_STATE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_PLU_STATE.PLU_STATE.ToString(), "01");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_PLU_STATE.RESPONSE_CODE.ToString(), "0000");

            return bCorrect;
        }

        /// <summary>
        /// Returns the stored prop_iDisplayBrightness as an unpadded decimal string, with the
        /// echoed process number and code 0000; nothing here changes the brightness value.
        /// </summary>
        private bool bGetDisplayBrightness(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_GET_DISPLAY_BRIGHTNESS.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DISPLAY_BRIGHTNESS.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DISPLAY_BRIGHTNESS.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_DISPLAY_BRIGHTNESS.DISPLAY_BRIGHTNESS.ToString(), string.Format("{0}", prop_iDisplayBrightness));

            return bCorrect;
        }

        /// <summary>
        /// Returns the stored prop_iPrinterIntensity as an unpadded decimal string, together with
        /// the echoed process number and code 0000, and leaves the value unchanged.
        /// </summary>
        private bool bGetPrinterIntensity(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool bCorrect = true;

            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            String strProcessNumber = String.Empty;

            foreach (KeyValuePair<string, string> Field in prm_xDictionaryRequestFields)
            {
                if (Field.Key == DataTypes.Enums.FLOPPY_REQUEST_FIELDS_GET_PRINTER_INTENSITY.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = Field.Value;
                }
            }

            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_PRINTER_INTENSITY.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_PRINTER_INTENSITY.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(DataTypes.Enums.FLOPPY_RESPONSE_FIELDS_GET_PRINTER_INTENSITY.PRINTER_INTENSITY.ToString(), string.Format("{0}", prop_iPrinterIntensity));

            return bCorrect;
        }
    }
}
