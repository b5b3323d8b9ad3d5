/*
 * Simulates the fiscal board's floppy message channel in memory, so no request leaves the process.
 * Each message type is answered by a handler in this partial class, which fills a dictionary of
 * response field names with fixed values. The constructor first seeds the stored screen mode, the
 * cashier defaults and the supervisor password through the class's field store. The TLV entry
 * point turns incoming TLVs into that dictionary form by reflecting over the per-message field
 * enums and routes them through the dictionary dispatcher. It then rebuilds the answer as tagged
 * TLVs, shaped by the GMP version setting. Enum member names, obtained with Enum.GetName, are the
 * shared key between the request side, the handlers and the response side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using Veltano.Floppy;
using static Veltano.DataTypes.Enums;
using Veltano.GMP;
using Veltano.Floppy.DataModel;

namespace Veltano.FiscalBoard
{
    partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        const int m_iHundredMultiple = 100;
        const int m_iThousandMultiple = 1000;

        FiscalDataManager m_xFiscalDataManager = null;

        public event EventHandler eventPaperOut;

        /// <summary>
        /// Restores simulator state from the field store. Screen mode follows whether a sale
        /// receipt was left open, the four cashiers are reset when the first name is not eight
        /// characters long, and an empty supervisor password becomes "0000".
        /// </summary>
        public FloppyCommunicationSim()
        {
            m_xFiscalDataManager = new FiscalDataManager();
            prop_enumLastScreen = ENUM_SCREEN.NONE;

            // An exception from any step leaves the remaining steps undone and is caught here, so
            // the object is still constructed.
            try
            {
                // Only the exact string "TRUE" counts as an open receipt. Any other value,
                // including null, gives screen mode 0. The mode is stored as the text "1" or "0".
                if (strGetFiledValue("IsSaleReceiptOpen") == "TRUE")
                    vSetFiledValue("ScreenMode", string.Format("{0}", 1));
                else
                    vSetFiledValue("ScreenMode", string.Format("{0}", 0));

                string strCashier1Name = strGetFiledValue("Cashier1Name");

                // Only cashier 1 is checked. A missing name, or a name of any length other than
                // eight, resets all four cashiers. An eight-character name leaves cashiers 2 to 4
                // as they are stored. Example: the default "KASIYER1" has eight characters, so
                // once written it survives the next start.
                if (strCashier1Name == null || strCashier1Name.Length != 8)
                {
                    for (int i = 1; i <= 4; i++)
                    {
                        // The names run from "KASIYER1" to "KASIYER4", each eight characters long
                        // so they pass the check above. Every password is set to "0000".
                        vSetFiledValue(string.Format("Cashier{0}Name", i), string.Format("KASIYER{0}", i));
                        vSetFiledValue(string.Format("Cashier{0}Password", i), "0000");
                    }
                }

                // Both null and "" count as unset here, and either one is replaced.
                if (String.IsNullOrEmpty(prop_strSupervisorPassword))
                {
                    prop_strSupervisorPassword = "0000";
                }

            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Flattens the TLV request into a map keyed by the field names the DICT path uses (the
        /// members of FLOPPY_REQUEST_FIELDS_&lt;type&gt;, found by their tags), passes it to
        /// bSendRequestAndReceiveResponse and hands the answer back as TLVs tagged from
        /// FLOPPY_RESPONSE_FIELDS_&lt;type&gt;, shaped as FloppyCommunication returns them: inside one
        /// envelope for GMP version 2, as a flat list for version 3. Unknown tags and names are
        /// skipped; a repeated tag keeps its first value. The message types with repeated groups
        /// are answered by bSendListRequest instead (FloppyCommunicationSim.Lists.cs).
        /// </summary>
        public bool bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES prm_enumMessageType, List<TLVDataObject> prm_xDictionaryRequestFields, out List<TLVDataObject> prm_xTLVResponseFields, out ResponseMessage.RESPONSE_CODE prm_outResponse,
                                                                    TLVParserV2.PARSER_TYPE prm_xParserType = TLVParserV2.PARSER_TYPE.PARSE_FLOPPY)
        {
            // On the list path this is set by bSendListRequest. Otherwise the dictionary
            // dispatcher's result overwrites it.
            bool a_bStatus = false;
            // The dispatcher also sets COMMUNICATION_ERROR, and the list path does not touch this
            // value, so the returned bool is what reports the outcome.
            prm_outResponse = ResponseMessage.RESPONSE_CODE.COMMUNICATION_ERROR;
            // The out list is non-null from the start. On the version 2 branch it becomes the
            // holder of the single envelope TLV.
            prm_xTLVResponseFields = new List<TLVDataObject>();
            // The list-shaped message types answer with their own TLVs (FloppyCommunicationSim.Lists.cs).
            List<TLVDataObject> a_xFields;
            // When bSendListRequest does not take the message (it returns false), a_xFields is
            // built below through the dictionary handlers.
            if (!bSendListRequest(prm_enumMessageType, prm_xDictionaryRequestFields, out a_xFields, out a_bStatus))
            {
                Dictionary<string, string> a_xResponseFields = new Dictionary<string, string>();
                Dictionary<string, string> a_xRequestFields = new Dictionary<string, string>();
                // Request fields are keyed by member names of the request enum, which are the
                // names the handlers would read.
                vAddRequestTLVToDictionary(prm_enumMessageType, a_xRequestFields, prm_xDictionaryRequestFields);

                // prm_xParserType is not passed on; PARSE_FLOPPY is used every time.
                a_bStatus = bSendRequestAndReceiveResponse(prm_enumMessageType, a_xRequestFields, out a_xResponseFields, out prm_outResponse, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY);

                // This is null when Enums has no response enum for the type. No field then gets a
                // tag and a_xFields stays empty, so the caller gets an empty flat list or an
                // envelope with no children.
                Type xResponseFields = xGetFieldsEnum(prm_enumMessageType, false);
                a_xFields = new List<TLVDataObject>();
                foreach (var a_xField in a_xResponseFields)
                {
                    // The lookup finds the enum member, a public static field, by exact name. A
                    // key with no matching member, or a member without a StringValueAttribute,
                    // produces no TLV. Example: bEcho's keys "STATUS" and "RESPONSE_CODE" are both
                    // looked up in FLOPPY_RESPONSE_FIELDS_ECHO.
                    FieldInfo xMember = xResponseFields == null ? null : xResponseFields.GetField(a_xField.Key);
                    StringValueAttribute xTag = xMember == null ? null : xMember.GetCustomAttribute<StringValueAttribute>();
                    if (xTag != null)
                        a_xFields.Add(xCreateTLV(xTag.strValue, a_xField.Value, xMember.IsDefined(typeof(TextValueAttribute), false)));
                }
            }

            // The FloppyKeys singleton decides the shape. VERSION3 returns the fields flat, and
            // any other version value takes the envelope branch.
            if (FloppyKeys.xGetInstance().iGMP3Version == (int)ENUM_GMP3_VERSION.VERSION3)
                prm_xTLVResponseFields = a_xFields;
            else
            {
                // The envelope's tag is the message type's string value and it is built from an
                // empty value. The response fields are attached beneath it as children.
                prm_xTLVResponseFields.Add(xCreateTLV(prm_enumMessageType.GetStringValue(), "", false));
                prm_xTLVResponseFields[0].xChildren = a_xFields;
            }

            return a_bStatus;
        }

        /// <summary>
        /// The name is built from the direction and the message type's enum name. Example: ECHO
        /// with prm_bIsRequest false gives "FLOPPY_RESPONSE_FIELDS_ECHO". Both public and
        /// non-public nested types of Enums are searched, and null is returned when none has that
        /// name.
        /// </summary>
        private static Type xGetFieldsEnum(FLOPPY_MESSAGE_TYPES prm_enumMessageType, bool prm_bIsRequest)
        {
            return typeof(Enums).GetNestedType(String.Format("FLOPPY_{1}_FIELDS_{0}", prm_enumMessageType, prm_bIsRequest ? "REQUEST" : "RESPONSE"), BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Adds each request TLV, children included, under its field name. Text fields are decoded
        /// to their text; the others keep their hex digits, which is how the DICT path passes numbers.
        /// </summary>
        private void vAddRequestTLVToDictionary(FLOPPY_MESSAGE_TYPES prm_enumMessageType, Dictionary<string, string> prm_xDictionary, List<TLVDataObject> prm_xTLVList)
        {
            // With no request enum the request contributes nothing, and the handler sees an empty
            // dictionary.
            Type xRequestFields = xGetFieldsEnum(prm_enumMessageType, true);
            if (xRequestFields == null)
                return;
            foreach (TLVDataObject a_xData in prm_xTLVList)
            {
                // Each TLV is read on its own, wrapped in a one-element array. A parent is read
                // before its children, so on a name clash the parent's value wins, and an earlier
                // sibling beats a later one.
                foreach (KeyValuePair<string, string> xField in xReadFields(new[] { a_xData }, xRequestFields))
                    if (!prm_xDictionary.ContainsKey(xField.Key))
                        prm_xDictionary.Add(xField.Key, xField.Value);
                // The same request enum is passed down, so nested tags are resolved against the
                // message's request fields at every depth of the TLV tree.
                if (a_xData.xChildren != null)
                    vAddRequestTLVToDictionary(prm_enumMessageType, prm_xDictionary, a_xData.xChildren);
            }
        }

        /// <summary>
        /// Text fields, and values that are not hex digits, go as text bytes; the others as the
        /// bytes their hex digits spell (odd length gets a leading 0), as the board sends them.
        /// </summary>
        private static TLVDataObject xCreateTLV(string prm_strTag, string prm_strValue, bool prm_bIsText)
        {
            // A null value is handled the same way as an empty one.
            string strValue = prm_strValue ?? string.Empty;
            // Uri.IsHexDigit accepts 0-9, a-f and A-F, and a single other character makes the
            // whole value text. Example: "OK" contains 'O' and goes as two text bytes, while
            // "0000" is hex and becomes two zero bytes.
            bool bIsHex = strValue.All(Uri.IsHexDigit);
            // Padding applies only to hex values that are not text fields. Example: "123" becomes
            // "0123", which gives the bytes 01 23 with length 2. Text fields keep their exact
            // characters.
            if (!prm_bIsText && bIsHex && strValue.Length % 2 != 0)
                strValue = "0" + strValue;
            TLVDataObject xTLV = new TLVDataObject();
            // The tag string is read as hex digits, as the StringValueAttribute values are passed
            // in.
            xTLV.baTag = Converter.HexToByteArray(prm_strTag);
            // Example: the 14-digit "12345678901234" becomes 7 bytes. Encoding.Default is the
            // system ANSI code page on .NET Framework and UTF-8 on .NET Core and later, so bytes
            // for non-ASCII text depend on the runtime.
            xTLV.baValue = (prm_bIsText || !bIsHex) ? Encoding.Default.GetBytes(strValue) : Converter.HexToByteArray(strValue);
            // The length is the byte count, not the character count: "0000" as hex gives 2, and
            // "OK" as text gives 2.
            xTLV.iLength = xTLV.baValue.Length;
            return xTLV;
        }

        /// <summary>
        /// Dispatches on the message type. The chosen handler builds the response dictionary, and
        /// its bool becomes the result. The request dictionary is passed to the handler unchanged.
        /// </summary>
        public bool bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES prm_enumMessageType, Dictionary<string, string> prm_xDictionaryRequestFields,
                                                                            out Dictionary<string, string> prm_xDictionaryResponseFields, out ResponseMessage.RESPONSE_CODE prm_outResponse,
                                                                            TLVParserV2.PARSER_TYPE prm_xParserType = TLVParserV2.PARSER_TYPE.PARSE_FLOPPY)
        {
            bool a_bStatus = false;
            prm_outResponse = ResponseMessage.RESPONSE_CODE.COMMUNICATION_ERROR;
            // The out dictionary is pre-assigned so it is set on every path. Every handler call
            // replaces it with the handler's own dictionary.
            prm_xDictionaryResponseFields = new Dictionary<string, string>();


            // Every case has the same shape: request dictionary in, fresh response dictionary and
            // status out. Adding a message type means adding a case and a handler with this
            // signature.
            switch (prm_enumMessageType)
            {
                // The coupling and key-exchange steps are answered with fixed values from the
                // handlers below. They never read the request fields.
                case FLOPPY_MESSAGE_TYPES.REQUEST_FOR_COUPLING:
                    a_bStatus = bRequestForCoupling(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING:
                    a_bStatus = bAuthenticateForCoupling(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST:
                    a_bStatus = bKeyExchange(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                // ECHO answers with a STATUS of "OK" together with a response code of "0000".
                case FLOPPY_MESSAGE_TYPES.ECHO:
                    a_bStatus = bEcho(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.RESTART:
                    a_bStatus = bRestart(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CONTROL_CHECK_DATA_INTEGRITY:
                    a_bStatus = bCheckDataIntegrity(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CONTROL_HARDWARE_INFO:
                    a_bStatus = bGetHardwareInfo(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SALES_MODE:
                    a_bStatus = bSaleMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.DEPARTMENT_SALES:
                    a_bStatus = bSaleDepartment(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.PLU_SALES:
                    a_bStatus = bSalePlu(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CANCEL_LAST_TRANSACTION:
                    a_bStatus = bCancelLastTransaction(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.DEPARTMENT_CANCEL:
                    a_bStatus = bDepartmentCancel(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.PLU_CANCEL:
                    a_bStatus = bPluCancel(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CANCEL_RECEIPT:
                    a_bStatus = bCancelReceipt(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.AMOUNT_DISCOUNT:
                    a_bStatus = bAmountDiscount(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SUB_TOTAL:
                    a_bStatus = bSubtotal(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.PERCENT_DISCOUNT_OR_SURCHARGE:
                    a_bStatus = bPercentDiscountOrSurcharge(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.PAYMENT:
                    a_bStatus = bPayment(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.FISCAL_RECEIPT_FREE_LINE:
                    a_bStatus = bFiscalReceiptFreeLine(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.START_DOCUMENT:
                    a_bStatus = bStartDocument(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.END_DOCUMENT:
                    a_bStatus = bEndDocument(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.NON_FISCAL_RECEIPT_FREE_LINE:
                    a_bStatus = bNonFiscalReceiptFreeLine(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.PLU_SALES_GIFT:
                    a_bStatus = bGiveGiftPlu(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_SCREEN:
                    a_bStatus = bGetScreen(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_DOCUMENT_TYPE:
                    a_bStatus = bGetDocumentType(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_DEPARTMENT_STATE:
                    a_bStatus = bGetDepartmentState(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_PLU_STATE:
                    a_bStatus = bGetPluState(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_DISPLAY_BRIGHTNESS:
                    a_bStatus = bGetDisplayBrightness(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_PRINTER_INTENSITY:
                    a_bStatus = bGetPrinterIntensity(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_CASHIER:
                    a_bStatus = bGetCashier(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_SUPERVISOR:
                    a_bStatus = bGetSupervisor(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_RECEIPT_LIMIT:
                    a_bStatus = bGetReceiptLimit(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_RECEIPT_HEADER:
                    a_bStatus = bGetRecieptHeader(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_RECEIPT_FOOTER:
                    a_bStatus = bGetRecieptFooter(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_IDLE_MESSAGE:
                    a_bStatus = bGetIdleMessage(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_COMPANY_INFO:
                    a_bStatus = bGetCompanyInfo(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_BARCODE:
                    a_bStatus = bGetBarcodeDefinition(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_DEPARTMENT:
                    a_bStatus = bGetDepartment(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_CURRENCY:
                    a_bStatus = bGetCurrency(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_VAT:
                    a_bStatus = bGetVat(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_PLU:
                    a_bStatus = bGetPlu(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_FISCAL_CODE_NUMBER:
                    a_bStatus = bGetFiscalCodeNumber(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_DATE_TIME:
                    a_bStatus = bGetDateTime(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_DISCOUNT_SURCHARGE_RATE:
                    a_bStatus = bGetDiscountSurchargeRate(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_LAST_RECEIPT_STATUS:
                    a_bStatus = bGetLastReceiptStatus(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.Z_MODE:
                    a_bStatus = bZMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.Z_REPORT:
                    a_bStatus = bZReport(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.Z_PLU_REPORT:
                    a_bStatus = bZPluReport(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_REPORT:
                    a_bStatus = bFiscalMemoryReport(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_SUMMARY_REPORT:
                    a_bStatus = bFiscalMemorySummaryReport(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_SALES_REPORT:
                    a_bStatus = bFiscalMemorySalesReport(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.X_MODE:
                    a_bStatus = bXMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.X_REPORT:
                    a_bStatus = bXReport(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.EJ_MODE:
                    a_bStatus = bEjMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.EJ_DETAIL_REPORT:
                    a_bStatus = bEjDetailMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.EJ_Z_DETAIL_REPORT:
                    a_bStatus = bEjZDetailMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.EJ_RECEIPT_DETAIL_REPORT:
                    a_bStatus = bEjReceiptDetailMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.EJ_RECEIPT_COPY:
                    a_bStatus = bEjReceiptCopy(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_REQUEST_CODE:
                    a_bStatus = bRequestCode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_MODE:
                    a_bStatus = bServiceScreen(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_COMPANY_INFO:
                    a_bStatus = bUpdateCompanyInfo(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_DATE_TIME:
                    a_bStatus = bUpdateDateTime(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_TRAINING_MODE:
                    a_bStatus = bChangeToTrainingMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_FISCAL_MODE:
                    a_bStatus = bChangeToFiscalMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_RECEIPT_LIMIT:
                    a_bStatus = bReceiptLimit(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_SOFTWARE_VERSION:
                    a_bStatus = bGetVersionInformation(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_TSM_CONFIGURATION:
                    a_bStatus = bTSMConnectionSettings(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_SET_APN:
                    a_bStatus = bApnExchange(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_DOWNLOAD_PARAMETERS:
                    a_bStatus = bParametersDownload(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_DELETE_LOGO:
                    a_bStatus = bDeleteLogo(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_SCRAPPING_FISCAL_MODULE:
                    a_bStatus = bScrappingFiscalModule(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_RESET_PASSWORDS:
                    a_bStatus = bResetPasswords(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_RESET_TO_FACTORY_MODE:
                    a_bStatus = bResetToFactoryMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_CHANGE_FISCAL_CERTIFICATE:
                    a_bStatus = bChangeFiscalCertificate(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_TAKEOVER_PROCESS:
                    a_bStatus = bTakeOverProcess(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_SOFTWARE_DOWNLOAD:
                    a_bStatus = bSoftwareDownload(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_CHANGE_EJ:
                    a_bStatus = bChangeEj(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_EVENT_LOG_LIST:
                    a_bStatus = bGetEventLogList(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_MODE:
                    a_bStatus = bSetMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_DISPLAY_BRIGHTNESS:
                    a_bStatus = bSetDisplayBrightness(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_PRINTER_INTENSITY:
                    a_bStatus = bSetPrinterIntensity(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_CASHIER:
                    a_bStatus = bSetCashier(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_DEPARTMENT:
                    a_bStatus = bSetDepartment(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_SUPERVISOR:
                    a_bStatus = bSetSupervisor(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_RECEIPT_HEADER:
                    a_bStatus = bSetRecieptHeader(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_RECEIPT_FOOTER:
                    a_bStatus = bSetRecieptFooter(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_IDLE_MESSAGE:
                    a_bStatus = bSetIdleMessage(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_BARCODE:
                    a_bStatus = bSetBarcode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_CURRENCY:
                    a_bStatus = bSetCurrency(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_VAT:
                    a_bStatus = bSetVat(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_PLU:
                    a_bStatus = bSetPLU(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_DISCOUNT_RATE:
                    a_bStatus = bSetDiscountRate(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_SURCHARGE_RATE:
                    a_bStatus = bSetSurchargeRate(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CHANGE_DOCUMENT_TYPE:
                    a_bStatus = bChangeDocumentType(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.REMOTE_END_DOCUMENT:
                    a_bStatus = bRemoteEndDocument(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.DEPARTMENT_SALES_GIFT:
                    a_bStatus = bGiveGiftDepartment(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CREDIT_PAYMENT_STATUS:
                    a_bStatus = bCreditPaymentStatus(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.INVOICE_COLLECTION:
                    a_bStatus = bInvoiceCollection(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.PRINTED_INVOICE:
                    a_bStatus = bPrintedInvoice(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.RECEIVED_ON_ACCOUNT:
                    a_bStatus = bReceivedOnAccount(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.PAID_OUT:
                    a_bStatus = bPaidOut(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.OPEN_CASH_DRAWER:
                    a_bStatus = bOpenCashDrawer(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.EJ_PERIODIC_RECEIPT_COPY:
                    a_bStatus = bEjPeriodicReceiptCopy(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_EJ_NO:
                    a_bStatus = bGetEJNo(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_PRINT_SOLDITEMS_BARCODE:
                    a_bStatus = bSetPrintSoldItemsBarcode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SET_PRINT_RECEIPT_BARCODE:
                    a_bStatus = bSetPrintReceiptBarcode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_TSM_CONNECTION:
                    a_bStatus = bGetTsmConnection(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_APN:
                    a_bStatus = bGetApn(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.GET_ECR_MODE:
                    a_bStatus = bGetEcrMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_SUMMARY_EVENT_LOG_LIST:
                    a_bStatus = bGetSummaryEventLogList(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_CASH_REGISTER_ACTIVE:
                    a_bStatus = bCashRegisterActive(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.SERVICE_AUTHORIZED_ACCESS:
                    a_bStatus = bAuthorizedAccess(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CONTROL_HARDWARE_TEST:
                    a_bStatus = bGetHardwareTest(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CONTROL_PRINTER_TEST:
                    a_bStatus = bPrinterTest(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.CONTROL_TAMPER_SWITCH:
                    a_bStatus = bTamperSwitch(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.TEST_MESSAGE:
                    a_bStatus = bTestMessage(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                case FLOPPY_MESSAGE_TYPES.ADMINISTRATION_SWITCH_NO_MODE:
                    a_bStatus = bSwitchNoMode(prm_xDictionaryRequestFields, out prm_xDictionaryResponseFields);
                    break;
                // A type without a case returns false with an empty dictionary, because a_bStatus
                // keeps its initial false.
                default:
                    prm_xDictionaryResponseFields = new Dictionary<string, string>();
                    break;
            }
            return a_bStatus;
        }

        /// <summary>
        /// The message type and the request are not read. The call succeeds every time with an
        /// empty response dictionary.
        /// </summary>
        public bool bSendAuthenticationRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES prm_enumMessageType, Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            return true;
        }
        
        /// <summary>
        /// Returns a fixed 14-digit password code and response code "0000", whatever the request
        /// holds. Only the member name "RESPONSE_CODE" goes into the dictionary, so on the TLV path
        /// that key is resolved against FLOPPY_RESPONSE_FIELDS_REQUEST_FOR_COUPLING, although the
        /// name is taken from the AUTHENTICATE_FOR_COUPLING enum.
        /// </summary>
        private bool bRequestForCoupling(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            // Through xCreateTLV the 14 digits become 7 bytes, unless the enum member is marked as
            // text.
            prm_xDictionaryResponseFields.Add(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_REQUEST_FOR_COUPLING), FLOPPY_RESPONSE_FIELDS_REQUEST_FOR_COUPLING.PASSWORD_CODE), "12345678901234");
            prm_xDictionaryResponseFields.Add(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING), FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.RESPONSE_CODE), "0000");
            return true;
        }
        /// <summary>
        /// Succeeds with no response fields, so the TLV path yields an empty list on version 3 and
        /// an envelope without children otherwise.
        /// </summary>
        private bool bAuthenticateForCoupling(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            return true;
        }
        /// <summary>
        /// Returns no key material, only response code "0000", and reports success for any request.
        /// </summary>
        private bool bKeyExchange(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool a_bStatus = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            prm_xDictionaryResponseFields.Add(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST), FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.RESPONSE_CODE), "0000");
            
            return a_bStatus;
        }

        /// <summary>
        /// The RESPONSE_CODE name is taken from the RESTART enum but matched by name against
        /// FLOPPY_RESPONSE_FIELDS_ECHO on the TLV path. "OK" is not hex, so it travels as text
        /// bytes.
        /// </summary>
        private bool bEcho(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool a_bStatus = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            prm_xDictionaryResponseFields.Add(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_ECHO), FLOPPY_RESPONSE_FIELDS_ECHO.STATUS), "OK");
            prm_xDictionaryResponseFields.Add(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_RESTART), FLOPPY_RESPONSE_FIELDS_RESTART.RESPONSE_CODE), "0000");

            return a_bStatus;
        }
        /// <summary>
        /// Nothing is restarted. The handler replies with response code "0000" and success for any
        /// request.
        /// </summary>
        private bool bRestart(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool a_bStatus = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            prm_xDictionaryResponseFields.Add(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_RESTART), FLOPPY_RESPONSE_FIELDS_RESTART.RESPONSE_CODE), "0000");

            return a_bStatus;
        }
        /// <summary>
        /// No data is examined. The handler reports response code "0000" and success, whatever the
        /// request holds.
        /// </summary>
        private bool bCheckDataIntegrity(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            bool a_bStatus = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            prm_xDictionaryResponseFields.Add(Enum.GetName(typeof(FLOPPY_RESPONSE_FIELDS_CONTROL_CHECK_DATA_INTEGRITY), FLOPPY_RESPONSE_FIELDS_CONTROL_CHECK_DATA_INTEGRITY.RESPONSE_CODE), "0000");

            return a_bStatus;

        }
    }
}
