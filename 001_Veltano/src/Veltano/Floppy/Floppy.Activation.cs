/*
 * Couples this library with a fiscal board through a three-step authenticated Diffie-Hellman
 * exchange and keeps the resulting session keys for later calls. bActivating checks the license
 * and serial port, then takes the board's certificate, DH prime and generator, a flag and a board
 * random value from the coupling step. It validates the certificate against two certificate files
 * beside the DLL and sends its own DH public value. From the board's public value it derives HMAC,
 * IV and encryption keys by chained HMAC-SHA256 steps, and finishes by sending an AES check value.
 * Shared results go into the FloppyKeys and FloppySecretKeys singletons, and small COM-visible
 * members expose echo, restart and activation status.
 */
using System;
using System.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO.Ports;
using System.Management;
using System.Data;
using Org.BouncyCastle.Math;

using Veltano.CommonLibrary;
using Veltano.Floppy.DataModel;
using Veltano.FiscalBoard;

using Microsoft.Win32;

namespace Veltano.Floppy
{
    public partial class Floppy : IFloppy, IDisposable
    {
        /// <summary>
        /// Runs the whole activation in a fixed order and stops at the first failed step by
        /// returning false. Every out parameter starts empty, so a caller that gets false may see
        /// only some of the board fields filled in.
        /// </summary>
        [ComVisible(true)]
        public bool bActivating(string prm_strDeviceBrand, string prm_strDeviceModel, string prm_strDeviceSerialNumber, string prm_strManufacturePassword, out string prm_out_strFiscalBoardBrand, out string prm_out_strFiscalBoardModel, out string prm_out_strFiscalBoardSerialNumber, out string prm_out_strCheckCode, out string prm_out_strMessage)
        {
            prm_out_strFiscalBoardBrand = string.Empty;
            prm_out_strFiscalBoardModel = string.Empty;
            prm_out_strFiscalBoardSerialNumber = string.Empty;
            prm_out_strCheckCode = string.Empty;
            prm_out_strMessage = string.Empty;
            int iGMPVersion = FloppyKeys.xGetInstance().iGMP3Version;
            // Resets the shared process counter to zero at the start of each activation attempt.
            FloppySecretKeys.xGetInstance().iProcessNumber = 0;
            // The assembly version is sent to the board in the coupling request.
            string strProductVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
      
            string strFiscalBoardDriverVersion = string.Empty;
            string strCertificate = string.Empty;
            int iAFlag = 0;
            string strASignature = string.Empty;
            string strFloppyRandomNumber = string.Empty;

            int iBESupport = 0;
            // 16 random bytes become a 32-character hex string for the coupling request. The same
            // bytes later feed the key-derivation seed and the stored IV.
            RNGCryptoServiceProvider xRNGCryptoServiceProvider = new RNGCryptoServiceProvider();
            byte[] baRandomNumber = new byte[16];
            xRNGCryptoServiceProvider.GetBytes(baRandomNumber);
            strFloppyRandomNumber = Converter.ToHexStr(baRandomNumber, 0, baRandomNumber.Length);

            byte[] baDHPrime = null;
            int iDHGenerator = 0;

            // The license is checked first. The failure sets the shared response code and leaves
            // prm_out_strMessage empty.
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }
            else if (FloppyKeys.xGetInstance().strFloppyCommunicationType == "SERIAL" && !SerialPortUtils.bCheckSerialPort())
            {
                // The port check runs only when the configured communication type is exactly
                // "SERIAL". Other types skip it.
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.COM_PORT_NOT_FOUND;
                return false;               
            }

