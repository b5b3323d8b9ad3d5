/*
 * COM-visible pair of integer discount and surcharge rates, so fractional rates cannot be stored.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IDiscountSurchargeRateEntry
    {
        int iDiscountRate { get; set; }

        int iSurchargeRate { get; set; }
    }
}
