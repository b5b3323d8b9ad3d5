using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Parameters;

namespace Org.BouncyCastle.Cms
{
    interface CmsSecureReadable
    {
        /// <summary>
        /// Identifies the algorithm applied to the secured content.
        /// </summary>
        AlgorithmIdentifier Algorithm { get; }

        /**
         * return a CMSReadable based on a Cipher of some sort.
         */
        CmsReadable GetReadable(KeyParameter key);

        /**
         * Return an object generated with the recovered key.
         *
         * @return the recovered object
         */
        object CryptoObject { get;}
    }
}
