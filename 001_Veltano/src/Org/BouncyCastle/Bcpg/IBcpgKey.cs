/*
 * Key contract exposing only a string Format; hidden from COM.
 */
namespace Org.BouncyCastle.Bcpg
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IBcpgKey
    {
        string Format { get; }
    }
}
