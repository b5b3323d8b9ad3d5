/*
 * COM-visible name and one-byte value pair for a POS transaction type.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosTransactionTypeEntry
    {
        string strTransactionTypeName { get; set; }

        byte byteValue { get; set; }
    }
}
