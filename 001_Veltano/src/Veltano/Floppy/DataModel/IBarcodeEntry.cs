/*
 * COM-visible pair of barcode settings: a starting number and a type code.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IBarcodeEntry
    {
        int iBarcodeStartingNumber { get; set; }

        int iBarcodeType { get; set; }
    }
}
