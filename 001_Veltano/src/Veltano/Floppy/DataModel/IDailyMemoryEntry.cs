using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// What COM clients see of DailyMemoryEntry (it has no class interface).
    /// </summary>
    [ComVisible(true), Guid("61409CB9-6691-4ECE-A9AC-166C5CE77E74"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDailyMemoryEntry
    {
        DateTime xDailyStartDate { get; set; }
        DateTime xZStartDateTime { get; set; }
        long[] laTotalVatAmount { get; set; }
        long[] laTotalVatSalesAmount { get; set; }
        long[] laDepartmentSalesCount { get; set; }
        long[] laDepartmentSalesAmount { get; set; }
        long lPlusPercentCount { get; set; }
        long lPlusPercentAmount { get; set; }
        long lMinusPercentCount { get; set; }
        long lMinusPercentAmount { get; set; }
        long lDiscountCount { get; set; }
        long lDiscountAmount { get; set; }
        long lNetSaleCount { get; set; }
        long lNetSaleAmount { get; set; }
        long lCashCount { get; set; }
        long lCashAmount { get; set; }
        long lCheckCount { get; set; }
        long lCheckAmount { get; set; }
        long lCreditCount { get; set; }
        long lCreditAmount { get; set; }
        long lReceivedOnAccountCount { get; set; }
        long lReceivedOnAccountAmount { get; set; }
        long lPaidOutCount { get; set; }
        long lPaidOutAmount { get; set; }
        long lCashInDrawerCount { get; set; }
        long lCashInDrawerAmount { get; set; }
        long lErrorCorrectionCount { get; set; }
        long lErrorCorrectionAmount { get; set; }
        long lVoidsCount { get; set; }
        long lVoidsAmount { get; set; }
        long lAllReceiptVoidsCount { get; set; }
        long lAllReceiptVoidsAmount { get; set; }
        long lAllSalesReceiptVoidCount { get; set; }
        long lAllSalesReceiptVoidAmount { get; set; }
        long lVoidInvoicesCount { get; set; }
        long lVoidInvoicesAmount { get; set; }
        long lTotalReceiptCount { get; set; }
        long lFiscalReceiptCount { get; set; }
        long lNonFiscalReceiptCount { get; set; }
        long lNonSaleCount { get; set; }
        long lReceiptNoCounter { get; set; }
        long[] laClerksCount { get; set; }
        long[] laClerksAmount { get; set; }
        long[] laForeignCurrenciesCount { get; set; }
        long[] laForeignCurrenciesTotalForeignAmount { get; set; }
        long[] laForeignCurrenciesTotalDomesticAmount { get; set; }
        long lInvoicesCount { get; set; }
        long lInvoicesAmount { get; set; }
        long lInvoicesCashCount { get; set; }
        long lInvoicesCashAmount { get; set; }
        long lInvoicesCheckCount { get; set; }
        long lInvoicesCheckAmount { get; set; }
        long lInvoicesCreditCount { get; set; }
        long lInvoicesCreditAmount { get; set; }
        long lTotal { get; set; }
        long lVat { get; set; }
        double decCumulativeTotal { get; set; }
        double decCumulativeVat { get; set; }
        long lCreditCard2Count { get; set; }
        long lCreditCard2Amount { get; set; }
        long lInvoicesCreditCard2Count { get; set; }
        long lInvoicesCreditCard2Amount { get; set; }
        long lFoodCheck_FoodCardCount { get; set; }
        long lFoodCheck_FoodCardAmount { get; set; }
        long lInvoicesFoodCheck_FoodCardCount { get; set; }
        long lInvoicesFoodCheck_FoodCardAmount { get; set; }
        long lVirtualPosCount { get; set; }
        long lVirtualPosAmount { get; set; }
        long lInvoicesVirtualPosCount { get; set; }
        long lInvoicesVirtualPosAmount { get; set; }
        long lBonusCount { get; set; }
        long lBonusAmount { get; set; }
        long lInvoicesBonusCount { get; set; }
        long lInvoicesBonusAmount { get; set; }
        long lYemekSepetiCount { get; set; }
        long lYemekSepetiAmount { get; set; }
        long lInvoicesYemekSepetiCount { get; set; }
        long lInvoicesYemekSepetiAmount { get; set; }
        long lGiftCard_GiftCheckCount { get; set; }
        long lGiftCard_GiftCheckAmount { get; set; }
        long lInvoicesGiftCard_GiftCheckCount { get; set; }
        long lInvoicesGiftCard_GiftCheckAmount { get; set; }
        long lTransfer_EFTCount { get; set; }
        long lTransfer_EFTAmount { get; set; }
        long lInvoicesTransfer_EFTCount { get; set; }
        long lInvoicesTransfer_EFTAmount { get; set; }
        long lElectronicMoney_QuickMoneyCount { get; set; }
        long lElectronicMoney_QuickMoneyAmount { get; set; }
        long lInvoicesElectronicMoney_QuickMoneyCount { get; set; }
        long lInvoicesElectronicMoney_QuickMoneyAmount { get; set; }
        long lOverdraft_TimeDeposit_OpenAccountCount { get; set; }
        long lOverdraft_TimeDeposit_OpenAccountAmount { get; set; }
        long lInvoicesOverdraft_TimeDeposit_OpenAccountCount { get; set; }
        long lInvoicesOverdraft_TimeDeposit_OpenAccountAmount { get; set; }
    }
}
