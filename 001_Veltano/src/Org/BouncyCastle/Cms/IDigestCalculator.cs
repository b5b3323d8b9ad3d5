/*
 * Internal contract that yields a computed digest as a byte array.
 */
namespace Org.BouncyCastle.Cms
{
    interface IDigestCalculator
    {
        byte[] GetDigest();
    }
}
