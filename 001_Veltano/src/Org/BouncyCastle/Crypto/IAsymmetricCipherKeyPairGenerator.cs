namespace Org.BouncyCastle.Crypto
{
    /// <summary>
    /// Init must be called before GenerateKeyPair; its parameters carry strength and randomness.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IAsymmetricCipherKeyPairGenerator
    {
        /**
        * intialise the key generator - if strength is set to zero
        * the key generator should use a sensible default value.
        */
        void Init(KeyGenerationParameters parameters);

        /**
         * return an AsymmetricCipherKeyPair containing the generated keys.
         * Generate a key pair, for example a RSA key pair.
         *
         * @return an AsymmetricCipherKeyPair containing the key pair.
         */
        AsymmetricCipherKeyPair GenerateKeyPair();
    }
}
