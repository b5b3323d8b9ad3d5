/*
 * COM-visible POS configuration: option string, acquirer id, one-byte ECR protocol version, and IP
 * and port pairs for Main, Disaster, UploadAfar and Dailup, plus a telephone number. Ports are
 * strings, so nothing at this layer enforces a numeric range.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosConfigurationEntry
    {
        string strEcrOption { get; set; }

        int iAcquirerID { get; set; }

        byte byteEcrProtocolVer { get; set; }

        string strIPMain { get; set; }

        string strPortMain { get; set; }

        string strIPDisaster { get; set; }

        string strPortDisaster { get; set; }

        string strIPUploadAfar { get; set; }

        string strPortUploadAfar { get; set; }

        string strIPDailup { get; set; }

        string strPortDailup { get; set; }

        string strTelephoneNumber { get; set; }
    }
}
