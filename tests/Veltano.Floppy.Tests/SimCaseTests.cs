using System;
using System.Collections.Generic;
using System.Linq;
using Veltano.FiscalBoard;
using Veltano.Floppy.DataModel;
using Xunit;

namespace Veltano.Floppy.Tests
{
    /// <summary>Non-sale documents, bulk programming, the bank POS, Z read-back, settings and hardware jobs, and the error paths FiscalBoardManager checks for them.</summary>
    public class SimCaseTests : SimFixture
    {
        private static void vOk(bool prm_bResult)
        {
            Assert.True(prm_bResult, string.Format("{0} {1}", ResponseMessage.iResponseCode, ResponseMessage.strResponseDescription));
        }

        private static void vRefused(bool prm_bResult, int prm_iBoardCode)
        {
            Assert.False(prm_bResult);
            Assert.Equal(prm_iBoardCode, ResponseMessage.iResponseCode);
        }

        private string strOpenReceipt()
        {
            int iReceipt, iZ, iEJ; string strGuid;
            vOk(xBoard.bEnterSalesScreen(1, "0000"));
            vOk(xBoard.bStartDocument(ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT, ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED, "", "", "", "", "", "", "", 0, 0, out strGuid, out iReceipt, out iZ, out iEJ));
            return strGuid;
        }

        [Fact]
        public void NonSaleDocumentsMoveTheDrawerTotalsTheXReportShows()
        {
            int iZ, iReceipt, iEJ; DailyMemoryEntry xDaily;
            vOk(xBoard.bReceivedOnAccount(100));
            vOk(xBoard.bInvoiceCollection("AB", 123, 25, DateTime.Today, out iZ, out iReceipt, out iEJ));
            vOk(xBoard.bPaidOut(35.5));
            vOk(xBoard.bOpenCashDrawer());
            vOk(xBoard.bPrintedInvoice("", new byte[] { 1, 2 }));
            vOk(xBoard.bXReport(out xDaily, out iReceipt, out iZ));
            Assert.Equal(10000 + 2500 - 3550, xDaily.lCashInDrawerAmount);

            // More than the drawer holds is refused and leaves it as it was.
            vRefused(xBoard.bPaidOut(1000), 12);
            vOk(xBoard.bXReport(out xDaily, out iReceipt, out iZ));
            Assert.Equal(8950, xDaily.lCashInDrawerAmount);
        }

