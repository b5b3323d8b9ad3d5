/*
 * Runs the coupling authentication exchange between the PC POS and the fiscal board. The caller's
 * identity data and random number go out as one request, and the board's identity, certificate, DH
 * prime and generator, external device index and random number come back through out parameters.
 * The request layout depends on the GMP3 version from FloppyKeys. Version 2 sends a flat key/value
 * dictionary, while version 3 sends nested TLV groups. Both paths store the incoming pairing
 * process number in the shared m_iPairingProcessNumber field, and the final result checks that
 * field against the number held by FloppySecretKeys.
 */
namespace Veltano.FiscalBoard
{
    using Veltano.CommonLibrary;
    using Veltano.DataTypes;
    using static Veltano.DataTypes.Enums;
    using Veltano.Floppy.DataModel;
    using Veltano.GMP;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal partial class FiscalBoardManager : IDisposable
    {
        /// <summary>
        /// Returns true only when the board accepts the request, the received process number equals
        /// FloppySecretKeys.iProcessNumber, and the response code parses as success. On a false
        /// result the out values may be partly filled. If the GMP3 version is neither 2 nor 3, no
        /// request is sent and the outputs stay empty. The result then still depends on
        /// m_iPairingProcessNumber, which may hold a value from an earlier call, and on the empty
        /// response code.
        /// </summary>
        public bool bAuthenticateForCoupling(string prm_strPcPosBrand, string prm_strPcPosModel, string prm_strPcPosSerialNumber, string prm_strDriverVersion, string prm_strRandomNumber, out string prm_out_strFiscalBoardBrand, out string prm_out_strFiscalBoardModel, out string prm_out_strFiscalBoardSerialNumber, out string prm_out_strFiscalBoardDriverVersion, out string prm_out_strCertificate, out byte[] prm_out_baDHPrime, out int prm_out_iDHGenerator, out int prm_out_iExternalDeviceIndex, out string prm_out_strFiscalBoardRandomNumber)
        {
            // Every out parameter gets an empty default before the first return, so a caller never
            // receives null strings or arrays, even on the unauthorized or communication-failure
            // paths.
            prm_out_strFiscalBoardBrand = string.Empty;
            prm_out_strFiscalBoardModel = string.Empty;
            prm_out_strFiscalBoardSerialNumber = string.Empty;
            prm_out_strFiscalBoardDriverVersion = string.Empty;
            prm_out_strCertificate = string.Empty;
            prm_out_baDHPrime = new byte[0];
            prm_out_iDHGenerator = 0;
            prm_out_iExternalDeviceIndex = 0;
            prm_out_strFiscalBoardRandomNumber = string.Empty;
            // The authorization check happens before any I/O. An unauthorized manager sends
            // nothing and returns false.
            if (!this.m_bFiscalBoardManagerIsAuthorized)
            {
                return false;
            }
            // Only filled from the response's RESPONSE_CODE field. If that field never arrives, it
            // stays empty and is passed to ResponseMessage.Parse as is.
            string responseCode = string.Empty;
            if (FloppyKeys.xGetInstance().iGetGMP3Version == 2)
            {
                // Version 2 puts all five inputs in one flat dictionary, keyed by the enum member
                // names.
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PC_POS_BRAND.ToString(), prm_strPcPosBrand);
                dictionary.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PC_POS_MODEL.ToString(), prm_strPcPosModel);
                dictionary.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PC_POS_SERIAL_MODEL.ToString(), prm_strPcPosSerialNumber);
                dictionary.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.DRIVER_VERSION.ToString(), prm_strDriverVersion);
                dictionary.Add(FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.RANDOM_NUMBER.ToString(), prm_strRandomNumber);
                Dictionary<string, string> prm_out_xResponseData;
                ResponseMessage.RESPONSE_CODE response_code;
                if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponse(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, dictionary, out prm_out_xResponseData, out response_code, TLVParserV2.PARSER_TYPE.PARSE_GMP))
                {
                    // When sending or receiving fails, the result comes from
                    // ResponseMessage.bCommunicationError for that code, and every out value keeps
                    // its empty default.
                    return ResponseMessage.bCommunicationError(response_code);
                }
                // Keys may arrive in any order. Each known key is handled once, and keys that
                // match no branch are skipped.
                foreach (KeyValuePair<string, string> pair in prm_out_xResponseData)
                {
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.FISCAL_BOARD_BRAND.ToString())
                    {
                        // Brand, model, serial number and driver version are converted with
                        // Converter.strHexStringToStr. The certificate and random number are kept
                        // in their received form.
                        prm_out_strFiscalBoardBrand = Converter.strHexStringToStr(pair.Value);
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.FISCAL_BOARD_MODEL.ToString())
                    {
                        prm_out_strFiscalBoardModel = Converter.strHexStringToStr(pair.Value);
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.FISCAL_BOARD_SERIAL_MODEL.ToString())
                    {
                        prm_out_strFiscalBoardSerialNumber = Converter.strHexStringToStr(pair.Value);
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.DRIVER_VERSION.ToString())
                    {
                        prm_out_strFiscalBoardDriverVersion = Converter.strHexStringToStr(pair.Value);
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.CERTIFICATE.ToString())
                    {
                        // Cuts the certificate at the first run of ten '0' characters. For
                        // example, "AB120000000000FF" becomes "AB12". When the run starts at index
                        // 0 or is absent, the whole value is kept.
                        int length = pair.Value.IndexOf("0000000000");
                        prm_out_strCertificate = (length > 0) ? pair.Value.Substring(0, length) : pair.Value;
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.DH_PRIME.ToString())
                    {
                        // In version 2 the prime arrives as a hex string and is turned into bytes
                        // here. Version 3 takes the bytes directly from baValue.
                        prm_out_baDHPrime = Converter.HexToByteArray(pair.Value);
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.DH_GENERATOR.ToString())
                    {
                        // When parsing fails, int.TryParse sets the generator to 0. The same
                        // happens for the device index and the process number below.
                        int.TryParse(pair.Value, out prm_out_iDHGenerator);
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.EXTERNAL_DEVICE_INDEX.ToString())
                    {
                        int.TryParse(pair.Value, out prm_out_iExternalDeviceIndex);
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.RANDOM_NUMBER.ToString())
                    {
                        prm_out_strFiscalBoardRandomNumber = pair.Value;
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.RESPONSE_CODE.ToString())
                    {
                        responseCode = pair.Value;
                        continue;
                    }
                    if (pair.Key == FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_NUMBER.ToString())
                    {
                        // This writes the shared field, not a local. A value that does not parse
                        // overwrites any earlier process number with 0.
                        int.TryParse(pair.Value, out m_iPairingProcessNumber);
                    }
                }
            }
            else if (FloppyKeys.xGetInstance().iGetGMP3Version == 3)
            {
                // Version 3 splits the inputs across two groups. Brand, model, serial number and
                // random number go under EXTERNAL_DATA_GROUP, and the driver version goes under
                // PAIRING_DATA_GROUP.
                List<TLVDataObject> xTLVData = new List<TLVDataObject>();
                xTLVData.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.EXTERNAL_DATA_GROUP, string.Empty);
                // The child list must be created before children are added. Last() refers to the
                // group added just before, so these calls must stay in this order.
                xTLVData.Last<TLVDataObject>().xChildren = new List<TLVDataObject>();
                xTLVData.Last<TLVDataObject>().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PC_POS_BRAND, prm_strPcPosBrand);
                xTLVData.Last<TLVDataObject>().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PC_POS_MODEL, prm_strPcPosModel);
                xTLVData.Last<TLVDataObject>().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PC_POS_SERIAL_MODEL, prm_strPcPosSerialNumber);
                xTLVData.Last<TLVDataObject>().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.RANDOM_NUMBER, prm_strRandomNumber);
                xTLVData.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.PAIRING_DATA_GROUP, string.Empty);
                xTLVData.Last<TLVDataObject>().xChildren = new List<TLVDataObject>();
                xTLVData.Last<TLVDataObject>().xChildren.AddTLVData(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, FLOPPY_REQUEST_FIELDS_AUTHENTICATE_FOR_COUPLING.DRIVER_VERSION, prm_strDriverVersion);
                List<TLVDataObject> xResponseTLVData;
                ResponseMessage.RESPONSE_CODE response_code;
                // A failure is handled the same way as in version 2, through bCommunicationError.
                if (!this.m_iFloppyCommunication.bSendRequestAndReceiveResponseTLV(FLOPPY_MESSAGE_TYPES.AUTHENTICATE_FOR_COUPLING, xTLVData, out xResponseTLVData, out response_code, TLVParserV2.PARSER_TYPE.PARSE_GMP))
                {
                    return ResponseMessage.bCommunicationError(response_code);
                }
                using (List<TLVDataObject>.Enumerator enumerator = xResponseTLVData.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        TLVDataObject xTLVDataObject = enumerator.Current;
                        // Groups are matched by comparing each tag with the string value
                        // StringEnum gives for the enum member.
                        if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_GROUP))
                        {
                            // The process number is read only when the process group has exactly
                            // three children. With any other count, m_iPairingProcessNumber keeps
                            // its previous value.
                            if (xTLVDataObject.xChildren.Count == 3)
                            {
                                int.TryParse(xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.PROCESS_NUMBER)).FirstOrDefault<TLVDataObject>().strValue, out m_iPairingProcessNumber);
                            }
                            continue;
                        }
                        if (xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.EXTERNAL_DATA_GROUP))
                        {
                            // An external data group without exactly four children is skipped, so
                            // brand, model, serial number and the board's random number stay
                            // empty.
                            if (xTLVDataObject.xChildren.Count != 4)
                            {
                                continue;
                            }
                            // Each child is looked up by tag, so the order of the four children
                            // does not matter.
                            prm_out_strFiscalBoardBrand = Converter.strHexStringToStr(xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.FISCAL_BOARD_BRAND)).FirstOrDefault<TLVDataObject>().strValue);
                            prm_out_strFiscalBoardModel = Converter.strHexStringToStr(xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.FISCAL_BOARD_MODEL)).FirstOrDefault<TLVDataObject>().strValue);
                            prm_out_strFiscalBoardSerialNumber = Converter.strHexStringToStr(xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.FISCAL_BOARD_SERIAL_MODEL)).FirstOrDefault<TLVDataObject>().strValue);
                            prm_out_strFiscalBoardRandomNumber = xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.RANDOM_NUMBER)).FirstOrDefault<TLVDataObject>().strValue;
                            continue;
                        }
                        // The pairing group is read only when it has exactly six children: driver
                        // version, certificate, DH prime, DH generator, response code and external
                        // device index.
                        if ((xTLVDataObject.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.PAIRING_DATA_GROUP)) && (xTLVDataObject.xChildren.Count == 6))
                        {
                            prm_out_strFiscalBoardDriverVersion = Converter.strHexStringToStr(xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.DRIVER_VERSION)).FirstOrDefault<TLVDataObject>().strValue);
                            string strCertificate = xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.CERTIFICATE)).FirstOrDefault<TLVDataObject>().strValue;
                            // The certificate is cut in the same way as on the version 2 path.
                            int iPaddingIndex = strCertificate.IndexOf("0000000000");
                            prm_out_strCertificate = (iPaddingIndex > 0) ? strCertificate.Substring(0, iPaddingIndex) : strCertificate;
                            prm_out_baDHPrime = xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.DH_PRIME)).FirstOrDefault<TLVDataObject>().baValue;
                            int.TryParse(xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.DH_GENERATOR)).FirstOrDefault<TLVDataObject>().strValue, out prm_out_iDHGenerator);
                            // In version 3 the response code comes only from inside the pairing
                            // group. If that group is skipped, the code stays empty.
                            responseCode = xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.RESPONSE_CODE)).FirstOrDefault<TLVDataObject>().strValue;
                            int.TryParse(xTLVDataObject.xChildren.Where<TLVDataObject>(xRESPONSE_CODE_DATA => xRESPONSE_CODE_DATA.strTag == StringEnum.GetStringValue(FLOPPY_RESPONSE_FIELDS_AUTHENTICATE_FOR_COUPLING.EXTERNAL_DEVICE_INDEX)).FirstOrDefault<TLVDataObject>().strValue, out prm_out_iExternalDeviceIndex);
                        }
                    }
                }
            }
            // The process number is logged before the comparison, so the log shows it whether or
            // not the check passes.
            TraceLog.vInsertTraceLog(enumTraceLevel.Normal, string.Format("Incoming Process Info: Process Number: {0} [INIT]", m_iPairingProcessNumber));
            // Both conditions must hold. A matching process number with a response code that fails
            // to parse still gives false. The code is passed by reference, so Parse may change the
            // local string.
            return (((m_iPairingProcessNumber == FloppySecretKeys.xGetInstance().iProcessNumber) && ResponseMessage.Parse(ref responseCode)) ? true : false);
        }
    }
}
