/*
 * Event log source codes, 0x10 to 0x13, from TERMINAL to UNAUTHORIZED_INTERVENTION.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_EVENT_LOGS_SOURCE
    {
        TERMINAL = 0x10,
        USER = 0x11,
        AUTHORIZED_SERVICE = 0x12,
        UNAUTHORIZED_INTERVENTION = 0x13
    }
}