        [Fact]
        public void DocumentChangeGiftBatchSaleAndRemoteEnd()
        {
            int iReceipt, iZ, iEJ; long lTotal, lReceiptTotal, lVat; double decTotal, decVat;
            List<ResponseMessageEntry> xItemResults; List<DocumentEntry> xDocuments;

            // Changing the type needs an open document.
            vRefused(xBoard.bChangeDocumentType(ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT, ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED, "", "", "", "", "G1", out iReceipt, out iZ, out iEJ), 12);

            string strGuid = strOpenReceipt();
            vOk(xBoard.bSaleDepartment(strGuid, 1, 1000, 1000, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            vOk(xBoard.bGiveGiftDepartment(strGuid, 1, 1, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            Assert.Equal(0, lTotal);
            Assert.Equal(1000, lReceiptTotal);

            List<SoldItemEntry> xItems = new List<SoldItemEntry>
            {
                new SoldItemEntry { iPluId = 1, strName = "ELMA", strBarcode = "8690000000007", iDepartmentId = 1, decUnitPrice = 2.5, decQuantityOfProduct = 2, decVatRate = 10 },
                new SoldItemEntry { iPluId = 2, strName = "ARMUT", strBarcode = "8690000000014", iDepartmentId = 1, decUnitPrice = 9, decPriceLimitation = 5, decQuantityOfProduct = 1, decVatRate = 10 },
            };
            vOk(xBoard.bSaleBatchItems(strGuid, xItems, 0, 0, out iReceipt, out iZ, out iEJ, out decTotal, out decVat, out xItemResults));
            Assert.Equal(1000 + 500, decTotal);
            Assert.Equal(new[] { 0, 12 }, xItemResults.OrderBy(x => x.iMessageIndex).Select(x => x.iResponseCode));

            vOk(xBoard.bChangeDocumentType(ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT, ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED, "", "", "", "", strGuid, out iReceipt, out iZ, out iEJ));
            vOk(xBoard.bGetAllOpenDocuments(out xDocuments));
            Assert.Equal((int)ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT, Assert.Single(xDocuments).iDocumentType);

            vOk(xBoard.bRemoteEndDocument(strGuid, 1, "AB12345678", out iReceipt, out iZ, out iEJ));
            vOk(xBoard.bGetAllOpenDocuments(out xDocuments));
            Assert.Empty(xDocuments);
        }

        [Fact]
        public void BulkProgrammingSetThenGet()
        {
            List<ResponseMessageEntry> xResults; List<DepartmentEntry> xDepartments; List<VatEntry> xVats; List<CurrencyEntry> xCurrencies; List<PluEntry> xPlus;
            int iZ, iReceipt, iEJ;
            vOk(xBoard.bSetAllVats(new List<VatEntry> { new VatEntry { iVatId = 1, decVatRate = 1 }, new VatEntry { iVatId = 3, decVatRate = 18 } }));
            vOk(xBoard.bSetAllDepartments(new List<DepartmentEntry>
            {
                new DepartmentEntry { iDepartmentId = 0, strName = "GIDA", iVatId = 1, decPrice = 12.5, decPriceLimitation = 100 },
                new DepartmentEntry { iDepartmentId = 4, strName = "TEKSTIL", iVatId = 3, decPrice = 40, decPriceLimitation = 500 },
            }));
            vOk(xBoard.bSetAllCurrencies(new List<CurrencyEntry> { new CurrencyEntry { iCurrencyId = 2, strName = "DOLAR", decRateOfCurrency = 32.5, strCurrencyCode = "USD", iCurrencyNumber = 840, strSign = "$", strSignDirection = "LEFT" } }));
            vOk(xBoard.bSetBatchPLU(new List<PluEntry>
            {
                new PluEntry { iPluId = 3, strName = "SUT", strBarcode = "8690000000021", iDepartmentId = 4, decUnitPrice = 7.5, decStock = 2 },
                new PluEntry { iPluId = 11, strName = "PEYNIR", strBarcode = "8690000000038", iDepartmentId = 0, decUnitPrice = 50 },
            }, out xResults));
            // The simulated board holds PLUs 1 to 10 only.
            Assert.Equal(2, xResults.Count);
            Assert.NotEqual(xResults[0].strResponseMessage, xResults[1].strResponseMessage);
            vOk(xBoard.bSetPrintSoldItemsBarcode(true));
            vOk(xBoard.bSetPrintReceiptBarcode(false));

            vOk(xBoard.bGetAllVats(out xVats));
            Assert.Equal(new[] { 1.0, 18.0 }, xVats.Select(x => x.decVatRate));
            vOk(xBoard.bGetAllDepartments(out xDepartments));
            DepartmentEntry xTextile = xDepartments.Single(x => x.iDepartmentId == 4);
            Assert.Equal("TEKSTIL", xTextile.strName);
            Assert.Equal(40, xTextile.decPrice);
            Assert.Equal(18, xTextile.iVatRate);
            Assert.Equal(12.5, xDepartments.Single(x => x.iDepartmentId == 0).decPrice);
            vOk(xBoard.bGetAllCurrencies(out xCurrencies));
            CurrencyEntry xDollar = Assert.Single(xCurrencies);
            Assert.Equal("DOLAR", xDollar.strName);
            Assert.Equal(32.5, xDollar.decRateOfCurrency);
            Assert.Equal(840, xDollar.iCurrencyNumber);

            vOk(xBoard.bXPluReport(1, 10, 0, out iZ, out iReceipt, out iEJ, out xPlus));
            PluEntry xMilk = Assert.Single(xPlus);
            Assert.Equal(3, xMilk.iPluId);
            Assert.Equal("SUT", xMilk.strName);
            Assert.Equal(4, xMilk.iDepartmentId);
            Assert.Equal(7.5, xMilk.decUnitPrice);
            Assert.Equal(18, xMilk.decVatRate);
        }

        [Fact]
        public void BankPosPaymentThenStatusAndEndOfDay()
        {
            byte byteError; int iZ, iReceipt, iEJ; long lTotal, lReceiptTotal, lVat;
            PosResponseMessageEntry xPayment, xCancel, xQuery;
            vOk(xBoard.bBankQueryOfInformation(1, 1, 2500, new List<PosBankPointInformationEntry>(), new List<PosInformationOfDiscountEntry>(), out xQuery));
            vOk(xBoard.bExecutePosConfiguration("01", 12, 2, new List<PosInformationOfConnectionPOSEntry>(), out byteError, out iZ, out iReceipt, out iEJ));
            vOk(xBoard.bStartMaintance(1, 12, out iZ, out iReceipt, out iEJ));
            vRefused(xBoard.bStartMaintance(1, 99, out iZ, out iReceipt, out iEJ), 12);
            vOk(xBoard.bBankQueryOfInformation(1, 1, 2500, new List<PosBankPointInformationEntry>(), new List<PosInformationOfDiscountEntry>(), out xQuery));
            Assert.Equal(12, xQuery.iAcquirerID);

            string strGuid = strOpenReceipt();
            vOk(xBoard.bSaleDepartment(strGuid, 1, 4000, 1000, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            vOk(xBoard.bPaymentRequest(iZ, iReceipt, iEJ, 2500, 1, 12, 7, "", "REF1", DateTime.Now, "M1", "T1", 2, 3, 949, 0, 0, out xPayment));
            Assert.Equal(2500, xPayment.lTotalPrice);
            Assert.Equal(12, xPayment.iAcquirerID);
            Assert.Equal("M1", xPayment.strMerchantID);
            Assert.Equal(string.Format("{0:000000}", xPayment.iStanNo), xPayment.strAuthorizationCode);

            int iReceiptStatus, iZStatus, iEJStatus, iIssuer, iAcquirer, iInstallments, iBatch, iStan, iDiscount;
            double decTotal, decVat, decBalance; string strCard, strApproval, strReference, strArcode, strError;
            vOk(xBoard.bCreditPaymentStatus(strGuid, out iReceiptStatus, out iZStatus, out iEJStatus, out decTotal, out decVat, out decBalance, out strCard, out iIssuer, out iAcquirer,
                out strApproval, out iInstallments, out iBatch, out iStan, out strReference, out strArcode, out strError, out iDiscount));
            Assert.Equal(4000, decTotal);
            Assert.Equal(1500, decBalance);
            Assert.Equal(12, iAcquirer);
            Assert.Equal(3, iInstallments);
            Assert.Equal("REF1", strReference);
            Assert.Equal(iStan, int.Parse(strApproval));
            List<PosBankPointInformationEntry> xPoints; string strPosError;
            vOk(xBoard.bPosGetResponseMessage(out decTotal, out decVat, out decBalance, out strCard, out iIssuer, out iAcquirer, out strApproval, out iInstallments,
                out iBatch, out iStan, out strReference, out strArcode, out strError, out iDiscount, out xPoints));
            Assert.Equal(1500, decBalance);
            Assert.Equal(iStan, int.Parse(strApproval));
            vOk(xBoard.bPosOtherTransactionsMessage(out strPosError, out iZStatus, out iReceiptStatus, out iEJStatus));

            // A second sale voided by its batch and STAN; a void naming no transaction is refused.
            PosResponseMessageEntry xSecond;
            vOk(xBoard.bPaymentRequest(iZ, iReceipt, iEJ, 1000, 1, 12, 7, "", "REF2", DateTime.Now, "M1", "T1", 2, 1, 949, 0, 0, out xSecond));
            vOk(xBoard.bPaymentRequest(0, 0, 0, 0, 48, 12, 0, "", "", DateTime.Now, "", "", 0, 0, 0, xSecond.iBatchNo, xSecond.iStanNo, out xCancel));
            vRefused(xBoard.bPaymentRequest(0, 0, 0, 0, 48, 12, 0, "", "", DateTime.Now, "", "", 0, 0, 0, xSecond.iBatchNo, 999, out xCancel), 12);

            List<PosBankApplicationNameEntry> xBanks;
            vOk(xBoard.bPosListOfBanks(out xBanks));
            Assert.Equal("M1", Assert.Single(xBanks).strMerchantID);

            List<PosEndOfDayInformationEntry> xEndOfDay;
            vOk(xBoard.bStartEndofDay(12, out xEndOfDay, out iZ, out iReceipt, out iEJ));
            PosEndOfDayInformationEntry xBank = Assert.Single(xEndOfDay);
            Assert.Equal("1", xBank.strNumberOfTransaction);
            Assert.Equal(2500m, xBank.dTotalPrice);
            vOk(xBoard.bStartEndofDay(12, out xEndOfDay, out iZ, out iReceipt, out iEJ));
            Assert.Equal("0", Assert.Single(xEndOfDay).strNumberOfTransaction);

            vOk(xBoard.bPaymentRequest(iZ, iReceipt, iEJ, 100, 1, 12, 7, "", "REF3", DateTime.Now, "M1", "T1", 2, 1, 949, 0, 0, out xPayment));
            Assert.Equal(xSecond.iBatchNo + 2, xPayment.iBatchNo); // two ends of day
        }

        [Fact]
        public void ZReportReadBackAndMonthlyReport()
        {
            int iReceipt, iZ, iEJ; long lTotal, lReceiptTotal, lVat, lBalance; DailyMemoryEntry xClosed, xRead; int iClosedZ;
            string strGuid = strOpenReceipt();
            vOk(xBoard.bSaleDepartment(strGuid, 1, 1200, 1000, out iReceipt, out iZ, out iEJ, out lTotal, out lReceiptTotal, out lVat));
            vOk(xBoard.bPayment(strGuid, ENUM_PAYMENT_TYPE.CASH, 0, 0, 0, new List<OrderEntry>(), out iReceipt, out iZ, out iEJ, out lTotal, out lVat, out lBalance));
            vOk(xBoard.bEndDocument(strGuid, 0, out iReceipt, out iZ, out iEJ));
            vOk(xBoard.bEnterZMode(1, "0000", "0000"));
            vOk(xBoard.bZReport(out xClosed, out iReceipt, out iClosedZ));

            vOk(xBoard.bGetZReport(iClosedZ, out xRead, out iReceipt, out iZ));
            Assert.Equal(iClosedZ, iZ);
            Assert.Equal(1200, xRead.lTotal);
            Assert.Equal(xClosed.lVat, xRead.lVat);
            Assert.Equal(DateTime.Today, xRead.xDailyStartDate);
            vRefused(xBoard.bGetZReport(iClosedZ + 1, out xRead, out iReceipt, out iZ), 12);

            FiscalMemoryEntry xMonth; List<FiscalMemoryZEntry> xZs;
            vOk(xBoard.bMonthlyFiscalMemoryReport(DateTime.Today.Month, DateTime.Today.Year, out xMonth, out xZs));
            Assert.Equal(12.0, xMonth.decTotalAmount);
            Assert.Equal(iClosedZ, Assert.Single(xZs).iZNumber);
            vOk(xBoard.bMonthlyFiscalMemoryReport(DateTime.Today.AddMonths(-1).Month, DateTime.Today.AddMonths(-1).Year, out xMonth, out xZs));
            Assert.Empty(xZs);
        }

        [Fact]
        public void HardwareTests()
        {
            HardwareTestEntry xTest; bool bMesh, bTamper;
            vOk(xBoard.bGetHardwareTest(out xTest));
            Assert.True(xTest.bFlashStatus && xTest.bMeshStatus && xTest.bTamperStatus);
            vOk(xBoard.bPrinterTest());
            vOk(xBoard.bTamperSwitch(out bMesh, out bTamper));
            Assert.False(bMesh);
            Assert.False(bTamper);
            vOk(xBoard.bTestCorruptDM());
            vOk(xBoard.bTestDeleteDM());
            vOk(xBoard.bSwitchNoMode());
            ENUM_SCREEN eScreen;
            vOk(xBoard.bGetScreen(out eScreen));
            Assert.Equal(ENUM_SCREEN.NONE, eScreen);
        }

        [Fact]
        public void SettingsAndServiceReadBack()
        {
            vOk(xBoard.bServiceScreen("12345678901234"));
            vOk(xBoard.bSetTsmConnection(new TsmConnectionEntry { strFirstIp = "127000000001", strFirstIpGmpPort = "8888" }));
            TsmConnectionEntry xTsm;
            vOk(xBoard.bGetTsmConnection(out xTsm));
            Assert.Equal("127000000001", xTsm.strFirstIp);
            Assert.Equal("8888", xTsm.strFirstIpGmpPort);
            string strApn, strUser, strPassword;
            vOk(xBoard.bSetApn("internet", "kullanici", "1234"));
            vOk(xBoard.bGetApn(out strApn, out strUser, out strPassword));
            Assert.Equal(new[] { "internet", "kullanici", "1234" }, new[] { strApn, strUser, strPassword });

            int iMode;
            vOk(xBoard.bGetCashRegisterFiscalMode(out iMode));
            Assert.Equal((int)ENUM_ECR_MODE.FACTORY_MODE, iMode);
            vOk(xBoard.bChangeToTrainingMode("AB", "12345678"));
            vOk(xBoard.bGetCashRegisterFiscalMode(out iMode));
            Assert.Equal((int)ENUM_ECR_MODE.TRAINING_MODE, iMode);

            double decLimit;
            vOk(xBoard.bSetReceiptLimit(1000));
            vOk(xBoard.bGetReceiptLimit(out decLimit));
            Assert.Equal(1000, decLimit);
            string strDate, strTime;
            vOk(xBoard.bUpdateDateTime("270101", "101500"));
            vOk(xBoard.bGetDateTime(out strDate, out strTime));
            Assert.Equal(new[] { "270101", "101500" }, new[] { strDate, strTime });

            int iEJNo, iCount, iInfo, iWarning, iHigh, iUrgent;
            vOk(xBoard.bGetEJNo(out iEJNo));
            vOk(xBoard.bGetSummaryEventLogList(out iCount, out iInfo, out iWarning, out iHigh, out iUrgent));
            vOk(xBoard.bCashRegisterActive());
            vOk(xBoard.bAuthorizedAccess());
            vOk(xBoard.bEjPeriodicReceiptCopy(0, 0, 0, 0, DateTime.Today, DateTime.Today));
            vRefused(xBoard.bEjPeriodicReceiptCopy(0, 0, 0, 0, null, null), 12);
        }

        [Fact]
        public void ManagerWithoutAValidKeySendsNothing()
        {
            FiscalBoardManager xLocked = new FiscalBoardManager("not-a-key");
            List<DepartmentEntry> xDepartments; PosResponseMessageEntry xPayment; DailyMemoryEntry xDaily; int iReceipt, iZ;
            Assert.False(xLocked.bPaidOut(1));
            Assert.False(xLocked.bGetAllDepartments(out xDepartments));
            Assert.False(xLocked.bPaymentRequest(0, 0, 0, 1, 1, 1, 0, "", "", DateTime.Now, "", "", 0, 0, 0, 0, 0, out xPayment));
            Assert.False(xLocked.bGetZReport(0, out xDaily, out iReceipt, out iZ));
        }
    }
}
