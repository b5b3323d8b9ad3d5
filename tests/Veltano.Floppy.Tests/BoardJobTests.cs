using System;
using System.Collections.Generic;
using Veltano.Floppy.DataModel;
using Xunit;

namespace Veltano.Floppy.Tests
{
    /// <summary>One test per job group, through FiscalBoardManager on the simulator.</summary>
    public class BoardJobTests : SimFixture
    {
        private static void vOk(bool prm_bResult)
        {
            Assert.True(prm_bResult, string.Format("{0} {1}", ResponseMessage.iResponseCode, ResponseMessage.strResponseDescription));
        }

        [Fact]
        public void EchoAndRestart()
        {
            vOk(xBoard.bEcho());
            vOk(xBoard.bRestart());
        }

        [Fact]
        public void EnterEachScreenMode()
        {
            vOk(xBoard.bEnterSalesScreen(1, "0000"));
            vOk(xBoard.bEnterXMode(1, "0000", "0000"));
            vOk(xBoard.bEnterZMode(1, "0000", "0000"));
            vOk(xBoard.bEnterEjScreen(1, "0000", "0000"));
            vOk(xBoard.bEnterSetMode(1, "0000", "0000"));
            vOk(xBoard.bServiceScreen("12345678901234"));
            Assert.False(xBoard.bEnterSalesScreen(1, "9999"));
            Assert.Equal(81, ResponseMessage.iResponseCode);
        }

