/*
 * Declares a COM-visible contract for driving a cash register, grouped by region into info
 * queries, sales, cashier, service, manager, X and Z reports, fiscal memory, EJ, POS and test
 * operations. Every method except strGetLastResponseDescription returns bool, and all other
 * results come back only through out parameters. Most sales calls take a document GUID string and
 * report a receipt number, a Z number and an EJ number along with running totals. Several regions
 * open with an Enter...Screen method that takes a cashier id and passwords. The order of the
 * receipt and Z out parameters differs between methods, so positional callers must check each
 * signature.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Veltano.Floppy.DataModel;

namespace Veltano.Floppy
{
    /// <summary>
    /// ComVisible(true) exposes the interface to COM clients, where each out parameter becomes a
    /// by-reference argument.
    /// </summary>
    [ComVisible(true)]
    public interface IFloppy
    {
        /// <summary>
        /// Get-only in this contract, so callers can read these two flags but cannot assign them.
        /// </summary>
        bool bIsActivated { get; }
        bool bIsAuthorized { get; }

        /// <summary>
        /// Takes no arguments and returns a string; it is the only method here that does not return
        /// bool.
        /// </summary>
        string strGetLastResponseDescription();
        
        #region INFO METHODS

        /// <summary>
        /// Has no parameters at all, so the bool return is its whole result.
        /// </summary>
        bool bEcho();
        /// <summary>
        /// Sends the device brand, model, serial number and manufacture password, and gets back the
        /// fiscal board brand, model and serial number plus a check code and a message.
        /// </summary>
        bool bActivating(string prm_strDeviceBrand, string prm_strDeviceModel, string prm_strDeviceSerialNumber, string prm_strManufacturePassword, out string prm_out_strFiscalBoardBrand, out string prm_out_strFiscalBoardModel, out string prm_out_strFiscalBoardSerialNumber, out string prm_out_strCheckCode, out string prm_out_strMessage);
        bool bGetScreen(out ENUM_SCREEN prm_out_enumScreen);
        /// <summary>
        /// Takes a GUID and also returns a GUID; the document kinds come back typed as enums here,
        /// unlike bGetLastReceiptStatus.
        /// </summary>
        bool bGetDocumentType(string prm_strDocumentGUID, out ENUM_DOCUMENT_TYPE prm_out_enumDocumentType, out ENUM_SUB_DOCUMENT_TYPE prm_out_enumSubDocumentType, out string prm_out_strDocumentGUID);
        bool bGetDepartmentState(int prm_iDepartmentId, out bool prm_out_bDepartmentState);
        /// <summary>
        /// Takes both a PLU id and a barcode, as bGetPlu does; the signature does not say which one
        /// selects the item.
        /// </summary>
        bool bGetPluState(int prm_iPluId, string prm_strBarcode, out bool prm_out_bPluState);
        bool bGetDisplayBrightness(out int prm_out_iDisplayBrightness);
        bool bGetPrinterIntensity(out int prm_out_iPrinterIntensity);
        bool bGetCashier(int prm_iCashierId, out CashierEntry prm_out_xCashierEntry);
        bool bGetSupervisorPassword(out string prm_out_strSupervisorPassword);
        /// <summary>
        /// The header comes back as one string per line; bSetRecieptHeader takes an array of the
        /// same shape.
        /// </summary>
        bool bGetRecieptHeader(out string[] prm_out_straHeaderLines);
        bool bGetRecieptFooter(out string[] prm_out_straFooterLines);
        /// <summary>
        /// Returns four company fields, while bUpdateCompanyInfo also takes a registration number
        /// that has no getter here.
        /// </summary>
        bool bGetCompanyInformation(out string prm_out_strNationalIdNumber, out string prm_out_strTaxIdNumber, out string prm_out_strMersisIdNumber, out string prm_out_strCompanyWebAddress);
        bool bGetBarcodeDefinition(int prm_iBarcodeStartingNumber, out int prm_out_iBarcodeType);
        bool bGetVat(int prm_iVatId, out VatEntry prm_out_xVatEntry);
        bool bGetDepartment(int prm_iDepartmentId, out DepartmentEntry prm_out_xDepartmentEntry);
        /// <summary>
        /// Currencies are looked up by index, while VATs and departments are looked up by id.
        /// </summary>
        bool bGetCurrency(int prm_iCurrencyIndex, out  CurrencyEntry prm_out_xCurrencyEntry);
        bool bGetPlu(int prm_iPluId, string prm_strBarcode, out  PluEntry prm_out_xPluEntry);
        /// <summary>
        /// Returns both percentages in one call, whereas they are set separately through
        /// bSetDiscountPercentage and bSetSurchargePercentage.
        /// </summary>
        bool bGetDiscountAndSurchargePercentage(out int prm_out_iDiscountPercentage, out int prm_out_iSurchargePercentage);
        bool bGetFiscalCodeNumber(out string prm_out_strFiscalCode, out string prm_out_strFiscalNumber);
        bool bGetDateTime(out DateTime prm_out_xDateTime);
        bool bGetReceiptLimit(out double prm_out_decReceiptLimit);
        /// <summary>
        /// Document and sub-document kinds come back as plain ints and must be cast to
        /// ENUM_DOCUMENT_TYPE and ENUM_SUB_DOCUMENT_TYPE for comparison; two GUIDs are returned,
        /// the active one and prm_out_strDocumentGUID.
        /// </summary>
        bool bGetLastReceiptStatus(string prm_strDocumentGUID, out int prm_out_enumActiveDocumentType, out int prm_out_enumActiveSubDocumentType, out string prm_out_strActiveDocumentGUID, out int prm_out_enumDocumentType, out int prm_out_enumSubDocumentType, out string prm_out_strDocumentGUID, out int prm_out_iCashierId, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNo, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat, out double prm_out_decReceiptTotalBalance, out double prm_out_decReceiptTotalDiscount, out double prm_out_decReceiptPercentDiscountAmount, out double prm_out_decReceiptPercentSurchargeAmount, out List<SoldItemEntry> prm_out_xSoldItems, out List<PaymentItemEntry> prm_out_xPaymentItems, out DateTime prm_out_xReceiptDateTime);
        bool bGetEJNo(out int prm_out_iEJNo);
        bool bGetTsmConnection(out  TsmConnectionEntry prm_out_xTsmConnectionEntry);
        bool bGetApn(out string prm_out_strAPNName, out string prm_out_strUsername, out string prm_out_strPassword);
        bool bGetCustomerCardNumber(out string prm_out_strCustomerCardNo);
        /// <summary>
        /// These four getters return a count of decimal places as an int, for price, VAT, quantity
        /// and currency.
        /// </summary>
        bool bGetPriceDoublePlace(out int prm_out_idoublePlace);
        bool bGetVatDoublePlace(out int prm_out_idoublePlace);
        bool bGetQuantityDoublePlace(out int prm_out_idoublePlace);
        bool bGetCurrencyDoublePlace (out int prm_out_idoublePlace);
        bool bGetAllCurrencies(out List<CurrencyEntry> prm_out_xListCurrencyEntrys);
        bool bGetAllDepartments(out List<DepartmentEntry> prm_out_xListDepartmentEntry);
        bool bGetAllVats(out List<VatEntry> prm_out_xListVatEntry);
        bool bGetIdleMessage(out string prm_out_strIdleMessage);
        bool bGetAllCashiers(out List<CashierEntry> prm_out_xListCashierEntry);
        /// <summary>
        /// Overloaded: this form takes a daily memory index, and the form below takes none.
        /// </summary>
        bool bGetDailyMemory(int prm_iDailyMemoryIndex, out DailyMemoryEntry prm_out_xDailyMemory);
        bool bGetFiscalMemoryEntry(int prm_iZNumber, out FiscalMemoryEntry prm_out_xFiscalMemoryEntry);
        bool bGetDailyMemory(out DailyMemoryEntry prm_out_xDailyMemory);
        /// <summary>
        /// Has no parameters or outs, so any mode information is reduced to the bool result.
        /// </summary>
        bool bGetFiscalModuleWorkingMode();
        bool bGetAllOpenDocuments(out List<DocumentEntry> prm_out_xListDocumentEntry);
        /// <summary>
        /// The mode comes back as an int, not as an enum.
        /// </summary>
        bool bGetCashRegisterFiscalMode(out int prm_out_iECRMode);
        #endregion

        #region SALES METHODS

        /// <summary>
        /// Takes a cashier id and cashier password; the X, Z, EJ and set screens take a supervisor
        /// password as well.
        /// </summary>
        bool bEnterSalesScreen(int prm_iCashierId, string prm_strCashierPassword);
        /// <summary>
        /// Takes a unit price and a quantity; the outs give the line total (prm_out_decTotalPrice)
        /// separately from the receipt totals.
        /// </summary>
        bool bSaleDepartment(string prm_strDocumentGUID, int prm_iDepartmentId, double prm_decPriceOfOneProduct, double prm_decQuantityOfProduct, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        /// <summary>
        /// Takes the whole PluEntry instead of an id, and reports the same outs as bSaleDepartment.
        /// </summary>
        bool bSalePlu(string prm_strDocumentGUID, PluEntry prm_xPluEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        /// <summary>
        /// Besides the usual counters, returns a document GUID as its first out.
        /// </summary>
        bool bCancelLastTransaction(string prm_strDocumentGUID, out string prm_out_strDocumentGUID, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        bool bDepartmentCancel(string prm_strDocumentGUID, out string prm_out_strDocumentGUID, int prm_iDepartmentId, double prm_decPriceOfOneProduct, double prm_decNumberOfProduct, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        /// <summary>
        /// Two bPluCancel overloads differ only in the third parameter, an int id or a string
        /// barcode, so passing a string picks the barcode form.
        /// </summary>
        bool bPluCancel(string prm_strDocumentGUID, out string prm_out_strDocumentGUID, int prm_iPluId, double prm_decPriceOfOneProduct, double prm_decNumberOfProduct, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        bool bPluCancel(string prm_strDocumentGUID, out string prm_out_strDocumentGUID, string prm_PluBarcode, double prm_decPriceOfOneProduct, double prm_decNumberOfProduct, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        bool bCancelReceipt(string prm_strDocumentGUID, out string prm_out_strDocumentGUID, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        /// <summary>
        /// Discount by a fixed amount on the whole document; the next method limits it to one
        /// department id.
        /// </summary>
        bool bAmountDiscount(string prm_strDocumentGUID, double prm_decDiscountAmout, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        bool bDepartmentAmountDiscount(string prm_strDocumentGUID, double prm_decDiscountAmout, int prm_iDepartmentId, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        /// <summary>
        /// One percentage parameter serves both discount and surcharge, and the resulting amount
        /// comes back in a single out.
        /// </summary>
        bool bPercentDiscountOrSurcharge(string prm_strDocumentGUID, double prm_decPercentage, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decDiscountOrSurchargeAmount, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        bool bSubtotal(string prm_strDocumentGUID, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        /// <summary>
        /// Takes a currency index, an installment count and a list of OrderEntry, and also reports
        /// the payment still remaining on the receipt.
        /// </summary>
        bool bPayment(string prm_strDocumentGUID, ENUM_PAYMENT_TYPE prm_enumPaymentType, double prm_decPaymentAmount, int prm_iCurrencyIndex, int iInstallmentCount, List<OrderEntry> prm_xListOrderEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat, out double prm_out_decReceiptRemainingPayment);
        /// <summary>
        /// Returns card details after a payment; the card discount amount is an int, while the
        /// receipt totals are doubles.
        /// </summary>
        bool bCreditPaymentStatus(string prm_strDocumentGUID, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNumber, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat, out double prm_out_decReceiptRemainingPayment, out string prm_out_strCreditCardNumber, out int prm_out_iCreditCardIssuer, out int prm_out_iCreditCardAcquirer, out string prm_out_strApprovalCode, out int prm_out_iInstallmentsCount, out int prm_out_iBatchNumber, out int prm_out_iSTANSequenceNumber, out string prm_out_strUTNReferenceNo, out string prm_out_strCreditCardArcode, out string prm_out_strCreditCardErrorMessage, out int prm_out_iCreditCardDiscountAmount);
        /// <summary>
        /// The fiscal free line reports no counters, while the non-fiscal one below returns
        /// receipt, Z and EJ numbers.
        /// </summary>
        bool bFiscalReceiptFreeLine(string prm_strDocumentGUID, string prm_strLineContent);
        bool bNonFiscalReceiptFreeLine(string prm_strDocumentGUID, string prm_strLineContent, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo);
        /// <summary>
        /// Gift lines mirror the sale methods: a PLU takes a PluEntry, and a department takes an id
        /// and a quantity but no price.
        /// </summary>
        bool bGiveGiftPlu(string prm_strDocumentGUID, PluEntry prm_xPluEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        bool bGiveGiftDepartment(string prm_strDocumentGUID, int prm_iDepartmentId, double prm_decQuantity, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo, out double prm_out_decTotalPrice, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat);
        /// <summary>
        /// Takes no document GUID; its outs list the Z number before the receipt number, the
        /// reverse of the sales methods.
        /// </summary>
        bool bInvoiceCollection(string prm_strInvoiceSerial, int prm_iInvoiceNo, double prm_decInvoicePrice, DateTime prm_xInvoiceDate, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNo);
        /// <summary>
        /// Sends every item in one call with subtotal discount and percentage values; per-item
        /// replies come back in the list, whose parameter name lacks the out_ prefix.
        /// </summary>
        bool bSaleBatchItems(string prm_strDocumentGUID, List<SoldItemEntry> prm_xSoldItems, double prm_decReceiptSubtotalDiscount, double prm_decReceiptSubtotalPercentDiscountSurcharge, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNumber, out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat, out List<ResponseMessageEntry> prm_xListResponseMessageEntry);
        #endregion

        #region CASHIER METHODS

        /// <summary>
        /// Both cashier methods take only an amount.
        /// </summary>
        bool bReceivedOnAccount(double prm_decAmount);
        bool bPaidOut(double prm_decAmount);

        #endregion

        #region SERVICE METHODS

        bool bRequestCode(out string prm_out_strPasswordCode);
        /// <summary>
        /// Takes the manufacture password, as bActivating does.
        /// </summary>
        bool bEnterServiceScreen(string prm_strManufacturePassword);
        bool bUpdateCompanyInfo(string prm_strNationalIdNumber, string prm_strTaxIdNumber, string prm_strMersisIdNumber, string prm_strCompanyWebAddress, string prm_strCompanyRegistrationNumber);
        bool bChangeToTrainingMode(string prm_strFiscalCode, string prm_strFiscalNumber);
        /// <summary>
        /// Takes the fiscal code and number, the revolving total and VAT amounts, and the company
        /// fields; bTakeOverProcess takes the same fields except the fiscal code and number.
        /// </summary>
        bool bChangeToFiscalMode(string prm_strFiscalCode, string prm_strFiscalNumber, double prm_decRevolvingTotalAmount, double prm_decRevolvingVatAmount, string prm_strNationalIdNumber, string prm_strTaxIdNumber, string prm_strMersisIdNumber, string prm_strWebAdress, string prm_strRegistrationNumber);
        bool bUpdateDateTime(DateTime prm_xDateTime);
        bool bGetVersionInformation(out SoftwareVersionEntry prm_out_xSoftwareVersionEntry);
        bool bStartDownloadingParameters();
        bool bSetTsmConnection(TsmConnectionEntry prm_xTsmConnectionEntry);
        bool bSetReceiptLimit(double prm_decReceiptLimit);
        bool bSetApn(string prm_strAPNName, string prm_strUsername, string prm_strPassword);
        /// <summary>
        /// Takes no input and returns a fiscal code and number.
        /// </summary>
        bool bChangeFiscalCertificate(out string prm_out_strFiscalCode, out string prm_out_strFiscalNumber);
        bool bDeleteLogo();
        /// <summary>
        /// Returns an EJ number as its only out.
        /// </summary>
        bool bChangeEj(out int prm_out_iEJNo);
        /// <summary>
        /// These three service calls take no arguments and return only bool.
        /// </summary>
        bool bScrappingFiscalModule();
        bool bResetPasswords();
        bool bResetToFactoryMode();
        bool bTakeOverProcess(double prm_decRevolvingTotalAmount, double prm_decRevolvingVatAmount, string prm_strNationalIdNumber, string prm_strTaxIdNumber, string prm_strMersisIdNumber, string prm_strWebAdress, string prm_strRegistrationNumber);
        /// <summary>
        /// The mode is a plain int, and entries come back as a list of EventLogEntry.
        /// </summary>
        bool bGetEventLogList(int prm_iMode, out List<EventLogEntry> prm_out_xListEventLogEntry);
        /// <summary>
        /// Returns prm_out_iEventCount plus one count for each of the four names in
        /// ENUM_EVENT_LOGS_PRIORITY.
        /// </summary>
        bool bGetSummaryEventLogList(out int prm_out_iEventCount, out int prm_out_iEventInfoCount, out int prm_out_iEventWarningCount, out int prm_out_iEventHighCount, out int prm_out_iEventUrgentCount);
        bool bSoftwareDownload();
        #endregion

        #region MANAGER METHODS

        /// <summary>
        /// Uses decimal for the commission and invoice prices, where the rest of the contract uses
        /// double, and takes the invoice date as a string; the GUID it returns has the same string
        /// type as the prm_strDocumentGUID the sales calls take.
        /// </summary>
        bool bStartDocument(ENUM_DOCUMENT_TYPE prm_enumDocumentType, ENUM_SUB_DOCUMENT_TYPE prm_enumSubDocumentType, string prm_strTCKN, string prm_strVKN, string prm_strInvoiceSerialCode, string prm_strInoiceSerialNumber, string prm_strInvoiceDate, string prm_strCompanyName, string prm_strTelephoneNumber, decimal prm_lComissionPrice, decimal prm_lInvoicePrice, out string prm_out_strDocumentGUID, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo);
        /// <summary>
        /// The closing reason is a plain int.
        /// </summary>
        bool bEndDocument(string prm_strDocumentGUID, int prm_iDocumentClosingReason, out int prm_out_iReceiptNumber, out int prm_out_iZNumber, out int prm_out_iEJNo);
        /// <summary>
        /// Needs the cashier id, the cashier password and the supervisor password; bEnterXScreen,
        /// bEnterZScreen and bEnterEjScreen take the same three.
        /// </summary>
        bool bEnterSetMode(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword);
        bool bSetDisplayBrightness(int prm_iDisplayBrightness);
        bool bSetPrinterIntensity(int prm_iPrinterIntensity);
        bool bSetCurrency(CurrencyEntry prm_xCurrencyEntry);
        bool bSetCashier(CashierEntry prm_xCashierEntry);
        bool bSetSupervisorPassword(string prm_strSupervisorPassword);
        /// <summary>
        /// Header and footer setters take one string per printed line.
        /// </summary>
        bool bSetRecieptHeader(string[] prm_straHeaderLines);
        bool bSetRecieptFooter(string[] prm_straFooterLines);
        bool bSetIdleMessage(string prm_strIdleMessage);
        bool bSetBarcodeDefinition(int prm_iBarcodeType, int prm_iBarcodeStartingNumber);
        bool bSetVat(VatEntry prm_xVatEntry);
        bool bSetDepartment(DepartmentEntry prm_xDepartmentEntry);
        bool bSetDiscountPercentage(int prm_iDiscountPercentage);
        bool bSetSurchargePercentage(int prm_iSurchargePercentage);
        bool bSetPlu(PluEntry prm_xPluEntry);
        /// <summary>
        /// bUploadPluList reports only a bool, while bSetBatchPLU also returns a per-item list of
        /// ResponseMessageEntry.
        /// </summary>
        bool bUploadPluList(List<PluEntry> prm_xListPluEntry);
        /// <summary>
        /// Takes a file path and name, not image bytes.
        /// </summary>
        bool bUploadLogo(string prm_strFilePathAndName);
        bool bSetBatchPLU(List<PluEntry> prm_PluEntrys, out List<ResponseMessageEntry> prm_xListResponseMessageEntry);
        bool bSetAllDepartments(List<DepartmentEntry> prm_DepartmentEntrys);
        bool bSetAllVats(List<VatEntry> prm_VatEntrys);
        bool bSetAllCurrencies(List<CurrencyEntry> prm_CurrencyEntrys);
        /// <summary>
        /// These two setters switch barcode printing with a single bool each.
        /// </summary>
        bool bSetPrintSoldItemsBarcode(bool prm_bIsOpen);
        bool bSetPrintReceiptBarcode(bool prm_bIsOpen);

        #endregion

        #region X METHODS

        bool bEnterXScreen(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword);
        /// <summary>
        /// bXReport and bZReport share one signature; both list the receipt number before the Z
        /// number.
        /// </summary>
        bool bXReport(out DailyMemoryEntry prm_out_xDailyMemoryEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber);
        /// <summary>
        /// Takes a PLU id range and an int print flag; unlike bXReport, it returns the Z number
        /// before the receipt number.
        /// </summary>
        bool bXPluReport(int prm_iStartPluId, int prm_iEndPluId, int prm_iPrintReport, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNumber, out List<PluEntry> prm_xListPluEntry);

        #endregion

        #region Z METHODS

        bool bEnterZScreen(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword);
        bool bZReport(out DailyMemoryEntry prm_out_xDailyMemoryEntry, out int prm_out_iReceiptNumber, out int prm_out_iZNumber);
        bool bZPluReport(int prm_iStartPluId, int prm_iEndPluId, int prm_iPrintReport, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNumber, out List<PluEntry> prm_xListPluEntry);

        #endregion

        #region FISCAL_MEMORY METHODS

        /// <summary>
        /// Each fiscal memory report has two overloads, one selecting by a Z number range and one
        /// by a DateTime range.
        /// </summary>
        bool bFiscalMemorySummaryReport(int prm_iStartZNo, int prm_iEndZNo, out int prm_out_iZ_Number, out int prm_out_iReceipt_Number, out int prm_out_iEJ_No, out FiscalMemoryEntry prm_xFiscalMemoryEntry);
        bool bFiscalMemorySummaryReport(DateTime prm_xStartDate, DateTime prm_xEndDate, out int prm_out_iZ_Number, out int prm_out_iReceipt_Number, out int prm_out_iEJ_No, out FiscalMemoryEntry prm_xFiscalMemoryEntry);
        bool bFiscalMemoryReport(int prm_iStartZNo, int prm_iEndZNo, out FiscalMemoryEntry prm_xFiscalMemoryEntry, out List<FiscalMemoryZEntry> prm_out_xListFiscalMemoryZEntry);
        bool bFiscalMemoryReport(DateTime prm_xStartDate, DateTime prm_xEndDate, out FiscalMemoryEntry prm_xFiscalMemoryEntry, out List<FiscalMemoryZEntry> prm_out_xListFiscalMemoryZEntry);
        /// <summary>
        /// Reports a single Z number and returns the per-sale entries in a list.
        /// </summary>
        bool bFiscalMemorySalesReport(int prm_iZNumber, out int prm_out_iZNumber, out int prm_out_iReceipt_Number, out int prm_out_iEJ_No, out List<FiscalMemorySalesEntry> prm_xListFiscalMemorySalesEntry);
        bool bPreviousDailyMemoryReport(int prm_iDailyMemoryIndex, out DailyMemoryEntry prm_xDailyMemory);
        /// <summary>
        /// Takes the month and year as separate ints.
        /// </summary>
        bool bMonthlyFiscalMemoryReport(int prm_iMonth, int prm_iYear, out FiscalMemoryEntry prm_xFiscalMemoryEntry, out List<FiscalMemoryZEntry> prm_out_xListFiscalMemoryZEntry);

        #endregion

        #region EJ METHODS

        bool bEnterEjScreen(int prm_iCashierId, string prm_strCashierPassword, string prm_strSupervisorPassword);
        /// <summary>
        /// Overloaded: this form returns the first and last sale and Z entries plus used and
        /// remaining line counts, and the next form returns a list instead.
        /// </summary>
        bool bEjDetailReport(out EjEntry prm_out_xFirstSaleEjEntry, out EjEntry prm_out_xLastSaleEjEntry, out EjEntry prm_out_xFirstZEjEntry, out EjEntry prm_out_xLastZEjEntry, out long prm_out_lUsedLinesNumber, out long prm_out_lLeftLinesNumber);
        bool bEjDetailReport(out List<EjEntry> prm_out_xListEjEntry);
        bool bEjZDetailReport(out EjEntry prm_out_xEjEntryFirstSales, out EjEntry prm_out_xEjEntryLastSales, out List<EjEntry> prm_out_xListEjEntry);
        /// <summary>
        /// Both dates are nullable, so a caller can pass null for either one alongside the Z range.
        /// </summary>
        bool bEjReceiptDetailReport(Int32 prm_iStartZNumber, Int32 prm_iEndZNumber, DateTime? prm_xStartDate, DateTime? prm_xEndDate);
        bool bReceiptDetailReport(Int32 prm_iStartNumber, Int32 prm_iEndZNumber, out List<EjEntry> prm_xListEjEntry);
        /// <summary>
        /// Selects a receipt by Z number and receipt number; the DateTime is nullable and may be
        /// null.
        /// </summary>
        bool bEjReceiptCopy(Int32 prm_iReceiptZNumber, Int32 prm_iReceiptNumber, DateTime? prm_xReceiptDateTime);


        #endregion

        #region POS_METHODS      

        bool bPosListOfBanks(out List<PosBankApplicationNameEntry> prm_out_ListApplication);
        /// <summary>
        /// The price is a long and the installment a byte, unlike the double prices used in the
        /// sales methods.
        /// </summary>
        bool bBankQueryOfInformation(byte prm_byteTransactionType, byte prm_byteInsatallment, long prm_lPrice, List<PosBankPointInformationEntry> prm_xListPosBankPointInformationEntry, List<PosInformationOfDiscountEntry> prm_xListPosInformationOfDiscountEntry, out PosResponseMessageEntry out_xPosResponseMessageEntry);
        /// <summary>
        /// Reports a byte error code along with Z, receipt and EJ numbers.
        /// </summary>
        bool bExecutePosConfiguration(string prm_strECROptions, int prm_iAcquirerID, byte prm_byteECRProtocolVersion, List<PosInformationOfConnectionPOSEntry> prm_xListInformationOfConnectionPOS, out byte prm_out_byteErrorCode, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNumber);
        bool bStartMaintance(int prm_iTypeOfMaintance, int prm_iAcquirerID, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNumber);
        bool bStartEndofDay(int prm_iAcquirerID, out List<PosEndOfDayInformationEntry> prm_out_xEndOfDayInformationEntry, out int prm_out_iZNumber, out int prm_out_iReceiptNumber, out int prm_out_iEJNumber);
        /// <summary>
        /// The transaction data is passed as separate parameters, and one of them, IssuerID, has no
        /// prm_ prefix.
        /// </summary>
        bool bPaymentRequest(int prm_iZNumber, int prm_iReceiptNumber, int prm_iEJNumber, double prm_dTotalPrice, byte prm_byteTransactionType, int prm_iAcquirerID, int IssuerID, string prm_strOtorizationCode , string prm_strReferanceNumber , DateTime prm_xDataTimeTransaction , string prm_strMerchantID , string prm_strTerminalID , int prm_iDecimalPoint ,byte prm_byteInstallmentNumber, int prm_iCurrencyCode, int prm_iBatchNo, int prm_iStanNo, out PosResponseMessageEntry out_xPosResponseMessageEntry);
        /// <summary>
        /// Returns the same card fields as bCreditPaymentStatus plus a list of bank point entries,
        /// with no document GUID input.
        /// </summary>
        bool bPosGetResponseMessage(out double prm_out_decReceiptTotalPrice, out double prm_out_decReceiptTotalVat, out double prm_out_decReceiptRemainingPayment, out string prm_out_strCreditCardNumber, out int prm_out_iCreditCardIssuer, out int prm_out_iCreditCardAcquirer, out string prm_out_strApprovalCode, out int prm_out_iInstallmentsCount, out int prm_out_iBatchNumber, out int prm_out_iSTANSequenceNumber, out string prm_out_strUTNReferenceNo, out string prm_out_strCreditCardArcode, out string prm_out_strCreditCardErrorMessage, out int prm_out_iCreditCardDiscountAmount, out List<PosBankPointInformationEntry> prm_out_xPosBankPointInformationEntry);
        bool bPosOtherTransactionsMessage(out string prm_strResponseErrorCodeMessage, out int prm_iZNumber, out int prm_iReceiptNumber, out int prm_iEJNo);
        #endregion

        #region TEST METHODS
        bool bSwitchNoMode();
        /// <summary>
        /// The out value is NONE (0) or the name of one module.
        /// </summary>
        bool bCheckIntegrity (out ENUM_INTEGRITY_FAILED_MODULE_NAME prm_out_enumDataIntegrityFailedModuleName);
        /// <summary>
        /// Takes the PC POS brand, model and serial number; the first two outs lack the out_ prefix
        /// even though they are out parameters.
        /// </summary>
        bool bGetHardwareInformation(string prm_strPcPosBrand, string prm_strPcPosModel, string prm_strPcPosSerialNumber, out string prm_strFiscalPrinterBrand, out string prm_strFiscalPrinterModel, out string prm_out_strFiscalBoardSerialNumber, out string prm_out_strFiscalMemorySerialNumber, out string prm_out_strEjSerialNumber);
        bool bGetHardwareTest(out HardwareTestEntry prm_out_xHardwareTestEntry);
        bool bPrinterTest();
        /// <summary>
        /// These two test methods take no arguments and return only bool.
        /// </summary>
        bool bTestCorruptDM();
        bool bTestDeleteDM();
        #endregion
    }
}
