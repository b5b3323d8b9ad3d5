/*
 * COM-visible sales number with cumulative total and tax held as decimal rather than double.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IFiscalMemorySalesEntry
    {
        int iSalesNo { get; set; }

        decimal dCumulativeSalesTotal { get; set; }

        decimal dCumulativeSalesTax { get; set; }
    }
}
