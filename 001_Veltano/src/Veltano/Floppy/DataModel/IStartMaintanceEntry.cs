/*
 * COM-visible maintenance request: an integer maintenance type and an acquirer id.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IStartMaintanceEntry
    {
        int iMaintanceType { get; set; }

        int iAcquirerID { get; set; }
    }
}
