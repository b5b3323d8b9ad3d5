/*
 * COM-visible pair of integers: an order index and an order process number.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IOrderEntry
    {
        int iOrderIndex { get; set; }

        int iOrderProcessNumber { get; set; }
    }
}
