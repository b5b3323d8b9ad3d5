/*
 * Gives a plain string view of an ASN.1 string value.
 */
namespace Org.BouncyCastle.Asn1
{
	[System.Runtime.InteropServices.ComVisible(false)]
    public interface IAsn1String
    {
        string GetString();
    }
}
