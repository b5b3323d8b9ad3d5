/*
 * Answers fiscal report requests. Each handler reads a request given as a field-name-to-value
 * dictionary, builds a new response dictionary keyed by the response enum names, and returns true.
 * The Z report is the only handler that changes shared state. It folds the daily totals into the
 * cumulative totals and reports both. It then passes the closed day to vSaveZReport, zeroes the
 * daily totals and receipt number, and advances the Z number. The fiscal memory handlers reply
 * from stored prop_...1 fields that none of these handlers change, and the PLU handler returns
 * only an acknowledgement.
 */
using System;
using System.Collections.Generic;
using static Veltano.DataTypes.Enums;

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        /***********************************************************
         * Event Name        : bZReport
         * Event Description : Daily Z Report event from FDM.
         * Date              : 10-02-2015
         * Parameters        : 
         * Return Value      : bool
         ***********************************************************/
        private bool bZReport(Dictionary<string, string> prm_xDictionaryRequestFields,
                               out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Nothing below sets this to false, so every Z report returns true.
            bool bResult = true;

            // Initialize
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            // Stays empty when the request has no PROCESS_NUMBER entry, and that empty value is
            // then echoed in the response.
            string strAN = string.Empty;
            // Dictionary keys are unique, so at most one pair can match and the loop only picks
            // out the process number.
            foreach (KeyValuePair<string, string> xPair in prm_xDictionaryRequestFields)
            {
                if (xPair.Key == FLOPPY_REQUEST_FIELDS_Z_REPORT.PROCESS_NUMBER.ToString())
                {
                    strAN = xPair.Value;
                }
            }

            // update the cumulative data
            prop_lCumulativeTotalAmount += prop_lDailyTotalAmount;
            // The cumulative totals are updated before the response is built, so the cumulative
            // fields include the day being closed. For example, a daily 1500 on top of a
            // cumulative 10000 reports TOTAL_AMOUNT 1500 and CUMULATIVE_TOTAL_AMOUNT 11500.
            prop_lCumulativeTotalVat += prop_lDailyTotalVat;

            //Set response fields
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.PROCESS_NUMBER.ToString(), strAN);
            // The response code is fixed at "0000" whatever the request holds. Dictionary.Add
            // throws on a repeated key, so each response enum name may be added only once.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.RESPONSE_CODE.ToString(), "0000");
            // Both dates come from the local clock at reply time, formatted as yyMMdd and
            // yyMMddHHmm, and neither is taken from the request.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.DAILY_START_DATE.ToString(), DateTime.Now.ToString("yyMMdd"));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.Z_START_DATE_TIME.ToString(), DateTime.Now.ToString("yyMMddHHmm"));
            // The receipt and Z numbers are read before the reset and increment further down, so
            // the reply carries the numbers of the Z being closed.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_iReceiptNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.Z_NUMBER.ToString(), string.Format("{0}", prop_iZNumber));
            // The daily totals are read here while they still hold the closing day's amounts.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_lDailyTotalAmount));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.VAT_AMOUNT.ToString(), string.Format("{0}", prop_lDailyTotalVat));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_lCumulativeTotalAmount));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_REPORT.CUMULATIVE_VAT_AMOUNT.ToString(), string.Format("{0}", prop_lCumulativeTotalVat));

            // The closed day is kept for GET_Z_REPORT and the monthly report.
            vSaveZReport();

            // daily amounts have been reported reset counters for the next day
            prop_lDailyTotalAmount = 0;
            // These are zeroed only after the response is built and vSaveZReport has run. Moving
            // the reset above the response would report zero daily amounts, and the next day's
            // totals start from nothing.
            prop_lDailyTotalVat = 0;

            // Reset the receipt number
            prop_iReceiptNumber = 0;

            // and advance the next report counter
            prop_iZNumber++;

            // Always true.
            return bResult;
        } //End of bZReport method

        /***********************************************************
         * Event Name        : bZPluReport
         * Event Description : Z Plu Report event from FDM.
         * Date              : 10-02-2015
         * Parameters        : 
         * Return Value      : bool
         ***********************************************************/
        private bool bZPluReport(Dictionary<string, string> prm_xDictionaryRequestFields,
                                 out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // No path sets this to false.
            bool bResult = true;

            // Initialize
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strAN = string.Empty;
            // Start and end PLU ids are picked out of the request alongside the process number.
            string strStartPluId = string.Empty;
            string strEndPluId = string.Empty;
            foreach (KeyValuePair<string, string> xPair in prm_xDictionaryRequestFields)
            {
                if (xPair.Key == FLOPPY_REQUEST_FIELDS_Z_PLU_REPORT.PROCESS_NUMBER.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_Z_PLU_REPORT.START_PLU_ID.ToString())
                {
                    strStartPluId = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_Z_PLU_REPORT.END_PLU_ID.ToString())
                {
                    strEndPluId = xPair.Value;
                }
            }

            //Set response fields
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT.PROCESS_NUMBER.ToString(), strAN);
            // The reply holds just two fields: the echoed process number and the fixed "0000"
            // code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_Z_PLU_REPORT.RESPONSE_CODE.ToString(), "0000");

            return bResult;
        } //End of bZPluReport method

        /***********************************************************
         * Event Name        : bFiscalMemorySummaryReport
         * Event Description : Fiscal Memory Summary Report event from FDM.
         * Date              : 10-02-2015
         * Parameters        : 
         * Return Value      : bool
         ***********************************************************/
        public bool bFiscalMemorySummaryReport(Dictionary<string, string> prm_xDictionaryRequestFields,
                                               out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // No path sets this to false.
            bool bResult = true;

            // Initialize
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strAN = string.Empty;
            foreach (KeyValuePair<string, string> xPair in prm_xDictionaryRequestFields)
            {
                if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.PROCESS_NUMBER.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.START_DATE.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.END_DATE.ToString())
                {
                    strAN = xPair.Value;
                }
            }
            
            //Set response fields
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.RESPONSE_CODE.ToString(), "0000");
            // Every value after the fixed code comes from the stored summary fields, which none of
            // these handlers change. Repeated calls therefore give the same reply until those
            // fields are set elsewhere.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.Z_NUMBER.ToString(), string.Format("{0}", prop_lFMSummaryReportZNumber1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_lFMSummaryReportReceiptNumber1));
            // For non-integer values, string.Format without a format provider follows the current
            // culture, so the decimal separator depends on the machine's regional settings.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.REVOLVING_TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportRevolvingTotalAmount1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.REVOLVING_VAT_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportRevolvingTotalVat1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.FIRST_Z_TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportFirstZTotal1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.FIRST_Z_VAT_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportFirstZVat1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.LAST_Z_TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportEndZTotal1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.LAST_Z_VAT_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportEndZVat1));
            // TOTAL_AMOUNT and VAT_AMOUNT here are read from the summary fields, not from
            // prop_lDailyTotalAmount or prop_lDailyTotalVat, so running a Z report does not change
            // them.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportTotalAmount1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.VAT_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportTotalVat1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.CUMULATIVE_TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportCumulativeTotal1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SUMMARY_REPORT.CUMULATIVE_VAT_AMOUNT.ToString(), string.Format("{0}", prop_dFMSummaryReportCumulativeVat1));

            return bResult;
        } //End of bFiscalMemorySummaryReport method

        /***********************************************************
         * Event Name        : bFiscalMemoryReport
         * Event Description : Fiscal Memory Report event from FDM.
         * Date              : 10-02-2015
         * Parameters        : 
         * Return Value      : bool
         ***********************************************************/
        public bool bFiscalMemoryReport(Dictionary<string, string> prm_xDictionaryRequestFields,
                                        out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // No path sets this to false.
            bool bResult = true;

            // Initialize
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strAN = string.Empty;
            foreach (KeyValuePair<string, string> xPair in prm_xDictionaryRequestFields)
            {
                if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.PROCESS_NUMBER.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.START_DATE.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.END_DATE.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.START_Z_NO.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.END_Z_NO.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.PROCESS_TIME.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_REPORT.PROCESS_DATE.ToString())
                {
                    strAN = xPair.Value;
                }
            }
            
            //Set response fields
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.RESPONSE_CODE.ToString(), "0000");
            // The values sent are read from the stored fiscal memory report fields. Unlike the
            // summary reply, this one adds the EJ number but has no first and last Z totals.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.Z_NUMBER.ToString(), string.Format("{0}", prop_lFMReportZNumber1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_lFMReportReceiptNumber1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.EJ_NO.ToString(), string.Format("{0}", prop_iFMReportEjNumber1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.VAT_AMOUNT.ToString(), string.Format("{0}", prop_dFMReportTotalVat1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_dFMReportTotalAmount1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.REVOLVING_VAT_AMOUNT.ToString(), string.Format("{0}", prop_dFMReportRevolvingTotalVat1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.REVOLVING_TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_dFMReportRevolvingTotalAmount1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.CUMULATIVE_VAT_AMOUNT.ToString(), string.Format("{0}", prop_dFMReportCumulativeVat1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_REPORT.CUMULATIVE_TOTAL_AMOUNT.ToString(), string.Format("{0}", prop_dFMReportCumulativeTotal1));

            return bResult;
        } //End of bFiscalMemoryReport method

        /***********************************************************
         * Event Name        : bFiscalMemorySalesReport
         * Event Description : Fiscal Memory Sales Report event from FDM.
         * Date              : 10-02-2015
         * Parameters        : 
         * Return Value      : bool
         ***********************************************************/
        public bool bFiscalMemorySalesReport(Dictionary<string, string> prm_xDictionaryRequestFields,
                                            out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // No path sets this to false.
            bool bResult = true;

            // Initialize
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strAN = string.Empty;
            foreach (KeyValuePair<string, string> xPair in prm_xDictionaryRequestFields)
            {
                if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SALES_REPORT.PROCESS_NUMBER.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SALES_REPORT.PROCESS_TIME.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SALES_REPORT.PROCESS_DATE.ToString())
                {
                    strAN = xPair.Value;
                }
                else if (xPair.Key == FLOPPY_REQUEST_FIELDS_FISCAL_MEMORY_SALES_REPORT.Z_NO.ToString())
                {
                    strAN = xPair.Value;
                }
            }
            
            //Set response fields
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.RESPONSE_CODE.ToString(), "0000");
            // The sales report reply carries only counters: the Z number, the receipt number and
            // the EJ number, with no amounts.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.Z_NUMBER.ToString(), string.Format("{0}", prop_lFMSalesReportZNumber1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.RECEIPT_NUMBER.ToString(), string.Format("{0}", prop_lFMSalesReportReceiptNumber1));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_FISCAL_MEMORY_SALES_REPORT.EJ_NO.ToString(), string.Format("{0}", prop_iFMSalesReportEjNumber1));

            return bResult;
        } //End of bFiscalMemorySalesReport method
    }
}
