/*
 * Static helpers convert between text, hexadecimal strings, packed BCD and byte arrays, and decode
 * bytes to text with the Windows-1254 code page. StrToHexString and strHexStringToStr work as a
 * pair: the first writes each character's code as hex digits and maps six code points to
 * single-byte codes, and the second reads two digits at a time and maps them back.
 */
namespace Veltano.CommonLibrary
{
	using System;
	using System.ComponentModel;
	using System.Text;
	using System.Data;
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class Converter
	{
		/// <summary>
		/// Code page 1254 is the Windows Turkish code page. It is shared, created once, and used by
		/// ToString.
		/// </summary>
		public static Encoding xTurkishEncoding = Encoding.GetEncoding(1254);

		public Converter()
		{
		}

		/// <summary>
		/// StrToBcd Format
		/// </summary>
		public static byte[] StrToBcd(string s, byte[] d, int offset)
		{
			// Packs decimal digits two per byte, high nibble first; an odd-length string is
			// shifted by one nibble so a zero pads the front. For "123", start0 is 1: i=1 puts 1
			// in the low nibble of d[0], and i=2 and i=3 put 2 and 3 into d[1], giving 0x01 0x23.
			// Digits are ORed in, so target bytes must start at zero, and characters are not
			// checked to be digits.
			int slen = s.Length;
			int start0 = (slen & 1) == 1 ? 1 : 0;
			for (int i = start0; i < slen + start0; i++)
				d[offset + (i >> 1)] |= (byte) ((s[i - start0] - '0') << (((i & 1) == 1) ? 0 : 4));
			return d;
		}

		/// <summary>
		/// string(0,1,2,...,9) to BCD Format
		/// </summary>
		public static byte[] StrToBcd(string s)
		{
			int slen = s.Length;
			// Half the length, rounded up, so 3 digits need 2 bytes.
			byte[] dst = new byte[(slen + 1) >> 1];
			return StrToBcd(s, dst, 0);
		}

		/// <summary>Converts a hexadecimal string to a byte array.</summary> 
		public static byte[] HexToByte(string hexString)
		{
			// An odd count gets a leading "0", so "ABC" becomes "0ABC" and yields 0x0A 0xBC; any
			// non-hex pair makes Convert.ToByte throw.
			int bytenum = hexString.Length;
			// The hexadecimal string should have a length divisible by 2. 
			if ((bytenum % 2) == 1)
				hexString = "0" + hexString;

			byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i*2, 2), 16);

			return returnBytes;
		}

		/// <summary>
		/// Returns an empty string when the array is null or too short for ofset plus inLen.
		/// Otherwise it writes two uppercase digits per byte, so 0x0A 0xFF gives "0AFF".
		/// </summary>
		public static string ToHexStr(byte[] inData, int ofset, int inLen)
		{
			string outData = "";
			if (inData == null) return outData;
			if (inData.Length < ofset + inLen) return outData;
			for (int j = 0; j < inLen; j++)
				outData += string.Format("{0:X02}", inData[ofset + j]);
			return outData;
		}

		public static string ToString(byte[] s)
		{
			if (s == null) return string.Empty;
			return xTurkishEncoding.GetString(s);
		}

		/// <summary>Converts a hex string to a byte string.</summary>
		/// -----------------------------------------------------------------------------------------
		/// <param name="hexString">Hexadecimal string. (Hex String)</param>
		/// -----------------------------------------------------------------------------------------
		/// <returns>a byte string.</returns>
		public static byte[] HexToByteArray(string hexString)
		{
			// Remove the spaces
            hexString = hexString.Replace(" ", "");

			// Expects an even count of hex digits once spaces are removed; "0A FF" gives 0x0A
			// 0xFF.
			int NumberChars = hexString.Length;

			byte[] Bytes = new byte[NumberChars / 2];

		    for (int index = 0; index < NumberChars; index += 2)
				Bytes[index/2] = Convert.ToByte(hexString.Substring(index, 2), 16);

			return Bytes;
		}

		/// <summary>
		/// Little-endian: byte k is shifted left by 8k bits, so 0x34 0x12 gives 0x1234. C# masks a
		/// ulong shift count to 6 bits, so only the first eight bytes land in distinct positions.
		/// </summary>
		public static ulong ByteArrayToInt(byte[] bytes)
		{
			int i = 0;
			ulong num = 0;
			foreach (byte num3 in bytes)
			{
                num = num | ((ulong)num3 << i);
				i += 8;
			}
			return num;
		}


		/// <summary>
		/// HOTKEY LEGENDINDEKÝ YENÝ KARAKTERLERÝ HEXADECIMAL STRÝNG LE GÖNDERMEK ÝÇÝN KULLANILDI
		/// </summary>
		public static string StrToHexString(string value)
		{
			// Each character's code is written in uppercase hex without padding and passed alone
			// through TurkishCharacterConversion, which also drops the comma. "AB" gives "4142",
			// and a code below 0x10 gives a single digit.
			StringBuilder stringBuild = new StringBuilder();
            foreach (char c in value)
                stringBuild.Append(TurkishCharacterConversion(String.Format("{0},", Convert.ToInt32(c).ToString("X"))));
		    return stringBuild.ToString();
		}

		public static string strHexStringToStr(string prm_strHexString)
		{
			string strString = string.Empty;

			string strTemp = prm_strHexString;

			string strChar = "";

			try
			{
				// Consumes two hex digits per step and stops at the first NUL character, so
				// "414200" gives "AB". Any exception, such as "414" leaving one digit for
				// Substring, discards the partial result and returns the input unchanged.
				while (strTemp.Length > 0)
				{
					strChar = ConversionToTurkishCharacter(strTemp.Substring(0, 2));
					strTemp = strTemp.Substring(2, strTemp.Length - 2);
					if (strChar.EndsWith("\0"))
					{
						break;
					}
					else
					{
						strString += strChar;
					}
				}
			}
			catch
			{
				strString = prm_strHexString;
			}

			return strString;
		}

		/// <summary>
		/// HotKey Legend Türkçe karakter için özel hazýrlanmýþ dönüþüm
		/// </summary>
		private static string TurkishCharacterConversion(string inputValue)
		{
			// Rewrites six code points to single-byte hex codes; every other code passes through
			// unchanged.
			inputValue = inputValue.Replace("130", "DD");
			inputValue = inputValue.Replace("15E", "DE");
			inputValue = inputValue.Replace("11E", "D0");
			inputValue = inputValue.Replace("131", "FD");
			inputValue = inputValue.Replace("15F", "FE");
			inputValue = inputValue.Replace("11F", "F0");
			inputValue = inputValue.Replace(",", "");
			return inputValue;
		}

		/// <summary>
		/// HotKey Legend Türkçe karakter için özel hazýrlanmýþ dönüþüm
		/// </summary>
		private static string ConversionToTurkishCharacter(string inputValue)
		{
			// Reverses the mapping above for one two-digit code, then turns the hex value into a
			// char. Unmapped codes become the same code point, so "41" becomes 'A'.
			inputValue = inputValue.Replace("DD", "130");
			inputValue = inputValue.Replace("DE", "15E");
			inputValue = inputValue.Replace("D0", "11E");
			inputValue = inputValue.Replace("FD", "131");
			inputValue = inputValue.Replace("FE", "15F");
			inputValue = inputValue.Replace("F0", "11F");
            return Convert.ToChar(Convert.ToUInt32(inputValue, 16)).ToString();
		}
	}
}
