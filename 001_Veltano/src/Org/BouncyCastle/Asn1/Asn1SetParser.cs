/*
 * Reads a set's elements one at a time through ReadObject.
 */
namespace Org.BouncyCastle.Asn1
{
	[System.Runtime.InteropServices.ComVisible(false)]
    public interface Asn1SetParser
        : IAsn1Convertible
    {
        IAsn1Convertible ReadObject();
    }
}
