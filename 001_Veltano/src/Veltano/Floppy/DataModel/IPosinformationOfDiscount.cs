/*
 * COM-visible discount info: integer type and usage values and strDiscountDefination text.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosinformationOfDiscount
    {
        int iDiscountType { get; set; }

        int iUsageDiscount { get; set; }

        string strDiscountDefination { get; set; }
    }
}
