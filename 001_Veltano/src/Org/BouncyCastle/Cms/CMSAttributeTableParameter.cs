/*
 * Four CMS attribute table parameters: content type, digest, signature, digest algorithm
 * identifier.
 */
namespace Org.BouncyCastle.Cms
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public enum CmsAttributeTableParameter
    {
        ContentType,
        Digest,
        Signature,
        DigestAlgorithmIdentifier
    }
}