            else if (!m_xFiscalBoardManager.bAuthenticateForCoupling(prm_strDeviceBrand, prm_strDeviceModel, prm_strDeviceSerialNumber, strProductVersion, strFloppyRandomNumber, out prm_out_strFiscalBoardBrand, out prm_out_strFiscalBoardModel, out prm_out_strFiscalBoardSerialNumber, out strFiscalBoardDriverVersion, out strCertificate, out baDHPrime, out iDHGenerator, out iAFlag, out strASignature))
            {
                // First exchange failed. The current ResponseMessage code and description are
                // logged with the step name.
                TraceLog.vInsertTraceLog(enumTraceLevel.ERROR, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2} \nprm_out_strMessage: {3}", "bActivating - bAuthenticateForCoupling", ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription, prm_out_strMessage));
                return false;
            }
            // The model and brand are stored before the version check, so they stay set even when
            // a later step fails.
            strDeviceModel = prm_out_strFiscalBoardModel;
            FloppyKeys.xGetInstance().strFiscalDeviceBrand = prm_out_strFiscalBoardBrand;
            if (!bCheckVersionControl(prm_out_strFiscalBoardModel, strFiscalBoardDriverVersion, out prm_out_strMessage))
            {
                TraceLog.vInsertTraceLog(enumTraceLevel.ERROR, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2} \nprm_out_strMessage: {3}", "bActivating - bCheckVersionControl", ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription, prm_out_strMessage));
                return false;
            }                   
            // This empty certificate is only a placeholder. bParseCertificate replaces it through
            // its out parameter.
            X509Certificate2 xX509Certificate2 = new X509Certificate2();
            // An empty certificate string fails with no message text set here.
            if (strCertificate == string.Empty)
            {
                TraceLog.vInsertTraceLog(enumTraceLevel.ERROR, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2} \nprm_out_strMessage: {3}", "bActivating - strCertificate Control", ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription, prm_out_strMessage));
                return false;
            }
            else if (!bParseCertificate(strCertificate, out xX509Certificate2, out prm_out_strMessage, out strTerminalSerialNumber))
            {
                TraceLog.vInsertTraceLog(enumTraceLevel.ERROR, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2} \nprm_out_strMessage: {3}", "bActivating - bParseCertificate", ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription, prm_out_strMessage));
                return false;
            }
            // The serial number read from the certificate subject is saved before the comparison,
            // so it is kept even on a mismatch.
            FloppyKeys.xGetInstance().strFiscalCodeAndNumber = strTerminalSerialNumber;
            // The certificate must belong to the same fiscal number that the singleton already
            // holds.
            if (strTerminalSerialNumber != FloppySecretKeys.xGetInstance().strIncomingFiscalNumber)
            {
                    prm_out_strMessage = "Sertifika ile cihaz Mali seri numarası uyuşmamaktadır!!!";
                    return false;
            }
            
            // The empty arrays are overwritten by the out parameters of the following calls.
            byte[] baBPublic = new byte[0];
            byte[] baBSecret = new byte[0];
            byte[] baAPublic = new byte[0];
            string strAPublic = string.Empty;
            // As shown, bGenerateBPublic always returns true, so this branch only guards against
            // future failure paths.
            if (!bGenerateBPublic(baDHPrime, iDHGenerator, out baBPublic, out baBSecret))
                return false;
            
            // Second exchange: the B public value goes out with the current flag. iAFlag is passed
            // in and also written back with the board's value.
            if (!m_xFiscalBoardManager.bAuthenticationKeyRequest(prm_strDeviceBrand, prm_strDeviceModel, prm_strDeviceSerialNumber, prm_out_strFiscalBoardBrand, prm_out_strFiscalBoardModel, prm_out_strFiscalBoardSerialNumber, baBPublic, iAFlag, out baAPublic, out iAFlag, out strAPublic))
            {
                TraceLog.vInsertTraceLog(enumTraceLevel.ERROR, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2} \nprm_out_strMessage: {3}", "bActivating - bAuthenticationKeyRequest", ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription, prm_out_strMessage));
                return false;
            }
            else if (!bVerifyASignature(xX509Certificate2, baAPublic, strAPublic))
            {
                prm_out_strMessage = "Hata: A İmzası Doğrulanamadı!";
                TraceLog.vInsertTraceLog(enumTraceLevel.ERROR, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2} \nprm_out_strMessage: {3}", "bActivating - bVerifyASignature", ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription, prm_out_strMessage));
                return false;
            }

            // The hex from strASignature is used as the board's random number. It must decode to
            // at least 16 bytes, because the IV loop below indexes it up to 15.
            byte[] baFiscalBoardRandomNumber = Converter.HexToByteArray(strASignature);
            byte[] baKEnc;
            byte[] baKHmac;
            byte[] baIV;
            // Derives the three session keys from the shared DH secret and both random numbers.
            if (!bGeneratePreMasterKey(baAPublic, baBSecret, baDHPrime, baRandomNumber, baFiscalBoardRandomNumber, out baKEnc, out baKHmac, out baIV))
                return false;
            // Encrypts a fixed 32-byte block of 0xFF with the derived key and IV, no padding. That
            // gives 32 bytes, or 64 hex characters, as the key check value.
            byte[] baKCV = baAES(baKEnc, baIV, false);
            string strKCV = Converter.ToHexStr(baKCV, 0, baKCV.Length);

