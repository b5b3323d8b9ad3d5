/*
 * Character and string helpers: an ASCII-only digit test, plus a lazily created shared
 * CommonMethods instance. Its methods blank out or strip characters that belong to a given set,
 * convert between strings and ASCII bytes, take the text before the first digit, and remap
 * selected character codes for a VX screen. The two character-list methods catch any exception,
 * trace it through TraceError and return a fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Veltano.CommonLibrary
{
    [ComVisible(false)]
    public static class CharacterExtension
    {
        /// <summary>
        /// Accepts only the ten characters '0' to '9', unlike char.IsDigit, which also accepts
        /// other Unicode decimal digits.
        /// </summary>
        public static bool bIsDigit(this char prm_cCharacter)
        {
            string strNumbers = "0123456789";
            for (int i = 0; i < strNumbers.Length; i++)
            {
                if (prm_cCharacter == strNumbers[i])
                    return true;
            }
            return false;
        }
    }

    [Browsable(false)]
   [EditorBrowsable(EditorBrowsableState.Never)]
    internal class CommonMethods
    {
        private static CommonMethods m_xGlobalsInstance = null;

        public CommonMethods()
        {
        }
        ~CommonMethods()
        { }
        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards; the
        /// public constructor still allows separate instances.
        /// </summary>
        public static CommonMethods xGetInstance()
        {
            if (m_xGlobalsInstance == null)
                m_xGlobalsInstance = new CommonMethods();
            return m_xGlobalsInstance;
        }
        public string strCheckAndCleanStringWithInvalidCharacterList(string prm_strString, string prm_strInvalidCharacters)
        {
            // Stays empty if an exception occurs, for example on a null argument, so the caller
            // then gets an empty string rather than its input.
            string strReply = string.Empty;
            try
            {
                char[] chInvalidCharacters = prm_strInvalidCharacters.ToCharArray();
                char[] chCheckedCharacters = prm_strString.ToCharArray();
                // Every character found in prm_strInvalidCharacters becomes a space and the length
                // is kept, so "a;b" checked against ";" gives "a b".
                for (int i = 0; i < chCheckedCharacters.Length; i++)
                {
                    if (prm_strInvalidCharacters.IndexOf(chCheckedCharacters[i]) != -1) // that means this character is part of prm_strInvalidCharacters string
                        chCheckedCharacters[i] = ' '; // it should be removed.
                }
                strReply = new string(chCheckedCharacters);
            }
            catch (Exception ex)
            {
                ex.TraceError();
            }
            return strReply;
        }
        public string strCheckAndRemoveStringFromInvalidCharacterList(string prm_strString, string prm_strInvalidCharacters)
        {
            // A null argument throws before any character is removed, so on failure the input is
            // returned unchanged.
            string strString = prm_strString;
            try
            {
                char[] chInvalidCharacters = prm_strInvalidCharacters.ToCharArray();
                char[] chCheckedCharacters = prm_strString.ToCharArray();
                int iRemovedCount = 0;
                // chCheckedCharacters keeps the original positions while strString shrinks, so
                // each removal index is shifted back by the count already removed: "a;;b" first
                // removes index 1, then index 2 - 1 = 1, giving "ab".
                for (int i = 0; i < chCheckedCharacters.Length; i++)
                {
                    if (prm_strInvalidCharacters.IndexOf(chCheckedCharacters[i]) != -1) // that means this character is part of prm_strInvalidCharacters string
                    {
                        strString = strString.Remove(i - iRemovedCount, 1); // it should be removed.
                        iRemovedCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.TraceError();
            }
            return strString;
        }
        public byte[] baGetBytes(string prm_strString)
        {
            // Encoding.ASCII turns characters outside 0 to 127 into '?', so non-ASCII text does
            // not survive a round trip through strGetString.
            return System.Text.Encoding.ASCII.GetBytes(prm_strString);
        }
        public string strGetString(byte[] prm_baBytes)
        {
            return System.Text.Encoding.ASCII.GetString(prm_baBytes);
        }
        public string strGetFirstCharacters(string prm_strInputString)
        {
            // Returns the text before the first digit: "AB12" gives "AB", while "ABC" (no digit)
            // and "1AB" (digit first) both give an empty string.
            int nullPos = prm_strInputString.IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });

            if (nullPos < 0)
            {
                return "";
            }
            else
            {
                return prm_strInputString.Substring(0, nullPos);
            }
        }
        public string strConvertTurkishCharsForVXScreen(string prm_strInputString)
        {
            StringBuilder xStrBuilder = new StringBuilder(prm_strInputString);
            char cCharA = (char)123;
            char cCharB = (char)93;
            char cCharC = (char)125;
            char cCharD = (char)91;
            char cCharE = (char)94;
            char cCharF = (char)124;
            char cChar1 = (char)4;
            char cChar2 = (char)5;
            char cChar3 = (char)6;
            char cChar4 = (char)7;
            char cChar5 = (char)8;
            char cChar6 = (char)9;
            // Each character whose code matches a case is replaced in place by one of the
            // replacement characters declared above; all other characters pass through, and the
            // length never changes.
            for (int i = 0; i < xStrBuilder.Length; i++)
            {
                char cChar = xStrBuilder[i];
                switch ((int)cChar)
                {
                    case 199:
                    case 128:
                    case 135: // ç
                        xStrBuilder[i] = cCharA;
                        break;
                    case 253:
                    case 141:
                        xStrBuilder[i] = cChar3;
                        break;
                    case 252:
                        xStrBuilder[i] = cChar6;
                        break;
                    case 246:
                        xStrBuilder[i] = cChar4;
                        break;
                    case 254:
                        xStrBuilder[i] = cChar5;
                        break;
                    case 240:
                        xStrBuilder[i] = cChar2;
                        break;
                    case 221:
                    case 152:
                        xStrBuilder[i] = cCharC;
                        break;
                    case 214:
                    case 153:
                    case 148:
                        xStrBuilder[i] = cCharD;
                        break;
                    case 222:
                    case 158:
                    case 159:
                        xStrBuilder[i] = cCharE;
                        break;
                    case 208:
                    case 166:
                    case 167:
                        xStrBuilder[i] = cCharB;
                        break;
                    case 154:
                    case 220:
                        xStrBuilder[i] = cCharF; // ü
                        break;
                    case 231:
                        xStrBuilder[i] = cChar1; // ç
                        break;
                    default:
                        break;
                }
            }
            return xStrBuilder.ToString();
        }
    }
}
