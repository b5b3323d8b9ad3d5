/*
 * Provides the Floppy class's COM-visible report calls: Z reports, Z PLU reports and several
 * fiscal memory reports. Each public method first gives its out parameters default values. It then
 * checks that License reports authorization and, in every method except bFiscalMemorySalesReport,
 * that FloppyKeys is in screen mode 2. A failed check records the reason in
 * ResponseMessage.enumResponse and returns false. Otherwise the work passes to
 * m_xFiscalBoardManager, whose result is returned as it comes, except that bZReport scales two
 * cumulative amounts and bPreviousDailyMemoryReport answers without calling it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Management;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Veltano.Floppy.DataModel;
using Veltano.FiscalBoard;
using Veltano.CommonLibrary;

namespace Veltano.Floppy
{
    public partial class Floppy : IFloppy, IDisposable
    {
        #region internal structures
        /// <summary>
        /// Holds a model, a type and a serial number as strings behind plain properties. Being a
        /// struct, it is copied on assignment, so setting a property on a copy leaves the original
        /// unchanged.
        /// </summary>
        private struct HardDrive
        {
            private string model;
            private string type;
            private string serialNo;

            public string Model
            {
                get { return model; }
                set { model = value; }
            }

            public string Type
            {
                get { return type; }
                set { type = value; }
            }

            public string SerialNo
            {
                get { return serialNo; }
                set { serialNo = value; }
            }
        }
        #endregion

        #region Z REPORTS

        /// <summary>
        /// Gets Z Report
        /// </summary>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bZReport(out DailyMemoryEntry prm_out_xDailyMemoryEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber)
        {
            // The out parameters must be assigned before any return, so these null and zero values
            // are what a caller sees when a check fails.
            prm_out_xDailyMemoryEntry = null;
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;

            // Authorization is checked before screen mode, so an unauthorized caller gets
            // NEED_TO_AUTHORIZED even when the screen mode is also wrong.
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Any screen mode other than 2 is refused, with NEED_TO_ACTIVATE_Z_SCREEN_MODE as the
            // reason.
            if (FloppyKeys.xGetInstance().iScreenMode != 2)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE;
                return false;
            }

            // A false result from the board manager is passed straight on; no response code is set
            // here, and the out values are whatever the board manager assigned.
            if (m_xFiscalBoardManager.bZReport(out prm_out_xDailyMemoryEntry, out prm_out_iReceiptNumber, out prm_out_iZNumber) == false)
                return false;

            // Runs only after the board call succeeds. Both cumulative fields are divided by 100
            // before the entry reaches the caller, while every other field of the entry is left as
            // the board manager returned it.
            prm_out_xDailyMemoryEntry.decCumulativeTotal = prm_out_xDailyMemoryEntry.decCumulativeTotal / 100;
            prm_out_xDailyMemoryEntry.decCumulativeVat = prm_out_xDailyMemoryEntry.decCumulativeVat / 100;

            return true;
        }

        /// <summary>
        /// Gets Z PLU Report
        /// </summary>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bZPluReport(int prm_iStartPluId, int prm_iEndPluId, int prm_iPrintReport, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNumber, out List<PluEntry> prm_xListPluEntry)
        {
            // These defaults are what the caller receives if the authorization or screen mode
            // check fails.
            prm_xListPluEntry = null;
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 2)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE;
                return false;
            }

            // The callee must assign its out argument before returning normally, so this list is
            // replaced by whatever the board manager sets, on success and on failure alike.
            prm_xListPluEntry = new List<PluEntry>();

            // The PLU range and print flag are passed on without checking here; any validation
            // rests with the board manager.
            if (m_xFiscalBoardManager.bZPluReport(prm_iStartPluId, prm_iEndPluId, prm_iPrintReport, out prm_out_iZNumber, out prm_out_iReceiptNumber, out prm_out_iEJNumber, out prm_xListPluEntry) == false)
                return false;

            return true;
        }

        #endregion

        #region Fiscal Memory Reports

        /// <summary>
        /// Returns fiscal memory summary report.
        /// </summary>
        /// <param name="prm_iStartZNo">First Z Number</param>
        /// <param name="prm_iEndZNo">Last Z Number</param>
        /// <param name="prm_xFiscalMemoryEntry"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bFiscalMemorySummaryReport(int prm_iStartZNo, int prm_iEndZNo, out int prm_out_iZ_Number, out int prm_out_iReceipt_Number, out int prm_out_iEJ_No, out FiscalMemoryEntry prm_xFiscalMemoryEntry)
        {
            // The entry defaults to a new instance rather than null, so a caller gets an empty
            // object when a check fails.
            prm_out_iZ_Number = 0;
            prm_out_iReceipt_Number = 0;
            prm_out_iEJ_No = 0;
            prm_xFiscalMemoryEntry = new FiscalMemoryEntry();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 2)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE;
                return false;
            }

            //-- Date is dummy.
            return m_xFiscalBoardManager.bFiscalMemorySummaryReport(prm_iStartZNo, prm_iEndZNo, DateTime.MinValue, DateTime.MinValue, out prm_out_iZ_Number, out prm_out_iReceipt_Number, out prm_out_iEJ_No, out prm_xFiscalMemoryEntry);
        }

        /// <summary>
        /// Runs the same checks as the Z-number overload. The two overloads differ only in which
        /// pair of range arguments carries real values, with the other pair passed as zeros or
        /// DateTime.MinValue.
        /// </summary>
        [ComVisible(true)]
        public bool bFiscalMemorySummaryReport(DateTime prm_xStartDate, DateTime prm_xEndDate, out int prm_out_iZ_Number, out int prm_out_iReceipt_Number, out int prm_out_iEJ_No, out FiscalMemoryEntry prm_xFiscalMemoryEntry)
        {
            prm_out_iZ_Number = 0;
            prm_out_iReceipt_Number = 0;
            prm_out_iEJ_No = 0;
            prm_xFiscalMemoryEntry = new FiscalMemoryEntry();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 2)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE;
                return false;
            }

            //-- StartZNo & EndZNo is dummy
            return m_xFiscalBoardManager.bFiscalMemorySummaryReport(0, 0, prm_xStartDate, prm_xEndDate, out prm_out_iZ_Number, out prm_out_iReceipt_Number, out prm_out_iEJ_No, out prm_xFiscalMemoryEntry);
        }
        
        /// <summary>
        /// Gets All Fiscal Memory Zed records.
        /// </summary>
        /// <param name="prm_iStartZNo">First Z Number</param>
        /// <param name="prm_iEndZNo">Last Z Number</param>
        /// <param name="prm_xFiscalMemoryEntry"></param>
        /// <param name="prm_out_xListFiscalMemoryZEntry"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bFiscalMemoryReport(int prm_iStartZNo, int prm_iEndZNo, out FiscalMemoryEntry prm_xFiscalMemoryEntry, out List<FiscalMemoryZEntry> prm_out_xListFiscalMemoryZEntry)
        {
            // Unlike the date overload, which starts with empty objects, this one leaves both
            // outputs null when a check fails.
            prm_xFiscalMemoryEntry = null;
            prm_out_xListFiscalMemoryZEntry = null;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 2)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE;
                return false;
            }

            //-- Date is dummy.
            return m_xFiscalBoardManager.bFiscalMemoryReport(prm_iStartZNo, prm_iEndZNo, DateTime.MinValue, DateTime.MinValue, out prm_xFiscalMemoryEntry, out prm_out_xListFiscalMemoryZEntry);

        }

        /// <summary>
        /// Selects fiscal memory Z records by date. Both outputs start as empty objects, so a
        /// failed check returns false with an empty entry and an empty list rather than nulls.
        /// </summary>
        [ComVisible(true)]
        public bool bFiscalMemoryReport(DateTime prm_xStartDate, DateTime prm_xEndDate, out FiscalMemoryEntry prm_xFiscalMemoryEntry, out List<FiscalMemoryZEntry> prm_out_xListFiscalMemoryZEntry)
        {
            prm_xFiscalMemoryEntry = new FiscalMemoryEntry();
            prm_out_xListFiscalMemoryZEntry = new List<FiscalMemoryZEntry>();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 2)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE;
                return false;
            }

            //-- StartZNo & EndZNo is dummy.
            return m_xFiscalBoardManager.bFiscalMemoryReport(0, 0, prm_xStartDate, prm_xEndDate, out prm_xFiscalMemoryEntry, out prm_out_xListFiscalMemoryZEntry);
        }

        /// <summary>
        /// Only authorization is checked here; there is no screen mode check, so this report can
        /// run in any iScreenMode.
        /// </summary>
        [ComVisible(true)]
        public bool bFiscalMemorySalesReport(int prm_iZNumber, out int prm_out_iZNumber, out int prm_out_iReceipt_Number, out int prm_out_iEJ_No, out List<FiscalMemorySalesEntry> prm_xListFiscalMemorySalesEntry)
        {
            prm_out_iZNumber = 0;
            prm_out_iReceipt_Number = 0;
            prm_out_iEJ_No = 0;
            prm_xListFiscalMemorySalesEntry = new List<FiscalMemorySalesEntry>();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // The Z number is passed on unchecked. The lists and counters assigned above are
            // replaced by whatever the board manager sets.
            return m_xFiscalBoardManager.bFiscalMemorySalesReport(prm_iZNumber, out prm_out_iZNumber, out prm_out_iReceipt_Number, out prm_out_iEJ_No, out prm_xListFiscalMemorySalesEntry);
        }

        /// <summary>
        /// Returns an empty DailyMemory entry for the previous DailyMemory Report
        /// </summary>
        /// <param name="prm_iDailyMemoryIndex"></param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bPreviousDailyMemoryReport(int prm_iDailyMemoryIndex, out DailyMemoryEntry prm_xDailyMemory)
        {
            // Stays null if either check fails.
            prm_xDailyMemory = null;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 2)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE;
                return false;
            }

            // Success means only that both checks passed. The board manager is never called, and
            // the caller gets a freshly constructed entry.
            prm_xDailyMemory = new DailyMemoryEntry();
            return true;
        }

        /// <summary>
        /// Gets FiscalMemory by Month and Year values.
        /// </summary>
        /// <param name="prm_iMonth">Month value is between 1 and 12.</param>
        /// <param name="prm_iYear">Year value is between 2003 and Current Year.</param>
        /// <returns></returns>
        [ComVisible(true)]
        public bool bMonthlyFiscalMemoryReport(int prm_iMonth, int prm_iYear, out FiscalMemoryEntry prm_xFiscalMemoryEntry, out List<FiscalMemoryZEntry> prm_out_xListFiscalMemoryZEntry)
        {
            // Empty objects are returned if any check, including the month check, fails.
            prm_xFiscalMemoryEntry = new FiscalMemoryEntry();
            prm_out_xListFiscalMemoryZEntry = new List<FiscalMemoryZEntry>();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != 2)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_Z_SCREEN_MODE;
                return false;
            }

            // The month is checked after authorization and screen mode, so those errors take
            // priority. For example, 0 or 13 gives ERROR_ARGUMENT_INVALID, while 1 and 12 pass.
            // Only the month is range-checked here.
            if (prm_iMonth < 1 || prm_iMonth > 12)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.ERROR_ARGUMENT_INVALID;
                return false;
            }

            // The year is passed on as given, with no range check in this method.
            return m_xFiscalBoardManager.bMonthlyFiscalMemoryReport(prm_iMonth, prm_iYear, out prm_xFiscalMemoryEntry, out prm_out_xListFiscalMemoryZEntry);
        }

        #endregion
    }
}
