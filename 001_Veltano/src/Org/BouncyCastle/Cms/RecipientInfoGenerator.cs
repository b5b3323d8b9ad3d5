/*
 * Internal contract that builds a CMS RecipientInfo from a content-encryption KeyParameter and a
 * SecureRandom.
 */
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace Org.BouncyCastle.Cms
{
    interface RecipientInfoGenerator
    {
        RecipientInfo Generate(KeyParameter contentEncryptionKey, SecureRandom random);
    }
}
