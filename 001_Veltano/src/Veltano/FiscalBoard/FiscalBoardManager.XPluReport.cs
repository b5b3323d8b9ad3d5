/*
 * Sends two commands to the fiscal board over the floppy link: an X PLU report for a range of
 * product ids, and entry into Z mode with cashier and supervisor credentials. Both methods return
 * false at once when the manager is not authorized. Both hand the request to
 * m_iFloppyCommunication, and a failed exchange returns the result of
 * ResponseMessage.bCommunicationError. Otherwise they scan the reply for its response code, and
 * ResponseMessage.Parse of that code is the return value. The report builds a TLV request and
 * walks a TLV reply, collecting product entries and the Z, receipt and EJ counters into out
 * parameters; the Z-mode call uses string dictionaries both ways.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.GMP;
using Veltano.Floppy.DataModel;

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        public bool bXPluReport(int prm_iStartPluId, int prm_iEndPluId, int prm_iPrintReport, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNumber, out List<PluEntry> prm_out_xListPluEntry)
        {
            // The out values are set before any check, so the unauthorized and failed-exchange
            // returns hand back an empty list and zero counters.
            prm_out_xListPluEntry = new List<PluEntry>();
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;

            if (m_bFiscalBoardManagerIsAuthorized == false)
            {
                return false;
            }

            List<TLVDataObject> xListTLVRequestFields = new List<TLVDataObject>();
            // Ids are sent as zero-padded six-digit text, so 42 becomes "000042"; an id over
            // 999999 keeps all its digits, as in "1234567".
            xListTLVRequestFields.AddTLVData(FLOPPY_MESSAGE_TYPES.X_PLU_REPORT, FLOPPY_REQUEST_FIELDS_X_PLU_REPORT.START_PLU_ID, string.Format("{0,6:000000}", prm_iStartPluId));
            xListTLVRequestFields.AddTLVData(FLOPPY_MESSAGE_TYPES.X_PLU_REPORT, FLOPPY_REQUEST_FIELDS_X_PLU_REPORT.END_PLU_ID, string.Format("{0,6:000000}", prm_iEndPluId));
            // The print flag goes out as plain decimal text with no range check.
            xListTLVRequestFields.AddTLVData(FLOPPY_MESSAGE_TYPES.X_PLU_REPORT, FLOPPY_REQUEST_FIELDS_X_PLU_REPORT.PRINT_REPORT, string.Format("{0}", prm_iPrintReport));

            List<TLVDataObject> xListTLVResponseFields = null;

            ResponseMessage.RESPONSE_CODE xOutResponseCode = ResponseMessage.RESPONSE_CODE.EMPTY;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.X_PLU_REPORT, xListTLVRequestFields, out xListTLVResponseFields, out xOutResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return ResponseMessage.bCommunicationError(xOutResponseCode);
            }

            string strResponseCode = string.Empty;

            // On GMP3 version 2 the fields arrive nested under the first TLV object, so its
            // children replace the list; if that object has no children, the top-level list is
            // walked as is. First throws on an empty reply list.
            if(FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xListTLVResponseFields.First().xChildren.Count > 0)
            {
                xListTLVResponseFields = xListTLVResponseFields.First().xChildren;
            }

            // Tags that match none of the branches are ignored, and a repeated tag overwrites the
            // value taken from an earlier one.
            foreach (TLVDataObject xResponseData in xListTLVResponseFields)
            {
                if (xResponseData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.RESPONSE_CODE.GetStringValue())
                {
                    strResponseCode = xResponseData.strValue;
                }
                else if (xResponseData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.PLU_DATA.GetStringValue())
                {
                    // Only product blocks with at least seven children are read (the department is
                    // an eighth). Any other block is skipped with nothing reported, so the list can
                    // come back shorter than the range asked for.
                    if (xResponseData.xChildren.Count >= 7)
                    {
                        // Each field is found by its tag with First, which throws when a tag is
                        // missing, and int.Parse throws on non-numeric text; either exception
                        // leaves the method. A raw price of 1250 becomes a unit price of 12.5.
                        PluEntry xPluEntry = new PluEntry();
                        xPluEntry.iPluId = int.Parse(xResponseData.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.PLU_ID.GetStringValue()).First().strValue);
                        xPluEntry.strBarcode = xResponseData.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.BARCODE.GetStringValue()).First().strValue;
                        // The product name arrives as a hex string and is decoded to text here.
                        xPluEntry.strName = Converter.strHexStringToStr(xResponseData.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.PLU_NAME.GetStringValue()).First().strValue);
                        // The department may be absent, which leaves the default value; if it
                        // appears more than once, the last one wins.
                        foreach (TLVDataObject xDepartment in xResponseData.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.DEPARTMENT_ID.GetStringValue()))
                            xPluEntry.iDepartmentId = int.Parse(xDepartment.strValue);
                        // Price, quantity and VAT rate are parsed as whole integers; the price comes
                        // in hundredths, as in GET_PLU. A value with a decimal separator throws.
                        xPluEntry.decUnitPrice = int.Parse(xResponseData.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.PRICE.GetStringValue()).First().strValue) / 100d;
                        xPluEntry.decQuantityOfProduct = int.Parse(xResponseData.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.QUANTITY.GetStringValue()).First().strValue);
                        xPluEntry.iVatID = int.Parse(xResponseData.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.VAT_ID.GetStringValue()).First().strValue);
                        xPluEntry.decVatRate = int.Parse(xResponseData.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT_PLU_DATA.VAT_RATE.GetStringValue()).First().strValue);
                        prm_out_xListPluEntry.Add(xPluEntry);
                    }
                }
                else if (xResponseData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.Z_NUMBER.GetStringValue())
                {
                    // TryParse writes 0 when the text is not a number, so a bad counter reads as
                    // zero instead of throwing.
                    int.TryParse(xResponseData.strValue, out prm_out_iZNumber);
                }
                else if (xResponseData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.RECEIPT_NUMBER.GetStringValue())
                {
                    int.TryParse(xResponseData.strValue, out prm_out_iReceiptNumber);
                }
                else if (xResponseData.strTag == FLOPPY_RESPONSE_FIELDS_X_PLU_REPORT.EJ_NO.GetStringValue())
                {
                    int.TryParse(xResponseData.strValue, out prm_out_iEJNumber);
                }
            }

            // The list and counters keep whatever the reply filled even when the parsed response
            // code makes this return false.
            return ResponseMessage.Parse(ref strResponseCode);
        }

        public bool bEnterZMode(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword)
        {
            if (m_bFiscalBoardManagerIsAuthorized == false)
            {
                return false;
            }

            // Keys here are the enum names from ToString, unlike the GetStringValue tags in the
            // TLV report path; the passwords are passed on unchanged.
            Dictionary<string, string> xDictRequestFields = new Dictionary<string, string>();
            xDictRequestFields.Add(FLOPPY_REQUEST_FIELDS_Z_MODE.CASHIER_ID.ToString(), string.Format("{0}", prm_iCashierId));
            xDictRequestFields.Add(FLOPPY_REQUEST_FIELDS_Z_MODE.CASHIER_PASSWORD.ToString(), prm_strCashierPassword);
            xDictRequestFields.Add(FLOPPY_REQUEST_FIELDS_Z_MODE.SUPERVISOR_PASSWORD.ToString(), prm_strSupervisorPassword);

            Dictionary<string, string> xDictResponseFields = null;

            ResponseMessage.RESPONSE_CODE xOutResponseCode = ResponseMessage.RESPONSE_CODE.EMPTY;
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.Z_MODE, xDictRequestFields, out xDictResponseFields, out xOutResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
            {
                return ResponseMessage.bCommunicationError(xOutResponseCode);
            }

            string strResponseCode = string.Empty;

            // Only the response code is read from the reply; every other key is ignored, and a
            // later duplicate would overwrite an earlier one.
            foreach (KeyValuePair<string, string> xResponse in xDictResponseFields)
            {
                if (xResponse.Key == FLOPPY_RESPONSE_FIELDS_Z_MODE.RESPONSE_CODE.ToString())
                {
                    strResponseCode = xResponse.Value;
                }
            }

            return ResponseMessage.Parse(ref strResponseCode);
        }
    }
}
