/*
 * COM-visible hardware self-test result: one bool status each for flash, DDR RAM, SRAM, Ethernet,
 * smart card, SD card, backup battery, mesh and tamper, with EJ and FM versions and printer status
 * as strings.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IHardwareTestEntry
    {
        bool bFlashStatus { get; set; }

        bool bDDRRamStatus { get; set; }

        bool bSRamStatus { get; set; }

        bool bEthernetStatus { get; set; }

        bool bSmartCardStatus { get; set; }

        bool bSDCardStatus { get; set; }

        string strEJVersion { get; set; }

        string strFMVersion { get; set; }

        bool bBackupBatteryStatus { get; set; }

        string strPrinterStatus { get; set; }

        bool bMeshStatus { get; set; }

        bool bTamperStatus { get; set; }
    }
}
