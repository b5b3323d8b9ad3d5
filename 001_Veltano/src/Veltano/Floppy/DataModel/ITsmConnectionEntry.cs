/*
 * COM-visible TSM connection settings: first and second IPs, each with Gmp, Edip, Upload and Ntp
 * ports; first and second telephone numbers for Gmp, Edip and Upload; tone-or-pulse and external
 * line settings; and a TCP read timeout. Every value is held as a string, so ports and the timeout
 * are neither checked nor parsed at this layer.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface ITsmConnectionEntry
    {
        string strFirstIp { get; set; }

        string strFirstIpGmpPort { get; set; }

        string strFirstIpEdipPort { get; set; }

        string strFirstIpUploadPort { get; set; }

        string strFirstIpNtpPort { get; set; }

        string strSecondIp { get; set; }

        string strSecondIpGmpPort { get; set; }

        string strSecondIpEdipPort { get; set; }

        string strSecondIpUploadPort { get; set; }

        string strSecondIpNtpPort { get; set; }

        string strFirstGmpTelNo { get; set; }

        string strSecondGmpTelNo { get; set; }

        string strFirstEdipTelNo { get; set; }

        string strSecondEdipTelNo { get; set; }

        string strFirstUploadTelNo { get; set; }

        string strSecondUploadTelNo { get; set; }

        string strToneOrPulse { get; set; }

        string strExternalLineOut { get; set; }

        string strTcpReadTimeout { get; set; }
    }
}
