/*
 * Codes for the cash register mode in event logs; PROGRAMING is 0x10, which is 16, not 10.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_EVENT_LOGS_CASH_REGISTER_MODE
    {
        TERMINAL_OFF = 0x01,
        SALES = 0x02,
        EFT_POS = 0x03,
        X_REPORT = 0x04,
        Z_REPORT = 0x05,
        EJ_REPORT = 0x06,
        FISCAL_MEMORY_REPORT = 0x07,
        ADMINISTRATOR_MENU = 0x08,
        SERVICE = 0x09,
        PROGRAMING = 0x10
    }
}
