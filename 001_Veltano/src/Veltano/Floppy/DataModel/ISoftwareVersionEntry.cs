/*
 * COM-visible version and serial-number report for the cash register: brand, model, serial number,
 * OS version, fiscal board serial, firmware, fiscal memory serial and version, and EJ serial and
 * version, all as strings, plus an integer EJ number.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface ISoftwareVersionEntry
    {
        string strCashRegisterBrand { get; set; }

        string strCashRegisterModel { get; set; }

        string strCashRegisterSerialNumber { get; set; }

        string strOperatingSystemVersion { get; set; }

        string strCashRegisterFiscalBoardSerialNumber { get; set; }

        string strFirmwareVersion { get; set; }

        string strCashRegisterFiscalMemorySerialNumber { get; set; }

        string strFiscalMemoryVersion { get; set; }

        string strEJSerialNumber { get; set; }

        string strEJVersion { get; set; }

        int iEJNo { get; set; }
    }
}
