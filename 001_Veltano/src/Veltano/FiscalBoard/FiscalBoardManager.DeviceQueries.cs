/*
 * Reads configuration and state from the fiscal board through m_iFloppyCommunication: TSM
 * connection settings, APN credentials, open documents and the cash register fiscal mode. Each
 * method first resets its out values, returns false unless m_bFiscalBoardManagerIsAuthorized is
 * set, and sends a request with an empty payload. A transport failure returns whatever
 * ResponseMessage.bCommunicationError gives for the communication code. Otherwise the method walks
 * the response fields, copies the matching ones into its out values, keeps the response code, and
 * returns ResponseMessage.Parse on that code. Three methods read a flat key/value dictionary,
 * while the open-documents query reads a TLV tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using Veltano.Floppy.DataModel;
using Veltano.GMP;

namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Fills one TsmConnectionEntry with the first and second IP addresses, their GMP, EDIP,
        /// upload and NTP ports, the phone numbers, the dialing and line settings and the TCP read
        /// timeout, all as strings. Keys the loop does not recognise are ignored, and fields
        /// missing from the response keep what the TsmConnectionEntry constructor set.
        /// </summary>
        public bool bGetTsmConnection( out TsmConnectionEntry prm_out_xTsmConnectionEntry )
        {
            // The out entry is assigned before the authorization check, so callers get a non-null
            // object even on the early false return.
            prm_out_xTsmConnectionEntry = new TsmConnectionEntry();
            if( m_bFiscalBoardManagerIsAuthorized == false )
                return false;
            var xRequestDataHash = new Dictionary<string, string>();
            Dictionary<string, string> xResponseDataHash;
            ResponseMessage.RESPONSE_CODE iCommunicationCode;
            // The result of bCommunicationError becomes this method's return value, and the entry
            // stays empty.
            if( !m_iFloppyCommunication.bSendRequestAndReceiveResponse( Enums.FLOPPY_MESSAGE_TYPES.GET_TSM_CONNECTION, xRequestDataHash, out xResponseDataHash, out iCommunicationCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY ) )
                return ResponseMessage.bCommunicationError( iCommunicationCode );
            // Starts empty, so a response with no RESPONSE_CODE field passes an empty string to
            // Parse.
            var strResponseCode = string.Empty;
            foreach( var xKeyValuePair in xResponseDataHash )
            {
                // Keys are matched against enum member names produced by ToString, with an
                // ordinal, case-sensitive comparison. Values are copied unchanged here, whereas
                // bGetApn hex-decodes its values.
                if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.RESPONSE_CODE.ToString() )
                    strResponseCode = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP.ToString() )
                    prm_out_xTsmConnectionEntry.strFirstIp = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP_GMP_PORT.ToString() )
                    prm_out_xTsmConnectionEntry.strFirstIpGmpPort = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP_EDIP_PORT.ToString() )
                    prm_out_xTsmConnectionEntry.strFirstIpEdipPort = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP_UPLOAD_PORT.ToString() )
                    prm_out_xTsmConnectionEntry.strFirstIpUploadPort = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP_NTP_PORT.ToString() )
                    prm_out_xTsmConnectionEntry.strFirstIpNtpPort = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP.ToString() )
                    prm_out_xTsmConnectionEntry.strSecondIp = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP_GMP_PORT.ToString() )
                    prm_out_xTsmConnectionEntry.strSecondIpGmpPort = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP_EDIP_PORT.ToString() )
                    prm_out_xTsmConnectionEntry.strSecondIpEdipPort = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP_UPLOAD_PORT.ToString() )
                    prm_out_xTsmConnectionEntry.strSecondIpUploadPort = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP_NTP_PORT.ToString() )
                    prm_out_xTsmConnectionEntry.strSecondIpNtpPort = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_GMP_TEL_NO.ToString() )
                    prm_out_xTsmConnectionEntry.strFirstGmpTelNo = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_GMP_TEL_NO.ToString() )
                    prm_out_xTsmConnectionEntry.strSecondGmpTelNo = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_EDIP_TEL_NO.ToString() )
                    prm_out_xTsmConnectionEntry.strFirstEdipTelNo = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_EDIP_TEL_NO.ToString() )
                    prm_out_xTsmConnectionEntry.strSecondEdipTelNo = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_UPLOAD_TEL_NO.ToString() )
                    prm_out_xTsmConnectionEntry.strFirstUploadTelNo = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_UPLOAD_TEL_NO.ToString() )
                    prm_out_xTsmConnectionEntry.strSecondUploadTelNo = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.TONE_OR_PULSE.ToString() )
                    prm_out_xTsmConnectionEntry.strToneOrPulse = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.EXTERNAL_LINE_OUT.ToString() )
                    prm_out_xTsmConnectionEntry.strExternalLineOut = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.TCP_READ_TIMEOUT.ToString() )
                    prm_out_xTsmConnectionEntry.strTcpReadTimeout = xKeyValuePair.Value;
            }
            // Only the device's response code decides the result, so the entry can already hold
            // copied fields when this returns false.
            return ResponseMessage.Parse( ref strResponseCode );
        }

        /// <summary>
        /// Returns the APN name, username and password stored on the board, each as an empty string
        /// unless the response supplies it.
        /// </summary>
        public bool bGetApn( out string prm_out_strAPNName, out string prm_out_strUsername, out string prm_out_strPassword )
        {
            prm_out_strAPNName = string.Empty;
            prm_out_strUsername = string.Empty;
            prm_out_strPassword = string.Empty;
            if( m_bFiscalBoardManagerIsAuthorized == false )
                return false;
            var xRequestDataHash = new Dictionary<string, string>();
            Dictionary<string, string> xResponseDataHash;
            ResponseMessage.RESPONSE_CODE iCommunicationCode;
            if( !m_iFloppyCommunication.bSendRequestAndReceiveResponse( Enums.FLOPPY_MESSAGE_TYPES.GET_APN, xRequestDataHash, out xResponseDataHash, out iCommunicationCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY ) )
                return ResponseMessage.bCommunicationError( iCommunicationCode );
            var strResponseCode = string.Empty;
            foreach( var xKeyValuePair in xResponseDataHash )
            {
                // The response code is stored as received, but the three credential fields arrive
                // hex-encoded and go through Converter.strHexStringToStr.
                if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_APN.RESPONSE_CODE.ToString() )
                    strResponseCode = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_APN.APN_NAME.ToString() )
                    prm_out_strAPNName = Converter.strHexStringToStr( xKeyValuePair.Value );
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_APN.USERNAME.ToString() )
                    prm_out_strUsername = Converter.strHexStringToStr( xKeyValuePair.Value );
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_APN.PASSWORD.ToString() )
                    prm_out_strPassword = Converter.strHexStringToStr( xKeyValuePair.Value );
            }
            // The decoded strings stay in the out parameters whatever Parse returns.
            return ResponseMessage.Parse( ref strResponseCode );
        }

        /// <summary>
        /// Lists every open document the board reports, using the TLV transport because each
        /// document is a nested node with its own child fields.
        /// </summary>
        public bool bGetAllOpenDocuments( out List<DocumentEntry> prm_out_xDocumentListEntry )
        {
            prm_out_xDocumentListEntry = new List<DocumentEntry>();

            if( m_bFiscalBoardManagerIsAuthorized == false )
                return false;
            var xRequestDataHash = new List<TLVDataObject>();
            List<TLVDataObject> xResponseDataHash;
            ResponseMessage.RESPONSE_CODE iCommunicationCode;
            if( !m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV( Enums.FLOPPY_MESSAGE_TYPES.GET_OPEN_DOCUMENTS, xRequestDataHash, out xResponseDataHash, out iCommunicationCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY ) )
                return ResponseMessage.bCommunicationError( iCommunicationCode );
            var strResponseCode = string.Empty;
            // Under GMP3 version 2 the reply is wrapped in one outer TLV node, and the loop then
            // uses that node's children. If the outer node has no children, the top-level list is
            // walked unchanged.
            if( FloppyKeys.xGetInstance().iGetGMP3Version == 2 && xResponseDataHash.First().xChildren.Count > 0 )
            {
                xResponseDataHash = xResponseDataHash.First().xChildren;
            }
            foreach( var xKeyValuePair in xResponseDataHash )
            {
                // Tags are compared with the StringEnum string values, not with enum names as in
                // the dictionary-based queries.
                if( xKeyValuePair.strTag == StringEnum.GetStringValue( Enums.FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS.RESPONSE_CODE ) )
                    strResponseCode = xKeyValuePair.strValue;
                else if( xKeyValuePair.strTag == StringEnum.GetStringValue( Enums.FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS.DATA ) )
                {
                    // Only DATA nodes with exactly four children become entries. A node with three
                    // or five children is skipped without an error and adds nothing to the list.
                    if( xKeyValuePair.xChildren.Count == 4 )
                    {
                        var xDocumentEntry = new DocumentEntry();
                        // Each field is found by tag with Where().First(), and Int32.Parse
                        // converts state, type and subtype. For example, children tagged state
                        // "1", type "2", subtype "0" and a GUID yield an entry with 1, 2, 0 and
                        // that GUID. A non-numeric value makes Parse throw FormatException, and a
                        // tag missing among the four children makes First throw
                        // InvalidOperationException.
                        xDocumentEntry.iDocumentState = Int32.Parse( xKeyValuePair.xChildren.Where( ( xDocumentData ) => xDocumentData.strTag == StringEnum.GetStringValue( Enums.FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA.DOCUMENT_STATE ) ).First().strValue );
                        xDocumentEntry.iDocumentType = Int32.Parse( xKeyValuePair.xChildren.Where( ( xDocumentData ) => xDocumentData.strTag == StringEnum.GetStringValue( Enums.FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA.DOCUMENT_TYPE ) ).First().strValue );
                        xDocumentEntry.iDocumentSubType = Int32.Parse( xKeyValuePair.xChildren.Where( ( xDocumentData ) => xDocumentData.strTag == StringEnum.GetStringValue( Enums.FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA.DOCUMENT_SUB_TYPE ) ).First().strValue );
                        xDocumentEntry.strDocumentGUID = xKeyValuePair.xChildren.Where( ( xDocumentData ) => xDocumentData.strTag == StringEnum.GetStringValue( Enums.FLOPPY_RESPONSE_FIELDS_GET_OPEN_DOCUMENTS_DATA.DOCUMENT_GUID ) ).First().strValue;
                        // Entries are appended in the order the DATA nodes appear in the response.
                        prm_out_xDocumentListEntry.Add( xDocumentEntry );
                    }
                }
            }

            // The list keeps every entry built so far even when the response code makes this
            // return false.
            return ResponseMessage.Parse( ref strResponseCode );
        }

        /// <summary>
        /// Returns the cash register's fiscal mode as an integer. It is 0 when the response does
        /// not include the field.
        /// </summary>
        public bool bGetCashRegisterFiscalMode( out int prm_out_iECRMode )
        {
            prm_out_iECRMode = 0;
            if( m_bFiscalBoardManagerIsAuthorized == false )
                return false;
            var xRequestDataHash = new Dictionary<string, string>();
            Dictionary<string, string> xResponseDataHash;
            ResponseMessage.RESPONSE_CODE iCommunicationCode;
            if( !m_iFloppyCommunication.bSendRequestAndReceiveResponse( Enums.FLOPPY_MESSAGE_TYPES.GET_ECR_MODE, xRequestDataHash, out xResponseDataHash, out iCommunicationCode, TLVParserV2.PARSER_TYPE.PARSE_FLOPPY ) )
                return ResponseMessage.bCommunicationError( iCommunicationCode );
            var strResponseCode = string.Empty;
            foreach( var xKeyValuePair in xResponseDataHash )
            {
                if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_ECR_MODE.RESPONSE_CODE.ToString() )
                    strResponseCode = xKeyValuePair.Value;
                else if( xKeyValuePair.Key == Enums.FLOPPY_RESPONSE_FIELDS_GET_ECR_MODE.ECR_MODE.ToString() )
                    Int32.TryParse( xKeyValuePair.Value, out prm_out_iECRMode );
            }
            return ResponseMessage.Parse( ref strResponseCode );
        }
    }
}
