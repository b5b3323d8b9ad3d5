/*
 * COM-visible name and one-byte value pair for a POS query information item.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosQueryInformationEntry
    {
        string strQueryInfoName { get; set; }

        byte byteValue { get; set; }
    }
}
