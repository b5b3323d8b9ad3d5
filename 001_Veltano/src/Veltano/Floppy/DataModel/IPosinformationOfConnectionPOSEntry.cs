/*
 * COM-visible POS connection endpoints: IP address and port strings for the main, disaster, upload
 * and Dailup links, plus the Dailup telephone number. Ports are strings, so nothing here checks
 * that they are numeric.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPosinformationOfConnectionPOSEntry
    {
        string strIPAddressMain { get; set; }

        string strPortMain { get; set; }

        string strIPAddressDisaster { get; set; }

        string strPortDisaster { get; set; }

        string strIPAddressUpload { get; set; }

        string strPortUpload { get; set; }

        string strIPAddressDailup { get; set; }

        string strPortDailup { get; set; }

        string strTelephoneNumberDailup { get; set; }
    }
}
