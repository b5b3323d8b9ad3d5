using System.ComponentModel;

namespace Veltano.USBComm
{
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    class DataConvertor
    {
        /// <summary>
        /// Data Dönüşümü SayıDeğeri -> ByteArray
        /// </summary>
        /// <param name="value">Sayı Değeri</param>
        /// <param name="length">Dönüştürülecek Byte Uzunluğu</param>
        public static byte[] ConvertData2ByteArray(int value, int length)
        {
            // At most 4 bytes fit an int. Zero or a negative length is not rejected here, and a
            // negative length fails when the array is created.
            if (length > 4)
            {
                throw new System.Exception("Function: ConvertData2ByteArray() / wrong length");
            }
            byte[] returnBytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                // Little-endian: the least significant byte comes first. For example, value 0x1234
                // with length 3 gives 34 12 00.
                returnBytes[i] = (byte)(value >> (8 * i));
            }
            return returnBytes;
        }

        /// <summary>
        /// Data Dönüşümü ByteArray -> SayıDeğeri
        /// </summary>
        /// <param name="data_length">Dönüştürülecek ByteArray</param>
        public static int ConvertByteArray2Data(byte[] data_length)
        {
            int rtnVal = 0;
            for (int i = 0; i < data_length.Length; i++)
            {
                // Bytes are read least significant first. With 4 bytes, a top byte of 0x80 or more
                // makes the result negative. With more than 4 bytes, the shift wraps and later
                // bytes overlap earlier ones.
                rtnVal |= data_length[i] << (8 * i);
            }
            return rtnVal;
        }

        /// <summary>
        /// Data Dönüşümü ByteArray -> SayıDeğeri
        /// </summary>
        /// <param name="data_length">Dönüştürülecek ByteArray</param>
        /// <param name="index">Başlangıç İndexi</param>
        /// <param name="length">Dönüştürülecek Byte Boyu</param>
        public static int ConvertByteArray2Data(byte[] data_length, int index, int length)
        {
            int rtnVal = 0;
            // The range [index, index+length) must lie inside the array.
            if (length + index > data_length.Length)
            {
                throw new System.Exception("Function: ConvertByteArray2Data() / wrong length");
            }
            for (int i = index; i < (length + index); i++)
            {
                rtnVal |= data_length[i] << (8 * (i - index));
            }
            return rtnVal;
        }

        /// <summary>
        /// Data Dönüşümü ByteArray -> Hexadesimal String
        /// </summary>
        /// <param name="b">Dönüştürülecek ByteArray</param>
        public static string BytesArrayToHexStr(byte[] b)
        {
            string response = "";
            for (int i = 0; i < b.Length; i++)
            {
                // Each byte is written with a leading space, so the result starts with a space. An
                // empty array gives "".
                response += " " + b[i].ToString("X2");
            }
            return response;
        }
    }
}
