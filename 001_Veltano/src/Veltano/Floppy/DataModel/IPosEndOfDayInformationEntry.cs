/*
 * COM-visible end-of-day summary for one acquirer: merchant and terminal ids, internal error byte,
 * transaction count held as a string and total held as a decimal.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosEndOfDayInformationEntry
    {
        int iAcquirerId { get; set; }

        string strMerchantId { get; set; }

        string strTerminalId { get; set; }

        byte byteInternalErrorCode { get; set; }

        string strNumberOfTransaction { get; set; }

        decimal dTotalPrice { get; set; }
    }
}
