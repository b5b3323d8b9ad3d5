/*
 * Exposes fiscal-board and bank POS operations to COM clients through IFloppy. Each operation
 * first asks the License singleton whether it is authorized. If not, it sets the shared
 * ResponseMessage code to NEED_TO_AUTHORIZED and returns false with its outputs at defaults.
 * Otherwise it forwards the call to one FiscalBoardManager, converting money between decimal
 * amounts and integer hundredths on the way in and out. Construction writes settings into the
 * FloppyKeys singleton, authorizes the license, builds the manager and relays its paper-out event;
 * callers read the last response code or description after a false result.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;

using Veltano.FiscalBoard;
using Veltano.CommonLibrary;

using Veltano.Floppy.DataModel;


/// <summary>
/// Floppy projesinin, yeni firma tarafından klonlanması için gerekli temel sınıf
/// Bütün ExternalProgram Core dan gelen methodların tanımları bu içerisinde tekrar bir kereliğine yazılır.
/// Sonra da bu calllar içerde aktarılır şeklinde bir implementasyon yapılır.
/// </summary>

namespace Veltano.Floppy
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class Floppy: IFloppy, IDisposable
    {
        #region Constant Definations

        /// <summary>
        /// Scale between decimal amounts and the integer hundredths the manager works in, used for
        /// payment, refund and receipt totals.
        /// </summary>
        private const int m_iHundredMultiple = 100;
        private const int m_iThousandMultiple = 1000;

        #endregion Constant Definations

        #region IFloppy Members

        /// <summary>
        /// Returns the bank application names known to the board; an unauthorized call yields an
        /// empty list, never null.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool bPosListOfBanks(out List<PosBankApplicationNameEntry> prm_out_ListApplication)
        {
            // Out parameters must be assigned before any return, so the list is created before the
            // license guard can exit early.
            prm_out_ListApplication = new List<PosBankApplicationNameEntry>();

            // The manager is created only when the license reports authorized, so this same check
            // guards every later use of m_xFiscalBoardManager.
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // The manager replaces the empty list assigned above with its own result.
            return m_xFiscalBoardManager.bPosListOfBanks(out prm_out_ListApplication);
        }

        /// <summary>
        /// Passes the transaction type, installment count, price and the bank point and discount
        /// lists straight through, with no scaling of prm_lPrice, unlike bPaymentRequest.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool bBankQueryOfInformation(byte prm_byteTransactionType, byte prm_byteInsatallment, long prm_lPrice,
            List<PosBankPointInformationEntry> prm_xListPosBankPointInformationEntry,
            List<PosInformationOfDiscountEntry> prm_xListPosInformationOfDiscountEntry,
            out PosResponseMessageEntry out_xPosResponseMessageEntry)
        {
            // A fresh response entry is assigned so the caller receives an object even when the
            // license guard returns false.
            out_xPosResponseMessageEntry = new PosResponseMessageEntry();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bBankQueryOfInformation(prm_byteTransactionType, prm_byteInsatallment, prm_lPrice,
            prm_xListPosBankPointInformationEntry, prm_xListPosInformationOfDiscountEntry, out out_xPosResponseMessageEntry);
        }

        /// <summary>
        /// Sends ECR options, acquirer, protocol version and connection list to the board and
        /// returns its error code along with the Z, receipt and EJ counters.
        /// </summary>
        public bool bExecutePosConfiguration(String prm_strECROptions, int prm_iAcquirerID, byte prm_byteECRProtocolVersion,
            List<PosInformationOfConnectionPOSEntry> prm_xListInformationOfConnectionPOS, out byte prm_out_byteErrorCode, out int prm_out_iZNumber, out int prm_out_iReceiptNumber,
            out int prm_out_iEJNumber)
        {
            // The four counters default to zero and stay zero when the license check fails.
            prm_out_byteErrorCode = 0;
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bExecutePosConfiguration(prm_strECROptions, prm_iAcquirerID, prm_byteECRProtocolVersion, prm_xListInformationOfConnectionPOS,
                out prm_out_byteErrorCode, out prm_out_iZNumber, out prm_out_iReceiptNumber, out prm_out_iEJNumber);
        }

        /// <summary>
        /// Forwards a maintenance request of the given type for one acquirer and returns the Z,
        /// receipt and EJ counters reported by the board.
        /// </summary>
        public bool bStartMaintance(int prm_iTypeOfMaintance, int prm_iAcquirerID, out int prm_out_iZNumber, out int prm_out_iReceiptNumber,
            out int prm_out_iEJNumber)
        {
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bStartMaintance(prm_iTypeOfMaintance, prm_iAcquirerID, out prm_out_iZNumber,
                out prm_out_iReceiptNumber, out prm_out_iEJNumber);
        }

        /// <summary>
        /// Runs end of day for one acquirer and returns a per-entry information list plus the
        /// counters; an unauthorized call returns an empty list and zeros.
        /// </summary>
        public bool bStartEndofDay(int prm_iAcquirerID, out List<PosEndOfDayInformationEntry> prm_out_xEndOfDayInformationEntry, out int prm_out_iZNumber,
            out int prm_out_iReceiptNumber, out int prm_out_iEJNumber)
        {
            prm_out_iZNumber = 0;
            prm_out_iReceiptNumber = 0;
            prm_out_iEJNumber = 0;
            prm_out_xEndOfDayInformationEntry = new List<PosEndOfDayInformationEntry>();


            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bStartEndofDay(prm_iAcquirerID, out prm_out_xEndOfDayInformationEntry, out prm_out_iZNumber,
                out prm_out_iReceiptNumber, out prm_out_iEJNumber);
        }

        /// <summary>
        /// Accepts the total as a decimal amount and sends it to the manager as integer hundredths;
        /// all other fields pass through unchanged.
        /// </summary>
        public bool bPaymentRequest(int prm_iZNumber, int prm_iReceiptNumber, int prm_iEJNumber, double prm_dTotalPrice, byte prm_byteTransactionType,
            int prm_iAcquirerID, int IssuerID, String prm_strOtorizationCode, string prm_strReferanceNumber,
            System.DateTime prm_xDataTimeTransaction, string prm_strMerchantID, string prm_strTerminalID,
            int prm_iDecimalPoint, byte prm_byteInstallmentNumber,
            int prm_iCurrencyCode, int prm_iBatchNo,
            int prm_iStanNo, out PosResponseMessageEntry out_xPosResponseMessageEntry)
        {
            out_xPosResponseMessageEntry = new PosResponseMessageEntry();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }


            // Math.Round is applied before the cast because binary doubles often fall just below
            // the intended value: 19.99 * 100 evaluates to about 1998.9999999999998, which a plain
            // cast would truncate to 1998, while rounding gives 1999. Totals must stay within int
            // after scaling, about 21,474,836.47.
            return m_xFiscalBoardManager.bPaymentRequest(prm_iZNumber, prm_iReceiptNumber, prm_iEJNumber, (int)Math.Round(prm_dTotalPrice * m_iHundredMultiple), prm_byteTransactionType, prm_iAcquirerID, IssuerID, prm_strOtorizationCode,
                prm_strReferanceNumber, prm_xDataTimeTransaction, prm_strMerchantID, prm_strTerminalID,
                prm_iDecimalPoint, prm_byteInstallmentNumber, prm_iCurrencyCode, prm_iBatchNo, prm_iStanNo, out out_xPosResponseMessageEntry);
        }

        /// <summary>
        /// Reads the board's last POS response and converts the three receipt amounts from
        /// hundredths to decimal; card, approval, batch, STAN, reference and discount fields pass
        /// through as the manager returns them.
        /// </summary>
        public bool bPosGetResponseMessage(out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat,
                                            out double prm_out_decReceiptRemainingPayment,
                                            out String prm_out_strCreditCardNumber, out int prm_out_iCreditCardIssuer, out int prm_out_iCreditCardAcquirer,
                                            out String prm_out_strApprovalCode, out int prm_out_iInstallmentsCount,
                                            out int prm_out_iBatchNumber, out int prm_out_iSTANSequenceNumber,
                                            out String prm_out_strUTNReferenceNo, out String prm_out_strCreditCardArcode, out String prm_out_strCreditCardErrorMessage,
                                            out int prm_out_iCreditCardDiscountAmount, out List<PosBankPointInformationEntry> prm_out_xPosBankPointInformationEntry)
        {
            long l_iRetPtrBytePosReceiptTotalPrice = 0;
            long l_iRetPtrBytePosReceiptTotalVat = 0;
            long l_iRetPtrBytePosReceiptRemainingPayment = 0;

            // Every output gets a default up front because the license guard can return before the
            // manager assigns any of them.
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;
            prm_out_decReceiptRemainingPayment = 0;
            prm_out_strCreditCardNumber = String.Empty;
            prm_out_iCreditCardAcquirer = 0;
            prm_out_iCreditCardIssuer = 0;
            prm_out_strApprovalCode = String.Empty;
            prm_out_iInstallmentsCount = 0;
            prm_out_iBatchNumber = 0;
            prm_out_iSTANSequenceNumber = 0;
            prm_out_strUTNReferenceNo = String.Empty;
            prm_out_strCreditCardArcode = String.Empty;
            prm_out_strCreditCardErrorMessage = String.Empty;
            prm_out_iCreditCardDiscountAmount = 0;
            prm_out_xPosBankPointInformationEntry = new List<PosBankPointInformationEntry>();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // On failure the outputs keep whatever the manager set, and the amounts are left
            // unscaled.
            if (m_xFiscalBoardManager.bPosGetResponseMessage(out prm_out_decReceiptTotalPrice, out prm_out_decReceiptTotalVat,
                out prm_out_decReceiptRemainingPayment, out prm_out_strCreditCardNumber, out prm_out_iCreditCardIssuer, out prm_out_iCreditCardAcquirer,
                out prm_out_strApprovalCode, out prm_out_iInstallmentsCount, out prm_out_iBatchNumber, out prm_out_iSTANSequenceNumber,
                out prm_out_strUTNReferenceNo, out prm_out_strCreditCardArcode, out prm_out_strCreditCardErrorMessage,
                out prm_out_iCreditCardDiscountAmount, out prm_out_xPosBankPointInformationEntry) == false)
            {
                return false;
            }
            else
            {

                // Scaling back mirrors bPaymentRequest: a manager value of 1999 becomes 19.99.
                prm_out_decReceiptTotalPrice = (double)prm_out_decReceiptTotalPrice / m_iHundredMultiple;
                prm_out_decReceiptTotalVat = (double)prm_out_decReceiptTotalVat / m_iHundredMultiple;
                prm_out_decReceiptRemainingPayment = (double)prm_out_decReceiptRemainingPayment / m_iHundredMultiple;

                return true;
            }
        }


        /// <summary>
        /// Returns the board's error message text for other POS transactions together with the Z,
        /// receipt and EJ numbers.
        /// </summary>
        public bool bPosOtherTransactionsMessage(out String prm_strResponseErrorCodeMessage, out int prm_iZNumber, out int prm_iReceiptNumber, out int prm_iEJNo)
        {
            prm_strResponseErrorCodeMessage = String.Empty;
            prm_iZNumber = 0;
            prm_iReceiptNumber = 0;
            prm_iEJNo = 0;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bPosOtherTransactionsMessage(out prm_strResponseErrorCodeMessage, out prm_iZNumber,
                out prm_iReceiptNumber, out prm_iEJNo);
        }
        

        /// <summary>
        /// Performs the cancel through the payment path. Only the acquirer, batch number and STAN
        /// come from the caller.
        /// </summary>
        public bool bPOSCancel(int prm_iAcquirerID, int prm_iBatchNo, int prm_iStanNo, out PosResponseMessageEntry out_xPosResponseMessageEntry)
        {
            out_xPosResponseMessageEntry = new PosResponseMessageEntry();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }


            // Transaction type 48 is sent with zero counters, amount and issuer, empty strings and
            // the current time; batch and STAN identify the transaction.
            return m_xFiscalBoardManager.bPaymentRequest(0, 0, 0, 0, 48, prm_iAcquirerID, 0, string.Empty,
                string.Empty, DateTime.Now, string.Empty, string.Empty,
                0, 0, 0, prm_iBatchNo, prm_iStanNo, out out_xPosResponseMessageEntry);
        }

        /// <summary>
        /// Performs the refusal through the payment path. The caller supplies the amount, reference
        /// code and original transaction time.
        /// </summary>
        public bool bPOSRefuse(int prm_iAcquirerID, double prm_decTotalPrice, string prm_strReferanceCode, DateTime prm_xTransactionTime, out PosResponseMessageEntry out_xPosResponseMessageEntry)
        {
            out_xPosResponseMessageEntry = new PosResponseMessageEntry();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Transaction type 80 uses the same hundredths conversion as bPaymentRequest, for
            // example 12.5 becomes 1250; batch and STAN are sent as zero.
            return m_xFiscalBoardManager.bPaymentRequest(0, 0, 0, (int)Math.Round(prm_decTotalPrice * m_iHundredMultiple), 80, prm_iAcquirerID, 0, string.Empty,
             prm_strReferanceCode , prm_xTransactionTime, string.Empty, string.Empty,
             0, 0, 0, 0, 0, out out_xPosResponseMessageEntry);
        }

        /// <summary>
        /// Returns the manager's result unchanged once the license check passes.
        /// </summary>
        public bool bTestCorruptDM()
        {
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (m_xFiscalBoardManager.bTestCorruptDM() == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Same pattern as bTestCorruptDM, forwarding to the manager's bTestDeleteDM.
        /// </summary>
        public bool bTestDeleteDM()
        {
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (m_xFiscalBoardManager.bTestDeleteDM() == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Forwards to the manager's bSwitchNoMode behind the license check.
        /// </summary>
        public bool bSwitchNoMode()
        {
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bSwitchNoMode();
        }

        /// <summary>
        /// Raised by m_xFiscalBoardManager_eventPaperOut with the manager's own sender and
        /// arguments.
        /// </summary>
        public event EventHandler eventPaperOut;


        #endregion

        /// <summary>
        /// Stays null until vInitiateFiscalBoardManager runs with an authorized license. Each run
        /// replaces it with a new instance.
        /// </summary>
        private FiscalBoardManager m_xFiscalBoardManager = null;

        /// <summary>
        /// Public field, initialised empty and not written anywhere in this class.
        /// </summary>
        public string strTerminalSerialNumber = String.Empty;

        /// <summary>
        /// Internal pass-through to _strDeviceModel, with no validation on set.
        /// </summary>
        internal String strDeviceModel
        {
            get { return _strDeviceModel; }
            set { _strDeviceModel = value; }
        }

        private String _strDeviceModel;

        /// <summary>
        /// Reports which module failed the board's integrity check; the output defaults to NONE
        /// when the license check fails.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool bCheckIntegrity(out ENUM_INTEGRITY_FAILED_MODULE_NAME prm_out_enumDataIntegrityFailedModuleName)
        {
            prm_out_enumDataIntegrityFailedModuleName = ENUM_INTEGRITY_FAILED_MODULE_NAME.NONE;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bCheckIntegrity(out prm_out_enumDataIntegrityFailedModuleName);
        }

        /// <summary>
        /// Sends the PC POS brand, model and serial to the board and returns the printer brand and
        /// model and the board, fiscal memory and EJ serial numbers.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool bGetHardwareInformation(string prm_strPcPosBrand, string prm_strPcPosModel, string prm_strPcPosSerialNumber, out string prm_strFiscalPrinterBrand, out string prm_strFiscalPrinterModel, out string prm_out_strFiscalBoardSerialNumber, out string prm_out_strFiscalMemorySerialNumber, out string prm_out_strEjSerialNumber)
        {
            prm_strFiscalPrinterBrand = string.Empty;
            prm_strFiscalPrinterModel = String.Empty;
            prm_out_strFiscalBoardSerialNumber = String.Empty;
            prm_out_strFiscalMemorySerialNumber = String.Empty;
            prm_out_strEjSerialNumber = String.Empty;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetHardwareInformation(prm_strPcPosBrand, prm_strPcPosModel, prm_strPcPosSerialNumber, out prm_strFiscalPrinterBrand, out prm_strFiscalPrinterModel,
                                                                out prm_out_strFiscalBoardSerialNumber, out prm_out_strFiscalMemorySerialNumber, out prm_out_strEjSerialNumber);

        }

        /// <summary>
        /// Returns the board's hardware test entry; an unauthorized call still hands back a new,
        /// empty HardwareTestEntry.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool bGetHardwareTest(out HardwareTestEntry prm_out_xHardwareTestEntry)
        {
            prm_out_xHardwareTestEntry = new HardwareTestEntry();

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bGetHardwareTest(out prm_out_xHardwareTestEntry);


        }
        /// <summary>
        /// Starts the board's printer test. There are no outputs, so only the license guard
        /// precedes the call.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool bPrinterTest()
        {
            

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bPrinterTest();
        }

        /// <summary>
        /// Returns the mesh and tamper flags from the board, both false when the license check
        /// fails.
        /// </summary>
        public bool bTamperSwitch(out Boolean prm_out_bMeshStatus, out Boolean prm_out_bTamperStatus)
        {
            prm_out_bMeshStatus = false;
            prm_out_bTamperStatus = false;

            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            return m_xFiscalBoardManager.bTamperSwitch(out prm_out_bMeshStatus, out prm_out_bTamperStatus);
        }
        #region Public Methods




        /// <summary>
        /// Operatör ekranında gösterilecek Mesaj
        /// </summary>
        /// <returns>
        /// Operatöre gösterilecek Mesaj
        /// Hatanın set edildiği yerde Operatöre gösterilecek Hata Kodu mesajı
        /// </returns>
        /// 
         [System.Runtime.InteropServices.ComVisible(true)]
        public string strGetLastResponseDescription()
        {
            // Reads the static ResponseMessage state, so it reflects the last operation that set a
            // response on any Floppy instance, including license-guard failures.
            return ResponseMessage.strResponseDescription;
        }


        /// <summary>
        /// Son işlemin yanıt kodu
        /// </summary>
        /// <returns></returns>
        /// 
         [System.Runtime.InteropServices.ComVisible(true)]
        public int iGetLastResponseCode()
        {
            // Numeric form of the same shared last response that strGetLastResponseDescription
            // describes.
            return ResponseMessage.iResponseCode;
        }

         /// <summary>
         /// Son işlemin yanıt kodu
         /// </summary>
         /// <returns>Yanıt kodu</returns>
         /// 
         [System.Runtime.InteropServices.ComVisible(true)]
         public ResponseMessage.RESPONSE_CODE xLastRESPONSE_CODE
         {
             // Enum view of the shared response state, for example NEED_TO_AUTHORIZED after any
             // guarded call made without a license.
             get
             {
                 return ResponseMessage.enumResponse;
             }
         }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// Yetkilendirme işlemlerini yapar
        /// </summary>
        /// <returns>
        /// True : Yetkili
        /// False : Yetkisiz
        /// </returns>
        /// 
         [System.Runtime.InteropServices.ComVisible(false)]
        private bool bAuthorizedLicense()
        {
            // Result stays false if License throws, so the catch below only has to set the error
            // code.
            bool l_bResult = false;
            try
            {
                l_bResult = License.xGetInstance().bAuthorizedLicense();
                // A rejected license records LICENSE_IS_NOT_ACCEPTED but does not return early.
                if (l_bResult == false) ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.LICENSE_IS_NOT_ACCEPTED;
                // Runs even after a rejection; vInitiateFiscalBoardManager checks authorization
                // itself and then leaves the manager unset.
                vInitiateFiscalBoardManager();
 
            }
            catch
            {
                // Any exception from License or manager creation is reported as UNEXPECTED_ERROR
                // and the method returns false.
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.UNEXPECTED_ERROR;
                l_bResult = false;
            }
            return l_bResult;
        }
        /// <summary>
        /// Yetkilendirme işlemlerini yapar
        /// </summary>
        /// <returns>
        /// True : Yetkili
        /// False : Yetkisiz
        /// </returns>
        /// 
         [System.Runtime.InteropServices.ComVisible(true)]
        private bool bAuthorizedLicense(String prm_strLicense)
        {
            // Same flow as the parameterless overload, except the license text is supplied by the
            // caller instead of being read by License itself.
            bool l_bResult = false;
            try
            {
                l_bResult = License.xGetInstance().bAuthorizedLicense(prm_strLicense);
                if (l_bResult == false) ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.LICENSE_IS_NOT_ACCEPTED;
                vInitiateFiscalBoardManager();
                
            }
            catch
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.UNEXPECTED_ERROR;
                l_bResult = false;
            }
            return l_bResult;
        }

        #endregion

        #region Read Only Properties

         [System.Runtime.InteropServices.ComVisible(true)]
        public bool bIsAuthorized
        {
            get
            {
                // Live read of the License singleton, the same check every guarded method uses.
                return License.xGetInstance().bIsAuthorized;
            }
        }

        #endregion Read Only Properties


        #region Constructor / Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="prm_strFiscalCodeAndNumber">12 byte String Data</param>
        /// <param name="prm_strComPort">Com port</param>
        /// <param name="prm_strFloppyIniFilePath">Floppy.ini dosyasının yolu</param>
        public Floppy(string prm_strFiscalCodeAndNumber, string prm_strComPort, string prm_strFloppyIniFilePath)
        {
            // A null path keeps whatever ini path FloppyKeys already holds.
            if (prm_strFloppyIniFilePath != null)
                FloppyKeys.xGetInstance().strFloppyIniFilePath = prm_strFloppyIniFilePath;

            // The fiscal code must be exactly 12 characters; null or any other length, such as
            // "ABC", falls back to the fixed test value.
            if (prm_strFiscalCodeAndNumber != null && prm_strFiscalCodeAndNumber.Length == 12)
                FloppyKeys.xGetInstance().strFiscalCodeAndNumber = prm_strFiscalCodeAndNumber;
            else
                FloppyKeys.xGetInstance().strFiscalCodeAndNumber = "TEST12345678";

            bool b = FloppyKeys.xGetInstance().bUseEncryption;
            // Logging is switched on for every instance, and logs are kept until two years after
            // construction time.
            FloppyKeys.xGetInstance().bInsertLog = true;
            FloppyKeys.xGetInstance().xDateOfKeepingLogs = DateTime.Now.AddYears(2);
            // Without an explicit port, the COM port already stored in FloppyKeys is kept and only
            // logged.
            if (prm_strComPort == null)
            {

                string l_strPortFromFile = FloppyKeys.xGetInstance().strFloppyComPort;

                TraceLog.vInsertTraceLog(enumTraceLevel.Important, "Port bilgisi verilmemiş, floppy.ini dosyasından okunan veri :" + l_strPortFromFile);
            }
            else
            {
                // The given port overwrites FloppyKeys, so it also affects every other reader of
                // the singleton.
                FloppyKeys.xGetInstance().strFloppyComPort = prm_strComPort;

                TraceLog.vInsertTraceLog(enumTraceLevel.Important, "Floppy oluşturuldu. Gelen Port Bilgisi :" + prm_strComPort);

                
            }

            // Authorization must precede any guarded call; it also creates the manager when the
            // license is accepted. Its boolean result is ignored here, and failures surface
            // through ResponseMessage.
            bAuthorizedLicense();
            // Department mappings are loaded whether or not authorization succeeded.
            LoadDepartmentMappings();


        }

        /// <summary>
        /// Constructor Version2
        /// </summary>
        /// <param name="xFloppySettingsEntry">Floppy konfigürasyonu</param>
        public Floppy(FloppySettingsEntry xFloppySettingsEntry)
        {
            // Only an empty ini path keeps the FloppyKeys default; any other value replaces it.
            if (xFloppySettingsEntry.strIniFilePath != string.Empty)
                FloppyKeys.xGetInstance().strFloppyIniFilePath = xFloppySettingsEntry.strIniFilePath;

            // Same 12-character rule and test fallback as the string-based constructor.
            if (xFloppySettingsEntry.strFiscalCodeAndNumber != null && xFloppySettingsEntry.strFiscalCodeAndNumber.Length == 12)
                FloppyKeys.xGetInstance().strFiscalCodeAndNumber = xFloppySettingsEntry.strFiscalCodeAndNumber;
            else
                FloppyKeys.xGetInstance().strFiscalCodeAndNumber = "TEST12345678";

            bool b = FloppyKeys.xGetInstance().bUseEncryption;
            FloppyKeys.xGetInstance().bInsertLog = true;
            FloppyKeys.xGetInstance().xDateOfKeepingLogs = DateTime.Now.AddYears(2);

            // Ethernet is chosen when the settings request it or the ini already says ETHERNET, so
            // a stored ETHERNET setting overrides a serial request here.
            if (xFloppySettingsEntry.xFloppyCommunicationType == ENUM_FLOPPY_COMMUNICATION_TYPE.ETHERNET ||
                FloppyKeys.xGetInstance().strFloppyCommunicationType == "ETHERNET")
            {
                FloppyKeys.xGetInstance().strFloppyCommunicationType = "ETHERNET";

                // If either the IP or the port is empty, both stay as read from the ini and are
                // only logged; a half-filled pair is never written.
                if (xFloppySettingsEntry.strTCPIP == string.Empty || xFloppySettingsEntry.strTCPPort == string.Empty)
                {
                    string l_strTcpIpFromFile = FloppyKeys.xGetInstance().strFloppyTcpIP;
                    string l_strTcpPortFromFile = FloppyKeys.xGetInstance().strFloppyTcpPort;

                    TraceLog.vInsertTraceLog(enumTraceLevel.Important, String.Format("IP-Port bilgisi verilmemiş, floppy.ini dosyasından okunan veri IP : {0}  PORT: {1}", l_strTcpIpFromFile, l_strTcpPortFromFile));
                }
                else
                {
                    // IP and port are written together, overwriting the ini-backed values.
                    FloppyKeys.xGetInstance().strFloppyTcpIP = xFloppySettingsEntry.strTCPIP;
                    FloppyKeys.xGetInstance().strFloppyTcpPort = xFloppySettingsEntry.strTCPPort;
                    TraceLog.vInsertTraceLog(enumTraceLevel.Important, String.Format("Floppy oluşturuldu. Gelen IP-Port Bilgisi : IP : {0}  PORT: {1}", xFloppySettingsEntry.strTCPIP, xFloppySettingsEntry.strTCPPort));
                }
            }
            else
            {
                // Every other case is forced to SERIAL and the communication type is written back
                // to FloppyKeys.
                FloppyKeys.xGetInstance().strFloppyCommunicationType = "SERIAL";

                // An empty serial port keeps the port stored in FloppyKeys, as in the first
                // constructor.
                if (xFloppySettingsEntry.strSerialComport == string.Empty)
                {
                    string l_strPortFromFile = FloppyKeys.xGetInstance().strFloppyComPort;

                    TraceLog.vInsertTraceLog(enumTraceLevel.Important, "Port bilgisi verilmemiş, floppy.ini dosyasından okunan veri :" + l_strPortFromFile);
                }
                else
                {
                    FloppyKeys.xGetInstance().strFloppyComPort = xFloppySettingsEntry.strSerialComport;

                    TraceLog.vInsertTraceLog(enumTraceLevel.Important, "Floppy oluşturuldu. Gelen Port Bilgisi :" + xFloppySettingsEntry.strSerialComport);
                }
            }

            // This constructor does not call bAuthorizedLicense or load department mappings. The
            // manager is created only if License already reports authorized.
            vInitiateFiscalBoardManager();
        }

        /// <summary>
        /// Empty finalizer; it releases nothing.
        /// </summary>
        ~Floppy()
        {
        }

        #endregion Constructor / Destructor

        #region Obsolete

        /// <summary>
        /// Obsolete
        /// </summary>
        /// 
        public bool bInit(string prm_strFiscalCodeAndNumber, string prm_strComPort)
        {
            // Writes the port and fiscal code into FloppyKeys without the 12-character check and
            // always returns true. It does not re-run authorization or rebuild the manager.
            bool result = true;
            FloppyKeys.xGetInstance().strFloppyComPort = prm_strComPort;
            FloppyKeys.xGetInstance().strFiscalCodeAndNumber = prm_strFiscalCodeAndNumber;

            TraceLog.vInsertTraceLog(enumTraceLevel.Important, "Init çağrıldı. Gelen Port Bilgisi :" + prm_strComPort);
            return result;
        }


        /// <summary>
        /// Obsolete
        /// </summary>
        /// 
        public string strComPort
        {
            get
            {
                // Returns the port currently held by FloppyKeys, which either constructor or bInit
                // may have set.
                return FloppyKeys.xGetInstance().strFloppyComPort;
            }
        }

        #endregion Obsolete

        #region Authorization

        private void vInitiateFiscalBoardManager()
        {
            // Stays empty and no manager is built when the license is not authorized, leaving any
            // earlier manager in place.
            String l_strGuid = string.Empty;
            if (License.xGetInstance().bIsAuthorized)
            {
                // Real licenses get a new random GUID string on each call, so each manager gets a
                // distinct identifier.
                if (License.xGetInstance().bIsSimulationLicense == false)
                {
                    Guid l_xGuid = Guid.NewGuid();
                    l_strGuid = l_xGuid.ToString();
                }
                else
                {
                    // Simulation licenses pass the Guid.Empty string, so every simulated manager
                    // shares one identifier.
                    Guid l_xGuid = new Guid();
                    l_xGuid = Guid.Empty;
                    l_strGuid = l_xGuid.ToString();
                }
                // Replaces any earlier manager. The paper-out subscription below is made on the
                // new instance only.
                m_xFiscalBoardManager = new FiscalBoardManager(l_strGuid);
                // Wiring the relay here keeps eventPaperOut working for whichever manager is
                // current.
                m_xFiscalBoardManager.eventPaperOut += new EventHandler(m_xFiscalBoardManager_eventPaperOut);
            }
        }

        /// <summary>
        /// Forwards the manager's sender and arguments unchanged; the null check skips raising when
        /// no client has subscribed.
        /// </summary>
        void m_xFiscalBoardManager_eventPaperOut(object sender, EventArgs e)
        {
            if (eventPaperOut != null)
            {
                eventPaperOut(sender, e);
            }
        }
        /// <summary>
        /// Private wrapper that loads department mappings through the static DepartmentMappings
        /// class; only the string-based constructor calls it.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        private void LoadDepartmentMappings()
        {
            DepartmentMappings.LoadDepartmentMappings();
        }



        /// <summary>
        /// Reads the fiscal code and number from the board and stores them as the
        /// FiscalCodeAndNumber parameter.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        private void SetFiscalCodeAndNumber()
        {

            string get_fiscalCode = string.Empty;
            string get_number = string.Empty;
            // Nothing is stored when the read fails, leaving the parameter unchanged.
            if(bGetFiscalCodeNumber(out get_fiscalCode, out get_number))
            {
                // Codes containing "0000" are skipped and the stored parameter is left as is.
                if (!get_fiscalCode.Contains("0000"))
                {
                   
                    // The code arrives as a hex string and is converted to text before the number
                    // is appended.
                    Parameters.vSetParameter("FiscalCodeAndNumber", string.Format("{0}{1}", Converter.strHexStringToStr(get_fiscalCode), get_number));

                   

                }
            }

        }



        #endregion Authorization

        #region New Method Implementations

        /// <summary>
        /// Active edilmemiş cihaz için şifre talep edilir.
        /// </summary>
        /// <returns>
        /// RequestForCoupling method'unu çağırır.
        /// </returns>
        /// 
         [System.Runtime.InteropServices.ComVisible(true)]
        private bool bRequestForActivating(out string prm_out_strPasswordCode)
        {
            // Set to empty first so an unauthorized call still returns a defined code.
            prm_out_strPasswordCode = string.Empty;
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Delegates to the manager's bRequestForCoupling and returns the code it produces.
            return m_xFiscalBoardManager.bRequestForCoupling(out prm_out_strPasswordCode);
        }
        #endregion New Method Implementations
    }


}
