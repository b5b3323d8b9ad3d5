namespace Org.BouncyCastle.Asn1
{
	/**
	 * Asn1TaggedObject parser - used to accept content tagged implicitly or explicitly.
	 * To see which and which this is you can test TagNo() using a switch before calling
	 * the appropriate method to parse the structured type.
	 */
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface Asn1TaggedObjectParser
		: IAsn1Convertible
    {
		/// <summary>
		/// isExplicit passed to GetObjectParser must match how the content was tagged.
		/// </summary>
		int TagNo { get; }

		IAsn1Convertible GetObjectParser(int tag, bool isExplicit);
    }
}
