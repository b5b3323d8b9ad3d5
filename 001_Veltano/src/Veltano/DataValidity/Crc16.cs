/*
 * Computes a 16-bit CRC with polynomial 0x1021 and initial value zero, most significant bit first.
 * The constructor builds a 256-entry table once, so each input byte later costs one lookup, and
 * the result is returned as two bytes, high byte first.
 */
namespace Veltano.DataValidity
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.ComponentModel.Browsable(false)]
    class Crc16
    {
        const ushort m_usPolynomial = 0x1021;
        ushort[] m_usaTable = new ushort[256];

        ushort m_usInitialValue = 0;


        public Crc16()
        {

            m_usInitialValue = 0;

            for (int i = 0; i < m_usaTable.Length; ++i)
            {
                ushort value = 0;
                // The index sits in the high byte and each of the eight steps shifts in one bit,
                // XORing in the polynomial when the top bit is set; for index 1 only the last step
                // sets it, giving 0x1021.
                ushort temp = (ushort)(i << 8);
                for (byte j = 0; j < 8; ++j)
                {
                    if (((value ^ temp) & 0x8000) != 0)
                    {
                        value = (ushort)((value << 1) ^ m_usPolynomial);
                    }
                    else
                    {
                        value <<= 1;
                    }
                    temp <<= 1;

                }
                m_usaTable[i] = value;
            }

        }

        public byte[] baComputeChecksumBytes(byte[] prm_baArray)
        {
            uint crc = uiComputeChecksum(prm_baArray);
            return new byte[] { (byte)(crc >> 8), (byte)(crc & 0xff) };

        }

        protected uint uiComputeChecksum(byte[] prm_baBytes)
        {
            ushort crc = m_usInitialValue;
            for (int i = 0; i < prm_baBytes.Length; ++i)
            {
                // The high byte of the running CRC, XORed with the next input byte, picks a table
                // entry, which is XORed into the CRC shifted left one byte; an empty array returns
                // 0.
                crc = (ushort)((crc << 8) ^ m_usaTable[((crc >> 8) ^ (0xff & prm_baBytes[i]))]);

            }
            return crc;

        }


    }
}
