/*
 * COM-visible cashier record with an integer id, plus name and password as plain settable strings.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface ICashierEntry
    {
        int iCashierId { get; set; }

        string strCashierName { get; set; }

        string strCashierPassword { get; set; }
    }
}
