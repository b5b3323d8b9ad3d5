/*
 * COM-visible department record that links a VAT id and integer VAT rate to a name, a usage flag,
 * and a price and price limit held as doubles.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IDepartmentEntry
    {
        int iDepartmentId { get; set; }

        string strName { get; set; }

        int iVatId { get; set; }

        int iVatRate { get; set; }

        bool bIsUsed { get; set; }

        double decPrice { get; set; }

        double decPriceLimitation { get; set; }
    }
}
