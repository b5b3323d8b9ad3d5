/*
 * User attribute subpacket tags; ImageAttribute is the only listed value.
 */
namespace Org.BouncyCastle.Bcpg
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public enum UserAttributeSubpacketTag
    {
        ImageAttribute                       = 0x01
    }
}
