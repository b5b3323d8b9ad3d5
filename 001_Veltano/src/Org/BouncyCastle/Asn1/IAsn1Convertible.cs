/*
 * Shared contract: anything implementing it can produce its Asn1Object form.
 */
namespace Org.BouncyCastle.Asn1
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IAsn1Convertible
    {
		Asn1Object ToAsn1Object();
    }
}
