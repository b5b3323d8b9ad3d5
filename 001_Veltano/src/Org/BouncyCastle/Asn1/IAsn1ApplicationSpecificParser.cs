/*
 * Reads application-specific ASN.1 content one object at a time via ReadObject.
 */
namespace Org.BouncyCastle.Asn1
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IAsn1ApplicationSpecificParser : IAsn1Convertible
    {
		IAsn1Convertible ReadObject();
    }
}
