/*
 * Names the module that bCheckIntegrity reports through its out parameter; NONE is 0 and the
 * others run 1 to 6.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_INTEGRITY_FAILED_MODULE_NAME
    {
        NONE = 0,
        FISCAL_MEMORY = 1,
        DAILY_MEMORY = 2,
        EJ = 3,
        SALES_DATA = 4,
        EVENT_LOGS_DATA = 5,
        CONFIGURATION_DATA = 6
    }
}
