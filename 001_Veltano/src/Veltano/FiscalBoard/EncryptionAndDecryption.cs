/*
 * Encrypts and decrypts strings with Triple DES, keyed by the MD5 hash of the text form of a
 * 16-byte seed. Encryption and the one-argument Decryption use a fixed seed, while the date
 * overload builds the seed from a date. Text is encrypted as UTF-16 bytes, and Decryption expects
 * Base64, so the bytes from Encryption must be Base64-encoded before they are passed back.
 */
using Veltano.CommonLibrary;
using System;
using System.Text;

namespace Veltano.FiscalBoard
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.ComponentModel.Browsable(false)]
    class EncryptionAndDecryption
    {
        /// <summary>
        /// Builds a new array on each call, so a caller that changes it does not affect later
        /// calls.
        /// </summary>
        public static byte[] CreatedKey()                
        {
            byte[] _byte =
            {
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00

            };
              
            return _byte;
            

        }
      
        /// <summary>
        /// Eski kilitlendiği tarihleri açarken yazıldı.
        /// </summary>
        /// <param name="prm_xDateTime"></param>
        /// <returns></returns>
        public static byte[] CreatedKey(DateTime prm_xDateTime)
        {
            DateTime d = prm_xDateTime;
            int day = d.Day;
            int cifte_day = int.Parse(day.ToString());
            int month = int.Parse(d.Month.ToString());
            int year_first = int.Parse(d.Year.ToString().Substring(0, 2));
            // Splits the year into its first and last two digits, e.g. 1999 gives 19 and 99; a
            // year shorter than four digits makes Substring throw.
            int year_last = int.Parse(d.Year.ToString().Substring(2, 2));
            byte[] _byte =
            {
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00

            };

            // Day, month and the two year halves fill positions 4 to 7, each below 256, so the
            // casts never truncate.
            _byte[4] = (byte)cifte_day;
            _byte[5] = (byte)month;
            _byte[6] = (byte)year_first;
            _byte[7] = (byte)year_last;
            return _byte;
        }

        /// <summary>
        /// Şifrelemek için kullanılan metod
        /// </summary>
        /// <param name="prm_strData"></param>
        /// <returns></returns>
        public static byte[] Encryption(string prm_strData)
        {
            // The seed is made into text by Converter.ToString and then hashed in CreateDES;
            // Decryption repeats these steps, so both sides get the same key.
            string key = Converter.ToString(CreatedKey());                          //Şifreyi oluştur

            System.Security.Cryptography.TripleDES des = CreateDES(key);             //Şifreyi desleme

            System.Security.Cryptography.ICryptoTransform ct = des.CreateEncryptor();//Şifreleyici yarat

            byte[] input = Encoding.Unicode.GetBytes(prm_strData);                   //Shifleme datasını unicode byte çevir

            // TransformFinalBlock pads the last block and returns raw bytes, not Base64.
            return ct.TransformFinalBlock(input, 0, input.Length);                   //Shifle datası döndür        
        }

        /// <summary>
        /// Şifre çözmek için kullanılan metod
        /// </summary>
        /// <param name="prm_strCypherText"></param>
        /// <returns></returns>
        public static string Decryption(string prm_strCypherText)
        {
            string key = Converter.ToString(CreatedKey());
            // Text that is not valid Base64 throws FormatException before decryption; a wrong key
            // can fail on padding with a CryptographicException.
            byte[] b = Convert.FromBase64String(prm_strCypherText);
            System.Security.Cryptography.TripleDES des = CreateDES(key);
            System.Security.Cryptography.ICryptoTransform ct = des.CreateDecryptor();
            byte[] output = ct.TransformFinalBlock(b, 0, b.Length);
            return Encoding.Unicode.GetString(output);
        }

        /// <summary>
        /// Şifre çözmek için kullanılan metod /Eski kilitlendiği tarihleri açarken kullanıldı
        /// </summary>
        /// <param name="prm_strCypherText"></param>
        /// <returns></returns>
        public static string Decryption(string prm_strCypherText,DateTime prm_xDateTime)
        {
            // Only the seed differs from the one-argument overload, so text decrypts only with the
            // date that its seed was built from.
            string key = Converter.ToString(CreatedKey(prm_xDateTime));
            byte[] b = Convert.FromBase64String(prm_strCypherText);
            System.Security.Cryptography.TripleDES des = CreateDES(key);
            System.Security.Cryptography.ICryptoTransform ct = des.CreateDecryptor();
            byte[] output = ct.TransformFinalBlock(b, 0, b.Length);
            return Encoding.Unicode.GetString(output);
        }

        /// <summary>
        /// Şifrelemeleri için bir md 5 ile kriptoları keyleri oluşturma.
        /// </summary>
        /// <returns></returns>
        private static System.Security.Cryptography.TripleDES CreateDES(string prm_strKey)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            System.Security.Cryptography.TripleDES des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            // The key text is hashed as UTF-16 bytes, and MD5's 16-byte hash is a valid two-key
            // Triple DES key.
            des.Key = md5.ComputeHash(Encoding.Unicode.GetBytes(prm_strKey));
            // BlockSize is 64 bits, so the IV is 8 bytes and the same for every call, which lets
            // Decryption reverse Encryption.
            des.IV = new byte[des.BlockSize / 8];
            return des;
        }
    }
}
