/*
 * COM-visible PLU record: id, name, barcode, department link, usage flag, unit price and price
 * limit, stock, quantity, and VAT id with rate, with every numeric amount held as a double.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPluEntry
    {
        int iPluId { get; set; }

        string strName { get; set; }

        string strBarcode { get; set; }

        int iDepartmentId { get; set; }

        bool bIsUsed { get; set; }

        double decUnitPrice { get; set; }

        double decPriceLimitation { get; set; }

        double decStock { get; set; }

        double decQuantityOfProduct { get; set; }

        int iVatID { get; set; }

        double decVatRate { get; set; }
    }
}
