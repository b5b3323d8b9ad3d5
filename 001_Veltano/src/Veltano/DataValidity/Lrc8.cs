/*
 * Computes a one-byte check value as the XOR of every byte, over a whole array or over a slice; an
 * empty array or a zero length gives 0.
 */
using System;

namespace Veltano.DataValidity
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.ComponentModel.Browsable(false)]
    class Lrc8
    {
        public static byte byteCalculateLrc(byte[] bytes)
        {
            byte xor = 0x00;

            for (int i = 0; i < bytes.Length; ++i)
                xor ^= bytes[i];

            return xor;
        }

        public static byte byteCalculateLrc(byte[] bytes,int prm_iStartIndex, int prm_iLength)
        {
            byte xor = 0x00;

            // The slice must end within the array; for a 10-byte array and start 8, lengths up to
            // 2 pass.
            if (prm_iStartIndex > bytes.Length || prm_iLength > bytes.Length - prm_iStartIndex)
                throw new Exception("Start index is out of range");

            for (int i = prm_iStartIndex; i < (prm_iStartIndex+prm_iLength); ++i)
                xor ^= bytes[i];

            return xor;
        }
    }
}
