using Org.BouncyCastle.Math;

namespace Org.BouncyCastle.Crypto
{
    /**
     * Interface describing the functionality necessary to make a signature behaving in a DSA like way, 
     * specifically providing the component calculation that occurs below the ASN.1.
     */
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IDsa
    {
        /**
         * return the name of the algorithm the signer implements.
         *
         * @return the algorithm name.
         */
        string AlgorithmName { get; }

        /**
         * Initialise the signer for signing or verification.
         *
         * @param forSigning true if for signing, false otherwise
         * @param parameters key parameters for signature generation.
         */
        void Init(
            bool				forSigning,
            ICipherParameters	parameters);

        /**
         * sign the passed in message (usually the output of a hash function).
         *
         * @param message the message to be signed.
         * @return two big integers representing the r and s values respectively.
         */
        BigInteger[] GenerateSignature(
            byte[] message);

        /**
         * verify the message message against the signature values r and s.
         *
         * @param message the message that was supposed to have been signed.
         * @param r the r signature value.
         * @param s the s signature value.
         */
        bool VerifySignature(
            byte[]		message,
            BigInteger	r,
            BigInteger	s);
    }
}
