namespace Org.BouncyCastle.Bcpg
{
    /**
    * Basic tags for compression algorithms.
    */
	[System.Runtime.InteropServices.ComVisible(false)]
	public enum CompressionAlgorithmTag
    {
        /// <summary>
        /// Values are wire identifiers; changing them breaks interchange with other OpenPGP
        /// implementations.
        /// </summary>
        Uncompressed = 0,    // Uncompressed
        Zip = 1,            // ZIP (RFC 1951)
        ZLib = 2,            // ZLIB (RFC 1950)
        BZip2 = 3            // BZ2
    }
}
