using Org.BouncyCastle.Math;

namespace Org.BouncyCastle.Crypto
{
    /**
     * The basic interface that basic Diffie-Hellman implementations
     * conforms to.
     */
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IBasicAgreement
    {
        /// <summary>
        /// Must be called with this party's private key parameters before CalculateAgreement.
        /// </summary>
        void Init(
            ICipherParameters	parameters);

        /**
         * Given a public key from a given party calculate the next
         * message in the agreement sequence. 
         */
        BigInteger CalculateAgreement(
            ICipherParameters	pubKey);
    }
}
