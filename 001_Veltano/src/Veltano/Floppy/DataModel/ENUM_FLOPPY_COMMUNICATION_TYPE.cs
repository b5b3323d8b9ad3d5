/*
 * Chooses between a serial link (0) and an Ethernet link (1).
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_FLOPPY_COMMUNICATION_TYPE
    {
        SERIAL = 0,
        ETHERNET = 1
    }
}
