/*
 * COM-visible bank application record: acquirer id, a one-byte bank error code and an application
 * version string.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosBankApplicationNameEntry
    {
        int iAcquirerId { get; set; }

        byte byteBankErrorCode { get; set; }

        string strApplicatinVersion { get; set; }
    }
}
