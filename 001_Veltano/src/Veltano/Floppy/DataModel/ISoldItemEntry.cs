/*
 * COM-visible sold item: PLU id, name, barcode, department, unit price and price limit, quantity,
 * VAT rate, discount amount, a percent discount-surcharge value with percent discount and
 * surcharge amounts, and an ENUM_SOLDITEM_STATUS stage of ORDER, SOLD or COMPLETED.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface ISoldItemEntry
    {
        int iPluId { get; set; }

        string strName { get; set; }

        string strBarcode { get; set; }

        int iDepartmentId { get; set; }

        double decUnitPrice { get; set; }

        double decPriceLimitation { get; set; }

        double decQuantityOfProduct { get; set; }

        double decVatRate { get; set; }

        double decDiscountAmount { get; set; }

        double decPercentDiscountSurcharge { get; set; }

        double decPercentDiscountAmount { get; set; }

        double decPercentSurchargeAmount { get; set; }

        ENUM_SOLDITEM_STATUS xSoldItemStatus { get; set; }
    }
}
