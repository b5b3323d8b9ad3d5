/*
 * Exposes fiscal-device operations to COM callers and forwards each one to m_xFiscalBoardManager
 * once local preconditions hold. Every method first checks License.xGetInstance().bIsAuthorized,
 * and most then check the screen mode held in FloppyKeys.xGetInstance().iScreenMode: sales
 * operations need SALES, and setup and maintenance operations need SERVICE. bEnterServiceScreen is
 * the only method here that changes that mode, so service operations depend on it having succeeded
 * first. A failed local check stores a code in ResponseMessage.enumResponse and returns false.
 * Money values cross the board boundary as scaled integers: outgoing amounts are multiplied by 100
 * and incoming totals are divided by m_iHundredMultiple.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Veltano.CommonLibrary;
using Veltano.Floppy.DataModel;
using Veltano.FiscalBoard;

namespace Veltano.Floppy
{
    public partial class Floppy : IFloppy
    {
        #region Public Method

        /// <summary>
        /// Validates a whole receipt's item list and subtotal adjustment, then hands it to the
        /// board in one call. The check order decides which code a caller sees when several checks
        /// fail: license, then screen mode, then device batch cap, then empty list, then mixed
        /// discount. On a failed local check the out values stay zero and the message list stays
        /// empty, not null.
        /// </summary>
        [ComVisible(true)]
        public bool bSaleBatchItems(string prm_strDocumentGUID, List<SoldItemEntry> prm_xSoldItems, 
                                    double prm_decReceiptSubtotalDiscount, double prm_decReceiptSubtotalPercentDiscountSurcharge,
                                    out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNumber, out double prm_out_decReceiptTotalPrice, 
                                    out double prm_out_decReceiptTotalVat, out List<ResponseMessageEntry> prm_xListResponseMessageEntry) // IFloppy Interface
        {
            // No document type is looked up in this method, so the value stays NONE until it is
            // promoted to FISCAL_RECEIPT below. That type is one the switch accepts.
            ENUM_DOCUMENT_TYPE enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;

            // The outs are zeroed first because every early return below leaves them as they are
            // here.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNumber = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            prm_xListResponseMessageEntry = new List<ResponseMessageEntry>();

            #region Controller
            // The authorization check comes before every other check, so an unlicensed caller
            // always gets NEED_TO_AUTHORIZED, whatever else is wrong with the request.
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SALES)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // The cap applies only when strDeviceModel contains this model text. Other models
            // reach the board with any non-empty count.
            if ((strDeviceModel.Contains("VX680-E1") == true) &&
                (prm_xSoldItems.Count > m_iHundredMultiple))
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.BATCH_SALE_LIMIT_EXCEEDED;
                return false;
            }

            // An empty list is rejected here rather than sent to the board.
            if (prm_xSoldItems.Count == 0)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_REQUEST;
                return false;
            }

            // A positive amount discount cannot be combined with a nonzero percent value. For
            // example, an amount of 5 with a percent of 10 is rejected, while an amount of 0 with
            // a percent of -10 passes, and so does a negative amount with any percent.
            if (prm_decReceiptSubtotalDiscount > 0 &&
                prm_decReceiptSubtotalPercentDiscountSurcharge != 0)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.FLOPPY_RESPONSE_CODE_USING_PERCENT_WITH_AMOUNT_DISCOUNT;
                return false;
            }

            // Treating NONE as FISCAL_RECEIPT keeps the switch below from rejecting a type that
            // was never resolved.
            if (enumDocumentType == ENUM_DOCUMENT_TYPE.NONE)
            {
                enumDocumentType = ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
            }

            switch (enumDocumentType)
            {
                case ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18:
                    break;
                default:
                    ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                    return false;
            }
            #endregion

            // If the board call fails, this method returns false without setting ResponseMessage,
            // and the outs hold whatever the board wrote. Those totals are left unscaled.
            if (m_xFiscalBoardManager.bSaleBatchItems(prm_strDocumentGUID, prm_xSoldItems, prm_decReceiptSubtotalDiscount, prm_decReceiptSubtotalPercentDiscountSurcharge,
                                                      out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNumber, out prm_out_decReceiptTotalPrice,
                                                      out prm_out_decReceiptTotalVat, out prm_xListResponseMessageEntry) == false)
            {
                return false;
            }
            else
            {
                // The board returns totals in scaled units, and only a successful call converts
                // them back. With a divisor of 100, a board total of 12345 becomes 123.45.
                prm_out_decReceiptTotalPrice = ((double)prm_out_decReceiptTotalPrice / m_iHundredMultiple);
                prm_out_decReceiptTotalVat = ((double)prm_out_decReceiptTotalVat / m_iHundredMultiple);
            }
            return true;
        }

        /// <summary>
        /// Adds a gift line for a department to the document that prm_strDocumentGUID identifies.
        /// The board reports the line price and the receipt totals as long values, and this method
        /// converts them to doubles.
        /// </summary>
        [ComVisible(true)]
        public bool bGiveGiftDepartment(string prm_strDocumentGUID, int prm_iDepartmentId, double prm_decQuantity, 
                                        out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, 
                                        out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat) // IFloppy Interface
        {
            ENUM_DOCUMENT_TYPE enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;
            ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

            string strReceiptNo = string.Empty;

            // These longs receive the board's raw scaled amounts. They are converted into the
            // double outs only after a successful call.
            long lTotalPrice = 0;
            long lReceiptTotalPrice = 0;
            long lReceiptTotalVat = 0;

            // All six outs start at zero, and an early return leaves them there.
            prm_out_iReceiptNumber = 0;
            prm_out_iZNumber = 0;
            prm_out_iEJNo = 0;
            prm_out_decTotalPrice = 0;
            prm_out_decReceiptTotalPrice = 0;
            prm_out_decReceiptTotalVat = 0;

            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SALES)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }

            // If the lookup throws, the exception is swallowed and the type falls back to NONE,
            // which then becomes FISCAL_RECEIPT. If the lookup returns false, the method exits
            // without setting ResponseMessage here.
            try
            {
                if (m_xFiscalBoardManager.bGetDocumentType(prm_strDocumentGUID, out enumDocumentType, out enumSubDocumentType, out strReceiptNo) == false)
                {
                    return false;
                }
            }
            catch
            {
                enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;
            }

            // An unknown or missing document type is treated as a fiscal receipt. This means a
            // failed lookup still lets the gift proceed.
            if (enumDocumentType == ENUM_DOCUMENT_TYPE.NONE)
            {
                enumDocumentType = ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
            }

            // Only these fiscal and non-fiscal types accept a gift line. Any other type the lookup
            // returns sets INVALID_DOCUMENT_TYPE.
            switch (enumDocumentType)
            {
                case ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT:
		        case ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_WAYBILL:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_ADVANCED:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_RETURN:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8:
                case ENUM_DOCUMENT_TYPE.NONE_FISCAL_FOODCARD_RECEIPT_8_18:
                    break;
                default:
                    ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_DOCUMENT_TYPE;
                    return false;
            }
            #endregion

            if (m_xFiscalBoardManager.bGiveGiftDepartment(prm_strDocumentGUID, prm_iDepartmentId, prm_decQuantity,
                                                          out prm_out_iReceiptNumber, out prm_out_iZNumber, out prm_out_iEJNo,
                                                          out lTotalPrice, out lReceiptTotalPrice, out lReceiptTotalVat) == false)
            {
                return false;
            }

            // The division is done in double after casting the long, so fractional cents survive.
            // With a divisor of 100, 250 becomes 2.5.
            prm_out_decTotalPrice = ((double)lTotalPrice / m_iHundredMultiple);
            prm_out_decReceiptTotalPrice = ((double)lReceiptTotalPrice / m_iHundredMultiple);
            prm_out_decReceiptTotalVat = ((double)lReceiptTotalVat / m_iHundredMultiple);

            return true;
        }

        /// <summary>
        /// Opens the cash drawer through the board, and is allowed only while the sales screen is
        /// active.
        /// </summary>
        [ComVisible(true)]
        public bool bOpenCashDrawer() // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SALES)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }
            #endregion

            if (m_xFiscalBoardManager.bOpenCashDrawer() == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends raw invoice bytes for a document to the board. Unlike the sales operations, it
        /// checks only the license and the data size, not the screen mode.
        /// </summary>
        [ComVisible(true)]
        public bool bPrintedInvoice(string prm_strDocumentGUID, byte[] prm_baData) // IFloppy Interface
        {
            ENUM_DOCUMENT_TYPE enumDocumentType = ENUM_DOCUMENT_TYPE.NONE;

            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // The limit is inclusive: 4096 bytes pass and 4097 are rejected with the
            // printed-invoice data limit code.
            if (prm_baData.Length > 4096)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.BATCHSALE_COMMAND_PRINTED_INVOICE_MAX_DATA_LIMIT;
                return false;
            }
            #endregion

            if (m_xFiscalBoardManager.bPrintedInvoice(
			                              prm_strDocumentGUID, prm_baData) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records money received on account. The amount goes to the board as the caller's double,
        /// unscaled, unlike the fiscal-mode and take-over amounts.
        /// </summary>
        [ComVisible(true)]
        public bool bReceivedOnAccount(double prm_decAmount) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SALES)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }
            #endregion

            if (m_xFiscalBoardManager.bReceivedOnAccount(prm_decAmount) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records a cash payout. Like bReceivedOnAccount, it is gated on SALES mode and forwards
        /// the double amount unchanged.
        /// </summary>
        [ComVisible(true)]
        public bool bPaidOut(double prm_decAmount) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SALES)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SALES_SCREEN_MODE;
                return false;
            }
            #endregion

            if (m_xFiscalBoardManager.bPaidOut(prm_decAmount) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the board for a password code. It needs only a license, so it works in any screen
        /// mode.
        /// </summary>
        [ComVisible(true)]
        public bool bRequestCode(out string prm_out_strPasswordCode) // IFloppy Interface
        {
            // The out starts empty so that an unlicensed call returns a defined string.
            prm_out_strPasswordCode = string.Empty;

            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bRequestCode(out prm_out_strPasswordCode);
        }

        /// <summary>
        /// Opens service mode after the board accepts the manufacture password. It needs no
        /// particular current screen mode.
        /// </summary>
        [ComVisible(true)]
        public bool bEnterServiceScreen(string prm_strManufacturePassword) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // A null or empty password is rejected locally, so the board never sees it.
            if (string.IsNullOrEmpty(prm_strManufacturePassword) == true)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_PARAMETERS;
                return false;
            }
            #endregion

            // The shared screen mode switches to SERVICE only when the board accepts the password.
            // Later service-gated calls in this class depend on that state, and no method here
            // sets it back to SALES.
            if (m_xFiscalBoardManager.bServiceScreen(prm_strManufacturePassword))
            {
                FloppyKeys.xGetInstance().iScreenMode = (int)ENUM_SCREEN.SERVICE;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends the company identity fields to the board in SERVICE mode. None of the strings are
        /// checked here, so null or empty values are passed through as given.
        /// </summary>
        [ComVisible(true)]
        public bool bUpdateCompanyInfo(string prm_strNationalIdNumber, string prm_strTaxIdNumber, 
                                       string prm_strMersisIdNumber, string prm_strCompanyWebAddress,
                                       string prm_strCompanyRegistrationNumber) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bUpdateCompanyInfo(
                                         prm_strNationalIdNumber, prm_strTaxIdNumber, prm_strMersisIdNumber, 
                                         prm_strCompanyWebAddress, prm_strCompanyRegistrationNumber);
        }

        /// <summary>
        /// Switches the device to training mode with a fiscal code and number.
        /// </summary>
        [ComVisible(true)]
        public bool bChangeToTrainingMode(string prm_strFiscalCode, string prm_strFiscalNumber) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            // Parameters are checked before the screen mode here, so empty fiscal values in sales
            // mode report INVALID_PARAMETERS rather than the service-mode code.
            if ((string.IsNullOrEmpty(prm_strFiscalCode) == true) ||
                (string.IsNullOrEmpty(prm_strFiscalNumber) == true))
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_PARAMETERS;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bChangeToTrainingMode(prm_strFiscalCode, prm_strFiscalNumber);
        }

        /// <summary>
        /// Moves the device into fiscal mode. It needs a license, a non-empty fiscal code and
        /// number, and SERVICE mode, tested in that order.
        /// </summary>
        [ComVisible(true)]
        public bool bChangeToFiscalMode(string prm_strFiscalCode, string prm_strFiscalNumber, double prm_decRevolvingTotalAmount, double prm_decRevolvingVatAmount,
                                        string prm_strNationalIdNumber, string prm_strTaxIdNumber, string prm_strMersisIdNumber, string prm_strWebAdress, string prm_strRegistrationNumber) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if ((string.IsNullOrEmpty(prm_strFiscalCode) == true) ||
                (string.IsNullOrEmpty(prm_strFiscalNumber) == true))
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.INVALID_PARAMETERS;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            // Revolving amounts cross to the board as int hundredths, so 1234.50 becomes 123450.
            // The product is rounded to the nearest hundredth before the cast to int. The identity strings go
            // through unchecked; only the fiscal code and number are tested for null or empty.
            return m_xFiscalBoardManager.bChangeToFiscalMode(prm_strFiscalCode, prm_strFiscalNumber, (int)Math.Round(prm_decRevolvingTotalAmount * 100), (int)Math.Round(prm_decRevolvingVatAmount * 100),
                                                                    prm_strNationalIdNumber, prm_strTaxIdNumber, prm_strMersisIdNumber, 
                                                                        prm_strWebAdress, prm_strRegistrationNumber);
        }

        /// <summary>
        /// Sets the device clock from a DateTime, which must be sent while in SERVICE mode.
        /// </summary>
        [ComVisible(true)]
        public bool bUpdateDateTime(DateTime prm_xDateTime) // IFloppy Interface
        {
            string strDate, strTime;

            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            // Both strings are six digits. The date uses a two-digit year and the time uses a
            // 24-hour clock, so fractions of a second are dropped. The DateTime is formatted as
            // given, with no time-zone conversion.
            strDate = prm_xDateTime.ToString("yyMMdd");
            strTime = prm_xDateTime.ToString("HHmmss");
            return m_xFiscalBoardManager.bUpdateDateTime(strDate, strTime);
        }

        /// <summary>
        /// Reads the software version details from the board while in SERVICE mode.
        /// </summary>
        [ComVisible(true)]
        public bool bGetVersionInformation(out SoftwareVersionEntry prm_out_xSoftwareVersionEntry) // IFloppy Interface
        {
            // A new entry is assigned before the checks, so a failed local check still returns a
            // non-null object. The board call replaces it.
            prm_out_xSoftwareVersionEntry = new SoftwareVersionEntry();

            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bGetVersionInformation(out prm_out_xSoftwareVersionEntry);
        }

        /// <summary>
        /// Starts a parameter download on the board. The method checks only the license and SERVICE
        /// mode.
        /// </summary>
        [ComVisible(true)]
        public bool bStartDownloadingParameters() // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bStartDownloadingParameters();
        }

        /// <summary>
        /// Passes the connection entry to the board unchanged, and checks nothing in the entry
        /// itself.
        /// </summary>
        [ComVisible(true)]
        public bool bSetTsmConnection(TsmConnectionEntry prm_xTsmConnectionEntry) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bSetTsmConnection(prm_xTsmConnectionEntry);
        }

        /// <summary>
        /// Sets the receipt limit. The double is forwarded unscaled, with no range check here.
        /// </summary>
        [ComVisible(true)]
        public bool bSetReceiptLimit(double prm_decReceiptLimit) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bSetReceiptLimit(prm_decReceiptLimit);
        }

        /// <summary>
        /// Forwards the APN name and credentials to the board unchanged while in SERVICE mode.
        /// </summary>
        [ComVisible(true)]
        public bool bSetApn(string prm_strAPNName, string prm_strUsername, string prm_strPassword) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bSetApn(prm_strAPNName, prm_strUsername, prm_strPassword);
        }

        /// <summary>
        /// Asks the board to change the fiscal certificate and returns the resulting fiscal code
        /// and number.
        /// </summary>
        [ComVisible(true)]
        public bool bChangeFiscalCertificate(out string prm_out_strFiscalCode, out string prm_out_strFiscalNumber) // IFloppy Interface
        {
            // Both outs start empty, and a failed local check returns them that way.
            prm_out_strFiscalCode = string.Empty;
            prm_out_strFiscalNumber = string.Empty;

            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bChangeFiscalCertificate(out prm_out_strFiscalCode, out prm_out_strFiscalNumber);
        }

        /// <summary>
        /// Deletes the logo on the board, an operation allowed only in SERVICE mode.
        /// </summary>
        [ComVisible(true)]
        public bool bDeleteLogo() // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bDeleteLogo();
        }

        /// <summary>
        /// Changes the electronic journal on the board and returns its number through the out
        /// parameter.
        /// </summary>
        [ComVisible(true)]
        public bool bChangeEj(out int prm_out_iEJNo) // IFloppy Interface
        {
            // The number starts at zero, which is what a caller sees after a failed license or
            // mode check.
            prm_out_iEJNo = 0;

            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bChangeEj(out prm_out_iEJNo);
        }

        /// <summary>
        /// Runs the board's scrapping routine for the fiscal module, gated only by license and
        /// SERVICE mode.
        /// </summary>
        [ComVisible(true)]
        public bool bScrappingFiscalModule() // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bScrappingFiscalModule();
        }
        
        /// <summary>
        /// Resets the passwords on the board, with the same license and SERVICE-mode gate as the
        /// other maintenance calls.
        /// </summary>
        [ComVisible(true)]
        public bool bResetPasswords() // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bResetPasswords();
        }

        /// <summary>
        /// Returns the board to factory mode. The license and SERVICE-mode checks are the only
        /// guards applied here.
        /// </summary>
        [ComVisible(true)]
        public bool bResetToFactoryMode() // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bResetToFactoryMode();
        }

        /// <summary>
        /// Performs a take-over with revolving totals and company identity. Unlike
        /// bChangeToFiscalMode, it has no fiscal code or number, and none of its strings are
        /// checked.
        /// </summary>
        [ComVisible(true)]
        public bool bTakeOverProcess(double prm_decRevolvingTotalAmount, double prm_decRevolvingVatAmount, string prm_strNationalIdNumber, 
									 string prm_strTaxIdNumber, string prm_strMersisIdNumber, string prm_strWebAdress, 
									 string prm_strRegistrationNumber) // IFloppy Interface
        {
            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }

            if (FloppyKeys.xGetInstance().iScreenMode != (int)ENUM_SCREEN.SERVICE)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_ACTIVATE_SERVICE_SCREEN_MODE;
                return false;
            }
            #endregion

            // Rounding before the cast matters because the product can land just below a whole
            // number: 0.29 * 100 is 28.999999999999996, which a plain cast would turn into 28.
            // Math.Round uses banker's rounding by default, so an exact half such as 0.125 * 100 =
            // 12.5 becomes 12.
            return m_xFiscalBoardManager.bTakeOverProcess((int)Math.Round(prm_decRevolvingTotalAmount * 100), (int)Math.Round(prm_decRevolvingVatAmount * 100), 
                                                           prm_strNationalIdNumber, prm_strTaxIdNumber, prm_strMersisIdNumber, 
                                                           prm_strWebAdress, prm_strRegistrationNumber);
        }

        /// <summary>
        /// Fetches event log entries for the given mode. It needs only a license, so any screen
        /// mode works, and prm_iMode is passed through unchecked.
        /// </summary>
        [ComVisible(true)]
        public bool bGetEventLogList(int prm_iMode, out List<EventLogEntry> prm_out_xListEventLogEntry) // IFloppy Interface
        {
            // A list is assigned before the license check so that callers never receive null. The
            // board call replaces it on success.
            prm_out_xListEventLogEntry = new List<EventLogEntry>();

            #region Controller
            if (License.xGetInstance().bIsAuthorized == false)
            {
                ResponseMessage.enumResponse = ResponseMessage.RESPONSE_CODE.NEED_TO_AUTHORIZED;
                return false;
            }
            #endregion

            return m_xFiscalBoardManager.bGetEventLogList(prm_iMode, out prm_out_xListEventLogEntry);
        }

        #endregion
    }
}
