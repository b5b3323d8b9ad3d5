using Veltano.CommonLibrary;
using System;
using System.ComponentModel;

namespace Veltano.GMP
{
    /// <summary>
    /// Its will parse the full incoming packet
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    internal class GMPParser
    {
        /// <summary>
        /// These are static, so they are shared by every caller and instance, and
        /// GMPParseAuthenticationMessage overwrites both on each call.
        /// </summary>
        public static bool bIsParsingSucceeded = false;
        public static string strParserErrorMessage = string.Empty;
        private static GMPParser m_xGMPGlobalsInstance = null;
        public GMPParser() { }

        /// <summary>
        /// Methode to use GMPParser instance(like global) . afte GMPParser instance always can change the value.
        /// But de only difference is this instance method is creat only one time for this class
        /// </summary>
        public static GMPParser xGetInstance()
        {
            // Created on first use and reused afterwards. The constructor is public, so other
            // instances can still be made.
            if (m_xGMPGlobalsInstance == null)
                m_xGMPGlobalsInstance = new GMPParser();
            return m_xGMPGlobalsInstance;
        }


        /// <summary>
        /// Methode for Parser data
        /// </summary>
        public TLVParserV2 GMPParseMessage(byte[] prm_baIncomingMessage, int prm_iIncomingMessageLength)
        {
            // A new parser is returned on every call. If the frame structure does not parse, it
            // comes back without Parse having run.
            TLVParserV2 clsGmpParser = new TLVParserV2();
            GMPAuthenticationPacketStructureParser clsGmpPacketStructureParser = new GMPAuthenticationPacketStructureParser(prm_baIncomingMessage, prm_iIncomingMessageLength);
            int iGMPPacketLength = 0;
            Byte[] baSerialNumber = new Byte[12];
            Byte[] baGMPMessageData = new Byte[1];
            if (clsGmpPacketStructureParser.bIsGMPPacketSuccessfullyParsed)
            {
                //Copy the values from clsGmpParserGlobals to the class object
                iGMPPacketLength = clsGmpPacketStructureParser.iGMPPacketLength;
                baSerialNumber = clsGmpPacketStructureParser.baSerialNumber;
                baGMPMessageData = clsGmpPacketStructureParser.baGMPMessageData;
                //Parse the TLV structure
                clsGmpParser.Parse(clsGmpPacketStructureParser.baGMPMessageData, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY);
                bIsParsingSucceeded = true;
            }
            else
                bIsParsingSucceeded = false;
            return clsGmpParser;
        }

        public TLVParserV2 GMPParseAuthenticationMessage(byte[] prm_baIncomingMessage, int prm_iIncomingMessageLength, TLVParserV2.PARSER_TYPE prm_xParserType = TLVParserV2.PARSER_TYPE.PARSE_FLOPPY, bool prm_bUseEncryption = false, byte[] prm_baKeyEnc = null, byte[] prm_baKeyHMAC = null, byte[] prm_baKeyIV = null)
        {
            // Returns the shared TLVParserV2 instance and clears its results first, so a result
            // object kept from an earlier call is emptied and refilled by this one.
            TLVParserV2 clsGmpParser = TLVParserV2.xInstance;
            TLVParserV2.xInstance.m_xResult.Clear();
            TraceLog.vInsertTraceLog(enumTraceLevel.LowLevel, "IncomingData (Parser) :" + BitConverter.ToString(prm_baIncomingMessage).Replace("-", " "));
            
            GMPAuthenticationPacketStructureParser clsGmpPacketStructureParser = new GMPAuthenticationPacketStructureParser(prm_baIncomingMessage, prm_iIncomingMessageLength, prm_bUseEncryption, prm_baKeyEnc, prm_baKeyHMAC, prm_baKeyIV);
            int iGMPPacketLength = 0;
            Byte[] baSerialNumber = new Byte[12];
            Byte[] baGMPMessageData = new Byte[1];
            if (clsGmpPacketStructureParser.bIsGMPPacketSuccessfullyParsed)
            {
                //Copy the values from clsGmpParserGlobals to the class object
                iGMPPacketLength = clsGmpPacketStructureParser.iGMPPacketLength;
                baSerialNumber = clsGmpPacketStructureParser.baSerialNumber;
                baGMPMessageData = clsGmpPacketStructureParser.baGMPMessageData;
                //Parse the TLV structure
                clsGmpParser.Parse(clsGmpPacketStructureParser.baGMPMessageData, prm_xParserType);
            }
            // Both static fields are taken from the structure parser even on failure, so they
            // describe this call only.
            strParserErrorMessage = clsGmpPacketStructureParser.strErrorMessage;
            bIsParsingSucceeded = clsGmpPacketStructureParser.bIsGMPPacketSuccessfullyParsed;
            return clsGmpParser;
        }
    }
}
