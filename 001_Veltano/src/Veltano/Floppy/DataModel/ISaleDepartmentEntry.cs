/*
 * COM-visible department sale line: department id, plus unit price and quantity held as doubles.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface ISaleDepartmentEntry
    {
        int iDepartmentId { get; set; }

        double decPriceOfOneProduct { get; set; }

        double decQuantityOfProduct { get; set; }
    }
}
