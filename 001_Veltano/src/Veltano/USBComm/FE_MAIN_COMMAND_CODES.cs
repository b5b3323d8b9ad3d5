namespace Veltano.USBComm
{
    /// <summary>Control bytes of the link handshake.</summary>
    enum FE_MAIN_COMMAND_CODES : byte
    {
        TAG_CONTROL_CHAR_ACK = 0x06,
        TAG_CONTROL_CHAR_NAK = 0x15
    }
}
