/*
 * COM-visible connection settings: fiscal code and number, a communication type, serial port, TCP
 * address and port, and an ini file path, all strings except the type.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IFloppySettingsEntry
    {
        string strFiscalCodeAndNumber { get; set; }

        ENUM_FLOPPY_COMMUNICATION_TYPE xFloppyCommunicationType { get; set; }

        string strSerialComport { get; set; }

        string strTCPIP { get; set; }

        string strTCPPort { get; set; }

        string strIniFilePath { get; set; }
    }
}
