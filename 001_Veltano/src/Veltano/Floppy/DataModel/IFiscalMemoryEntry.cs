/*
 * COM-visible snapshot of fiscal memory counters: Z, receipt and EJ numbers, revolving, first-Z,
 * end-Z, current and cumulative totals and VAT, a daily sales total and tax, an EJ sequence number
 * and a settable timestamp.
 */
namespace Veltano.Floppy.DataModel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IFiscalMemoryEntry
    {
        int iZNo { get; set; }

        int iReceiptNo { get; set; }

        int iEJNo { get; set; }

        double decRevolvingTotalAmount { get; set; }

        double decRevolvingVat { get; set; }

        int iRevolvingSalesReceiptCount { get; set; }

        double decFirstZTotal { get; set; }

        double decFirstZVat { get; set; }

        double decEndZTotal { get; set; }

        double decEndZVat { get; set; }

        double decTotalAmount { get; set; }

        double decTotalVat { get; set; }

        double decCumulativeTotalAmount { get; set; }

        double decCumulativeTotalVat { get; set; }

        /// <summary>
        /// Unlike the double amounts above, the daily sales total and tax are integral longs, so
        /// combining them with those amounts needs an explicit conversion.
        /// </summary>
        long lDailySalesTotal { get; set; }

        long lDailySalesTax { get; set; }

        int iEjSequenceNumber { get; set; }

        DateTime xDateTime { get; set; }
    }
}
