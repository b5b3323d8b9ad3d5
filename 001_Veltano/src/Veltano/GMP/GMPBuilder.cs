/*
 * Turns a message type and TLV data into GMP byte packets. Each builder gets the TLV bytes from
 * TLVBuilder and puts a two-byte big-endian length and a serial-number field in front; the length
 * arithmetic counts the serial as 12 bytes. A checksum goes at the end. baCreatePacket ends its
 * unframed packet with an LRC byte. baCreateOneLevelPacket and baCreateMultiLevelPacket can
 * encrypt the body with AES-CBC plus HMAC-SHA256, add a CRC16 (GMP3 version 2) or LRC (version 3)
 * trailer, and wrap the result in 0x02 and 0x03. The serial and GMP3 version are read from the
 * FloppyKeys singleton on every call, so it must be set before building.
 */
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.DataValidity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Veltano.GMP
{
    /// <summary>
    /// It will build GMP General Message Packet.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    internal class GMPBuilder
    {
        /// <summary>
        /// This string variable will have error description
        /// </summary>
        public string strErrorMessage = string.Empty;

        /// <summary>
        /// This function will build packet header.
        /// </summary>
        /// <param name="prm_enumMessageType">Message type.</param>
        /// <param name="prm_dicDatas">The collection of datas which should be included in the packet</param>
        /// <returns>Built packet</returns>
        public byte[] baCreatePacket(FLOPPY_MESSAGE_TYPES prm_enumMessageType, Dictionary<String, String> prm_dicDatas)
        {
            // The enum's string value is hex text; it is converted to bytes both to count its
            // length for the header and to place it after the serial number.
            string strMessageType = StringEnum.GetStringValue(prm_enumMessageType);
            TLVBuilder clsTlvBuilder = new TLVBuilder();
            // baDatas holds the encoded TLV bytes, and every length computed below is derived from
            // its size.
            Byte[] baDatas = clsTlvBuilder.strCreateMessage(prm_enumMessageType, prm_dicDatas);
            StringBuilder sb = new StringBuilder();
            Byte[] baLen = new Byte[2];
            Byte[] baTemp = new Byte[1];
            // Builds a BER-style length field: up to 127 it is one byte, 128 to 255 becomes 0x81
            // plus one byte, and 256 to 65535 becomes 0x82 plus two big-endian bytes.
            if (baDatas.Length <= 127)
                baTemp[0] = (byte)baDatas.Length;
            else if (baDatas.Length > 127 && baDatas.Length <= 255)
            {
                // Example: 200 bytes gives "C8"; the resize keeps that byte, the shift moves it to
                // index 1, and baTemp ends as { 0x81, 0xC8 }.
                baTemp = Converter.HexToByteArray(baDatas.Length.ToString("X2"));
                Array.Resize(ref baTemp, 2);
                baTemp[1] = baTemp[0];
                baTemp[0] = 0x81;
            }
            else if (baDatas.Length > 255 && baDatas.Length <= 65535)
            {
                // Example: 300 bytes gives "012C" = { 0x01, 0x2C }; the shifts run from the end
                // backwards so nothing is overwritten before it moves, leaving { 0x82, 0x01, 0x2C
                // }.
                baTemp = Converter.HexToByteArray(baDatas.Length.ToString("X4"));
                Array.Resize(ref baTemp, 3);
                baTemp[2] = baTemp[1];
                baTemp[1] = baTemp[0];
                baTemp[0] = 0x82;
            }
            // The header length counts everything after the two length bytes: 12 serial bytes,
            // message type, length field and data. For example, a 3-byte type with 10 data bytes
            // gives 12 + 3 + 1 + 10 = 26, written as { 0x00, 0x1A }.
            baLen = Converter.HexToByteArray((12 + Converter.HexToByteArray(strMessageType).Length + baTemp.Length + baDatas.Length).ToString("X4"));
            sb.Append(Converter.ToHexStr(baLen, 0, baLen.Length));
            //Serial Number Datas
            string strZeroMachineSerialNumber = "900000000000000000000009";
            string strMachineSerialNumber = FloppyKeys.xGetInstance().strFiscalCodeAndNumber;
            // A serial beginning with "BC" gets a space inserted at index 3 before it is
            // converted, so the encoded serial carries that extra character.
            if (strMachineSerialNumber.StartsWith("BC"))
                strMachineSerialNumber = strMachineSerialNumber.Insert(3, " ");
            // An empty serial, or one ending in eight '0' characters, is replaced by the fixed
            // default; any other serial is turned into hex text with StrToHexString.
            if (!String.IsNullOrEmpty(strMachineSerialNumber) && !strMachineSerialNumber.EndsWith("00000000"))
                strMachineSerialNumber = Converter.StrToHexString(strMachineSerialNumber);
            else
                strMachineSerialNumber = strZeroMachineSerialNumber;
            sb.Append(strMachineSerialNumber);
            //Form the packet
            byte[] pktAllData = Converter.HexToByte(sb.ToString());
            byte[] pktMsgType = Converter.HexToByte(strMessageType);
            Array.Resize(ref pktAllData, pktAllData.Length + baTemp.Length + pktMsgType.Length + baDatas.Length);
            Array.Copy(pktMsgType, 0, pktAllData, pktAllData.Length - pktMsgType.Length - baTemp.Length - baDatas.Length, pktMsgType.Length);
            Array.Copy(baTemp, 0, pktAllData, pktAllData.Length - baTemp.Length - baDatas.Length, baTemp.Length);
            Array.Copy(baDatas, 0, pktAllData, pktAllData.Length - baDatas.Length, baDatas.Length);
            // The extra byte is added before the LRC call so that the result can be written into
            // the last slot; the call is given offset 2, past the length bytes, and Length - 3 as
            // its bound.
            Array.Resize(ref pktAllData, pktAllData.Length + 1);
            byte bLrc = Lrc8.byteCalculateLrc(pktAllData, 2, pktAllData.Length - 3);
            pktAllData[pktAllData.Length - 1] = bLrc;
            return pktAllData;
        }


        /// <summary>
        /// Builds a framed single-level packet. In plain mode the body is message type | length
        /// field | data. In encrypted mode that body gets an HMAC-SHA256 appended, is padded and
        /// AES-encrypted, and is sent after the IV. The three key arrays are read only when
        /// prm_bUseEncryption is true.
        /// </summary>
        public byte[] baCreateOneLevelPacket(FLOPPY_MESSAGE_TYPES prm_enumMessageType, Dictionary<String, String> prm_dicDatas, bool prm_bUseEncryption = false, byte[] prm_baKeyEnc = null, byte[] prm_baKeyHMAC = null, byte[] prm_baKeyIV = null)
        {
            string strMessageType = StringEnum.GetStringValue(prm_enumMessageType);
            TLVBuilder clsTlvBuilder = new TLVBuilder();
            Byte[] baDatas = clsTlvBuilder.strCreateMessage(prm_enumMessageType, prm_dicDatas);
            StringBuilder sb = new StringBuilder();
            Byte[] baLen = new Byte[2];
            Byte[] baTemp = new Byte[1];
            if (baDatas.Length <= 127)
                baTemp[0] = (byte)baDatas.Length;
            else if (baDatas.Length > 127 && baDatas.Length <= 255)
            {
                baTemp = Converter.HexToByteArray(baDatas.Length.ToString("X2"));
                Array.Resize(ref baTemp, 2);
                baTemp[1] = baTemp[0];
                baTemp[0] = 0x81;
            }
            else if (baDatas.Length > 255 && baDatas.Length <= 65535)
            {
                baTemp = Converter.HexToByteArray(baDatas.Length.ToString("X4"));
                Array.Resize(ref baTemp, 3);
                baTemp[2] = baTemp[1];
                baTemp[1] = baTemp[0];
                baTemp[0] = 0x82;
            }
            // Same length rule as baCreatePacket; the encrypted branch overwrites this value once
            // the ciphertext size is known.
            baLen = Converter.HexToByteArray((12 + Converter.HexToByteArray(strMessageType).Length + baTemp.Length + baDatas.Length).ToString("X4"));
            sb.Append(Converter.ToHexStr(baLen, 0, baLen.Length));
            //Serial Number Datas
            string strZeroMachineSerialNumber = "900000000000000000000009";
            string strMachineSerialNumber = FloppyKeys.xGetInstance().strFiscalCodeAndNumber;
            if (strMachineSerialNumber.StartsWith("BC"))
                strMachineSerialNumber = strMachineSerialNumber.Insert(3, " ");
            if (!String.IsNullOrEmpty(strMachineSerialNumber) && !strMachineSerialNumber.EndsWith("00000000"))
                strMachineSerialNumber = Converter.StrToHexString(strMachineSerialNumber);
            else
                strMachineSerialNumber = strZeroMachineSerialNumber;
            sb.Append(strMachineSerialNumber);

            // Both branches must assign finalPkt, because the checksum and framing steps below use
            // it in every case.
            byte[] finalPkt = null;
            //Creating packet for plain text
            if (!prm_bUseEncryption)
            {
                //Form the packet
                finalPkt = Converter.HexToByte(sb.ToString());
                byte[] pktMsgType = Converter.HexToByte(strMessageType);
                Array.Resize(ref finalPkt, finalPkt.Length + baTemp.Length + pktMsgType.Length + baDatas.Length);
                Array.Copy(pktMsgType, 0, finalPkt, finalPkt.Length - pktMsgType.Length - baTemp.Length - baDatas.Length, pktMsgType.Length);
                Array.Copy(baTemp, 0, finalPkt, finalPkt.Length - baTemp.Length - baDatas.Length, baTemp.Length);
                Array.Copy(baDatas, 0, finalPkt, finalPkt.Length - baDatas.Length, baDatas.Length);
            }
            //Creating packet for encrypted text
            else
            {
                // aesData holds the same body as the plain packet, so both the HMAC and the
                // encryption cover the message type too.
                byte[] pktMsgType = Converter.HexToByte(strMessageType);
                byte[] aesData = new byte[pktMsgType.Length + baTemp.Length + baDatas.Length];
                //First Copy message type into the array
                Array.Copy(pktMsgType, 0, aesData, 0, pktMsgType.Length);
                //Then copy the length
                Array.Copy(baTemp, 0, aesData, pktMsgType.Length, baTemp.Length);
                //Then copy the actual data into the array
                Array.Copy(baDatas, 0, aesData, pktMsgType.Length + baTemp.Length, baDatas.Length);

                //First calculate the HMAC for the actual message data (payload)
                System.Security.Cryptography.HMAC hmacObj = HMAC.Create("System.Security.Cryptography.HMACSHA256");
                hmacObj.Key = prm_baKeyHMAC;
                // The HMAC is taken over the unpadded plaintext before the hash is appended, so it
                // covers neither the padding nor itself.
                byte[] hashedBytes = hmacObj.ComputeHash(aesData, 0, aesData.Length);

                //Now combine message data with hash data (32 bytes)
                Array.Resize(ref aesData, aesData.Length + 32);
                // HMAC-SHA256 yields 32 bytes, which is why the array grows by exactly 32.
                Array.Copy(hashedBytes, 0, aesData, aesData.Length - 32, hashedBytes.Length);

                //Add PKCS7 padding on to the final combined data (i.e. hashed bytes + actual data)
                baAddPKCS7Padding(ref aesData, 32);

                //Create the aes object for encryption
                AesCryptoServiceProvider encObj = new AesCryptoServiceProvider();
                // PaddingMode.None works because baAddPKCS7Padding pads to a multiple of 32,
                // itself a multiple of the 16-byte AES block; TransformFinalBlock throws on any
                // length that is not a block multiple.
                encObj.Mode = CipherMode.CBC;
                encObj.BlockSize = 128;
                encObj.KeySize = 256;
                encObj.Padding = PaddingMode.None;
                // With a 128-bit block the IV must be 16 bytes, and the key must be 16, 24 or 32
                // bytes; other sizes throw on assignment. Setting Key after KeySize makes the key
                // array's length set the real key size.
                encObj.IV = prm_baKeyIV.ToArray();
                encObj.Key = prm_baKeyEnc.ToArray();
                ICryptoTransform encryptor = encObj.CreateEncryptor();
                // The ciphertext is as long as the padded input. For example, a 13-byte body plus
                // a 32-byte hash is 45 bytes, padded to 64, giving 64 encrypted bytes.
                byte[] encryptedBytes = encryptor.TransformFinalBlock(aesData, 0, aesData.Length);

                //Now copy the IV at the beginning of the encrypted data
                Array.Resize(ref encryptedBytes, encryptedBytes.Length + 16);
                // The array grows by 16 and the ciphertext is shifted right in place; Array.Copy
                // handles the overlapping source and destination, and then the first 16 IV bytes
                // fill the gap.
                Array.Copy(encryptedBytes, 0, encryptedBytes, 16, encryptedBytes.Length - 16);
                Array.Copy(prm_baKeyIV, 0, encryptedBytes, 0, 16);

                //Build the GMP packet for encrypted data
                finalPkt = Converter.HexToByte(sb.ToString());
                int prevLength = finalPkt.Length;
                Array.Resize(ref finalPkt, finalPkt.Length + encryptedBytes.Length);
                Array.Copy(encryptedBytes, 0, finalPkt, prevLength, encryptedBytes.Length);

                //Modify the total packet length accordingly
                baLen = Converter.HexToByteArray((finalPkt.Length - 2).ToString("X4"));
                // The length is rewritten as the total minus the two length bytes, because the
                // earlier value described the plaintext body.
                Array.Copy(baLen, 0, finalPkt, 0, 2);
            }
            // The trailer depends on the GMP3 version: version 2 appends a two-byte CRC16, version
            // 3 appends one LRC byte, and other values add nothing. Either is computed over the
            // whole unframed packet, starting at the length bytes.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                Crc16 crc16 = new Crc16();
                byte[] crc16Bytes = crc16.baComputeChecksumBytes(finalPkt);
                Array.Resize(ref finalPkt, finalPkt.Length + 2);
                Array.Copy(crc16Bytes, 0, finalPkt, finalPkt.Length - 2, crc16Bytes.Length);
            }
            else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
            {
                byte[] lrcBytes = new byte[] { Lrc8.byteCalculateLrc(finalPkt) };
                Array.Resize(ref finalPkt, finalPkt.Length + 1);
                Array.Copy(lrcBytes, 0, finalPkt, finalPkt.Length - 1, lrcBytes.Length);
            }

           
            // Framing: the array grows by one and is shifted right in place so that 0x02 can lead,
            // then one more byte holds 0x03. For example, a 40-byte packet plus its LRC (41 bytes)
            // ends as 43 bytes.
            Array.Resize(ref finalPkt, finalPkt.Length + 1);
            Array.Copy(finalPkt, 0, finalPkt, 1, finalPkt.Length - 1);
            finalPkt[0] = 0x02;
            Array.Resize(ref finalPkt, finalPkt.Length + 1);
            finalPkt[finalPkt.Length - 1] = 0x03;
            return finalPkt;
        }

        /// <summary>
        /// Builds a framed packet from a nested TLV tree. The body comes from
        /// strCreateAuthenticationMessageV3 when the GMP3 version is 3, and from
        /// strCreateAuthenticationMessage otherwise. The out value decryptedTlv supplies the bytes
        /// that get encrypted. Unlike baCreateOneLevelPacket, the MAC is taken over the ciphertext
        /// and no IV is placed in the packet.
        /// </summary>
        public byte[] baCreateMultiLevelPacket(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES prm_enumMessageType, List<TLVDataObject> prm_dicDatas, bool prm_bUseEncryption = false, byte[] prm_baKeyEnc = null, byte[] prm_baKeyHMAC = null, byte[] prm_baKeyIV = null)
        {
            byte[] messageBytes = new byte[1];
            string strMessageType = StringEnum.GetStringValue(prm_enumMessageType);

            byte[] decryptedTlv = new byte[0];

            TLVBuilder clsTlvBuilder = new TLVBuilder();
            if(FloppyKeys.xGetInstance().iGetGMP3Version == 3)
            {
                byte[] pendingDecryTlvAuthV3 = new byte[0];
                // For version 3 the last top-level object's children are searched for a
                // FLOPPY_DATA_GROUP entry; only when one is found is an inner HMAC added.
                TLVDataObject clsThirdLastLevelTlv = prm_dicDatas.Last().xChildren.Where(x => x.strTag == StringEnum.GetStringValue(Veltano.DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EXIT_MODE.FLOPPY_DATA_GROUP)).FirstOrDefault();
                if (clsThirdLastLevelTlv != null && clsThirdLastLevelTlv.strTag == StringEnum.GetStringValue(Veltano.DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EXIT_MODE.FLOPPY_DATA_GROUP))
                {
                    // The data group's children are encoded on their own, and HMAC-SHA256 with
                    // prm_baKeyHMAC is computed over just those bytes.
                    byte[] authmsg = clsTlvBuilder.strCreateAuthenticationMessageV3(prm_enumMessageType, clsThirdLastLevelTlv.xChildren, out pendingDecryTlvAuthV3);
                    HMAC hmacObjAuthV3 = HMAC.Create("System.Security.Cryptography.HMACSHA256");
                    hmacObjAuthV3.Key = prm_baKeyHMAC;
                    byte[] hashedBytesAuthV3 = hmacObjAuthV3.ComputeHash(authmsg, 0, authmsg.Length);
                    // This changes the caller's list: an EXTERNAL_DATA_GROUP child is added to the
                    // last top-level object and given a HASH_DATA child holding the 32-byte HMAC
                    // as hex text.
                    prm_dicDatas.Last().xChildren.AddTLVData(prm_enumMessageType, Veltano.DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EXIT_MODE.EXTERNAL_DATA_GROUP, "");
                    prm_dicDatas.Last().xChildren.Last().xChildren = new List<TLVDataObject>();
                    prm_dicDatas.Last().xChildren.Last().xChildren.AddTLVData(Veltano.DataTypes.Enums.FLOPPY_MESSAGE_TYPES.ADMINISTRATION_SWITCH_NO_MODE, Veltano.DataTypes.Enums.FLOPPY_REQUEST_FIELDS_EXIT_MODE.HASH_DATA, Converter.ToHexStr(hashedBytesAuthV3, 0, hashedBytesAuthV3.Count<byte>()));
                    // The whole tree is encoded again, now with the hash group inside, and
                    // decryptedTlv receives the bytes used later for encryption.
                    messageBytes = clsTlvBuilder.strCreateAuthenticationMessageV3(prm_enumMessageType, prm_dicDatas, out decryptedTlv);
                }
                else
                {
                    messageBytes = clsTlvBuilder.strCreateAuthenticationMessageV3(prm_enumMessageType, prm_dicDatas, out decryptedTlv);
                }
            } else
            messageBytes = clsTlvBuilder.strCreateAuthenticationMessage(prm_enumMessageType, prm_dicDatas,out decryptedTlv);
            

            StringBuilder sb = new StringBuilder();
            Byte[] baLen = new Byte[2];
            Byte[] baTemp = new Byte[1];
            if (messageBytes.Length <= 127)
                baTemp[0] = (byte)messageBytes.Length;
            else if (messageBytes.Length > 127 && messageBytes.Length <= 255)
            {
                baTemp = Converter.HexToByteArray(messageBytes.Length.ToString("X2"));
                Array.Resize(ref baTemp, 2);
                baTemp[1] = baTemp[0];
                baTemp[0] = 0x81;
            }
            else if (messageBytes.Length > 255 && messageBytes.Length <= 65535)
            {
                baTemp = Converter.HexToByteArray(messageBytes.Length.ToString("X4"));
                Array.Resize(ref baTemp, 3);
                baTemp[2] = baTemp[1];
                baTemp[1] = baTemp[0];
                baTemp[0] = 0x82;
            }
            // This length counts only the 12 serial bytes plus messageBytes, because the plain
            // packet is length | serial | messageBytes with nothing in between; the encrypted
            // branch recomputes it.
            baLen = Converter.HexToByteArray((12 + messageBytes.Length).ToString("X4"));
 
            sb.Append(Converter.ToHexStr(baLen, 0, baLen.Length));
            //Serial Number Datas
            string strZeroMachineSerialNumber = "900000000000000000000009";
            string strMachineSerialNumber = FloppyKeys.xGetInstance().strFiscalCodeAndNumber;
            if (strMachineSerialNumber.StartsWith("BC"))
                strMachineSerialNumber = strMachineSerialNumber.Insert(3, " ");
            if (!String.IsNullOrEmpty(strMachineSerialNumber) && !strMachineSerialNumber.EndsWith("00000000"))
                strMachineSerialNumber = Converter.StrToHexString(strMachineSerialNumber);
            else
                strMachineSerialNumber = strZeroMachineSerialNumber;
            sb.Append(strMachineSerialNumber);

            TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel, "sending decrypteddata GMP3V3 :" + BitConverter.ToString(decryptedTlv).Replace("-", " "));

            byte[] finalPkt = null;
            //Creating packet for plain text
            if (!prm_bUseEncryption)
            {
                //Form the packet
                finalPkt = Converter.HexToByte(sb.ToString());
                byte[] pktMsgType = Converter.HexToByte(strMessageType);
                Array.Resize(ref finalPkt, finalPkt.Length + messageBytes.Length);
                Array.Copy(messageBytes, 0, finalPkt, finalPkt.Length - messageBytes.Length, messageBytes.Length);
            }
            //Creating packet for encrypted text
            else
            {
                byte[] msgType = Converter.HexToByte(strMessageType);

                // Example: 50 TLV bytes leave 18 over a 32-byte block, so 14 pad bytes make 64.
                // The ref resize replaces aesData's array, so decryptedTlv keeps its unpadded
                // content.
                byte[] aesData = decryptedTlv;
                //Add PKCS7 padding on to the data
                baAddPKCS7Padding(ref aesData, 32);

                //Create the aes object for encryption
                AesCryptoServiceProvider encObj = new AesCryptoServiceProvider();
                encObj.Mode = CipherMode.CBC;
                encObj.BlockSize = 128;
                encObj.KeySize = 256;
                encObj.Padding = PaddingMode.None;
                encObj.IV = prm_baKeyIV;
                encObj.Key = prm_baKeyEnc;
                ICryptoTransform encryptor = encObj.CreateEncryptor();
                byte[] encryptedBytes = encryptor.TransformFinalBlock(aesData, 0, aesData.Length);
                //   message hmac calculation
                HMAC hmacObj = HMAC.Create("System.Security.Cryptography.HMACSHA256");
                hmacObj.Key = prm_baKeyHMAC;
                // Encryption comes first here and the HMAC covers the ciphertext, whereas
                // baCreateOneLevelPacket hashes the plaintext before encrypting.
                byte[] hashedBytes = hmacObj.ComputeHash(encryptedBytes, 0, encryptedBytes.Length);

                //Build the GMP packet for encrypted data
                sb.Append(Converter.ToHexStr(msgType, 0, msgType.Length));
                // The ciphertext gets its own length field using the same one-, two- or three-byte
                // rule; 64 encrypted bytes give the single byte 0x40, making the body message type
                // | 0x40 | ciphertext.
                if (encryptedBytes.Length <= 127)
                    baTemp = new byte[] { (byte)encryptedBytes.Length };
                else if (encryptedBytes.Length > 127 && encryptedBytes.Length <= 255)
                {
                    baTemp = Converter.HexToByteArray(encryptedBytes.Length.ToString("X2"));
                    Array.Resize(ref baTemp, 2);
                    baTemp[1] = baTemp[0];
                    baTemp[0] = 0x81;
                }
                else if (encryptedBytes.Length > 255 && encryptedBytes.Length <= 65535)
                {
                    baTemp = Converter.HexToByteArray(encryptedBytes.Length.ToString("X4"));
                    Array.Resize(ref baTemp, 3);
                    baTemp[2] = baTemp[1];
                    baTemp[1] = baTemp[0];
                    baTemp[0] = 0x82;
                }
                sb.Append(Converter.ToHexStr(baTemp, 0, baTemp.Length));
                sb.Append(Converter.ToHexStr(encryptedBytes, 0, encryptedBytes.Length));

                // Only version 2 appends the HMAC after the ciphertext, behind four fixed bytes.
                // For version 3 any hash was already placed inside the TLV tree, so nothing
                // follows the ciphertext.
                if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
                {
                    sb.Append(Converter.ToHexStr(new byte[] { 0xff, 0xb0, 0x01, 0x20 }, 0, 4));
                    sb.Append(Converter.ToHexStr(hashedBytes, 0, hashedBytes.Length));
                }

                finalPkt = Converter.HexToByte(sb.ToString());
                //Modify the total packet length accordingly
                baLen = Converter.HexToByteArray((finalPkt.Length - 2).ToString("X4"));
                // The first two bytes are overwritten with the real size minus the length field,
                // replacing the value written into sb earlier.
                Array.Copy(baLen, 0, finalPkt, 0, 2);

            }
            // Same trailer rule as baCreateOneLevelPacket: CRC16 for version 2, one LRC byte for
            // version 3, none otherwise.
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                Crc16 crc16 = new Crc16();
                byte[] crc16Bytes = crc16.baComputeChecksumBytes(finalPkt);
                Array.Resize(ref finalPkt, finalPkt.Length + 2);
                Array.Copy(crc16Bytes, 0, finalPkt, finalPkt.Length - 2, crc16Bytes.Length);
            }
            else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
            {
                // messageBytes is reused as a one-byte holder for the LRC; its TLV content is no
                // longer needed at this point.
                messageBytes = new byte[1];
                messageBytes[0] = Lrc8.byteCalculateLrc(finalPkt);
                byte[] lrcBytes = messageBytes;
                Array.Resize(ref finalPkt, finalPkt.Length + 1);
                Array.Copy(lrcBytes, 0, finalPkt, finalPkt.Length - 1, lrcBytes.Length);
            }

           
            // Wraps the packet between 0x02 and 0x03 in the same way as baCreateOneLevelPacket.
            Array.Resize(ref finalPkt, finalPkt.Length + 1);
            Array.Copy(finalPkt, 0, finalPkt, 1, finalPkt.Length - 1);
            finalPkt[0] = 0x02;
            Array.Resize(ref finalPkt, finalPkt.Length + 1);
            finalPkt[finalPkt.Length - 1] = 0x03;
            return finalPkt;
        }

        /// <summary>
        /// Adds PKCS7 padding to the passed byte array
        /// </summary>
        /// <param name="prm_baInput">Input data</param>
        /// <param name="prm_iBlockSize">Block size with which to pad the data</param>
        private void baAddPKCS7Padding(ref byte[] prm_baInput, int prm_iBlockSize)
        {
            // iInputLen keeps the original size, because the Array.Resize below replaces the array
            // and so changes Length.
            int iInputLen = prm_baInput.Length;
            // The pad bytes are placed in front: the data is shifted right by the pad count and
            // the leading bytes are set to that count. Input that is already a block multiple
            // still gains a full block, so the result always grows by 1 to prm_iBlockSize bytes.
            if (prm_baInput.Length % prm_iBlockSize == 0)
            {
                Array.Resize(ref prm_baInput, prm_baInput.Length + prm_iBlockSize);
                // Array.Copy behaves as if the overlapping source were buffered first, so the
                // shift does not smear the data. For example, 64 bytes with block 32 become 96,
                // with the data at 32..95 and bytes 0..31 set to 32.
                Array.Copy(prm_baInput, 0, prm_baInput, prm_iBlockSize, iInputLen);

                for (int i = 0; i < prm_iBlockSize; i++)
                    prm_baInput[i] = (byte)prm_iBlockSize;
            }
            else
            {
                // Example: 40 bytes with block 32 leave 8 over, so padding is 24; the array grows
                // to 64, the data moves to offsets 24..63, and bytes 0..23 become 24.
                int padding = prm_iBlockSize - (prm_baInput.Length % prm_iBlockSize);
                Array.Resize(ref prm_baInput, prm_baInput.Length + padding);
                Array.Copy(prm_baInput, 0, prm_baInput, padding, iInputLen);

                for (int i = 0; i < padding; i++)
                    prm_baInput[i] = (byte)padding;
            }
        }

    }
}
