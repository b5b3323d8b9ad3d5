/*
 * Requests three reports from the fiscal device over m_iFloppyCommunication: a Z PLU report, a
 * fiscal memory summary report and a fiscal memory report. Each method follows the same path. It
 * sets every out value to an empty default, returns false early when
 * m_bFiscalBoardManagerIsAuthorized is not set, builds the request fields, sends them, and walks
 * the reply tags into its out values. The final result comes from ResponseMessage.Parse of the
 * response-code text. Two methods use TLV object lists and check the FloppyKeys singleton's GMP3
 * version to decide whether the reply fields are nested. The summary report uses a flat
 * key-to-value dictionary instead.
 */
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.GMP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Data;
using Microsoft.Win32;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Class that provides high level API for communicating with fiscal printer
    /// </summary>
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Indicates Z PLU report
        /// </summary>
        public bool bZPluReport(int prm_iStartPluId, int prm_iEndPluId, int prm_iPrintReport, out int prm_out_iZNumber,
            out int prm_out_iReceiptNumber, out int prm_out_iEJNumber,
            out List<PluEntry> prm_out_xListPluEntry)
        {
            // C# requires every out value to be assigned before any return, so these defaults come
            // first. A caller that gets false from the authorization check or the send sees an
            // empty list and zeros.
            prm_out_xListPluEntry = new List<PluEntry>();
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;

            // Without authorization the device is never contacted and the method reports failure
            // directly.
            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            List<TLVDataObject> xRequestDataList = new List<TLVDataObject>();

            // PLU ids are written with at least six digits and zero-padded: 42 becomes "000042".
            // An id with more than six digits, such as 1234567, is written in full.
            xRequestDataList.AddTLVData(FLOPPY_MESSAGE_TYPES.Z_PLU_REPORT, FLOPPY_REQUEST_FIELDS_Z_PLU_REPORT.START_PLU_ID,
                string.Format("{0,6:000000}", prm_iStartPluId));
            xRequestDataList.AddTLVData(FLOPPY_MESSAGE_TYPES.Z_PLU_REPORT, FLOPPY_REQUEST_FIELDS_Z_PLU_REPORT.END_PLU_ID,
                string.Format("{0,6:000000}", prm_iEndPluId));
            // The print flag is sent as its plain decimal text with no padding.
            xRequestDataList.AddTLVData(FLOPPY_MESSAGE_TYPES.Z_PLU_REPORT, FLOPPY_REQUEST_FIELDS_Z_PLU_REPORT.PRINT_REPORT,
                string.Format("{0}", prm_iPrintReport));

            List<TLVDataObject> xResponseDataList;
            ResponseMessage.RESPONSE_CODE e_ResponseCode;

            // If the exchange fails, the reply list is not read at all, and the result comes from
            // bCommunicationError for the returned code.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.Z_PLU_REPORT,
                xRequestDataList, out xResponseDataList, out e_ResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(e_ResponseCode);


            // If no response-code tag arrives, this initial value is what reaches Parse at the
            // end.
            string strStatusFieldValue = string.Empty;

            // For GMP3 version 2, when the first reply object has children, the fields sit one
            // level down and that child list is scanned instead. Otherwise the top-level list is
            // used as is.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xResponseDataList.First().xChildren.Count > 0)
            {
                xResponseDataList = xResponseDataList.First().xChildren;
            }

            // Tags are compared one at a time and unknown tags are ignored. A repeated scalar tag
            // overwrites the earlier value, while every PLU_DATA tag can add one more entry.
            foreach (TLVDataObject xTLVDataObject in xResponseDataList)
            {
                if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT.RESPONSE_CODE.GetStringValue())
                {
                    strStatusFieldValue = xTLVDataObject.strValue;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT.PLU_DATA.GetStringValue())
                {

                    // Only PLU records with exactly seven children are read; any other count is
                    // skipped without error. Each field is found by its tag, so the children's
                    // order does not matter. If a tag is absent, First throws, and if its text is
                    // not an integer, int.Parse throws; either exception leaves this method.
                    if (xTLVDataObject.xChildren.Count == 7)
                    {
                        PluEntry xPluEntry = new PluEntry();
                        xPluEntry.iPluId = int.Parse(xTLVDataObject.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT_PLU_DATA.PLU_ID.GetStringValue()).First().strValue);
                        xPluEntry.strBarcode = xTLVDataObject.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT_PLU_DATA.BARCODE.GetStringValue()).First().strValue;
                        xPluEntry.strName = xTLVDataObject.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT_PLU_DATA.PLU_NAME.GetStringValue()).First().strValue;
                        // Price, quantity and VAT rate are parsed as whole integers and stored
                        // without scaling.
                        xPluEntry.decUnitPrice = int.Parse(xTLVDataObject.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT_PLU_DATA.PRICE.GetStringValue()).First().strValue);
                        xPluEntry.decQuantityOfProduct = int.Parse(xTLVDataObject.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT_PLU_DATA.QUANTITY.GetStringValue()).First().strValue);
                        xPluEntry.iVatID = int.Parse(xTLVDataObject.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT_PLU_DATA.VAT_ID.GetStringValue()).First().strValue);
                        xPluEntry.decVatRate = int.Parse(xTLVDataObject.xChildren.Where(xPLUData => xPLUData.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT_PLU_DATA.VAT_RATE.GetStringValue()).First().strValue);

                        // Entries are appended in the order the device sent them.
                        prm_out_xListPluEntry.Add(xPluEntry);
                    }

                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT.Z_NUMBER.GetStringValue())
                {
                    // TryParse sets the out value to 0 when the text is not an integer, which
                    // replaces any earlier value.
                    int.TryParse(xTLVDataObject.strValue, out prm_out_iZNumber);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT.RECEIPT_NUMBER.GetStringValue())
                {
                    int.TryParse(xTLVDataObject.strValue, out prm_out_iReceiptNumber);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT.EJ_NO.GetStringValue())
                {
                    int.TryParse(xTLVDataObject.strValue, out prm_out_iEJNumber);
                }
            }


            // Parse receives the status text by reference and decides the method's result, even
            // when PLU entries were collected.
            return ResponseMessage.Parse(ref strStatusFieldValue);
        }

        /// <summary>
        /// Indicates fiscal memory summary report
        /// </summary>
        public bool bFiscalMemorySummaryReport(int prm_iStartZNo, int prm_iEndZNo, DateTime prm_xStartDate, DateTime prm_xEndDate, out int prm_out_iZ_Number,
            out int prm_out_iReceipt_Number, out int prm_out_iEJ_No, out FiscalMemoryEntry prm_xFiscalMemoryEntry)
        {
            // Defaults are set before the early returns so that every out value is assigned on
            // every path.
            prm_out_iZ_Number = 0;
            prm_out_iReceipt_Number = 0;
            prm_out_iEJ_No = 0;
            prm_xFiscalMemoryEntry = new FiscalMemoryEntry();

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            Dictionary<string, string> xRequestFields = new Dictionary<string, string>();
            // A Z-number range is used only when both numbers are positive. A reversed range, for
            // example 10 to 5, returns false without sending anything.
            if (prm_iStartZNo > 0 && prm_iEndZNo > 0)
            {
                if (prm_iStartZNo > prm_iEndZNo)
                    return false;

                // Keys are the enum member names taken from ToString(), and the Z numbers are sent
                // unpadded.
                xRequestFields.Add(FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.START_Z_NO.ToString(), string.Format("{0}", prm_iStartZNo));
                xRequestFields.Add(FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.END_Z_NO.ToString(), string.Format("{0}", prm_iEndZNo));
            }
            else if (!prm_xStartDate.Equals(DateTime.MinValue)
                && !prm_xEndDate.Equals(DateTime.MinValue))
            {
                // Both dates use the invariant format yyMMddHHmm: two digits each for year, month,
                // day, hour and minute, ten characters in all, with seconds dropped.
                xRequestFields.Add(FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.START_DATE.ToString(), prm_xStartDate.ToString("yyMMddHHmm",
                      System.Globalization.CultureInfo.InvariantCulture));
                xRequestFields.Add(FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.END_DATE.ToString(), prm_xEndDate.ToString("yyMMddHHmm",
                    System.Globalization.CultureInfo.InvariantCulture));
            }


            Dictionary<string, string> xResponseFields;
            ResponseMessage.RESPONSE_CODE e_ResponseCode;

            // This report uses the dictionary form of the exchange, so the reply arrives as field
            // name to value with no nesting to unwrap.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_SUMMARY_REPORT,
                xRequestFields, out xResponseFields, out e_ResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(e_ResponseCode);

            string strStatusFieldValue = string.Empty;
            // Since the reply is a dictionary, each field name can appear at most once. Names with
            // no matching branch are ignored.
            foreach (KeyValuePair<string, string> xField in xResponseFields)
            {
                if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.RESPONSE_CODE.ToString())
                {
                    strStatusFieldValue = xField.Value;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.Z_NUMBER.ToString())
                {
                    // A Z, receipt or EJ number that is not an integer leaves its out value at 0,
                    // because TryParse assigns 0 on failure.
                    int.TryParse(xField.Value, out prm_out_iZ_Number);
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.RECEIPT_NUMBER.ToString())
                {
                    int.TryParse(xField.Value, out prm_out_iReceipt_Number);
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.EJ_NO.ToString())
                {
                    int.TryParse(xField.Value, out prm_out_iEJ_No);
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.REVOLVING_TOTAL_AMOUNT.ToString())
                {
                    // Every amount branch follows the same pattern: parse as double, then divide
                    // by 100. For example, "12345" becomes 123.45, and text that does not parse
                    // gives 0.
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    // Each amount field fills its own member of the single FiscalMemoryEntry
                    // returned to the caller.
                    prm_xFiscalMemoryEntry.decRevolvingTotalAmount = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.REVOLVING_VAT_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decRevolvingVat = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.FIRST_Z_TOTAL_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decFirstZTotal = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.FIRST_Z_VAT_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decFirstZVat = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.LAST_Z_TOTAL_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decEndZTotal = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.LAST_Z_VAT_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decEndZVat = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.TOTAL_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decTotalAmount = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.VAT_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decTotalVat = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.CUMULATIVE_TOTAL_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decCumulativeTotalAmount = dValue / 100;
                }
                else if (xField.Key == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.CUMULATIVE_VAT_AMOUNT.ToString())
                {
                    double dValue = 0;
                    double.TryParse(xField.Value, out dValue);
                    prm_xFiscalMemoryEntry.decCumulativeTotalVat = dValue / 100;
                }
            }
            // Even if amounts were filled, the result depends only on the response-code text.
            return ResponseMessage.Parse(ref strStatusFieldValue);
        }

        /// <summary>
        /// Indicates Fiscal memory
        /// </summary>
        public bool bFiscalMemoryReport(int prm_iStartZNo, int prm_iEndZNo, DateTime prm_xStartDate, DateTime prm_xEndDate,
            out FiscalMemoryEntry prm_xFiscalMemoryEntry, out List<FiscalMemoryZEntry> prm_out_xListFiscalMemoryZEntry)
        {
            // The entry and the Z list are created up front, so callers never receive null for
            // them, even on an early false.
            prm_xFiscalMemoryEntry = new FiscalMemoryEntry();
            prm_out_xListFiscalMemoryZEntry = new List<FiscalMemoryZEntry>();

            if (!m_bFiscalBoardManagerIsAuthorized)
                return false;

            List<TLVDataObject> xRequestDataList = new List<TLVDataObject>();
            // Range selection matches the summary report: a positive Z range wins, a reversed
            // range returns false, dates are used next, and otherwise no range field is sent.
            if (prm_iStartZNo > 0 && prm_iEndZNo > 0)
            {
                if (prm_iStartZNo > prm_iEndZNo)
                    return false;

                // Unlike the summary report, the fields are added as TLV objects tagged with this
                // message type.
                xRequestDataList.AddTLVData(FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_REPORT, FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.START_Z_NO,
                    string.Format("{0}", prm_iStartZNo));
                xRequestDataList.AddTLVData(FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_REPORT, FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.END_Z_NO,
                    string.Format("{0}", prm_iEndZNo));
            }
            else if (!prm_xStartDate.Equals(DateTime.MinValue)
                && !prm_xEndDate.Equals(DateTime.MinValue))
            {
                xRequestDataList.AddTLVData(FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_REPORT, FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.START_DATE,
                    prm_xStartDate.ToString("yyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture));
                xRequestDataList.AddTLVData(FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_REPORT, FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.END_DATE,
                    prm_xEndDate.ToString("yyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture));
            }

            List<TLVDataObject> xResponseDataList;
            ResponseMessage.RESPONSE_CODE e_ResponseCode;

            // On a communication failure the method returns the communication error, as the
            // other reports do.
            if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.FISCAL_MEMORY_REPORT,
                xRequestDataList, out xResponseDataList, out e_ResponseCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                return ResponseMessage.bCommunicationError(e_ResponseCode);

            string strStatusFieldValue = string.Empty;

            // The same version-2 unwrapping as the Z PLU report applies: nested children replace
            // the top-level list when present.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xResponseDataList.First().xChildren.Count > 0)
            {
                xResponseDataList = xResponseDataList.First().xChildren;
            }

            // Scalar tags fill the shared entry, and each Z data tag can add one row to the list.
            foreach (TLVDataObject xTLVDataObject in xResponseDataList)
            {
                if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.RESPONSE_CODE.GetStringValue())
                {
                    strStatusFieldValue = xTLVDataObject.strValue;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.Z_NUMBER.GetStringValue())
                {
                    // Convert.ToInt32 throws on text that is not an integer, so malformed Z,
                    // receipt or EJ numbers end the method with an exception instead of a 0.
                    prm_xFiscalMemoryEntry.iZNo = Convert.ToInt32(xTLVDataObject.strValue);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.RECEIPT_NUMBER.GetStringValue())
                {
                    prm_xFiscalMemoryEntry.iReceiptNo = Convert.ToInt32(xTLVDataObject.strValue);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.EJ_NO.GetStringValue())
                {
                    prm_xFiscalMemoryEntry.iEJNo = Convert.ToInt32(xTLVDataObject.strValue);
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.REVOLVING_TOTAL_AMOUNT.GetStringValue())
                {
                    // Amounts are parsed as double and divided by 100, as in the summary report.
                    // Text that does not parse yields 0.
                    double dValue = 0;
                    double.TryParse(xTLVDataObject.strValue, out dValue);
                    prm_xFiscalMemoryEntry.decRevolvingTotalAmount = dValue / 100;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.REVOLVING_VAT_AMOUNT.GetStringValue())
                {
                    double dValue = 0;
                    double.TryParse(xTLVDataObject.strValue, out dValue);
                    prm_xFiscalMemoryEntry.decRevolvingVat = dValue / 100;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.TOTAL_AMOUNT.GetStringValue())
                {
                    double dValue = 0;
                    double.TryParse(xTLVDataObject.strValue, out dValue);
                    prm_xFiscalMemoryEntry.decTotalAmount = dValue / 100;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.VAT_AMOUNT.GetStringValue())
                {
                    double dValue = 0;
                    double.TryParse(xTLVDataObject.strValue, out dValue);
                    prm_xFiscalMemoryEntry.decTotalVat = dValue / 100;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.CUMULATIVE_TOTAL_AMOUNT.GetStringValue())
                {
                    double dValue = 0;
                    double.TryParse(xTLVDataObject.strValue, out dValue);
                    prm_xFiscalMemoryEntry.decCumulativeTotalAmount = dValue / 100;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.CUMULATIVE_VAT_AMOUNT.GetStringValue())
                {
                    double dValue = 0;
                    double.TryParse(xTLVDataObject.strValue, out dValue);
                    prm_xFiscalMemoryEntry.decCumulativeTotalVat = dValue / 100;
                }
                else if (xTLVDataObject.strTag == FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.FISCAL_MEMORY_Z_DATA.GetStringValue())
                {

                    // Only Z rows with exactly five children are read; any other count is skipped.
                    // Each field is located by its tag, not by position.
                    if (xTLVDataObject.xChildren.Count == 5)
                    {
                        FiscalMemoryZEntry xFiscalMemoryZEntry = new FiscalMemoryZEntry();

                        // The Z date is kept as the raw text the device sent, with no date
                        // parsing.
                        xFiscalMemoryZEntry.strZDate = xTLVDataObject.xChildren.Where(xFiscalMemoryZ => xFiscalMemoryZ.strTag ==
                            FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_Z_DATE.GetStringValue()).FirstOrDefault().strValue.ToString();

                        // The Z number and EJ number are parsed with int.Parse, so non-numeric
                        // text throws out of the method.
                        xFiscalMemoryZEntry.iZNumber = int.Parse(xTLVDataObject.xChildren.Where(xFiscalMemoryZ => xFiscalMemoryZ.strTag ==
                            FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_Z_NUMBER.GetStringValue()).FirstOrDefault().strValue);

                        xFiscalMemoryZEntry.iEjNo = int.Parse(xTLVDataObject.xChildren.Where(xFiscalMemoryZ => xFiscalMemoryZ.strTag ==
                            FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_EJ_NO.GetStringValue()).FirstOrDefault().strValue);

                        // Both row amounts are parsed as decimal using the current culture, then
                        // scaled below.
                        decimal decTotalAmount = decimal.Parse(xTLVDataObject.xChildren.Where(xFiscalMemoryZ => xFiscalMemoryZ.strTag ==
                            FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_TOTAL_AMOUNT.GetStringValue()).FirstOrDefault().strValue);

                        decimal decVatAmount = decimal.Parse(xTLVDataObject.xChildren.Where(xFiscalMemoryZ => xFiscalMemoryZ.strTag ==
                            FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT_Z_DATA.FISCAL_MEMORY_Z_DATA_VAT_AMOUNT.GetStringValue()).FirstOrDefault().strValue);

                        // Row totals are divided by m_iHundredMultiple in decimal arithmetic,
                        // unlike the double-based scaling of the header amounts.
                        xFiscalMemoryZEntry.decZTotal = (decimal)decTotalAmount / (m_iHundredMultiple);
                        xFiscalMemoryZEntry.decZVat = (decimal)decVatAmount / (m_iHundredMultiple);


                        // Rows are kept in the order the device sent them.
                        prm_out_xListFiscalMemoryZEntry.Add(xFiscalMemoryZEntry);

                    }


                }
            }

            // The status text alone decides the result; the entry and the rows filled above are
            // returned either way.
            return ResponseMessage.Parse(ref strStatusFieldValue);
        }
    }
}
