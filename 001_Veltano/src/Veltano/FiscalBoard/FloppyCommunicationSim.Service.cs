/*
 * Simulated answers to the service commands of a fiscal board, each as a private handler that
 * takes a request dictionary keyed by enum member names and builds a fresh response dictionary.
 * Every handler echoes the request's process number and the fixed success code "0000", and returns
 * true; the only way one of them fails is an exception, such as a parse error in the TSM handler.
 * The TSM, APN and takeover handlers save request values into the class's prop_ members. The
 * version, fiscal-certificate and EJ handlers read prop_ members back into their answers. The
 * other handlers only echo.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using static Veltano.DataTypes.Enums;
#endregion

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim : IFloppyCommunication, IDisposable
    {
        #region Private Functions
        #region Get Version Information
        /*******************************************************************************
          *Fonksiyon Adı        :bGetVersionInformation
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Versiyon Bilgilerini Al' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bGetVersionInformation(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // bReturn is never set to false anywhere in this method, so a caller always sees
            // success here; a caller has to read the response dictionary, not the return value, to
            // tell one answer from another.
            bool bReturn = true;
            // The out parameter gets a new dictionary on every call, so each answer is separate
            // and the caller can keep or change it without touching later answers.
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            // The scan compares each request key with the enum member name that ToString gives; a
            // request without a process number key leaves strProcessNumber empty, and the empty
            // string is then echoed in the response.
            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_SOFTWARE_VERSION.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }

            // The process number goes back unchanged so the caller can pair this answer with its
            // request; Dictionary.Add throws on a repeated key, so each response field may be
            // added only once.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.RESPONSE_CODE.ToString(), "0000");
            // The brand, model, serial and version values are read from the partial class's prop_
            // members at the moment of the call and passed on as they stand, with no formatting or
            // checks.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_BRAND.ToString(), prop_strCashRegisterBrand);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_MODEL.ToString(), prop_strCashRegisterModel);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_SERIAL_NUMBER.ToString(), prop_strCashRegisterSerialNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.OPERATING_SYSTEM_VERSION.ToString(), prop_strOperatingSystemVersion);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_FISCAL_BOARD_SERIAL_NUMBER.ToString(), prop_strCashRegisterFiscalBoardSerialNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.FIRMWARE_VERSION.ToString(), prop_strFirmwareVersion);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.CASH_REGISTER_FISCAL_MEMORY_SERIAL_NUMBER.ToString(), prop_strCashRegisterFiscalMemorySerialNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.FISCAL_MEMORY_VERSION.ToString(), prop_strFiscalMemoryVersion);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.EJ_SERIAL_NUMBER.ToString(), prop_strEJSerialNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.EJ_VERSION.ToString(), prop_strEJVersion);
            // The EJ number is the only numeric value in this answer, so it is turned into text to
            // fit the string-only dictionary; bChangeEj reports the same member.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_VERSION.EJ_NO.ToString(), prop_iEJNo.ToString());
            return bReturn;
        }
        #endregion

        #region TSM Connection Settings
        /*******************************************************************************
          *Fonksiyon Adı        :bTSMConnectionSettings
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'TSM Ayarlarını Yap' komutundaki ayarları saklar ve simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bTSMConnectionSettings(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Like the other handlers, this one always returns true; bad numeric input surfaces as
            // an exception from Int64.Parse, not as a false result or a non-zero code.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            // Every numeric setting starts at 0, and after the loop every one is copied into its
            // property. A setting missing from the request therefore resets the stored value to 0
            // instead of keeping the earlier one.
            Int64 lFirstIP = 0, lFirstIPGMPPort = 0, lFirstIPEDIPPort = 0, lFirstIPUploadPort = 0, lFirstIPNTPPort = 0,
                  lSecondIP = 0, lSecondIPGMPPort = 0, lSecondIPEDIPPort = 0, lSecondIPUploadPort = 0, lSecondIPNTPPort = 0,
                  lFirstGMPTelNo = 0, lSecondGMPTelNo = 0, lFirstEDIPTelNo = 0, lSecondEDIPTelNo = 0, lFirstUploadTelNo = 0, lSecondUploadTelNo = 0, lExternalLineOut = 0, lTCPReadTimeout = 0;
            // Dialling mode is held as 1 for "Tone" and 0 for anything else; see the TONE_OR_PULSE
            // branch.
            Int32 iToneOrPulse = 0;
            // Scratch buffer reused by every numeric branch; it holds the cleaned text just before
            // it is parsed.
            string strTmp = string.Empty;

            // Each key matches at most one branch, and keys that match none are ignored. Each
            // branch writes only its own local, so the order in which the dictionary yields its
            // entries does not change the result.
            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP.ToString())
                {
                    // IP values have their commas removed and are then trimmed, so "1,234" becomes
                    // "1234" and parses to 1234. Spaces inside the text are left in, and
                    // Int64.Parse throws FormatException on them.
                    strTmp = keyVal.Value.Replace(",", "").Trim();
                    // Text that is empty after cleaning is treated as 0, so a blank field does not
                    // reach Int64.Parse and throw.
                    if (strTmp != "")
                        lFirstIP = Int64.Parse(strTmp);
                    else
                        lFirstIP = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP_GMP_PORT.ToString())
                {
                    // Port values have all spaces removed, so " 8 0 " becomes "80" and parses to
                    // 80. Commas are kept, so "1,000" throws FormatException, unlike the IP
                    // fields.
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    // A FormatException or OverflowException from this or any other Parse call
                    // leaves the method before the property block runs, so no stored setting
                    // changes and the caller gets no response.
                    if (strTmp != "")
                        lFirstIPGMPPort = Int64.Parse(strTmp);
                    else
                        lFirstIPGMPPort = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP_EDIP_PORT.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lFirstIPEDIPPort = Int64.Parse(strTmp);
                    else
                        lFirstIPEDIPPort = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP_UPLOAD_PORT.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lFirstIPUploadPort = Int64.Parse(strTmp);
                    else
                        lFirstIPUploadPort = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_IP_NTP_PORT.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lFirstIPNTPPort = Int64.Parse(strTmp);
                    else
                        lFirstIPNTPPort = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP.ToString())
                {
                    // The second IP is cleaned the same way as the first: commas removed, then
                    // trimmed.
                    strTmp = keyVal.Value.Replace(",", "").Trim();
                    if (strTmp != "")
                        lSecondIP = Int64.Parse(strTmp);
                    else
                        lSecondIP = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP_GMP_PORT.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lSecondIPGMPPort = Int64.Parse(strTmp);
                    else
                        lSecondIPGMPPort = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP_EDIP_PORT.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lSecondIPEDIPPort = Int64.Parse(strTmp);
                    else
                        lSecondIPEDIPPort = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP_UPLOAD_PORT.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lSecondIPUploadPort = Int64.Parse(strTmp);
                    else
                        lSecondIPUploadPort = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_IP_NTP_PORT.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lSecondIPNTPPort = Int64.Parse(strTmp);
                    else
                        lSecondIPNTPPort = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_GMP_TEL_NO.ToString())
                {
                    // Phone numbers are stored as Int64, so leading zeros are lost: "0212" parses
                    // to 212, and the original text cannot be rebuilt from the stored value.
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lFirstGMPTelNo = Int64.Parse(strTmp);
                    else
                        lFirstGMPTelNo = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_GMP_TEL_NO.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lSecondGMPTelNo = Int64.Parse(strTmp);
                    else
                        lSecondGMPTelNo = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_EDIP_TEL_NO.ToString())
                {
                    // This branch has no else. An empty value leaves lFirstEDIPTelNo at its
                    // starting 0, which gives the same result as the explicit resets in the other
                    // branches.
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lFirstEDIPTelNo = Int64.Parse(strTmp);
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_EDIP_TEL_NO.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lSecondEDIPTelNo = Int64.Parse(strTmp);
                    else
                        lSecondEDIPTelNo = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.FIRST_UPLOAD_TEL_NO.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lFirstUploadTelNo = Int64.Parse(strTmp);
                    else
                        lFirstUploadTelNo = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.SECOND_UPLOAD_TEL_NO.ToString())
                {
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lSecondUploadTelNo = Int64.Parse(strTmp);
                    else
                        lSecondUploadTelNo = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.TONE_OR_PULSE.ToString())
                {
                    // The comparison is exact and case-sensitive: "Tone" gives 1, while "tone",
                    // "Pulse" or an empty value all give 0.
                    if (keyVal.Value == "Tone")
                        iToneOrPulse = 1;
                    else
                        iToneOrPulse = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.EXTERNAL_LINE_OUT.ToString())
                {
                    // The external line-out value is parsed like the phone numbers, so spaces are
                    // removed and a blank value gives 0.
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lExternalLineOut = Int64.Parse(strTmp);
                    else
                        lExternalLineOut = 0;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TSM_CONFIGURATION.TCP_READ_TIMEOUT.ToString())
                {
                    // The TCP read timeout is stored as the number it parses to; no unit
                    // conversion or range check happens in this method.
                    strTmp = keyVal.Value.Replace(" ", "").Trim();
                    if (strTmp != "")
                        lTCPReadTimeout = Int64.Parse(strTmp);
                    else
                        lTCPReadTimeout = 0;
                }
            }

            // The properties are written only after the whole request has been parsed, so a call
            // either updates all nineteen settings or, if an exception is thrown, none of them.
            prop_lFirstIp = lFirstIP;
            prop_lFirstIpGMPPort = lFirstIPGMPPort;
            prop_lFirstIpEDIPPort = lFirstIPEDIPPort;
            prop_lFirstIpUploadingPort = lFirstIPUploadPort;
            prop_lFirstIpNTPPort = lFirstIPNTPPort;
            prop_lSecondIp = lSecondIP;
            prop_lSecondIpGMPPort = lSecondIPGMPPort;
            prop_lSecondIpEDIPPort = lSecondIPEDIPPort;
            prop_lSecondIpUploadingPort = lSecondIPUploadPort;
            prop_lSecondIpNTPPort = lSecondIPNTPPort;
            prop_lFirstGMpTelNo = lFirstGMPTelNo;
            prop_lSecondGMpTelNo = lSecondGMPTelNo;
            prop_lFirstEDIPTelNo = lFirstEDIPTelNo;
            prop_lSecondEDIPTelNo = lSecondEDIPTelNo;
            prop_lFirstUploadingTelNo = lFirstUploadTelNo;
            prop_lSecondUploadingTelNo = lSecondUploadTelNo;
            prop_iToneOrPulse = iToneOrPulse;
            // The external line-out value parsed above is stored in prop_lInternalPhoneNumber; any
            // code reading that property gets this value.
            prop_lInternalPhoneNumber = lExternalLineOut;
            prop_lTCPReadTimeout = lTCPReadTimeout;

            // The stored settings are not echoed; the answer carries only the process number and
            // the success code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_TSM_CONFIGURATION.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_TSM_CONFIGURATION.RESPONSE_CODE.ToString(), "0000");
            return bReturn;
        }
        #endregion

        #region APN Exchange
        /*******************************************************************************
          *Fonksiyon Adı        :bApnExchange
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Apn Bilgilerini Değiştir' komutundaki bilgileri saklar ve simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bApnExchange(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. The APN values are taken as plain text, so nothing here can throw
            // except a duplicate Add.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            // The APN name, user name and password start empty, so any of them missing from the
            // request is saved as an empty string.
            string strApnName = string.Empty, strUsername = string.Empty, strPassword = string.Empty;

            // Unlike the TSM handler, values are copied exactly as sent, with no trimming or
            // character removal.
            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_SET_APN.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_SET_APN.APN_NAME.ToString())
                {
                    strApnName = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_SET_APN.USERNAME.ToString())
                {
                    strUsername = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_SET_APN.PASSWORD.ToString())
                {
                    strPassword = keyVal.Value;
                }
            }

            // All three properties are overwritten on every call, even by empty values, so one
            // partial request clears the fields it leaves out.
            prop_strApnName = strApnName;
            prop_strUserName = strUsername;
            prop_strPassword = strPassword;

            // The answer does not contain the saved APN values, only the process number and the
            // success code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SET_APN.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SET_APN.RESPONSE_CODE.ToString(), "0000");
            return bReturn;
        }
        #endregion

        #region Send Parameter File To The Board
        /*******************************************************************************
          *Fonksiyon Adı        :bParametersDownload
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Parametre İndirme' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bParametersDownload(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Only the process number is read from the request; no property changes, so repeated
            // calls give the same answer.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;

            // Other request fields are ignored; the loop keeps only the process number to echo.
            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_DOWNLOAD_PARAMETERS.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }

            // The answer has the same two-field shape as the other echo-only handlers.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_DOWNLOAD_PARAMETERS.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_DOWNLOAD_PARAMETERS.RESPONSE_CODE.ToString(), "0000");
            return bReturn;
        }
        #endregion

        #region Transfer Data To The New Fiscal Module
        /*******************************************************************************
          *Fonksiyon Adı        :bScrappingFiscalModule
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Sökülen Modüldeki Bilgileri Taşı' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bScrappingFiscalModule(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. No property is read or written; the answer depends only on the
            // request's process number.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            // A missing process number key leaves the echoed value empty rather than causing an
            // error.
            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_SCRAPPING_FISCAL_MODULE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }
            // The answer holds only the echoed process number and the success code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SCRAPPING_FISCAL_MODULE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SCRAPPING_FISCAL_MODULE.RESPONSE_CODE.ToString(), "0000");
            return bReturn;
        }
        #endregion

        #region Delete Logo On The Board
        /*******************************************************************************
          *Fonksiyon Adı        :bDeleteLogo
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Logoyu sil' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bDeleteLogo(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. No property changes here, so the class keeps no record that a delete
            // was asked for.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                // The key is compared with the name of PROCESS_NUMBER from the response enum, not
                // the request enum; a request must carry the process number under that name, or
                // the echoed value is empty.
                if (keyVal.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_DELETE_LOGO.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }

            // The answer holds only the echoed process number and the success code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_DELETE_LOGO.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_DELETE_LOGO.RESPONSE_CODE.ToString(), "0000");

            return bReturn;
        }
        #endregion

        #region Reset Passwords On The Board
        /*******************************************************************************
          *Fonksiyon Adı        :bResetPasswords
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Şifreleri Sıfırla' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bResetPasswords(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. No property changes here, including the stored APN password set by
            // bApnExchange.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                // As in bDeleteLogo, the process number is looked up under the response enum's
                // PROCESS_NUMBER name.
                if (keyVal.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_PASSWORDS.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }

            // The answer holds only the echoed process number and the success code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_PASSWORDS.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_PASSWORDS.RESPONSE_CODE.ToString(), "0000");

            return bReturn;
        }
        #endregion

        #region Reset To Factory Mode
        /*******************************************************************************
          *Fonksiyon Adı        :bResetToFactoryMode
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Fabrika Moduna Dön' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bResetToFactoryMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. The stored TSM, APN and takeover values are left as they are; nothing
            // here resets them.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                // As in bDeleteLogo, the process number is looked up under the response enum's
                // PROCESS_NUMBER name.
                if (keyVal.Key == FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_TO_FACTORY_MODE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }

            // The answer holds only the echoed process number and the success code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_TO_FACTORY_MODE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_RESET_TO_FACTORY_MODE.RESPONSE_CODE.ToString(), "0000");

            return bReturn;
        }
        #endregion

        #region Change Fiscal Certificate
        /*******************************************************************************
          *Fonksiyon Adı        :bChangeFiscalCertificate
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Fiskal Belgeyi Değiştir' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bChangeFiscalCertificate(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. Only the process number is taken from the request, so any certificate
            // data sent with it has no effect.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;

            // The request enum's PROCESS_NUMBER name is used for the lookup here.
            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE.RESPONSE_CODE.ToString(), "0000");
            // The fiscal code and fiscal number come from the prop_ members, not from the request,
            // so the answer repeats whatever those members already hold.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE.FISCAL_CODE.ToString(), prop_strFiscalCode);
            // The fiscal number is turned into text to fit the string-only response dictionary.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_FISCAL_CERTIFICATE.FISCAL_NUMBER.ToString(), prop_iFiscalNumber.ToString());
            return bReturn;
        }
        #endregion

        #region Take Over Process
        /*******************************************************************************
          *Fonksiyon Adı        :bTakeOverProcess
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Devir İşlemi' komutundaki bilgileri saklar ve simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bTakeOverProcess(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. The takeover fields are taken as plain text, so no parsing can fail
            // here.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strProcessNumber = string.Empty;
            // The seven takeover values start empty, so any field missing from the request is
            // saved as an empty string.
            string strRevolvingTotalAmount = string.Empty, strRevolvingVatAmount = string.Empty, strNationalIdNumber = string.Empty, strTaxIdNumber = string.Empty,
                   strMersisIdNumber = string.Empty, strCompanyWebAddress = string.Empty, strRegistrationNumber = string.Empty;

            // Amounts and identity numbers are kept as the exact text sent, with no numeric
            // parsing or format check.
            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.REVOLVING_TOTAL_AMOUNT.ToString())
                {
                    strRevolvingTotalAmount = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.REVOLVING_VAT_AMOUNT.ToString())
                {
                    strRevolvingVatAmount = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.NATIONAL_ID_NUMBER.ToString())
                {
                    strNationalIdNumber = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.TAX_ID_NUMBER.ToString())
                {
                    strTaxIdNumber = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.MERSIS_ID_NUMBER.ToString())
                {
                    strMersisIdNumber = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.WEB_ADDRESS.ToString())
                {
                    strCompanyWebAddress = keyVal.Value;
                }
                else if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_TAKEOVER_PROCESS.REGISTRATION_NUMBER.ToString())
                {
                    strRegistrationNumber = keyVal.Value;
                }
            }

            // All seven properties are overwritten on every call, so a later takeover request
            // replaces the earlier one completely, including with empty values.
            prop_strRevolvingTotalAmount = strRevolvingTotalAmount;
            prop_strRevolvingVatAmount = strRevolvingVatAmount;
            prop_strNationalIdNumber = strNationalIdNumber;
            prop_strTaxIdNumber = strTaxIdNumber;
            prop_strMersisIdNumber = strMersisIdNumber;
            prop_strCompanyWebAddress = strCompanyWebAddress;
            prop_strRegistrationNumber = strRegistrationNumber;

            // The saved takeover values are not echoed; the answer carries only the process number
            // and the success code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_TAKEOVER_PROCESS.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_TAKEOVER_PROCESS.RESPONSE_CODE.ToString(), "0000");
            return bReturn;
        }
        #endregion

        #region Software Download
        /*******************************************************************************
          *Fonksiyon Adı        :bSoftwareDownload
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'Cihaz Yazılımı İndir' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bSoftwareDownload(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. No property is read or written; the answer depends only on the
            // request's process number.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;

            // Only the process number is read from the request; any other field is ignored.
            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_SOFTWARE_DOWNLOAD.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }

            // The answer holds only the echoed process number and the success code.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_DOWNLOAD.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SOFTWARE_DOWNLOAD.RESPONSE_CODE.ToString(), "0000");
            return bReturn;
        }
        #endregion

        #region Change EJ
        /*******************************************************************************
          *Fonksiyon Adı        :bChangeEj
          *Fonksiyon Tipi       :Boş olmayan bool
          *Fonksiyona Gelen P.  :prm_xDictionaryRequestFields
          *Fonksiyondan Giden P.:prm_xDictionaryResponseFields
          *Fonksiyonun Amacı    :'EJ Değiştir' komutuna simülasyon cevabı döndürür.
          ******************************************************************************/
        private bool bChangeEj(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            // Always true. No property is changed here, so the EJ number in the answer is the one
            // held before the call.
            bool bReturn = true;
            prm_xDictionaryResponseFields = new Dictionary<string, string>();

            string strProcessNumber = string.Empty;

            foreach (KeyValuePair<string, string> keyVal in prm_xDictionaryRequestFields)
            {
                // A missing process number key leaves the echoed value empty.
                if (keyVal.Key == FLOPPY_REQUEST_FIELDS_SERVICE_CHANGE_EJ.PROCESS_NUMBER.ToString())
                {
                    strProcessNumber = keyVal.Value;
                }
            }

            // Process number and success code come first, in the same way as every other handler
            // in this class.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_EJ.PROCESS_NUMBER.ToString(), strProcessNumber);
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_EJ.RESPONSE_CODE.ToString(), "0000");
            // prop_iEJNo is reported as it stands and is not incremented or replaced here;
            // bGetVersionInformation reports the same value.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CHANGE_EJ.EJ_NO.ToString(), prop_iEJNo.ToString());
            return bReturn;
        }
        #endregion
        #endregion
    }
}
