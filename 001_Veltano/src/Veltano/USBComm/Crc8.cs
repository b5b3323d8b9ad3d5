namespace Veltano.USBComm
{
    /// <summary>Running CRC-8 (polynomial x^8 + x^2 + x + 1, 0x07) over single bytes.</summary>
    static class Crc8
    {
        public static void Calculate(byte prm_byteValue, ref byte prm_byteCrc)
        {
            byte byteCrc = (byte)(prm_byteCrc ^ prm_byteValue);
            for (int i = 0; i < 8; i++)
                byteCrc = (byte)((byteCrc & 0x80) != 0 ? (byteCrc << 1) ^ 0x07 : byteCrc << 1);
            prm_byteCrc = byteCrc;
        }
    }
}
