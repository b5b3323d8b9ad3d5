/*
 * Exposes OCTET STRING content as a Stream; also convertible to Asn1Object.
 */
using System.IO;

namespace Org.BouncyCastle.Asn1
{
	[System.Runtime.InteropServices.ComVisible(false)]
    public interface Asn1OctetStringParser
        : IAsn1Convertible
    {
        Stream GetOctetStream();
    }
}
