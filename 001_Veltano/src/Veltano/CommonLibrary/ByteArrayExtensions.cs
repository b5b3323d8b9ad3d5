/*
 * Byte-array helpers: a formatted hex dump, decoding through Converter.xTurkishEncoding, and
 * copying an ArraySegment into an array of its own. HexDump fills one reusable character buffer
 * per row and appends it to a StringBuilder that is sized in advance.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace Veltano.CommonLibrary
{
    /// <summary>
    /// Visualizes the given value as byte[].
    /// </summary>
    /// <param name="values">The value.</param>
    /// <param name="bytesPerLine">The bytes per line.</param>
    /// <returns>The string representation.</returns>
    /// <remarks>
    /// The output is organized in the following way:
    /// - Address
    /// - Hex value
    /// - Ascii values
    /// </remarks>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    static class ByteArrayExtensions
    {
        public static string HexDump(this byte[] prm_baInputArray, int prm_iBytesPerLine = 32)
        {
            // Null and empty input both return the marker text instead of an empty dump.
            if (prm_baInputArray == null || prm_baInputArray.Count() == 0)
                return "<null>";

            int iLength = prm_baInputArray.Length;

            char[] hexDigits = "0123456789ABCDEF".ToCharArray();
            int addressDigits = 11;
            // With the default 32 bytes per line this is 11 + 96 + 31 / 8 (= 3) + 2 = 112, so the
            // ASCII column starts at index 112.
            int hexSpacing = addressDigits + prm_iBytesPerLine * 3 + (prm_iBytesPerLine - 1) / 8 + 2;   // address + 3 chars per byte + group separators + 2 spaces before the text version
            int asciiSpacing = prm_iBytesPerLine;                      // 1 char each
            int lineLength = hexSpacing + asciiSpacing + Environment.NewLine.Length;

            char[] line = (new String(' ', lineLength - 2) + Environment.NewLine).ToCharArray();
            // Ceiling division: 70 bytes at 32 per line gives (70 + 31) / 32 = 3 rows.
            int expectedLines = (iLength + prm_iBytesPerLine - 1) / prm_iBytesPerLine;
            StringBuilder result = new StringBuilder(expectedLines * lineLength);

            for (int i = 0; i < iLength; i += prm_iBytesPerLine)
            {
                // The row's starting offset is written as eight hex digits, most significant
                // nibble first, and columns 8 to 10 stay blank before the hex bytes.
                line[0] = hexDigits[(i >> 28) & 0xF];
                line[1] = hexDigits[(i >> 24) & 0xF];
                line[2] = hexDigits[(i >> 20) & 0xF];
                line[3] = hexDigits[(i >> 16) & 0xF];
                line[4] = hexDigits[(i >> 12) & 0xF];
                line[5] = hexDigits[(i >> 8) & 0xF];
                line[6] = hexDigits[(i >> 4) & 0xF];
                line[7] = hexDigits[(i >> 0) & 0xF];

                int hexColumn = addressDigits;
                int asciiColumn = hexSpacing;

                for (int j = 0; j < prm_iBytesPerLine; j++)
                {
                    // An extra space before every eighth byte groups the hex values, so byte j
                    // lands at column 11 + 3j + j / 8; for example, j = 8 goes to column 36.
                    if (j > 0 && (j & 7) == 0) hexColumn++;

                    // The buffer is reused across rows, so positions past the end of a short last
                    // row must be blanked, or they would still show the previous row's bytes.
                    if (i + j >= iLength)
                    {
                        line[hexColumn] = ' ';
                        line[hexColumn + 1] = ' ';
                        line[asciiColumn] = ' ';
                    }
                    else
                    {
                        byte b = prm_baInputArray[i + j];
                        line[hexColumn] = hexDigits[(b >> 4) & 0xF];
                        line[hexColumn + 1] = hexDigits[b & 0xF];
                        // Control bytes below 32 show as a middle dot; every other byte is cast
                        // straight to a char.
                        line[asciiColumn] = (b < 32 ? '·' : (char)b);
                    }
                    hexColumn += 3;
                    asciiColumn++;
                }
                result.Append(line);
            }
            return result.ToString();
        }

        public static string ToByteString(this byte[] prm_baInputArray)
        {
            return Converter.xTurkishEncoding.GetString(prm_baInputArray);
        }

        public static T[] ToArray<T>(this ArraySegment<T> prm_baArraySegment)
        {
            // Copies Count elements starting at Offset, so a segment with Offset 3 and Count 4
            // yields elements 3 to 6 of the underlying array.
            T[] array = new T[prm_baArraySegment.Count];
            Array.Copy(prm_baArraySegment.Array, prm_baArraySegment.Offset, array, 0, prm_baArraySegment.Count);
            return array;
        }
    }
}
