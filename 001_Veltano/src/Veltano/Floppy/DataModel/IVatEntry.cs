/*
 * COM-visible VAT entry: id, rate as a double, and whether it is used.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IVatEntry
    {
        int iVatId { get; set; }

        double decVatRate { get; set; }

        bool bIsUsed { get; set; }
    }
}
