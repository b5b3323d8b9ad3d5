/*
 * Sends an authentication key request to the fiscal board over m_iFloppyCommunication and reads
 * back the board's public key, external device index, signature and pairing process number. The
 * request format depends on the GMP3 version from FloppyKeys: version 2 sends a flat dictionary of
 * string fields, and version 3 sends nested TLV groups. Both branches then check the process
 * number stored in the shared field m_iPairingProcessNumber against FloppySecretKeys. Only if they
 * match is the response code parsed into the result. The method returns false at once unless
 * m_bFiscalBoardManagerIsAuthorized is already set.
 */
using System.Collections.Generic;
using Veltano.CommonLibrary;
using Veltano.DataTypes;
using static Veltano.DataTypes.Enums;
using Veltano.Floppy.DataModel;
using Veltano.GMP;
using System;
using System.Linq;
namespace Veltano.FiscalBoard
{
    internal partial class FiscalBoardManager : IDisposable
    {

        /// <summary>
        /// The three prm_out_strFiscalBoard parameters are plain inputs sent as request fields. The
        /// real outputs are the A public key, external device index and A signature. Returns false
        /// when unauthorized or when the process numbers differ. After a failed exchange it returns
        /// whatever ResponseMessage.bCommunicationError gives for the received code.
        /// </summary>
        public bool bAuthenticationKeyRequest(string prm_strPcPosBrand, string prm_strPcPosModel, string prm_strPcPosSerialNumber, string prm_out_strFiscalBoardBrand, string prm_out_strFiscalBoardModel, string prm_out_strFiscalBoardSerialNumber, byte[] prm_baBPublic, int prm_iDeviceIndex, out byte[] prm_out_baAPublic, out int prm_out_iExternalDeviceIndex, out string prm_out_strASignature)
        {
            // Defaults are set first so every return path leaves the out parameters assigned. A
            // field missing from the reply keeps its default: an empty array, 0 or an empty
            // string.
            prm_out_baAPublic = new byte[0];
            prm_out_iExternalDeviceIndex = 0;
            prm_out_strASignature = string.Empty;
            bool _bRetVal;
            if (!m_bFiscalBoardManagerIsAuthorized)
            {
                _bRetVal = false;
            }
            else
            {
                // B public is hex-encoded once here and reused by both version branches. A null
                // array throws at .Length before any request is sent.
                string _strHexBPublic = Converter.ToHexStr(prm_baBPublic, 0, prm_baBPublic.Length);
                // Stays empty if the reply has no response code, and is still handed to
                // ResponseMessage.Parse in that case.
                string _strResponseCode = string.Empty;
                // For a version other than 2 or 3, no request is sent. The process number check
                // then runs on whatever m_iPairingProcessNumber already held.
                if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
                {
                    // Keys are the enum member names produced by ToString. The reply is matched
                    // the same way, so both sides must use these names.
                    Dictionary<string, string> _dicInputData = new Dictionary<string, string>();
                    _dicInputData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.PC_POS_BRAND.ToString(), prm_strPcPosBrand);
                    _dicInputData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.PC_POS_MODEL.ToString(), prm_strPcPosModel);
                    _dicInputData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.PC_POS_SERIAL_MODEL.ToString(), prm_strPcPosSerialNumber);
                    _dicInputData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.FISCAL_PRINTER_BRAND.ToString(), prm_out_strFiscalBoardBrand);
                    _dicInputData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.FISCAL_PRINTER_MODEL.ToString(), prm_out_strFiscalBoardModel);
                    _dicInputData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.FISCAL_PRINTER_SERIAL_MODEL.ToString(), prm_out_strFiscalBoardSerialNumber);
                    _dicInputData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.B_PUBLIC.ToString(), _strHexBPublic);
                    _dicInputData.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.EXTERNAL_DEVICE_INDEX.ToString(), prm_iDeviceIndex.ToString());
                    Dictionary<string, string> _dicOutputData;
                    ResponseMessage.RESPONSE_CODE _iResponseCode;
                    // On failure the method returns right away with the communication-error result
                    // and skips the process number check.
                    if (!m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, _dicInputData, out _dicOutputData, out _iResponseCode, TLVParserV2.PARSER_TYPE.PARSE_GMP))
                    {
                        _bRetVal = ResponseMessage.bCommunicationError(_iResponseCode);
                        return _bRetVal;
                    }
                    else
                    {
                        // Keys that match no known field are ignored. If a key appears twice, the
                        // later value overwrites the earlier one.
                        foreach (KeyValuePair<string, string> _xKeyPair in _dicOutputData)
                        {
                            if (_xKeyPair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.RESPONSE_CODE.ToString())
                            {
                                _strResponseCode = _xKeyPair.Value;
                            }
                            else if (_xKeyPair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.A_PUBLIC.ToString())
                            {
                                // Version 2 sends A public as hex text, which is decoded to bytes
                                // here.
                                prm_out_baAPublic = Converter.HexToByte(_xKeyPair.Value);
                            }
                            else if (_xKeyPair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.EXTERNAL_DEVICE_INDEX.ToString())
                            {
                                // int.TryParse writes 0 into the out value when the text is not a
                                // number, so a malformed index becomes 0.
                                int.TryParse(_xKeyPair.Value, out prm_out_iExternalDeviceIndex);
                            }
                            else if (_xKeyPair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.A_SIGNATURE.ToString())
                            {
                                prm_out_strASignature = _xKeyPair.Value;
                            }
                            else if (_xKeyPair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.PROCESS_NUMBER.ToString())
                            {
                                // This writes the class field that the check below compares. If
                                // the reply lacks this key, the previous value remains.
                                int.TryParse(_xKeyPair.Value, out m_iPairingProcessNumber);
                            }

                        }
                    }
                }
                else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
                {
                    // The request has two top-level groups. The external data group holds the six
                    // device identity fields. The pairing data group holds B public and the device
                    // index.
                    List<TLVDataObject> _lstGMP3TLVData = new List<TLVDataObject>();
                    _lstGMP3TLVData.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.EXTERNAL_DATA_GROUP, "");
                    // Last() returns the group just added, so its child list must be created and
                    // filled before the next top-level AddTLVData call.
                    _lstGMP3TLVData.Last().xChildren = new List<TLVDataObject>();
                    _lstGMP3TLVData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.PC_POS_BRAND, prm_strPcPosBrand);
                    _lstGMP3TLVData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.PC_POS_MODEL, prm_strPcPosModel);
                    _lstGMP3TLVData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.PC_POS_SERIAL_MODEL, prm_strPcPosSerialNumber);
                    _lstGMP3TLVData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.FISCAL_PRINTER_BRAND, prm_out_strFiscalBoardBrand);
                    _lstGMP3TLVData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.FISCAL_PRINTER_MODEL, prm_out_strFiscalBoardModel);
                    _lstGMP3TLVData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.FISCAL_PRINTER_SERIAL_MODEL, prm_out_strFiscalBoardSerialNumber);
                    // The second group starts here. The following Last() calls now point to it.
                    _lstGMP3TLVData.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PAIRING_DATA_GROUP, "");
                    _lstGMP3TLVData.Last().xChildren = new List<TLVDataObject>();
                    _lstGMP3TLVData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.B_PUBLIC, _strHexBPublic);
                    _lstGMP3TLVData.Last().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, FLOPPY_REQUEST_FIELDS_AUTHENTICATION_KEY_REQUEST.EXTERNAL_DEVICE_INDEX, prm_iDeviceIndex.ToString());

                    List<TLVDataObject> _dicOutputData;
                    ResponseMessage.RESPONSE_CODE _iResponseCode;
                    if (!m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.AUTHENTICATION_KEY_REQUEST, _lstGMP3TLVData, out _dicOutputData, out _iResponseCode, TLVParserV2.PARSER_TYPE.PARSE_GMP))
                    {
                        _bRetVal = ResponseMessage.bCommunicationError(_iResponseCode);
                        return _bRetVal;
                    }
                    else
                    {
                        // Child fields are read only when a group has exactly the expected number
                        // of children: 3 for the process group and 4 for the pairing group. Any
                        // other count is skipped, and the outputs keep their defaults.
                        foreach (TLVDataObject _xResponsePair in _dicOutputData)
                        {
                            if (_xResponsePair.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.PROCESS_GROUP))
                            {
                                if (_xResponsePair.xChildren.Count == 3)
                                {
                                    // Takes the first child tagged as the process number and
                                    // stores it in the shared field.
                                    int.TryParse(_xResponsePair.xChildren.Where(_xRESPONSE_CODE_DATA => _xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.PROCESS_NUMBER)).FirstOrDefault().strValue, out m_iPairingProcessNumber);
                                }
                            }
                            else if (_xResponsePair.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.PAIRING_DATA_GROUP))
                            {
                                if (_xResponsePair.xChildren.Count == 4)
                                {
                                    // Unlike version 2, A public is taken as the raw byte value of
                                    // the TLV child, not hex-decoded.
                                    prm_out_baAPublic = _xResponsePair.xChildren.Where(_xRESPONSE_CODE_DATA => _xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.A_PUBLIC)).FirstOrDefault().baValue;
                                    int.TryParse(_xResponsePair.xChildren.Where(_xRESPONSE_CODE_DATA => _xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.EXTERNAL_DEVICE_INDEX)).FirstOrDefault().strValue, out prm_out_iExternalDeviceIndex);
                                    // In version 3 the response code sits inside the pairing data
                                    // group, not at the top level.
                                    _strResponseCode = _xResponsePair.xChildren.Where(_xRESPONSE_CODE_DATA => _xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.RESPONSE_CODE)).FirstOrDefault().strValue;
                                    prm_out_strASignature = _xResponsePair.xChildren.Where(_xRESPONSE_CODE_DATA => _xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATION_KEY_REQUEST.A_SIGNATURE)).FirstOrDefault().strValue;
                                }
                            }
                        }
                    }
                }

                // The log is written before the comparison, so a mismatching number is still
                // recorded.
                TraceLog.vInsertTraceLog(enumTraceLevel.Normal, string.Format("Incoming Process Info: Process Number: {0} [KeyReq]", m_iPairingProcessNumber));
                // For example, if the reply carries process number 5 while FloppySecretKeys holds
                // 4, the method returns false and the response code is never parsed.
                if (m_iPairingProcessNumber != FloppySecretKeys.xGetInstance().iProcessNumber)
                {
                    _bRetVal = false;
                }
                else
                {
                    // The code is passed by ref, so Parse may change _strResponseCode. Its boolean
                    // result becomes the method's return value.
                    _bRetVal = ResponseMessage.Parse(ref _strResponseCode);
                }
            }
            // Reached only on the unauthorized path or after the process number check.
            // Communication failures have already returned inside their branch.
            return _bRetVal;
        }
    }

}