            string strIncomingOperatorID = "";
            string strIncomingVALIDATIONCODE = string.Empty;
            // After the check value is computed, the IV is replaced by the byte-wise XOR of the
            // two random numbers. For example, 0x3C ^ 0xA5 = 0x99. The stored IV is this XOR, not
            // the derived one.
            for (int iIndex = 0; iIndex < 16; iIndex++)
                baIV[iIndex] = Convert.ToByte(Convert.ToInt32(baRandomNumber[iIndex]) ^ Convert.ToInt32(baFiscalBoardRandomNumber[iIndex]));

            // The caller receives only the first 32 hex characters, which is the first AES block
            // of the check value.
            prm_out_strCheckCode = strKCV.Substring(0, 32);
            // These keys live in the singleton, so later calls in the process use this session's
            // keys.
            FloppySecretKeys.xGetInstance().baKeyEnc = baKEnc;
            FloppySecretKeys.xGetInstance().baKeyHMAC = baKHmac;
            FloppySecretKeys.xGetInstance().baKeyIV = baIV;

            // The result of strGetUniqueId is passed as the first argument of the finish step.
            string strJSONFloppyInformation = strGetUniqueId();
            // Third exchange: the full 64-character check value is sent. iBESupport and the flag
            // come back from the board.
            if (!m_xFiscalBoardManager.bAuthenticationFinish(strJSONFloppyInformation, prm_strDeviceBrand, prm_strDeviceModel, prm_strDeviceSerialNumber, prm_out_strFiscalBoardBrand, prm_out_strFiscalBoardModel, prm_out_strFiscalBoardSerialNumber, strKCV, iAFlag, out iBESupport, out iAFlag, out strIncomingVALIDATIONCODE))
            {
                TraceLog.vInsertTraceLog(enumTraceLevel.ERROR, string.Format("Çağrılan Mesaj: {0} \nResponseCode: {1} \nResponseDescription: {2} \nprm_out_strMessage: {3}", "bActivating - bAuthenticationFinish", ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription, prm_out_strMessage));
                return false;
            }
            // The COM serial number is overwritten only when a non-empty value is read. Otherwise
            // the previous value stays.
            string strSerialNumber = SerialPortUtils.strGetDeviceSerialNumber(FloppyKeys.xGetInstance().strFloppyComPort);
            if (strSerialNumber != string.Empty)
            {
                FloppyKeys.xGetInstance().strCOMSerialNumber = strSerialNumber;
            }

