/*
 * Validates and unpacks one incoming GMP authentication packet entirely inside the constructor,
 * leaving the outcome in read-only properties. It checks a CRC16 or LRC8 trailer, chosen by the
 * GMP version read from the FloppyKeys singleton. It reads the big-endian length and the 12-byte
 * serial from the header and publishes the serial as text to the FloppySecretKeys singleton. It
 * then slices out the TLV payload; when encryption is requested it verifies an HMAC-SHA256,
 * AES-decrypts the inner TLV and rebuilds it with its original tag and a new length. Callers read
 * bIsGMPPacketSuccessfullyParsed first and, when it is false, strErrorMessage for the reason.
 */
#region << Using >>

using System;
using System.Collections.Generic;

using System.Linq;
using System.ComponentModel;

using Veltano.DataTypes;
using Veltano.DataValidity;
using Veltano.CommonLibrary;

using System.Security.Cryptography;

#endregion

namespace Veltano.GMP
{
    #region -- Class --

    // Summary: Parse Authentication GMP message structure.
    // 
    //-------------------------------
    //  -- GMP Message Format --
    //-------------------------------
    //  0x00    -->Service Type
    //  0x01-02 -->Packet Length
    //  0x03-0e -->Serial Number
    //  0x0f-.. -->TLV data
    //  ..      -->Checksum

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    internal class GMPAuthenticationPacketStructureParser
    {
        #region -- Declerations --

        private const int m_iGMPHeaderSize =  19;

        private const int m_iGMPFooterSize = 1; // : 1 bytes LCR

        /// <summary>
        /// Becomes true only at the end of a path that passed every check; it stays false after any
        /// early return or caught exception.
        /// </summary>
        private bool m_bIsGMPPacketSuccessfullyParsed = false;

        /// <summary>
        /// Holds a code such as PARSE_CRC_ERROR, PARSE_LRC_ERROR or PARSE_HASH_ERROR; it stays
        /// empty when failure ends in the catch block, when the outer TLV has the wrong node count,
        /// or when a decrypted TLV fails to re-parse.
        /// </summary>
        private String m_strErrorMessage = String.Empty;

        /// <summary>
        /// Read from header bytes 1 and 2; it is not compared with the real array length anywhere
        /// here.
        /// </summary>
        private int m_iGMPPacketLength = 0;

        /// <summary>
        /// Replaced in the constructor by a copy of header bytes 3 through 14, with zero bytes
        /// turned into spaces.
        /// </summary>
        private Byte[] m_baSerialNumber = new Byte[12];

        /// <summary>
        /// Null until the payload slice is taken; on the encrypted paths it is replaced by the
        /// rebuilt plaintext TLV.
        /// </summary>
        private Byte[] m_baGMPMessageData;

        #endregion

        #region -- Properties --

        public Boolean bIsGMPPacketSuccessfullyParsed
        {
            get { return m_bIsGMPPacketSuccessfullyParsed; }
        }

        /// <summary>
        /// The setter lets outside code overwrite or clear the stored reason after construction.
        /// </summary>
        public String strErrorMessage
        {
            set { m_strErrorMessage = value; }
            get { return m_strErrorMessage; }
        }

        public Int32 iGMPPacketLength
        {
            get { return m_iGMPPacketLength; }
        }

        public Byte[] baSerialNumber
        {
            get { return m_baSerialNumber; }
        }

        public Byte[] baGMPMessageData
        {
            get { return m_baGMPMessageData; }
        }

        #endregion

        /// <summary>
        /// prm_iIncomingMessageLength is only written to the trace; every offset below comes from
        /// prm_baIncomingMessage.Length, so the array must hold exactly one packet. The three key
        /// arrays are used only when prm_bUseEncryption is true: Enc and IV feed AES, and HMAC keys
        /// the SHA-256 MAC.
        /// </summary>
        public GMPAuthenticationPacketStructureParser(Byte[] prm_baIncomingMessage
            , Int32 prm_iIncomingMessageLength
            , Boolean prm_bUseEncryption = false
            , Byte[] prm_baKeyEnc = null
            , Byte[] prm_baKeyHMAC = null
            , Byte[] prm_baKeyIV = null
            )
        {
            try
            {
                // Filled only inside the version 2 and version 3 branches; the header fields below
                // are read from this copy.
                Byte[] _gmp_temp_buffer = new byte[prm_baIncomingMessage.Length];
                TraceLog.vInsertTraceLog(enumTraceLevel.MediumLevel
                    , "GMPAuthenticationPacketStructureParser ---> Incomming Message Length: {0}"
                    , prm_iIncomingMessageLength);

                // Seperate Message-Data and Checksum
                #region GMP2

                if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
                {
                    // GMP2 layout: the checksum covers bytes 1 through Length-4, skipping the
                    // service type; the two CRC bytes sit at Length-3 and Length-2, and the final
                    // byte is left out of both. Example: a 40-byte packet checksums 36 bytes at
                    // indexes 1 to 36, with the CRC at 37 and 38.
                    Byte[] _gmp_message_data = new Byte[prm_baIncomingMessage.Length - 4];
                    Array.Copy(prm_baIncomingMessage, _gmp_temp_buffer, prm_baIncomingMessage.Length);
                    Array.Copy(prm_baIncomingMessage, 1, _gmp_message_data, 0, prm_baIncomingMessage.Length - 4);

                    Byte[] _incoming_crc = new Byte[2];
                    Array.Copy(prm_baIncomingMessage, (prm_baIncomingMessage.Length - 3), _incoming_crc, 0, 2);

                    Crc16 _crc_16 = new Crc16();
                    Byte[] _calculated_crc = _crc_16.baComputeChecksumBytes(_gmp_message_data);

                    TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel
                        , "Calculated CRC: {0}"
                        , BitConverter.ToString(_calculated_crc).Replace("-", " "));

                    // Compared byte by byte in the order Crc16 returns them; a mismatch ends the
                    // constructor with the flag still false.
                    if (_incoming_crc[0] != _calculated_crc[0] || _incoming_crc[1] != _calculated_crc[1])
                    {
                        m_strErrorMessage = "PARSE_CRC_ERROR";
                        TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel
                            , "Incomming CRC is not equal to Calculated CRC. {0}!={1}"
                            , BitConverter.ToString(_incoming_crc).Replace("-", " ")
                            , BitConverter.ToString(_calculated_crc).Replace("-", " "));
                        return;
                    }
                }
                #endregion GMP2

                #region GMP3

                else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
                {
                    // GMP3 layout: the LRC covers bytes 1 through Length-3, the single LRC byte
                    // sits at Length-2, and the last byte is excluded. Example: a 30-byte packet
                    // covers indexes 1 to 27, with the LRC at 28.
                    Byte[] _gmp_message_data = new Byte[prm_baIncomingMessage.Length - 3];
                    Array.Copy(prm_baIncomingMessage, _gmp_temp_buffer, prm_baIncomingMessage.Length);
                    Array.Copy(prm_baIncomingMessage, 1, _gmp_message_data, 0, prm_baIncomingMessage.Length - 3);

                    Byte[] _incoming_lrc = new Byte[1];
                    Array.Copy(prm_baIncomingMessage, (prm_baIncomingMessage.Length - 2), _incoming_lrc, 0, 1);

                    Byte[] _calculated_lrc = new byte[1] { Lrc8.byteCalculateLrc(_gmp_message_data) };

                    TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel
                        , "Calculated LRC: {0}"
                        , BitConverter.ToString(_calculated_lrc).Replace("-", " "));

                    if (_incoming_lrc[0] != _calculated_lrc[0])
                    {
                        m_strErrorMessage = "PARSE_LRC_ERROR";
                        TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel
                            , "Incomming CRC is not equal to Calculated LRC. {0}!={1}"
                            , BitConverter.ToString(_incoming_lrc).Replace("-", " ")
                            , BitConverter.ToString(_calculated_lrc).Replace("-", " "));
                        return;
                    }
                }
                #endregion GMP3

                // --> Calculate packet length
                m_iGMPPacketLength = _gmp_temp_buffer[1] * 256 + _gmp_temp_buffer[2] ;

                // --> Set Serial Number
                m_baSerialNumber = new Byte[12];
                // Header bytes 1 and 2 were just combined big-endian (0x01, 0x2C gives 300); bytes
                // 3 through 14 are the serial.
                Array.Copy(_gmp_temp_buffer, 3, m_baSerialNumber, 0, 12);

                // Walks from index 11 down to 0, so every byte is visited; zero bytes become
                // spaces, which the next step strips out.
                int _serial_number_item_index = m_baSerialNumber.Length;
                do
                {
                    --_serial_number_item_index;
                    if (m_baSerialNumber[_serial_number_item_index] == 0x00)
                        m_baSerialNumber[_serial_number_item_index] = 0x20; // 0x20 -> Space
                }
                while (_serial_number_item_index > 0);

                // Turns the bytes into a hex string and back into text, then removes all spaces,
                // including any real spaces in the serial.
                String _incoming_fiscal_number_and_number = Converter
                    .strHexStringToStr(Converter
                    .ToHexStr(m_baSerialNumber, 0, m_baSerialNumber.Length)).Replace(" ", "");

                TraceLog.vInsertTraceLog(enumTraceLevel.MediumHighLevel
                    , "GMPAuthenticationPacketStructureParser ---> Incomming FiscalCodeAndNumber : {0}"
                    , _incoming_fiscal_number_and_number);

                // The serial text goes to the shared FloppySecretKeys singleton before any payload
                // check, so it is set even when the HMAC check or decryption later fails.
                FloppySecretKeys.xGetInstance().strIncomingFiscalNumber = _incoming_fiscal_number_and_number;

                #region -->GMP3

                if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
                {
                    // The GMP3 payload is bytes 15 through Length-3 and ends just before the LRC
                    // byte; a 30-byte packet gives 13 bytes at indexes 15 to 27.
                    m_baGMPMessageData = new Byte[prm_baIncomingMessage.Length - 17];
                    Array.Copy(_gmp_temp_buffer, 15, m_baGMPMessageData, 0, prm_baIncomingMessage.Length - 17);
                    #region V3

                    if (prm_bUseEncryption)
                    {
                        var _tlvParser = new TLVParserV2();
                        // The outer payload must parse as exactly one TLV that wraps the
                        // ciphertext; any other node count ends parsing with no error message.
                        if (_tlvParser.Parse(m_baGMPMessageData, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                        {
                            List<TLVDataObject> _result = _tlvParser.m_xResult;
                            if (_result.Count != 1)
                                return;

                        }
                        //decrypt the tlv data here
                        byte[] encData = _tlvParser.m_xResult[0].baValue;
                        byte[] oldTag = _tlvParser.m_xResult[0].baTag;

                        // AES-256 in CBC mode with padding turned off, so TransformFinalBlock
                        // needs a ciphertext length that is a multiple of 16 and returns every
                        // decrypted byte; baRemovePKCS7Padding strips the padding afterwards.
                        AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
                        aes.BlockSize = 128;
                        aes.KeySize = 256;
                        aes.Mode = CipherMode.CBC;
                        aes.Padding = PaddingMode.None;
                        aes.IV = prm_baKeyIV;
                        aes.Key = prm_baKeyEnc;

                        ICryptoTransform decryptor = aes.CreateDecryptor(prm_baKeyEnc, prm_baKeyIV);
                        byte[] decryptedData = decryptor.TransformFinalBlock(encData, 0, encData.Length);
                        baRemovePKCS7Padding(ref decryptedData);

                        byte[] lenBuffer = new byte[1];

                        // Builds a BER-style length: up to 127 fits in one byte, 128 to 255
                        // becomes 0x81 and then the byte, and 256 to 65535 becomes 0x82 and then
                        // two big-endian bytes. Example: 200 gives 81 C8, and 300 gives 82 01 2C.
                        if (decryptedData.Length <= 127)
                        {
                            lenBuffer[0] = (byte)decryptedData.Length;
                        }
                        else if (decryptedData.Length <= 255 && decryptedData.Length > 127)
                        {
                            lenBuffer = Converter.HexToByteArray(decryptedData.Length.ToString("X2"));
                            Array.Resize<byte>(ref lenBuffer, 2);
                            lenBuffer[1] = lenBuffer[0];
                            lenBuffer[0] = 0x81;
                        }
                        else if (decryptedData.Length <= 65535 && decryptedData.Length > 255)
                        {
                            lenBuffer = Converter.HexToByteArray(decryptedData.Length.ToString("X4"));
                            Array.Resize<byte>(ref lenBuffer, 3);
                            lenBuffer[2] = lenBuffer[1];
                            lenBuffer[1] = lenBuffer[0];
                            lenBuffer[0] = 0x82;
                        }

                        // Grows the array by the tag size plus the length size; the next copy
                        // moves the plaintext right so the tag and length can be written in front,
                        // and Array.Copy handles the overlap. The length is written at fixed
                        // offset 3, which lines up behind the tag when the tag is three bytes
                        // long.
                        Array.Resize(ref decryptedData, decryptedData.Length + lenBuffer.Length + oldTag.Length);

                        //shift the tlv data to make room for the tag+len bytes at the top
                        Array.Copy(decryptedData, 0, decryptedData, lenBuffer.Length + oldTag.Length, decryptedData.Length - (lenBuffer.Length + oldTag.Length));
                        //now add tag
                        Array.Copy(oldTag, 0, decryptedData, 0, oldTag.Length);
                        //len is added after tag
                        Array.Copy(lenBuffer, 0, decryptedData, 3, lenBuffer.Length);

                        TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel, "incoming decrypteddata GMP3V3 :" + BitConverter.ToString(decryptedData).Replace("-", " "));

                        // Re-parses the rebuilt plaintext TLV with the same parser instance,
                        // replacing m_xResult; a failed parse leaves the flag false and sets no
                        // error message.
                        if (_tlvParser.Parse(decryptedData, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                        {
                            #region -- First out tlv--
                            TLVBuilder _builder = new TLVBuilder();

                            List<TLVDataObject> _responseTlvNodes = new List<TLVDataObject>();
                            byte[] _dataValue = new byte[0];

                            try
                            {
                                if (_tlvParser.m_xResult != null && _tlvParser.m_xResult.Count != 0)
                                {

                                    // Both groups are looked up among the children of the last
                                    // top-level node, and either one may be missing.
                                    var _floppyDataTlvNode = _tlvParser.m_xResult.Last().xChildren
                                        .Where(x => x.strTag == StringEnum
                                            .GetStringValue(Enums.FLOPPY_REQUEST_FIELDS_EXIT_MODE.FLOPPY_DATA_GROUP))
                                        .FirstOrDefault();
                                    var _externalDataTlvNode = _tlvParser.m_xResult.Last().xChildren
                                        .Where(x => x.strTag == StringEnum
                                            .GetStringValue(Enums.FLOPPY_REQUEST_FIELDS_EXIT_MODE.EXTERNAL_DATA_GROUP))
                                        .FirstOrDefault();


                                    // The HMAC check runs only when the floppy data group exists;
                                    // without it this block is skipped and the packet is still
                                    // accepted.
                                    if (_floppyDataTlvNode != null
                                        && _floppyDataTlvNode.strTag == StringEnum
                                            .GetStringValue((Enums.FLOPPY_REQUEST_FIELDS_EXIT_MODE.FLOPPY_DATA_GROUP)))
                                    {
                                        _responseTlvNodes.Add(_floppyDataTlvNode);

                                        var _floppyData = _floppyDataTlvNode.baValue;
                                        // The expected MAC is the DFEF0F child of the external
                                        // data group; a missing group, child or value gives
                                        // PARSE_HASH_ERROR.
                                        var _hashTlvNode = _externalDataTlvNode?.xChildren?.Where(d =>
                                            Converter.ToHexStr(d.baTag, 0, d.baTag.Length) == "DFEF0F")
                                            .FirstOrDefault();

                                        if (_hashTlvNode == null || _hashTlvNode.baValue == null)
                                        {
                                            m_strErrorMessage = "PARSE_HASH_ERROR";
                                            return;
                                        }

                                        var _hash = _hashTlvNode.baValue;

                                        // HMAC-SHA256 is computed only over the plaintext floppy
                                        // data value, keyed with prm_baKeyHMAC, and must match the
                                        // sent hash byte for byte.
                                        var _hmac = HMAC.Create("System.Security.Cryptography.HMACSHA256");
                                        _hmac.Key = prm_baKeyHMAC;
                                        var _computedHash = _hmac.ComputeHash(_floppyData, 0, _floppyData.Length);

                                        if (!_computedHash.SequenceEqual(_hash))
                                        {
                                            m_strErrorMessage = "PARSE_HASH_ERROR";
                                            return;
                                        }

                                    }
                                }
                                else
                                {
                                    m_strErrorMessage = "PARSE_HASH_ERROR";
                                    return;
                                }
                            }
                            catch
                            {
                                // Any exception while finding or checking the hash is reported as
                                // PARSE_HASH_ERROR and never reaches the outer catch.
                                m_strErrorMessage = "PARSE_HASH_ERROR";
                                return;
                            }

                            #endregion
                            //success
                            m_baGMPMessageData = decryptedData;
                            // On success the ciphertext slice is replaced by the rebuilt plaintext
                            // TLV, so baGMPMessageData holds decrypted data whenever this flag is
                            // true.
                            m_bIsGMPPacketSuccessfullyParsed = true;
                        }
                    }
                    #endregion V3

                    // Without encryption the sliced payload is accepted as it is, with no TLV
                    // parsing.
                    if (!prm_bUseEncryption)
                        m_bIsGMPPacketSuccessfullyParsed = true;
                #endregion
                }
                else
                {
                   // Every version other than 3 uses this layout: payload bytes 15 through
                   // Length-4, stopping before the two CRC bytes; a 40-byte packet gives 22 bytes
                   // at indexes 15 to 36. Versions other than 2 and 3 reach here with no checksum
                   // check.
                   m_baGMPMessageData = new Byte[prm_baIncomingMessage.Length - 18];
                   Array.Copy(_gmp_temp_buffer, 15, m_baGMPMessageData, 0, prm_baIncomingMessage.Length - 18);
                    #region V2

                   if (prm_bUseEncryption)
                   {
                       var _tlvParser = new TLVParserV2();
                       if (_tlvParser.Parse(m_baGMPMessageData, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY))
                       {
                           List<TLVDataObject> _result = _tlvParser.m_xResult;
                           // Encryption here expects exactly two top-level nodes: one tagged
                           // FFB001 that holds the MAC and one other node that holds the
                           // ciphertext.
                           if (_result.Count != 2)
                               return;

                           //get the encrypt/hash container

                           TLVDataObject _DataObj = _result.Where(d => Converter.ToHexStr(d.baTag, 0, d.baTag.Length) != "FFB001").First();
                           //dataobj
                           byte[] oldTag = _DataObj.baTag;
                           byte[] encData = _DataObj.baValue;
                           //hash obj
                           byte[] hash = _result.Find(d => Converter.ToHexStr(d.baTag, 0, d.baTag.Length) == "FFB001").baValue;

                           // Here the MAC covers the ciphertext and is checked before decrypting,
                           // whereas the version 3 path decrypts first and checks a MAC over
                           // plaintext.
                           var _hmac = HMAC.Create("System.Security.Cryptography.HMACSHA256");
                           _hmac.Key = prm_baKeyHMAC;
                           var _computedHash = _hmac.ComputeHash(encData, 0, encData.Length);

                           if (!_computedHash.SequenceEqual(hash))
                           {
                               m_strErrorMessage = "PARSE_HASH_ERROR";
                               return;
                           }


                           //decrypt the tlv data here
                           AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
                           aes.BlockSize = 128;
                           aes.KeySize = 256;
                           aes.Mode = CipherMode.CBC;
                           aes.Padding = PaddingMode.None;
                           aes.IV = prm_baKeyIV;
                           aes.Key = prm_baKeyEnc;

                           ICryptoTransform decryptor = aes.CreateDecryptor(prm_baKeyEnc, prm_baKeyIV);
                           byte[] decryptedData = decryptor.TransformFinalBlock(encData, 0, encData.Length);
                           baRemovePKCS7Padding(ref decryptedData);

                           // Uses the same length encoding and tag rebuild as the version 3 path.
                           byte[] lenBuffer = new byte[1];

                           if (decryptedData.Length <= 127)
                           {
                               lenBuffer[0] = (byte)decryptedData.Length;
                           }
                           else if (decryptedData.Length <= 255 && decryptedData.Length > 127)
                           {
                               lenBuffer = Converter.HexToByteArray(decryptedData.Length.ToString("X2"));
                               Array.Resize<byte>(ref lenBuffer, 2);
                               lenBuffer[1] = lenBuffer[0];
                               lenBuffer[0] = 0x81;
                           }
                           else if (decryptedData.Length <= 65535 && decryptedData.Length > 255)
                           {
                               lenBuffer = Converter.HexToByteArray(decryptedData.Length.ToString("X4"));
                               Array.Resize<byte>(ref lenBuffer, 3);
                               lenBuffer[2] = lenBuffer[1];
                               lenBuffer[1] = lenBuffer[0];
                               lenBuffer[0] = 0x82;
                           }

                           Array.Resize(ref decryptedData, decryptedData.Length + lenBuffer.Length + oldTag.Length);

                           //shift the tlv data to make room for the tag+len bytes at the top
                           Array.Copy(decryptedData, 0, decryptedData, lenBuffer.Length + oldTag.Length, decryptedData.Length - (lenBuffer.Length + oldTag.Length));
                           //now add tag
                           Array.Copy(oldTag, 0, decryptedData, 0, oldTag.Length);
                           //len is added after tag
                           Array.Copy(lenBuffer, 0, decryptedData, 3, lenBuffer.Length);


                           // Stored just before the success flag; unlike version 3, the inner TLV
                           // is not re-parsed or checked here.
                           m_baGMPMessageData = decryptedData;


                           TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel, "incoming decrypteddata GMP3V2 :" + BitConverter.ToString(decryptedData).Replace("-", " "));


                           m_bIsGMPPacketSuccessfullyParsed = true;
                       }
                   }

                   #endregion V2

                    if (!prm_bUseEncryption)
                        m_bIsGMPPacketSuccessfullyParsed = true;
                }
            }
            catch (Exception _ex)
            {
                // Index, length, key-size and decryption exceptions end up here; they are logged,
                // the flag stays false and no error message is set.
                _ex.TraceError("", 0);
                TraceLog.vInsertTraceLog(enumTraceLevel.HighLevel
                    , "PARSE ERROR. Exception Source: {0} Exception Message : {1} ---- {2} Exception Stack Trace: {3}"
                    , _ex.Source , _ex.Message.ToString() , _ex.ToString() , _ex.StackTrace);
                TraceLog.vInsertError(_ex, "Parse Error",
                    (Int32)enumError.PARSE_ERROR);
            }
        }

        /// <summary>
        /// Reads the pad count from the first byte, requires that many leading bytes to equal it,
        /// and then drops them from the front. Example: 03 03 03 41 42 becomes 41 42. If any of the
        /// first N bytes differs, the array is left unchanged, and a zero first byte produces an
        /// unchanged copy.
        /// </summary>
        private void baRemovePKCS7Padding(ref byte[] prm_baInput)
        {
            int _padding_size = System.Convert.ToInt32(prm_baInput[0]);
            for (int i = 0; i < _padding_size; i++)
            {
                if (System.Convert.ToInt32(prm_baInput[i]) != _padding_size)
                {
                    return;
                }
            }

            // ToArray copies the remaining bytes into a new array, which replaces the caller's
            // reference through the ref parameter.
            prm_baInput = new ArraySegment<byte>(prm_baInput, _padding_size, prm_baInput.Length - _padding_size).ToArray();
        }
    }

    #endregion
}
