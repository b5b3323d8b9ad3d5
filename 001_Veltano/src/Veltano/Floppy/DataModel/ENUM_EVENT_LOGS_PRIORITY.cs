/*
 * Event log priority codes, 0x20 to 0x23, from INFO up to URGENT.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_EVENT_LOGS_PRIORITY 
    {
        INFO = 0x20,
        WARNING = 0x21,
        HIGH = 0x22,
        URGENT = 0x23
    }
}
