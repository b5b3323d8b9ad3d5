using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// No class interface is generated; COM clients reach these values only through
    /// IFiscalMemorySalesEntry.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class FiscalMemorySalesEntry : IFiscalMemorySalesEntry
    {
        /// <summary>
        /// Z number in FM
        /// </summary>
        [ComVisible(true)]
        public int iZNo { get; set; }
        /// <summary>
        /// Receipt number in FM XZ-DAILY REPORT
        /// </summary>
        [ComVisible(true)]
        public int iReceiptNo { get; set; }
        /// <summary>
        /// Z Document number in FM XZ-DAILY REPORT
        /// </summary>
        [ComVisible(true)]
        public int iEJNo { get; set; }
        /// <summary>
        /// Sales # in FM Z Report (z-document)
        /// </summary>
        [ComVisible(true)]
        public int iSalesNo { get { return m_iSalesNo; } set { m_iSalesNo = value; } }
        /// <summary>
        /// Curulative of the sales total 
        /// </summary>
        [ComVisible(true)]
        public decimal dCumulativeSalesTotal { get { return m_dCumulativeSalesTotal; } set { m_dCumulativeSalesTotal = value; } }
        /// <summary>
        /// Cumulative sales tax
        /// </summary>
        [ComVisible(true)]
        public decimal dCumulativeSalesTax { get { return m_dCumulativeSalesTax; } set { m_dCumulativeSalesTax = value; } }

        #region Private Members
        /// <summary>
        /// Counters and totals read as zero until set; decimal keeps currency amounts exact instead
        /// of rounding them as binary fractions.
        /// </summary>
        private int m_iSalesNo = 0;
        private decimal m_dCumulativeSalesTotal = 0;
        private decimal m_dCumulativeSalesTax = 0;
        #endregion
    }
}
