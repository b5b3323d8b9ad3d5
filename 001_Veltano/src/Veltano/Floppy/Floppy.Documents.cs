using Veltano.CommonLibrary;
using Veltano.Floppy.DataModel;
using Veltano.FiscalBoard;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Veltano.Floppy
{
    /// <summary>
    /// Floppy export to outside world
    /// </summary>
    public partial class Floppy : IFloppy, IDisposable
    {
        #region Serial Number of Hard Drive

        /// <summary>
        /// Returns harddisk serial number
        /// </summary>
        private string strGetHarddiskSerialLastFiveCharacter()
        {
            try
            {
                string strHarddiskSerialNumber = string.Empty;

                ArrayList listHardDrives = new ArrayList();

                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");

                foreach (ManagementObject WmiHardDisk in searcher.Get())
                {
                    HardDrive hardDrive = new HardDrive();

                    hardDrive.Model = WmiHardDisk["Model"].ToString();
                    hardDrive.Type = WmiHardDisk["InterfaceType"].ToString();

                    listHardDrives.Add(hardDrive);
                }

                searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                int i = 0;
                HardDrive hardDriveSerial;

                //get model/seial if first retrieved
                foreach (ManagementObject WmiharDisk in searcher.Get())
                {
                    // Drives and physical media are paired only by their enumeration order. Any
                    // media entry beyond the number of drives found earlier is skipped.
                    if (i < listHardDrives.Count)
                    {
                        hardDriveSerial = (HardDrive)listHardDrives[i];

                        // A missing serial is stored as the text "None", so the last four
                        // characters become "None".
                        if (WmiharDisk["SerialNumber"] == null)
                            hardDriveSerial.SerialNo = "None";
                        else
                            hardDriveSerial.SerialNo = WmiharDisk["SerialNumber"].ToString();

                        // The entry is written back so the list holds the serial even if HardDrive
                        // is a value type and the cast produced a copy.
                        listHardDrives[i] = hardDriveSerial;
                    }

                    i++;
                }

                // Only the first drive in WMI order is used. With no drives, the index throws and
                // the catch returns "0000". If that drive never got a serial, SerialNo.ToString
                // throws and has the same result.
                HardDrive hardDriveActive = (HardDrive)listHardDrives[0];

                strHarddiskSerialNumber = hardDriveActive.SerialNo.ToString().Trim();

                // Keeps only the last four characters of the trimmed serial, e.g. "WD-ABC12345"
                // gives "2345". A serial shorter than four characters makes Substring throw, and
                // the catch then returns "0000".
                return strHarddiskSerialNumber.Substring(strHarddiskSerialNumber.Count() - 4, 4);
            }
            catch (Exception xException)
            {
                xException.TraceError();

                return "0000";
            }
        }

        /// <summary>
        /// Returns processor serial number
        /// </summary>
        private string strGetProcessorSerialLastFiveCharacter()
        {
            try
            {
                string ProcessorId = string.Empty;
                int ProcessorCount = 0;
                string strProcessorId = "";

                ManagementClass managClass = new ManagementClass("win32_processor");
                ManagementObjectCollection managCollec = managClass.GetInstances();

                // Each pass overwrites strProcessorId, so on a machine with several processors
                // only the last instance's id is kept.
                foreach (ManagementObject managObj in managCollec)
                {
                    // A processor with no ProcessorId value throws here, and the catch returns
                    // "00000".
                    strProcessorId = managObj.Properties["ProcessorId"].Value.ToString();
                    ProcessorCount++;
                }

                ProcessorId = strProcessorId.Trim();

                // Last four characters, as for the disk. An id shorter than four characters ends
                // in the catch.
                return ProcessorId.Substring(ProcessorId.Count() - 4, 4);
            }
            catch (Exception xException)
            {
                xException.TraceError();

                return "00000";
            }
        }

        /// <summary>
        /// Returns os serial number
        /// </summary>
        private string strGetOSSerialLastFiveCharacter()
        {
            try
            {
                // The "=@" key selects the single instance of Win32_OperatingSystem without
                // running a query.
                ManagementObject ComputerOS = new ManagementObject("Win32_OperatingSystem=@");
                string strOsSerialNumber = (string)ComputerOS["SerialNumber"];

                // A missing SerialNumber makes Trim throw, and the catch returns "00000".
                strOsSerialNumber = strOsSerialNumber.Trim();

                return strOsSerialNumber.Substring(strOsSerialNumber.Count() - 4, 4);
            }
            catch (Exception xException)
            {
                xException.TraceError();

                return "00000";
            }
        }

        private string strGetHashOfDLL()
        {
            string strFileHash = string.Empty;
            string strFilePath = string.Empty;

            try
            {
                strFilePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName.ToString();

                using (SHA256 xSHA256 = SHA256.Create())
                {
                    // The relative file name is resolved against the process's current working
                    // directory, not the assembly's folder. If the file is not found, the catch
                    // leaves the hash empty.
                    using (FileStream xFileStream = File.OpenRead("Veltano.Floppy.dll"))
                    {
                        byte[] baFileHash = xSHA256.ComputeHash(xFileStream);
                        strFileHash = Convert.ToBase64String(baFileHash);
                    }
                }

                if (strFileHash != string.Empty)
                {
                    // A SHA-256 digest is 32 bytes, and its Base64 form is always 44 characters
                    // ending in one '='. Characters 4-5, 14-15, 24-25, 34-35 and 39-42 are taken,
                    // giving 12 characters with no padding sign. Twelve Base64 characters decode
                    // to exactly 9 bytes, which strGetUniqueId relies on.
                    if (strFileHash.Count() == 44)
                        strFileHash = string.Format(
                            "{0}{1}{2}{3}{4}",
                            strFileHash.Substring(4, 2),
                            strFileHash.Substring(14, 2),
                            strFileHash.Substring(24, 2),
                            strFileHash.Substring(34, 2),
                            strFileHash.Substring(39, 4));
                }
            }
            catch (Exception xException)
            {
                xException.TraceError();
            }

            // Empty only when hashing failed. Otherwise it is either the 12-character selection
            // or, in theory, the full Base64 text.
            return strFileHash;
        }

        /// <summary>
        /// Return machine unique ID according to hash value of the dll
        /// </summary>
        private string strGetUniqueId()
        {
            try
            {
                string strUniqueId = string.Empty;
                string strAssemblyNameOfUsedDLL = "VELTANO&FLOPPY";
                // An empty hash skips the whole branch, so the method then returns an empty
                // string, not the "000000000000" fallback.
                string strHashOfDLL = strGetHashOfDLL();

                // The decoded key must hold at least 9 bytes. A shorter key makes the loop below
                // throw, and the catch returns "000000000000".
                byte[] baMergedKey = Convert.FromBase64String("KEYPLACEHOLD");

                if (strHashOfDLL != string.Empty)
                {
                    // Decodes the 12 selected characters back to 9 bytes, matching the 9-byte loop
                    // below.
                    byte[] baSignature = Convert.FromBase64String(strHashOfDLL);

                    byte[] baSignedId = new byte[9];
                    for (int i = 0; i < 9; i++)
                    {
                        // A bitwise AND of key and hash bytes. A bit in the id can only be set
                        // where both inputs have it set.
                        baSignedId[i] = (byte)(baMergedKey[i] & baSignature[i]); //Use signature to encode mergedkey
                    }

                    if (FloppyKeys.xGetInstance().iGMP3Version == 3)
                    {
                        byte[] baSignedIdPadded = baSignedId;
                        // The cipher below runs with Padding None, so its input must already be a
                        // whole number of 16-byte AES blocks. The 9 bytes are padded with a target
                        // of 32.
                        baAddPKCS7Padding(ref baSignedIdPadded, 32);

                        AesCryptoServiceProvider aesCrypto = new AesCryptoServiceProvider();

                        aesCrypto.Mode = CipherMode.CBC;
                        // BlockSize and KeySize are set before IV and Key. Changing a size after
                        // assigning them would reset the assigned key material.
                        aesCrypto.BlockSize = 128;
                        aesCrypto.KeySize = 256;
                        // No padding is added here because the input was already padded above.
                        aesCrypto.Padding = PaddingMode.None;

                        // The IV must be 16 bytes and the key 32 bytes to match the sizes above,
                        // or the setters throw and the catch returns the fallback id.
                        aesCrypto.IV = FloppySecretKeys.xGetInstance().baKeyIV;
                        aesCrypto.Key = FloppySecretKeys.xGetInstance().baKeyEnc;

                        ICryptoTransform cryptoTransform = aesCrypto.CreateEncryptor();
                        byte[] result = cryptoTransform.TransformFinalBlock(baSignedIdPadded, 0, baSignedIdPadded.Length);

                        // With a 32-byte input the cipher text is also 32 bytes, so this id is 64
                        // hex characters.
                        strUniqueId = Converter.ToHexStr(result, 0, result.Length);
                    }
                    else
                    {
                        // Without encryption the id is the 9 AND-ed bytes, or 18 hex characters.
                        strUniqueId = Converter.ToHexStr(baSignedId, 0, baSignedId.Length);
                    }
                }

                return strUniqueId;
            }
            catch (Exception xException)
            {
                xException.TraceError();

                // The fallback id is 12 characters long, which differs from both normal id
                // lengths.
                return "000000000000";
            }
        }

        /// <summary>
        /// Retruns hashkey of used .NET dll (according to main file)
        /// </summary>
        private string strGetHashOfThirdPartySoftware()
        {
            string strFileHash = string.Empty;
            string strFilePath = string.Empty;

            try
            {
                strFilePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName.ToString();

                // GetCallingAssembly gives the immediate caller of this method, which here is this
                // assembly.
                string strAssemblyNameOfUsedDLL = Assembly.GetCallingAssembly().GetModules()[0].Name.ToString();

                using (SHA256 xSHA256 = SHA256.Create())
                {
                    // Hashes the host executable of the current process, so the result changes
                    // whenever that executable changes.
                    using (FileStream xFileStream = File.OpenRead(strFilePath))
                    {
                        byte[] baFileHash = xSHA256.ComputeHash(xFileStream);
                        strFileHash = Convert.ToBase64String(baFileHash);
                    }
                }

                //arrange hash for display
                if (strFileHash != string.Empty)
                {
                    // Same 44-to-12 character selection as in strGetHashOfDLL.
                    if (strFileHash.Count() == 44)
                        strFileHash = string.Format(
                            "{0}{1}{2}{3}{4}",
                            strFileHash.Substring(4, 2),
                            strFileHash.Substring(14, 2),
                            strFileHash.Substring(24, 2),
                            strFileHash.Substring(34, 2),
                            strFileHash.Substring(39, 4));
                }
            }
            catch (Exception xException)
            {
                xException.TraceError();
            }

            // Empty if the executable could not be read.
            return strFileHash;
        }

        #endregion

        #region Public Member Functions

        #region General Functions

        /// <summary>
        /// Releases the fiscal board manager
        /// </summary>
        public void Dispose()
        {
            // Nulling the field makes a second Dispose do nothing. Any later device call on this
            // object then fails on the null manager.
            if (m_xFiscalBoardManager != null)
            {
                m_xFiscalBoardManager.Dispose();
                m_xFiscalBoardManager = null;
            }
        }

        #endregion

        #region Document Functions

        /// <summary>
        /// Starts new document in main screen and print header.
        /// </summary>
        /// <param name="prm_enumDocumentType">Type of new document</param>
        /// <param name="prm_enumSubDocumentType">Sub type of document</param>
        /// <param name="prm_strTCKN">T.C.K.N. value of customer if exist, leave empty if not</param>
        /// <param name="prm_strVKN">V.K.N. value of customer if exist, leave empty if not</param>
        /// <param name="prm_strInvoiceSerialCode">Serial code of Invoice</param>
        /// <param name="prm_strInoiceSerialNumber">Seial number of Invoice</param>
        /// <param name="prm_strInvoiceDate">Date of Invoice. Leave empty if subdoctype is not E-Invoice</param>
        /// <param name="prm_strCompanyName">Name of Company</param>
        /// <param name="prm_strTelephoneNumber">Telephone namper of Company</param>
        /// <param name="prm_dComissionPrice">Comission price</param>
        /// <param name="prm_dInvoicePrice">Invoice price of document</param>
        /// <param name="prm_out_strDocumentGUID">Document GUID of new document</param>
        /// <param name="prm_out_iReceiptNumber">Receipt number of new document</param>
        /// <param name="prm_out_iZNumber">Z number of document</param>
        /// <param name="prm_out_iEJNo">EJ number of document</param>
        [ComVisible(true)]
        public bool bStartDocument(ENUM_DOCUMENT_TYPE prm_enumDocumentType,
                                   ENUM_SUB_DOCUMENT_TYPE prm_enumSubDocumentType,
                                   string prm_strTCKN,
                                   string prm_strVKN,
                                   string prm_strInvoiceSerialCode,
                                   string prm_strInoiceSerialNumber,
                                   string prm_strInvoiceDate,
                                   string prm_strCompanyName,
                                   string prm_strTelephoneNumber,
                                   decimal prm_dComissionPrice,
                                   decimal prm_dInvoicePrice,
                                   out string prm_out_strDocumentGUID,
                                   out int prm_out_iReceiptNumber,
                                   out int prm_out_iZNumber,
                                   out int prm_out_iEJNo)
        {
            // Out values are set before the licence check so callers always get defined defaults
            // on failure.
            prm_out_strDocumentGUID = string.Empty;
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;

            // Every public call checks the licence before touching the board and reports
            // NEED_TO_AUTHORIZED through the shared ResponseMessage.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (!m_xFiscalBoardManager.bStartDocument(
                    prm_enumDocumentType,
                    prm_enumSubDocumentType,
                    prm_strTCKN,
                    prm_strVKN,
                    prm_strInvoiceSerialCode,
                    prm_strInoiceSerialNumber,
                    prm_strInvoiceDate,
                    prm_strCompanyName,
                    prm_strTelephoneNumber,
                    Math.Round(prm_dComissionPrice * m_iHundredMultiple),
                    Math.Round(prm_dInvoicePrice * m_iHundredMultiple),
                    out prm_out_strDocumentGUID,
                    out prm_out_iReceiptNumber,
                    out prm_out_iZNumber,
                    out prm_out_iEJNo))
                return false;

            return true;
        }

        /// <summary>
        /// Changes document type of running document in main screen and print header.
        /// </summary>
        /// <param name="prm_enumDocumentType">Type of new document</param>
        /// <param name="prm_enumSubDocumentType">Sub type of document</param>
        /// <param name="prm_strInvoiceSerialCode">Serial code of Invoice</param>
        /// <param name="prm_strInvoiceSerialNumber">Seial number of Invoice</param>
        /// <param name="prm_strTCKN">T.C.K.N. value of customer if exist, leave empty if not</param>
        /// <param name="prm_strVKN">V.K.N. value of customer if exist, leave empty if not</param>
        /// <param name="prm_strDocumentGUID">Document GUID of running document</param>
        /// <param name="prm_out_iReceiptNumber">Receipt number of new document</param>
        /// <param name="prm_out_iZNumber">Z number of document</param>
        /// <param name="prm_out_iEJNo">EJ number of document</param>
        [ComVisible(true)]
        public bool bChangeDocumentType(ENUM_DOCUMENT_TYPE prm_enumDocumentType,
                                        ENUM_SUB_DOCUMENT_TYPE prm_enumSubDocumentType,
                                        string prm_strInvoiceSerialCode,
                                        string prm_strInvoiceSerialNumber,
                                        string prm_strTCKN,
                                        string prm_strVKN,
                                        string prm_strDocumentGUID,
                                        out int prm_out_iReceiptNumber,
                                        out int prm_out_iZNumber,
                                        out int prm_out_iEJNo)
        {
            // The document GUID is an input here, so only the numeric outputs need defaults.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (!m_xFiscalBoardManager.bChangeDocumentType(
                    prm_enumDocumentType,
                    prm_enumSubDocumentType,
                    prm_strInvoiceSerialCode,
                    prm_strInvoiceSerialNumber,
                    prm_strTCKN,
                    prm_strVKN,
                    prm_strDocumentGUID,
                    out prm_out_iReceiptNumber,
                    out prm_out_iZNumber,
                    out prm_out_iEJNo))
                return false;

            return true;
        }

        /// <summary>
        /// Ends document in main screen.
        /// </summary>
        /// <param name="prm_strDocumentGUID">Document GUID of document</param>
        /// <param name="prm_iDocumentClosingReason">Cancel the selected document if 0, success if 1, return value if 2, numeric values as short data</param>
        /// <param name="prm_out_iReceiptNumber">Receipt number of document</param>
        /// <param name="prm_out_iZNumber">Z number of document</param>
        /// <param name="prm_out_iEJNo">EJ number of document</param>
        [ComVisible(true)]
        public bool bEndDocument(string prm_strDocumentGUID,
                                  int prm_iDocumentClosingReason,
                                  out int prm_out_iReceiptNumber,
                                  out int prm_out_iZNumber,
                                  out int prm_out_iEJNo)
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;

            string strFiscalCodeAndNumber = string.Empty;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // The result comes straight from the board. On failure the outs hold whatever the
            // board assigned.
            return m_xFiscalBoardManager.bEndDocument(prm_strDocumentGUID,
                                         prm_iDocumentClosingReason,
                                         out prm_out_iReceiptNumber,
                                         out prm_out_iZNumber,
                                         out prm_out_iEJNo);
        }

        /// <summary>
        /// Ends document with given document serial number.
        /// </summary>
        /// <param name="prm_strDocumentGUID">Document GUID of document</param>
        /// <param name="prm_iDocumentClosingReason">Cancel the selected document if 0, success if 1, return value if 2, numeric values as short data</param>
        /// <param name="prm_strFiscalCodeAndNumber">Document serial number</param>
        /// <param name="prm_out_iReceiptNumber">Receipt number of document</param>
        /// <param name="prm_out_iZNumber">Z number of document</param>
        /// <param name="prm_out_iEJNo">EJ number of document</param>
        [ComVisible(true)]
        public bool bRemoteEndDocument(string prm_strDocumentGUID,
                                       int prm_iDocumentClosingReason,
                                       string prm_strFiscalCodeAndNumber,
                                       out int prm_out_iReceiptNumber,
                                       out int prm_out_iZNumber,
                                       out int prm_out_iEJNo)
        {
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;

            string strFiscalCodeAndNumber = string.Empty;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bRemoteEndDocument(prm_strDocumentGUID,
                                         prm_iDocumentClosingReason,
                                         prm_strFiscalCodeAndNumber,
                                         out prm_out_iReceiptNumber,
                                         out prm_out_iZNumber,
                                         out prm_out_iEJNo);
        }
        #endregion

        #region EJ Functions

        /// <summary>
        /// Enter EJ mode
        /// </summary>
        [ComVisible(true)]
        public bool bEnterEjScreen(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword)
        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Both passwords are required even if the board is already in EJ mode.
            if (string.IsNullOrEmpty(prm_strCashierPassword) || string.IsNullOrEmpty(prm_strSupervisorPassword))
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_PARAMETERS;
                return false;
            }

            // The board's return value is ignored. If the query fails, enumScreen holds whatever
            // value the board left in it.
            ENUM_SCREEN enumScreen;
            m_xFiscalBoardManager.bGetScreen(out enumScreen);

            // If the board is already in EJ, this caches the screen mode and returns early without
            // checking the cashier id.
            if (enumScreen == ENUM_SCREEN.EJ)
            {
                FloppyKeys.xGetInstance().iScreenMode = (int)ENUM_SCREEN.EJ;
                return true;
            }
            // Cashier ids share their upper bound with the money multiplier field
            // m_iHundredMultiple.
            if (prm_iCashierId < 1 || prm_iCashierId > m_iHundredMultiple)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
                return false;
            }

            if (!m_xFiscalBoardManager.bEnterEjScreen(prm_iCashierId, prm_strCashierPassword, prm_strSupervisorPassword))
                return false;

            // EJ mode is cached in FloppyKeys only after the board accepts the login. The EJ
            // report methods check this cached value, not the board.
            FloppyKeys.xGetInstance().iScreenMode = (int)ENUM_SCREEN.EJ;

            return true;
        }

        /// <summary>
        /// Returning detail report in EJ mode
        /// </summary>
        /// <param name="prm_out_xFirstSaleEjEntry">First EJ entry of after last Z entry will be returned here</param>
        /// <param name="prm_out_xLastSaleEjEntry">Last EJ entry of after last Z entry will be returned here</param>
        /// <param name="prm_out_xFirstZEjEntry">First EJ entry of last Z entry will be returned here</param>
        /// <param name="prm_out_xLastZEjEntry">Last EJ entry of last Z entry will be returned here</param>
        /// <param name="prm_out_lUsedLinesNumber">Used lines of EJ will be returned here</param>
        /// <param name="prm_out_lLeftLinesNumber">Left lines of EJ will be returned here</param>
        [ComVisible(true)]
        public bool bEjDetailReport(out EjEntry prm_out_xFirstSaleEjEntry,
                                    out EjEntry prm_out_xLastSaleEjEntry,
                                    out EjEntry prm_out_xFirstZEjEntry,
                                    out EjEntry prm_out_xLastZEjEntry,
                                    out long prm_out_lUsedLinesNumber,
                                    out long prm_out_lLeftLinesNumber)
        {
            prm_out_xFirstSaleEjEntry = null;
            prm_out_xLastSaleEjEntry = null;
            prm_out_xFirstZEjEntry = null;
            prm_out_xLastZEjEntry = null;
            prm_out_lUsedLinesNumber = 0;
            prm_out_lLeftLinesNumber = 0;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.EJ)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_EJ_SCREEN_MODE;
                return false;
            }

            // These fixed counts are returned even if the board call below fails.
            prm_out_lUsedLinesNumber = 100000;
            prm_out_lLeftLinesNumber = 1100000;

            return m_xFiscalBoardManager.bEjDetailReport(
                                    out prm_out_xFirstSaleEjEntry,
                                    out prm_out_xLastSaleEjEntry,
                                    out prm_out_xFirstZEjEntry,
                                    out prm_out_xLastZEjEntry);
        }

        /// <summary>
        /// Returning detail report in EJ mode
        /// </summary>
        /// <param name="prm_out_xListEjEntry">First sale, last sale, first Z and last Z EJ entries in this order</param>
        [ComVisible(true)]
        public bool bEjDetailReport(out List<EjEntry> prm_out_xListEjEntry)
        {
            prm_out_xListEjEntry = new List<EjEntry>();

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.EJ)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_EJ_SCREEN_MODE;
                return false;
            }

            EjEntry xFirstSaleEjEntry = null;
            EjEntry xLastSalelEjEntry = null;
            EjEntry xFirstZEjEntry = null;
            EjEntry xLastZEjEntry = null;

            if (!m_xFiscalBoardManager.bEjDetailReport(
                                        out xFirstSaleEjEntry,
                                        out xLastSalelEjEntry,
                                        out xFirstZEjEntry,
                                        out xLastZEjEntry))
                return false;

            // The order is fixed: first sale, last sale, first Z, last Z. Entries may be null if
            // the board left them unset.
            prm_out_xListEjEntry.Add(xFirstSaleEjEntry);
            prm_out_xListEjEntry.Add(xLastSalelEjEntry);
            prm_out_xListEjEntry.Add(xFirstZEjEntry);
            prm_out_xListEjEntry.Add(xLastZEjEntry);

            return true;
        }

        /// <summary>
        /// Returns Z summary report in EJ mode per sales and Z summary array
        /// </summary>
        /// <param name="prm_out_xEjEntryFirstSales">First EJ entry of first Z number after last Z number</param>
        /// <param name="prm_out_xEjEntryLastSales">Last EJ entry of first Z number after last Z number</param>
        /// <param name="prm_out_xListEjEntry">Z summary array</param>
        [ComVisible(true)]
        public bool bEjZDetailReport(out EjEntry prm_out_xEjEntryFirstSales,
                                     out EjEntry prm_out_xEjEntryLastSales,
                                     out List<EjEntry> prm_out_xListEjEntry)
        {
            // Outputs start as empty objects, not null, so callers see non-null values even on
            // failure.
            prm_out_xEjEntryFirstSales = new EjEntry();
            prm_out_xEjEntryLastSales = new EjEntry();
            prm_out_xListEjEntry = new List<EjEntry>();

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.EJ)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_EJ_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bEjZDetailReport(
                                        out prm_out_xEjEntryFirstSales,
                                        out prm_out_xEjEntryLastSales,
                                        out prm_out_xListEjEntry);
        }

        /// <summary>
        /// Returning detail report in EJ mode
        /// </summary>
        /// <param name="prm_iStartZNumber">Start Z number</param>
        /// <param name="prm_iEndZNumber">End Z number</param>
        /// <param name="prm_xStartDate">Start date</param>
        /// <param name="prm_xEndDate">End date</param>
        [ComVisible(true)]
        public bool bEjReceiptDetailReport(int prm_iStartZNumber,
                                           int prm_iEndZNumber,
                                           DateTime? prm_xStartDate,
                                           DateTime? prm_xEndDate)

        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.EJ)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_EJ_SCREEN_MODE;
                return false;
            }

            return m_xFiscalBoardManager.bEjReceiptDetailReport(
                                                            prm_iStartZNumber,
                                                            prm_iEndZNumber,
                                                            prm_xStartDate,
                                                            prm_xEndDate);
        }

        /// <summary>
        /// Returns an empty list of EJ entries
        /// </summary>
        /// <param name="prm_iStartNumber">Start Ej number</param>
        /// <param name="prm_iEndZNumber">End Z number</param>
        /// <param name="prm_xListEjEntry">List of EJ entries</param>
        [ComVisible(true)]
        public bool bReceiptDetailReport(int prm_iStartNumber,
                                            int prm_iEndZNumber,
                                               out List<EjEntry> prm_xListEjEntry)
        {
            prm_xListEjEntry = null;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // After the licence check the list is always empty and the result is always true.
            prm_xListEjEntry = new List<EjEntry>();

            return true;
        }

        /// <summary>
        /// Copy receipt in EJ mode
        /// </summary>
        /// <param name="prm_iReceiptZNumber">Z number of receipt</param>
        /// <param name="prm_iReceiptNumber">Receipt to copy</param>
        /// <param name="prm_xReceiptDateTime">Date of receipt</param>
        [ComVisible(true)]
        public bool bEjReceiptCopy(int prm_iReceiptZNumber, int prm_iReceiptNumber, DateTime? prm_xReceiptDateTime)
        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Unlike the EJ report methods, this does not check the cached EJ screen mode.
            return m_xFiscalBoardManager.bEjReceiptCopy(prm_iReceiptZNumber, prm_iReceiptNumber, prm_xReceiptDateTime);
        }

        /// <summary>
        /// Perform a periodic copy of receipts in EJ mode
        /// </summary>
        /// <param name="prm_iStartZNumber">Starting Z number</param>
        /// <param name="prm_iEndZNumber">Ending Z number</param>
        /// <param name="prm_iStartReceiptNumber">Starting Receipt number</param>
        /// <param name="prm_iEndReceiptNumber">Ending Receipt number</param>
        /// <param name="prm_xZStartDate">Starting Date</param>
        /// <param name="prm_xZEndDate">Ending Date</param>
        public bool bEjPeriodicReceiptCopy(int prm_iStartZNumber, int prm_iEndZNumber,
                                           int prm_iStartReceiptNumber, int prm_iEndReceiptNumber,
                                           DateTime? prm_xZStartDate, DateTime? prm_xZEndDate)
        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Also runs without the cached EJ screen mode check.
            return m_xFiscalBoardManager.bEjPeriodicReceiptCopy(prm_iStartZNumber,
                                                                prm_iEndZNumber,
                                                                prm_iStartReceiptNumber,
                                                                prm_iEndReceiptNumber,
                                                                prm_xZStartDate,
                                                                prm_xZEndDate);
        }
        #endregion

        #region Status Functions

        /// <summary>
        /// Gets actual screen
        /// </summary>
        /// <param name="prm_out_enumScreen">Screen of printer market</param>
        [ComVisible(true)]
        public bool bGetScreen(out ENUM_SCREEN prm_out_enumScreen)
        {
            prm_out_enumScreen = ENUM_SCREEN.NONE;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetScreen(out prm_out_enumScreen);
        }

        /// <summary>
        /// Gets the document type of running document in main screen
        /// </summary>
        /// <param name="prm_strDocumentGUID">Document GUID</param>
        /// <param name="prm_out_enumDocumentType">Returns document type of running document in main screen</param>
        /// <param name="prm_out_enumSubDocumentType">Returns sub document type of running document</param>
        /// <param name="prm_out_strDocumentGUID">Returns document GUID of running document</param>
        [ComVisible(true)]
        public bool bGetDocumentType(string prm_strDocumentGUID, out ENUM_DOCUMENT_TYPE prm_out_enumDocumentType,
            out ENUM_SUB_DOCUMENT_TYPE prm_out_enumSubDocumentType, out string prm_out_strDocumentGUID)
        {
            prm_out_enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;
            prm_out_enumSubDocumentType = ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;
            prm_out_strDocumentGUID = string.Empty;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetDocumentType(prm_strDocumentGUID,
                                                         out prm_out_enumDocumentType,
                                                         out prm_out_enumSubDocumentType,
                                                         out prm_out_strDocumentGUID);
        }
        #endregion

        #region Department & PLU Functions


        /// <summary>
        /// Gets department state
        /// </summary>
        /// <param name="prm_iDepartmentId">department id</param>
        /// <param name="prm_out_bDepartmentState">deparment state valid(true) or invalid(false), this values are not saved internal memeory</param>
        [ComVisible(true)]
        public bool bGetDepartmentState(int prm_iDepartmentId, out bool prm_out_bDepartmentState)
        {
            prm_out_bDepartmentState = false;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // The valid range is 1 to m_iHundredMultiple, the same bound used for cashier ids.
            if ((prm_iDepartmentId < 1) || (prm_iDepartmentId > m_iHundredMultiple))
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
                return false;
            }

            // The state is also returned as the success flag, so a department whose state is false
            // is reported as a failed call.
            prm_out_bDepartmentState = m_xFiscalBoardManager.bGetDepartmentState(prm_iDepartmentId);

            return prm_out_bDepartmentState;
        }

        /// <summary>
        /// Gets plu state
        /// </summary>
        /// <param name="prm_iPluId">PLU ID</param>
        /// <param name="prm_strBarcode">PLU  Barcode</param>
        /// <param name="prm_out_bPluState">PLU state valid(true) or invalid(false), this values are not saved internal memeory</param>
        [ComVisible(true)]
        public bool bGetPluState(int prm_iPluId, string prm_strBarcode, out bool prm_out_bPluState)
        {
            prm_out_bPluState = false;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Unlike the department check, there is no range check here and the result is true
            // whenever licensed, whatever the state.
            prm_out_bPluState = m_xFiscalBoardManager.bGetPluState(prm_iPluId, prm_strBarcode);

            return true;
        }

        /// <summary>
        /// Gets display brightness
        /// </summary>
        /// <param name="prm_out_iDisplayBrightness">display brightness actual parameter</param>
        [ComVisible(true)]
        public bool bGetDisplayBrightness(out int prm_out_iDisplayBrightness)
        {
            prm_out_iDisplayBrightness = 0;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetDisplayBrightness(out prm_out_iDisplayBrightness);
        }

        /// <summary>
        /// Gets printer intensitiy
        /// </summary>
        /// <param name="prm_out_iPrinterIntensity">printer intensity actual parameter</param>
        [ComVisible(true)]
        public bool bGetPrinterIntensity(out int prm_out_iPrinterIntensity)
        {
            prm_out_iPrinterIntensity = 0;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetPrinterIntensity(out prm_out_iPrinterIntensity);
        }

        #endregion

        #region Cashier Functions

        /// <summary>
        /// Request the cashier parameters.
        /// </summary>
        /// <param name="prm_iCashierId">If value is between 1-100 return the cashier parameters. Cashier id must give valid to function</param>
        /// <param name="prm_out_xCashierEntry">Structure of cashier</param>
        [ComVisible(true)]
        public bool bGetCashier(int prm_iCashierId, out CashierEntry prm_out_xCashierEntry)
        {
            prm_out_xCashierEntry = null;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (prm_iCashierId < 1 || prm_iCashierId > m_iHundredMultiple)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
                return false;
            }

            return m_xFiscalBoardManager.bGetCashier(prm_iCashierId, out prm_out_xCashierEntry);
        }

        /// <summary>
        /// Request the supervisor password.
        /// </summary>
        /// <param name="prm_out_strSupervisorPassword">supervisor password outpur param</param>
        [ComVisible(true)]
        public bool bGetSupervisorPassword(out string prm_out_strSupervisorPassword)
        {
            prm_out_strSupervisorPassword = string.Empty;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetSupervisor(out prm_out_strSupervisorPassword);
        }

        #endregion

        #region Printer Parameter Functions

        /// <summary>
        /// Returns Receipt header
        /// </summary>
        /// <param name="prm_out_straHeaderLines">Array of receipt header</param>
        [ComVisible(true)]
        public bool bGetRecieptHeader(out string[] prm_out_straHeaderLines)
        {
            // The 10-line array is a default only for the unauthorized path. The board's out
            // parameter replaces it.
            prm_out_straHeaderLines = new string[10];

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetRecieptHeader(out prm_out_straHeaderLines);
        }

        /// <summary>
        /// Returns Receipt footer 
        /// </summary>
        /// <param name="prm_out_straFooterLines">Array of receipt footer</param>
        [ComVisible(true)]
        public bool bGetRecieptFooter(out string[] prm_out_straFooterLines)
        {
            prm_out_straFooterLines = new string[10];

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetRecieptFooter(out prm_out_straFooterLines);
        }

        /// <summary>
        /// Gets company informations
        /// </summary>
        /// <param name="prm_out_strNationalIdNumber">National id number</param>
        /// <param name="prm_out_strTaxIdNumber">Company tax id number</param>
        /// <param name="prm_out_strMersisIdNumber">Company identification number</param>
        /// <param name="prm_out_strCompanyWebAddress">Company web address size is (96)</param>
        [ComVisible(true)]
        public bool bGetCompanyInformation(out string prm_out_strNationalIdNumber,
                                            out string prm_out_strTaxIdNumber,
                                            out string prm_out_strMersisIdNumber,
                                            out string prm_out_strCompanyWebAddress)
        {
            prm_out_strNationalIdNumber = string.Empty;
            prm_out_strTaxIdNumber = string.Empty;
            prm_out_strMersisIdNumber = string.Empty;
            prm_out_strCompanyWebAddress = string.Empty;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetCompanyInfo(out prm_out_strNationalIdNumber, out prm_out_strTaxIdNumber, out prm_out_strMersisIdNumber, out prm_out_strCompanyWebAddress);
        }


        /// <summary>
        /// Gets barcode type of a barcode starting number
        /// </summary>
        /// <param name="prm_iBarcodeStartingNumber">Barcode starting number available value is 20-29</param>
        /// <param name="prm_out_iBarcodeType">Barcode starting number associated barcode type</param>
        [ComVisible(true)]
        public bool bGetBarcodeDefinition(int prm_iBarcodeStartingNumber, out int prm_out_iBarcodeType)
        {
            // -1 marks "no type" when the licence or range check fails.
            prm_out_iBarcodeType = -1;

            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Only starting numbers 20 through 29, inclusive, are accepted.
            if (prm_iBarcodeStartingNumber < 20 || prm_iBarcodeStartingNumber > 29)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_INDEX;
                return false;
            }

            return m_xFiscalBoardManager.bGetBarcodeDefinition(prm_iBarcodeStartingNumber, out prm_out_iBarcodeType);
        }
        #endregion

        #endregion
    }
}