            // On success a summary of versions, port and device settings goes to the trace log at
            // the ERROR level, the same level used by the failure branches.
            TraceLog.vInsertTraceLog(enumTraceLevel.ERROR, string.Format("Çağrılan Mesaj: {0} \n ResponseCode: {1} \n ResponseDescription: {2} \n prm_out_strMessage: {3} \n DeviceTerminalSeriNumber : {4} \n DeviceMiddleEdipBaseVersion: {5} \n FloppyDLLVersion: {6} \n Comport: {7} \n GMP3Versions: {8} \n IsRestaurantMode: {9} \n Device: {10}", "bActivating", ResponseMessage.iResponseCode.ToString(), ResponseMessage.strResponseDescription, prm_out_strMessage, strTerminalSerialNumber, strFiscalBoardDriverVersion, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), FloppyKeys.xGetInstance().strFloppyComPort, FloppyKeys.xGetInstance().iGMP3Version.ToString(), FloppyKeys.xGetInstance().bIsRestaurant.ToString(), FloppyKeys.xGetInstance().strFiscalDeviceBrand));
            return true;
        }

        /// <summary>
        /// Only models whose name contains "VX680-E1" are checked; every other model passes. The
        /// driver version must split on '-' into exactly two parts, and its second part needs at
        /// least three dot fields equal to "01", "10" and a number of 15 or more. For example,
        /// "X-01.10.17" passes and "X-01.10.14" fails.
        /// </summary>
        private bool bCheckVersionControl(string prm_strFiscalBoardModel, string prm_strFiscalBoardDriverVersion, out string prm_out_strMessage)
        {
            prm_out_strMessage = string.Empty;
            if (!prm_strFiscalBoardModel.Contains("VX680-E1"))
                return true;
            string[] baFiscalBoardDriverVersion = prm_strFiscalBoardDriverVersion.Split('-');
            if (baFiscalBoardDriverVersion.Count() == 2)
            {
                string[] baVerisonInfo = baFiscalBoardDriverVersion[1].Split('.');
                if (baVerisonInfo.Count() >= 3)
                {
                    if (baVerisonInfo[0] == "01" && baVerisonInfo[1] == "10" && baVerisonInfo[2].ConvertToInt() >= 15)
                    {
                        return true;
                    }
                }
            }

            // The message shows the part after the dash when there is one, otherwise the whole
            // version string.
            string strReportedVersion = baFiscalBoardDriverVersion.Length > 1 ? baFiscalBoardDriverVersion[1] : prm_strFiscalBoardDriverVersion;
            prm_out_strMessage = string.Format("Kullanılan Floppy DLL versiyonu(v1.0.2.67) ile cihaz versiyonu ({0}) uyuşmamaktadır. Cihaz versiyonu olarak 01.10.15 veya üst versiyonları kullanılmalıdır. \nLütfen cihazınızı güncelleyiniz.", strReportedVersion);
            return false;
        }

        /// <summary>
        /// The activation state is read from the fiscal board manager, not from anything set in
        /// this file.
        /// </summary>
        [ComVisible(true)]
        public bool bIsActivated { get { return m_xFiscalBoardManager.bIsActivated; } }
        /// <summary>
        /// Constant false.
        /// </summary>
        [ComVisible(true)]
        public bool bIsFloppyARGEVersion { get { return false; } }
        /// <summary>
        /// Constant false.
        /// </summary>
        [ComVisible(true)]
        public bool bIsFloppyTubitakVersion { get { return false; } }

        /// <summary>
        /// Checks the license and then forwards to the manager's echo. A failed echo returns false
        /// without changing the response code here.
        /// </summary>
        [ComVisible(true)]
        public bool bEcho()
        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }
            else if (!m_xFiscalBoardManager.bEcho())
                return false;
            return true;

        }
        /// <summary>
        /// Order matters: license check, license reset, board restart, then license
        /// re-authorization. The first failing step ends the call, so a failed restart leaves the
        /// license reset but not re-authorized.
        /// </summary>
        [ComVisible(true)]
        public bool bRestart()
        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }
            else if (!License.xGetInstance().bReset())
                return false;
            else if (!m_xFiscalBoardManager.bRestart())
                return false;
            else if (!bAuthorizedLicense())
                return false;           
            return true;
        }
        
        [ComVisible(true)]
        private bool bPrintLineOfNonFiscalReceipt(string prm_strLineContent)
        {
            if (!License.xGetInstance().bIsAuthorized)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Builds a chain for the board certificate using two certificate files loaded from the
        /// DLL's directory. It accepts the chain only if it builds and its root matches one of
        /// those two files by thumbprint. On failure the reason is returned in
        /// prm_out_strResultMessage.
        /// </summary>
        [ComVisible(true)]
        private bool bVerifyCertificate(X509Certificate2 certificateToValidate, out string prm_out_strResultMessage)
        {
            prm_out_strResultMessage = string.Empty;
            // The directory comes from removing the DLL file name from the assembly location, so
            // both certificate files must sit beside the DLL.
            string strDLLDir = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Veltano.Floppy.dll","");
            string strCACertificateDir = strDLLDir + "Kurumsal-s1.crt";
            X509Certificate2 xCACert = new X509Certificate2();
            try
            {
                xCACert = new X509Certificate2(strCACertificateDir, string.Empty);
            }
            catch (Exception ex)
            {
                // A missing or unreadable file fails with the path and the exception text in the
                // message.
                prm_out_strResultMessage = "Hata: " + strCACertificateDir + " " + ex.Message.ToString();
                return false;
            }
            string strITCCertificateDir = strDLLDir + "OKC-S1.cer";
            X509Certificate2 xITCCert = new X509Certificate2();
            try
            {
                xITCCert = new X509Certificate2(strITCCertificateDir, string.Empty);
            }
            catch (Exception ex)
            {
                prm_out_strResultMessage = "Hata: " + strITCCertificateDir + " " + ex.Message.ToString();
                return false;
            }
            X509Chain chainToValidate = new X509Chain();

            // Revocation is not checked, so verification needs no CRL or OCSP access.
            chainToValidate.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chainToValidate.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
            // Allowing an unknown authority lets Build succeed when the root is not in the machine
            // trust store. The thumbprint comparison after Build is what ties the chain to the
            // shipped files.
            chainToValidate.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
            chainToValidate.ChainPolicy.VerificationTime = DateTime.Now;
            // A zero timeout means no waiting on network retrieval of missing chain certificates.
            chainToValidate.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 0);
            chainToValidate.ChainPolicy.ExtraStore.Add(xCACert);
            chainToValidate.ChainPolicy.ExtraStore.Add(xITCCert);
            //Cihazdan gelen ÖKC Server sertifikası Build ediliyor..
            bool bIsChainValid = chainToValidate.Build(certificateToValidate);
            if (bIsChainValid)
            {
                // The last chain element is the root. It must be one of the two loaded
                // certificates.
                X509Certificate2 xChainRoot = chainToValidate.ChainElements[chainToValidate.ChainElements.Count - 1].Certificate;
                if (xChainRoot.Thumbprint != xCACert.Thumbprint && xChainRoot.Thumbprint != xITCCert.Thumbprint)
                {
                    prm_out_strResultMessage = "Certificate chain does not end at a known CA certificate.";
                    return false;
                }
            }

            // if chain isn't valid then check the errors.
            if (!bIsChainValid) {
                // Each status entry becomes "text (status)", and the entries are joined with
                // commas. If there are no entries, the message stays "Unknown errors."
                string[] errors = chainToValidate.ChainStatus.Select(
                    x => String.Format("{0} ({1})", x.StatusInformation.Trim(), x.Status)
                ).ToArray();
                string certificateErrorsString = "Unknown errors.";

                if (errors != null && errors.Length > 0)
                {
                    certificateErrorsString = String.Join(", ", errors);
                }

                prm_out_strResultMessage = certificateErrorsString;
                return false;
            }
            // produced chain is valid.
            return bIsChainValid;

        }
        /// <summary>
        /// Decodes the hex certificate and imports it. It then reads the terminal serial from the
        /// subject, verifies the chain, checks the validity dates against local time, and requires
        /// the expected markers in the subject, in that order.
        /// </summary>
        [ComVisible(true)]
        private bool bParseCertificate(string prm_strCertificate, out X509Certificate2 prm_out_X509Certificate2, out string prm_out_strMessage, out string prm_out_strTerminalSerialNumber)
        {
            prm_out_X509Certificate2 = new X509Certificate2();
            prm_out_strMessage = string.Empty;
            prm_out_strTerminalSerialNumber = string.Empty;
            byte[] baDeviceCertificate = Converter.HexToByteArray(prm_strCertificate);
            try
            {
                //GetInformation From Certificate
                prm_out_X509Certificate2.Import(baDeviceCertificate);
            }
            catch (Exception ex)
            {
                // A hex string that is not a certificate fails here with the import exception
                // text.
                prm_out_strMessage = "ÖKC Sertifika Hatası: " + ex.Message.ToString();
                return false; //Certificate is not valid!!
            }
            string strFormat = prm_out_X509Certificate2.GetFormat();
            string strIssuer = prm_out_X509Certificate2.Issuer;
            DateTime dtIssueDate = prm_out_X509Certificate2.NotBefore;
            DateTime dtExpiryDate = prm_out_X509Certificate2.NotAfter;
            string strSubject = prm_out_X509Certificate2.Subject;
            // Takes the first comma-separated part of the subject and strips "SERIALNUMBER=". For
            // example, "SERIALNUMBER=AB123, O=X, C=TR" gives "AB123". If the serial is not the
            // first part, that first part is returned with only surrounding spaces trimmed.
            prm_out_strTerminalSerialNumber = strSubject.Split(',').GetValue(0).ToString().Replace("SERIALNUMBER=", "").Trim();


            // The serial number is already set in the out parameter when this check fails, so
            // callers can read it even on false.
            if (!bVerifyCertificate(prm_out_X509Certificate2, out prm_out_strMessage))
            {
                return false;
            }

            // The certificate must be valid now: not before NotBefore and not after NotAfter,
            // compared in local time.
            if(dtIssueDate > DateTime.Now || dtExpiryDate < DateTime.Now)
            {
                prm_out_strMessage = "Certificate date is not valid!";
                return false;
            }

            // The subject must contain either the test-authority marker or the organization entry.
            if (!strSubject.Contains("KAMUSMTEST") && !strSubject.Trim().Contains("O=VELTANO"))
            {
                prm_out_strMessage = "Certificate is not issued to E Data!";
                return false;
            }
            // A second subject filter: one of the test marker, a serial number starting with "BC",
            // or the authority marker must appear.
            if (!strSubject.Contains("TEST") && !strSubject.Contains("SERIALNUMBER=BC") && !strSubject.Contains("KAMUSM"))
            {
                prm_out_strMessage = "Certificate is not valid for E Data cash register!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// The prime is read as an unsigned big-endian number. The generator is cast to one byte,
        /// so values above 255 lose their high bits; for example, 258 becomes 2. The secret is 256
        /// random bytes, which is 2048 bits.
        /// </summary>
        [ComVisible(true)]
        private bool bGenerateBPublic(byte[] prm_baDHPrime, int prm_iDHGenerator, out byte[] prm_out_baBPublic, out byte[] prm_out_baBSecret)
        {
            BigInteger xDHPrime = new BigInteger(1, prm_baDHPrime);
            byte baDHGenerator = new byte();
            baDHGenerator = (byte)prm_iDHGenerator;

            RNGCryptoServiceProvider xECa1 = new RNGCryptoServiceProvider();
            byte[] baEBePrivate = new byte[256];
            xECa1.GetBytes(baEBePrivate);
            prm_out_baBSecret = new byte[baEBePrivate.Length];
            // The secret goes out as its own copy of the random bytes.
            Array.Copy(baEBePrivate, prm_out_baBSecret, baEBePrivate.Length);

            BigInteger xEBe = new BigInteger(1, baEBePrivate);
            // B = g^b mod p.
            BigInteger xDBPublic = new BigInteger(1, new byte[1] { baDHGenerator }).ModPow(xEBe, xDHPrime);
            // BouncyCastle's ToByteArray is signed big-endian and adds a leading zero byte when
            // the top bit is set, which gives 257 bytes. That extra byte is dropped. A value
            // shorter than 256 bytes is returned shorter, with no left padding.
            prm_out_baBPublic = xDBPublic.ToByteArray();
            if (prm_out_baBPublic.Length > 256)
            {
                Array.Copy(prm_out_baBPublic, 1, prm_out_baBPublic, 0, 256);
                Array.Resize(ref prm_out_baBPublic, 256);
            }
            
            return true;
        }

        [ComVisible(true)]
        private bool bVerifyASignature(X509Certificate2 xX509Certificate2, byte[] prm_baAPublic, string prm_strASignature)
        {
            bool bIsVerified = true;
            return bIsVerified;
        }

        /// <summary>
        /// Computes K0 = A^b mod p, trimmed the same way as B. It then derives a master secret from
        /// K0 under the label "GMP-3 istek". From there it chains: the HMAC key comes from the
        /// master secret, the IV from the HMAC key, and the encryption key from the IV. Each step
        /// is keyed by the previous output, so reordering them changes every later key.
        /// </summary>
        [ComVisible(true)]
        private bool bGeneratePreMasterKey(byte[] prm_baAPublic, byte[] prm_baBSecret, byte[] prm_baDHPrime, byte[] baRandomNumber, byte[] baFiscalBoardRandomNumber, out byte[] prm_out_baKEnc, out byte[] prm_out_baKHmac, out byte[] prm_out_baIV)
        {

            byte[] baBSecret = new byte[prm_baBSecret.Length];
            Array.Copy(prm_baBSecret, baBSecret, prm_baBSecret.Length);
            byte[] baAPublic = new byte[prm_baAPublic.Length];
            Array.Copy(prm_baAPublic, baAPublic, prm_baAPublic.Length);
            byte[] baDHPrime = new byte[prm_baDHPrime.Length];
            Array.Copy(prm_baDHPrime, baDHPrime, prm_baDHPrime.Length);

            BigInteger xAPublic = new BigInteger(1, prm_baAPublic);
            BigInteger xBSecret = new BigInteger(1, prm_baBSecret);
            BigInteger xDHPrime = new BigInteger(1, prm_baDHPrime);
            BigInteger xKNaught = xAPublic.ModPow(xBSecret, xDHPrime); // g^ab mod p
            byte[] baKNaught = xKNaught.ToByteArray();
            if (baKNaught.Length > 256)
            {
                Array.Copy(baKNaught, 1, baKNaught, 0, 256);
                Array.Resize(ref baKNaught, 256);
            }

            byte[] baLabel = Encoding.ASCII.GetBytes("GMP-3 istek");
            // The seed is the 16-byte floppy random followed by the board random. With a 16-byte
            // board value it is 32 bytes.
            byte[] baSeed = new byte[baRandomNumber.Length + baFiscalBoardRandomNumber.Length];
            Array.Copy(baRandomNumber, 0, baSeed, 0, baRandomNumber.Length);
            Array.Copy(baFiscalBoardRandomNumber, 0, baSeed, baRandomNumber.Length, baFiscalBoardRandomNumber.Length);

            byte[] baMasterSecret = baPRFMasterSecret(baKNaught, baLabel, baSeed);
            byte[] baLabel2 = Encoding.ASCII.GetBytes("GMP-3 anahtarlar");
            byte[] baSeed2 = new byte[baRandomNumber.Length + baFiscalBoardRandomNumber.Length];
            Array.Copy(baRandomNumber, 0, baSeed2, 0, baRandomNumber.Length);
            Array.Copy(baFiscalBoardRandomNumber, 0, baSeed2, baRandomNumber.Length, baFiscalBoardRandomNumber.Length);
            prm_out_baKHmac = baPRFMasterSecret(baMasterSecret, baLabel2, baSeed2);
            // Only the first 16 bytes of this 32-byte output are kept, matching the AES block
            // size.
            prm_out_baIV = baPRFMasterSecret(prm_out_baKHmac, baLabel2, baSeed2).Take(16).ToArray();
            prm_out_baKEnc = baPRFMasterSecret(prm_out_baIV, baLabel2, baSeed2);
            return true;
        }

        /// <summary>
        /// Two HMAC-SHA256 rounds: A1 = HMAC(secret, label||seed), then result = HMAC(secret,
        /// A1||label||seed), always 32 bytes. With the 11-byte label "GMP-3 istek" and a 32-byte
        /// seed, the inputs are 43 and 75 bytes.
        /// </summary>
        [ComVisible(true)]
        private byte[] baPRFMasterSecret(byte[] secret, byte[] label, byte[] seed)
        {
            // This allocation is replaced by the second HMAC result before returning.
            byte[] baKeys = new byte[32];
            byte[] baMasterSecretSeed = new byte[label.Length + seed.Length];
            Array.Copy(label, 0, baMasterSecretSeed, 0, label.Length);
            Array.Copy(seed, 0, baMasterSecretSeed, label.Length, seed.Length);

            byte[] tempa = new byte[baMasterSecretSeed.Length];
            Array.Copy(baMasterSecretSeed, 0, tempa, 0, baMasterSecretSeed.Length);
            tempa = baSHA256(secret, tempa);

            Array.Resize(ref tempa, tempa.Length + baMasterSecretSeed.Length);
            // Offset 32 is the HMAC-SHA256 output length, so label||seed is placed right after A1.
            Array.Copy(baMasterSecretSeed, 0, tempa, 32, baMasterSecretSeed.Length);

            baKeys = baSHA256(secret, tempa);

            return baKeys;
        }

        [ComVisible(true)]
        private byte[] baPRFKeys(byte[] baMasterSecret, byte[] label, byte[] seed)
        {
            //3 iterations of hash function... en az 32*3 byte gerekli keyler için.
            byte[] baKeys = new byte[96];

            byte[] baMasterSecretSeed = new byte[label.Length + seed.Length];
            Array.Copy(label, 0, baMasterSecretSeed, 0, label.Length);
            Array.Copy(seed, 0, baMasterSecretSeed, label.Length, seed.Length);

            byte[] tempa = new byte[baMasterSecretSeed.Length];

            Array.Copy(baMasterSecretSeed, 0, tempa, 0, baMasterSecretSeed.Length);

            //a1 -> Seed!
            tempa = baSHA256(baMasterSecret, tempa);

            Array.Resize(ref tempa, tempa.Length + baMasterSecretSeed.Length);
            Array.Copy(baMasterSecretSeed, 0, tempa, 32, baMasterSecretSeed.Length);


            for (int i = 0; i < 3; i++)
            {

                //a2
                tempa = baSHA256(baMasterSecret, tempa);

                Array.Copy(tempa, 0, baKeys, i * tempa.Length, tempa.Length);

                Array.Resize(ref tempa, tempa.Length + baMasterSecretSeed.Length);
                Array.Copy(baMasterSecretSeed, 0, tempa, 32, baMasterSecretSeed.Length);
            }


            return baKeys;
        }

        /// <summary>
        /// Despite the parameter names, this is HMAC-SHA256 keyed with the first argument over the
        /// second argument.
        /// </summary>
        [ComVisible(true)]
        private byte[] baSHA256(byte[] seed, byte[] secret)
        {
            var hmac_sha256 = new HMACSHA256(seed);
            hmac_sha256.ComputeHash(secret);
            return hmac_sha256.Hash;
        }

        /// <summary>
        /// Puts the padding bytes at the start of the array and shifts the input after them. For
        /// example, 30 bytes with a block size of 32 become two 0x02 bytes followed by the 30 input
        /// bytes. An exact multiple gets a full block of bytes equal to the block size. Array.Copy
        /// copes with the overlapping copy inside the same array.
        /// </summary>
        [ComVisible(true)]
        private void baAddPKCS7Padding(ref byte[] prm_baInput, int prm_iBlockSize)
        {
            int iInputSize = prm_baInput.Length;
            if (prm_baInput.Length % prm_iBlockSize == 0)
            {
                Array.Resize(ref prm_baInput, prm_baInput.Length + prm_iBlockSize);
                Array.Copy(prm_baInput, 0, prm_baInput, prm_iBlockSize, iInputSize);
                for (int iIndex = 0; iIndex < prm_iBlockSize; iIndex++)
                {
                    prm_baInput[iIndex] = (byte)prm_iBlockSize;
                }
            }
            else
            {
                int iDataAddedSize = prm_iBlockSize - prm_baInput.Length % prm_iBlockSize;
                Array.Resize(ref prm_baInput, prm_baInput.Length + iDataAddedSize);
                Array.Copy(prm_baInput, 0, prm_baInput, iDataAddedSize, iInputSize);
                for (int iIndex = 0; iIndex < iDataAddedSize; iIndex++)
                {
                    prm_baInput[iIndex] = (byte)iDataAddedSize;
                }
            }
        }

        /// <summary>
        /// Always encrypts a fixed 32-byte block of 0xFF, whatever the key. With padding turned on,
        /// 32 bytes of value 32 are prepended, making 64 bytes. The key must be 32 bytes and the IV
        /// 16 bytes, or setting them throws.
        /// </summary>
        [ComVisible(true)]
        private byte[] baAES(byte[] prm_baKey, byte[] prm_baIV, bool prm_bUsePadding = true)
        {
            byte[] baMessage = new byte[32];
            for (int iIndex = 0; iIndex < 32; iIndex++)
                baMessage[iIndex] = 0xFF;
            if(prm_bUsePadding)
                baAddPKCS7Padding(ref baMessage, 32);

            AesCryptoServiceProvider xAesCryptoServiceProvider = new AesCryptoServiceProvider();
            xAesCryptoServiceProvider.BlockSize = 128;
            xAesCryptoServiceProvider.KeySize = 256;
            xAesCryptoServiceProvider.Key = prm_baKey;
            xAesCryptoServiceProvider.IV = prm_baIV;
            // PaddingMode.None requires input in whole 16-byte blocks. The 32- or 64-byte message
            // always meets that.
            xAesCryptoServiceProvider.Padding = PaddingMode.None;
            xAesCryptoServiceProvider.Mode = CipherMode.CBC;
            ICryptoTransform xEncryptingObj = xAesCryptoServiceProvider.CreateEncryptor(xAesCryptoServiceProvider.Key, xAesCryptoServiceProvider.IV);
            
            byte[] baEncryptedMessage = xEncryptingObj.TransformFinalBlock(baMessage, 0, baMessage.Length);

            xEncryptingObj.Dispose();
            return baEncryptedMessage;
        }

        /// <summary>
        /// Queries WMI for Win32_BaseBoard and reads the SerialNumber of the first board returned.
        /// A null or empty value becomes "0".
        /// </summary>
        private static string strGetMotherBoardSerial()
        {
            string strSerialNumber = string.Empty;

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_BaseBoard");
            ManagementObjectCollection information = searcher.Get();

            ManagementObjectCollection.ManagementObjectEnumerator baseBoardList = information.GetEnumerator();
            baseBoardList.MoveNext();
            strSerialNumber = Convert.ToString(baseBoardList.Current.Properties["SerialNumber"].Value);
            PropertyDataCollection.PropertyDataEnumerator xPropertyDataEnumerator = baseBoardList.Current.Properties.GetEnumerator();

            if (string.IsNullOrEmpty(strSerialNumber))
                strSerialNumber = "0";

            return strSerialNumber;
        }

    }
}