        [Fact]
        public void SaleReceiptFromStartToEnd()
        {
            int iReceipt, iZ, iEJ; long lTotal, lReceiptTotal, lVat, lAmount, lBalance;
            vOk(xBoard.bEnterSalesScreen(1, "0000"));
            string strGuid;
            vOk(xBoard.bStartDocument(ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT, ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED, "", "", "", "", "", "", "", 0, 0, out strGuid, out iReceipt, out iZ, out iEJ));
            Assert.NotEqual(Guid.Empty, Guid.Parse(strGuid));
            vOk(xBoard.bSaleDepartment(strGuid, 1, 1000, 2000, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            Assert.Equal(2000, lReceiptTotal);
            vOk(xBoard.bSaleDepartment(strGuid, 1, 29, 1000, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            Assert.Equal(29, lTotal);
            Assert.Equal(2029, lReceiptTotal);
            vOk(xBoard.bSalePlu(strGuid, new PluEntry { iPluId = 1, decQuantityOfProduct = 1 }, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            vOk(xBoard.bAmountDiscount(strGuid, 100, out iReceipt, out iZ, out iEJ, out lReceiptTotal, out lVat));
            vOk(xBoard.bPercentDiscountOrSurcharge(strGuid, 10, out iReceipt, out iZ, out iEJ, out lAmount, out lReceiptTotal, out lVat));
            vOk(xBoard.bSubtotal(strGuid, out iReceipt, out iZ, out iEJ, out lReceiptTotal, out lVat));
            vOk(xBoard.bPayment(strGuid, ENUM_PAYMENT_TYPE.CASH, 0, 0, 0, new List<OrderEntry>(), out iReceipt, out iZ, out iEJ, out lTotal, out lVat, out lBalance));
            Assert.Equal(lReceiptTotal, lTotal);
            vOk(xBoard.bEndDocument(strGuid, 0, out iReceipt, out iZ, out iEJ));
        }

        [Fact]
        public void PaymentInPartsHandsBackTheBalanceAndCountsTheReceiptOnce()
        {
            int iReceipt, iZ, iEJ; long lTotal, lReceiptTotal, lVat, lBalance; DailyMemoryEntry xDaily;
            string strGuid;
            vOk(xBoard.bEnterSalesScreen(1, "0000"));
            vOk(xBoard.bStartDocument(ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT, ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED, "", "", "", "", "", "", "", 0, 0, out strGuid, out iReceipt, out iZ, out iEJ));
            vOk(xBoard.bSaleDepartment(strGuid, 1, 4727, 1000, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            vOk(xBoard.bPayment(strGuid, ENUM_PAYMENT_TYPE.CREDIT_CARD, 2000, 0, 0, new List<OrderEntry>(), out iReceipt, out iZ, out iEJ, out lTotal, out lVat, out lBalance));
            Assert.Equal(2727, lBalance);
            vOk(xBoard.bPayment(strGuid, ENUM_PAYMENT_TYPE.CASH, 4000, 0, 0, new List<OrderEntry>(), out iReceipt, out iZ, out iEJ, out lTotal, out lVat, out lBalance));
            Assert.Equal(-1273, lBalance);
            vOk(xBoard.bXReport(out xDaily, out iReceipt, out iZ));
            Assert.Equal(4727, xDaily.lTotal);
        }

        [Fact]
        public void CancelLineAndReceipt()
        {
            int iReceipt, iZ, iEJ; long lTotal, lReceiptTotal, lVat, lCanceled;
            string strGuid;
            vOk(xBoard.bEnterSetMode(1, "0000", "0000"));
            vOk(xBoard.bSetPLU(new PluEntry { iPluId = 7, strName = "ELMA", strBarcode = "8690000000007", iDepartmentId = 3, decUnitPrice = 4.5 }));
            vOk(xBoard.bEnterSalesScreen(1, "0000"));
            vOk(xBoard.bStartDocument(ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT, ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED, "", "", "", "", "", "", "", 0, 0, out strGuid, out iReceipt, out iZ, out iEJ));
            vOk(xBoard.bSaleDepartment(strGuid, 1, 1000, 1500, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            vOk(xBoard.bSaleDepartment(strGuid, 2, 1000, 500, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            vOk(xBoard.bCancelLastTransaction(strGuid, out iReceipt, out iZ, out iEJ, out lCanceled, out lReceiptTotal, out lVat));
            Assert.Equal(1500, lReceiptTotal);
            vOk(xBoard.bDepartmentCancel(strGuid, 1, 1500, 1000, out iReceipt, out iZ, out iEJ, out lCanceled, out lReceiptTotal, out lVat));
            Assert.Equal(0, lReceiptTotal);
            // Sold without a price, the PLU takes the one it was programmed with.
            vOk(xBoard.bSalePlu(strGuid, new PluEntry { iPluId = 7, decQuantityOfProduct = 1 }, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            Assert.Equal(450, lReceiptTotal);
            vOk(xBoard.bPluCancel(strGuid, 7, 450, 1000, out iReceipt, out iZ, out iEJ, out lCanceled, out lReceiptTotal, out lVat));
            Assert.Equal(0, lReceiptTotal);
            vOk(xBoard.bCancelReceipt(strGuid, out iReceipt, out iZ, out iEJ, out lReceiptTotal, out lVat));
        }

        [Fact]
        public void XAndZReports()
        {
            DailyMemoryEntry xDaily; int iReceipt, iZ, iZAfter;
            vOk(xBoard.bEnterXMode(1, "0000", "0000"));
            vOk(xBoard.bXReport(out xDaily, out iReceipt, out iZ));
            vOk(xBoard.bEnterZMode(1, "0000", "0000"));
            vOk(xBoard.bZReport(out xDaily, out iReceipt, out iZ));
            vOk(xBoard.bZReport(out xDaily, out iReceipt, out iZAfter));
            Assert.Equal(iZ + 1, iZAfter);
        }

        [Fact]
        public void FiscalMemoryAndEjReports()
        {
            int iZ, iReceipt, iEJ;
            FiscalMemoryEntry xFiscalMemory; List<FiscalMemoryZEntry> xZEntries; List<FiscalMemorySalesEntry> xSales;
            EjEntry xFirstSale, xLastSale, xFirstZ, xLastZ; List<EjEntry> xEjEntries;
            vOk(xBoard.bFiscalMemorySummaryReport(1, 2, DateTime.Today, DateTime.Today, out iZ, out iReceipt, out iEJ, out xFiscalMemory));
            vOk(xBoard.bFiscalMemoryReport(1, 2, DateTime.Today, DateTime.Today, out xFiscalMemory, out xZEntries));
            vOk(xBoard.bFiscalMemorySalesReport(1, out iZ, out iReceipt, out iEJ, out xSales));
            vOk(xBoard.bEnterEjScreen(1, "0000", "0000"));
            vOk(xBoard.bEjDetailReport(out xFirstSale, out xLastSale, out xFirstZ, out xLastZ));
            Assert.Equal(DateTime.Today, xLastZ.xDateTime.Date);
            vOk(xBoard.bEjZDetailReport(out xFirstSale, out xLastSale, out xEjEntries));
            Assert.Equal(DateTime.Today, xLastSale.xDateTime.Date);
            vOk(xBoard.bEjReceiptDetailReport(1, 1, null, null));
            vOk(xBoard.bEjReceiptCopy(1, 1, null));
        }

        [Fact]
        public void ProgrammingSetAndGet()
        {
            vOk(xBoard.bEnterSetMode(1, "0000", "0000"));
            vOk(xBoard.bSetDepartment(new DepartmentEntry { iDepartmentId = 3, strName = "MEYVE", iVatId = 1, decPrice = 12.5, decPriceLimitation = 100 }));
            DepartmentEntry xDepartment;
            vOk(xBoard.bGetDepartment(3, out xDepartment));
            Assert.Equal("MEYVE", xDepartment.strName);
            Assert.Equal(3, xDepartment.iDepartmentId);

            vOk(xBoard.bSetPLU(new PluEntry { iPluId = 7, strName = "ELMA", strBarcode = "8690000000007", iDepartmentId = 3, decUnitPrice = 4.5 }));
            PluEntry xPlu;
            vOk(xBoard.bGetPlu(7, "", out xPlu));

            vOk(xBoard.bSetCashier(new CashierEntry { iCashierId = 2, strCashierName = "AYSE", strCashierPassword = "1234" }));
            CashierEntry xCashier;
            vOk(xBoard.bGetCashier(2, out xCashier));
            Assert.Equal("AYSE", xCashier.strCashierName);
            Assert.Equal("1234", xCashier.strCashierPassword);

            string strValue;
            vOk(xBoard.bSetSupervisor("4321"));
            vOk(xBoard.bGetSupervisor(out strValue));
            Assert.Equal("4321", strValue);

            vOk(xBoard.bSetCurrency(new CurrencyEntry { iCurrencyId = 1, strName = "EURO", decRateOfCurrency = 35.5, strCurrencyCode = "EUR", iCurrencyNumber = 978, strSign = "E", strSignDirection = "RIGHT" }));
            CurrencyEntry xCurrency;
            vOk(xBoard.bGetCurrency(1, out xCurrency));
            Assert.Equal("EUR", xCurrency.strCurrencyCode);
            List<CurrencyEntry> xCurrencies;
            vOk(xBoard.bGetAllCurrencies(out xCurrencies));
            Assert.Equal("EUR", Assert.Single(xCurrencies).strCurrencyCode);

            vOk(xBoard.bSetVat(new VatEntry { iVatId = 2, decVatRate = 10 }));
            VatEntry xVat;
            vOk(xBoard.bGetVat(2, out xVat));
            Assert.Equal(2, xVat.iVatId);

            string[] straLines;
            vOk(xBoard.bSetRecieptHeader(new[] { "DALRE MARKET", "ANKARA", "", "", "", "", "", "", "", "" }));
            vOk(xBoard.bGetRecieptHeader(out straLines));
            vOk(xBoard.bSetRecieptFooter(new[] { "TESEKKURLER", "", "", "", "" }));
            vOk(xBoard.bGetRecieptFooter(out straLines));
            vOk(xBoard.bSetIdleMessage("HOSGELDINIZ"));
            vOk(xBoard.bGetIdleMessage(out strValue));

            int iValue, iSurcharge;
            vOk(xBoard.bSetBarcodeDefinition(1, 27));
            vOk(xBoard.bGetBarcodeDefinition(27, out iValue));
            vOk(xBoard.bSetDiscountPercentage(5));
            vOk(xBoard.bSetSurchagePercentage(8));
            vOk(xBoard.bGetDiscountAndSurchargePercentage(out iValue, out iSurcharge));
            Assert.Equal(5, iValue);
            Assert.Equal(8, iSurcharge);
            vOk(xBoard.bSetDisplayBrightness(3));
            vOk(xBoard.bGetDisplayBrightness(out iValue));
            Assert.Equal(3, iValue);
            vOk(xBoard.bSetPrinterIntensity(2));
            vOk(xBoard.bGetPrinterIntensity(out iValue));
            Assert.Equal(2, iValue);
        }

        [Fact]
        public void ServiceFunctions()
        {
            vOk(xBoard.bServiceScreen("12345678901234"));
            SoftwareVersionEntry xVersion;
            vOk(xBoard.bGetVersionInformation(out xVersion));
            List<EventLogEntry> xEvents;
            vOk(xBoard.bGetEventLogList(0, out xEvents));
            Assert.Equal(DateTime.Today, Assert.Single(xEvents).xDateTimeEventDateTime.Date);
            string strDate, strTime;
            vOk(xBoard.bGetDateTime(out strDate, out strTime));
            vOk(xBoard.bUpdateCompanyInfo("11111111111", "1111111111", "0123456789012345", "www.ornek.com.tr", "12345"));
            vOk(xBoard.bChangeToFiscalMode("AB", "12345678", 0, 0, "11111111111", "1111111111", "0123456789012345", "www.ornek.com.tr", "12345"));
        }

        [Fact]
        public void HardwareInformationAndIntegrity()
        {
            string strBrand, strModel, strBoardSerial, strMemorySerial, strEjSerial;
            vOk(xBoard.bGetHardwareInformation("PC", "POS", "1", out strBrand, out strModel, out strBoardSerial, out strMemorySerial, out strEjSerial));
            Assert.Equal("ABC12345", strModel);
            ENUM_INTEGRITY_FAILED_MODULE_NAME eFailed;
            vOk(xBoard.bCheckIntegrity(out eFailed));
            Assert.Equal(ENUM_INTEGRITY_FAILED_MODULE_NAME.NONE, eFailed);
        }
    }
}
