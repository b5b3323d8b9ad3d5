/*
 * Contract for stream generators whose only member is Close.
 */
namespace Org.BouncyCastle.Bcpg.OpenPgp
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IStreamGenerator
    {
        void Close();
    }
}
