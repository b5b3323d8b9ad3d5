/*
 * Internal contract that builds a SignerInfo from a content type OID, a digest AlgorithmIdentifier
 * and a digest the caller has already calculated.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;

namespace Org.BouncyCastle.Cms
{
    interface SignerInfoGenerator
    {
        SignerInfo Generate(DerObjectIdentifier contentType,
            AlgorithmIdentifier digestAlgorithm, byte[] calculatedDigest);
    }
}
