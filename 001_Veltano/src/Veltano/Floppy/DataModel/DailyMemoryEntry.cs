/*
 * Holds one day of register totals as a plain data object that COM clients can read and write: two
 * timestamps, many scalar count and amount pairs, several fixed-length arrays indexed by slot, and
 * two double accumulators. No member computes or validates anything: each getter returns its
 * stored value and each setter overwrites it. The array properties hand out the array they store,
 * so writing through an index changes the entry itself, while assigning a new array replaces the
 * stored reference with no length check. A new instance starts with zeroed numbers, zero-filled
 * arrays of set lengths and both dates at DateTime.MinValue.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel{

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers reach these
    /// members only through IDailyMemoryEntry; a property added here but not to that interface
    /// stays invisible to them.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DailyMemoryEntry: IDailyMemoryEntry
    {
        /// <summary>
        /// Holds DateTime.MinValue until it is assigned, so a caller can compare against that value
        /// to tell an unset start date from a real one.
        /// </summary>
        [ComVisible(true)]
        public DateTime xDailyStartDate
        {
            get
            {

                return m_xDailyStartDate;
            }
            set
            {
                m_xDailyStartDate = value;
            }
        }

        /// <summary>
        /// Stored separately from xDailyStartDate; nothing here keeps the two dates in any order
        /// relative to each other.
        /// </summary>
        [ComVisible(true)]
        public DateTime xZStartDateTime
        {
            get
            {

                return m_xZStartDateTime;
            }
            set
            {
                m_xZStartDateTime = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array, not a copy, so laTotalVatAmount[3] = 150 updates
        /// this entry directly. The array starts with 8 zeroed slots, but the setter accepts an
        /// array of any length or null, after which indexes 0 to 7 are no longer assured.
        /// </summary>
        [ComVisible(true)]
        public long[] laTotalVatAmount
        {
            get
            {
                return m_laTotalVatAmount;
            }
            set
            {
                m_laTotalVatAmount = value;
            }
        }

        /// <summary>
        /// Also sized 8, like laTotalVatAmount; the two arrays line up slot for slot only while
        /// callers keep their lengths equal and use the same index for the same slot.
        /// </summary>
        [ComVisible(true)]
        public long[] laTotalVatSalesAmount
        {
            get
            {
                return m_laTotalVatSalesAmount;
            }
            set
            {
                m_laTotalVatSalesAmount = value;
            }
        }

        /// <summary>
        /// Pairs by index with laDepartmentSalesAmount: slot i of each array belongs to the same
        /// department, with 200 slots (0 to 199) by default.
        /// </summary>
        [ComVisible(true)]
        public long[] laDepartmentSalesCount
        {
            get
            {
                return m_laDepartmentSalesCount;
            }
            set
            {
                m_laDepartmentSalesCount = value;
            }
        }

        /// <summary>
        /// Behaves like the other array properties; if a shorter array is assigned here, a loop
        /// bounded by laDepartmentSalesCount.Length will run past its end.
        /// </summary>
        [ComVisible(true)]
        public long[] laDepartmentSalesAmount
        {
            get
            {
                return m_laDepartmentSalesAmount;
            }
            set
            {
                m_laDepartmentSalesAmount = value;
            }
        }

        /// <summary>
        /// The scalar totals from here on are auto-properties that start at 0, mostly in Count and
        /// Amount pairs; nothing links a count to its amount, so updating only one leaves the pair
        /// inconsistent.
        /// </summary>
        [ComVisible(true)]
        public long lPlusPercentCount { get; set; }

        [ComVisible(true)]
        public long lPlusPercentAmount { get; set; }

        [ComVisible(true)]
        public long lMinusPercentCount { get; set; }

        [ComVisible(true)]
        public long lMinusPercentAmount { get; set; }

        [ComVisible(true)]
        public long lDiscountCount { get; set; }

        [ComVisible(true)]
        public long lDiscountAmount { get; set; }

        [ComVisible(true)]
        public long lNetSaleCount { get; set; }

        [ComVisible(true)]
        public long lNetSaleAmount { get; set; }

        [ComVisible(true)]
        public long lCashCount { get; set; }

        [ComVisible(true)]
        public long lCashAmount { get; set; }

        [ComVisible(true)]
        public long lCheckCount { get; set; }

        [ComVisible(true)]
        public long lCheckAmount { get; set; }

        [ComVisible(true)]
        public long lCreditCount { get; set; }

        [ComVisible(true)]
        public long lCreditAmount { get; set; }

        [ComVisible(true)]
        public long lReceivedOnAccountCount { get; set; }

        [ComVisible(true)]
        public long lReceivedOnAccountAmount { get; set; }

        [ComVisible(true)]
        public long lPaidOutCount { get; set; }

        [ComVisible(true)]
        public long lPaidOutAmount { get; set; }

        [ComVisible(true)]
        public long lCashInDrawerCount { get; set; }

        [ComVisible(true)]
        public long lCashInDrawerAmount { get; set; }

        [ComVisible(true)]
        public long lErrorCorrectionCount { get; set; }

        [ComVisible(true)]
        public long lErrorCorrectionAmount { get; set; }

        [ComVisible(true)]
        public long lVoidsCount { get; set; }

        [ComVisible(true)]
        public long lVoidsAmount { get; set; }

        [ComVisible(true)]
        public long lAllReceiptVoidsCount { get; set; }

        [ComVisible(true)]
        public long lAllReceiptVoidsAmount { get; set; }

        [ComVisible(true)]
        public long lAllSalesReceiptVoidCount { get; set; }

        [ComVisible(true)]
        public long lAllSalesReceiptVoidAmount { get; set; }

        [ComVisible(true)]
        public long lVoidInvoicesCount { get; set; }

        [ComVisible(true)]
        public long lVoidInvoicesAmount { get; set; }

        /// <summary>
        /// These receipt counters have no matching amount property, and nothing here checks that
        /// the fiscal and non-fiscal counts add up to lTotalReceiptCount.
        /// </summary>
        [ComVisible(true)]
        public long lTotalReceiptCount { get; set; }

        [ComVisible(true)]
        public long lFiscalReceiptCount { get; set; }

        [ComVisible(true)]
        public long lNonFiscalReceiptCount { get; set; }

        [ComVisible(true)]
        public long lNonSaleCount { get; set; }

        [ComVisible(true)]
        public long lReceiptNoCounter { get; set; }


        /// <summary>
        /// 100 slots by default, paired by index with laClerksAmount so that slot i of both arrays
        /// describes the same clerk.
        /// </summary>
        [ComVisible(true)]
        public long[] laClerksCount
        {
            get
            {
                return m_laClerksCount;
            }
            set
            {
                m_laClerksCount = value;
            }
        }


        [ComVisible(true)]
        public long[] laClerksAmount
        {
            get
            {
                return m_laClerksAmount;
            }
            set
            {
                m_laClerksAmount = value;
            }
        }

        /// <summary>
        /// The three foreign currency arrays share 9 default slots, and index i in each refers to
        /// the same currency. The foreign and domestic totals are stored as separate longs, and no
        /// conversion between them happens in this class.
        /// </summary>
        [ComVisible(true)]
        public long[] laForeignCurrenciesCount
        {
            get
            {
                return m_laForeignCurrenciesCount;
            }
            set
            {
                m_laForeignCurrenciesCount = value;
            }
        }

        [ComVisible(true)]
        public long[] laForeignCurrenciesTotalForeignAmount
        {
            get
            {
                return m_laForeignCurrenciesTotalForeignAmount;
            }
            set
            {
                m_laForeignCurrenciesTotalForeignAmount = value;
            }
        }

        [ComVisible(true)]
        public long[] laForeignCurrenciesTotalDomesticAmount
        {
            get
            {
                return m_laForeignCurrenciesTotalDomesticAmount;
            }
            set
            {
                m_laForeignCurrenciesTotalDomesticAmount = value;
            }
        }

        [ComVisible(true)]
        public long lInvoicesCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesCashCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesCashAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesCheckCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesCheckAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesCreditCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesCreditAmount { get; set; }

        /// <summary>
        /// Backed by an explicit field instead of an auto-property, but it reads and writes in the
        /// same plain way; it is not derived from lNetSaleAmount or from the VAT arrays.
        /// </summary>
        [ComVisible(true)]
        public long lTotal
        {
            get
            {
                return m_lTotal;
            }
            set
            {
                m_lTotal = value;
            }
        }

        [ComVisible(true)]
        public long lVat
        {
            get
            {
                return m_lVat;
            }
            set
            {
                m_lVat = value;
            }
        }

        /// <summary>
        /// Unlike the long totals, the cumulative values are doubles. Integer sums above 2^53 may
        /// lose exactness, and comparing them with the long fields needs a conversion.
        /// </summary>
        [ComVisible(true)]
        public double decCumulativeTotal
        {
            get
            {
                return m_decCumulativeTotal;
            }
            set
            {
                m_decCumulativeTotal = value;
            }
        }

        [ComVisible(true)]
        public double decCumulativeVat
        {
            get
            {
                return m_decCumulativeVat;
            }
            set
            {
                m_decCumulativeVat = value;
            }
        }
        /// <summary>
        /// Each payment type from here on has four auto-properties: a count and an amount for the
        /// type itself, plus a separate Invoices-prefixed count and amount. All four start at 0 and
        /// are set independently.
        /// </summary>
        [ComVisible(true)]
        public long lCreditCard2Count { get; set; }

        [ComVisible(true)]
        public long lCreditCard2Amount { get; set; }

        [ComVisible(true)]
        public long lInvoicesCreditCard2Count { get; set; }

        [ComVisible(true)]
        public long lInvoicesCreditCard2Amount { get; set; }

        [ComVisible(true)]
        public long lFoodCheck_FoodCardCount { get; set; }

        [ComVisible(true)]
        public long lFoodCheck_FoodCardAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesFoodCheck_FoodCardCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesFoodCheck_FoodCardAmount { get; set; }

        [ComVisible(true)]
        public long lVirtualPosCount { get; set; }

        [ComVisible(true)]
        public long lVirtualPosAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesVirtualPosCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesVirtualPosAmount { get; set; }

        [ComVisible(true)]
        public long lBonusCount { get; set; }

        [ComVisible(true)]
        public long lBonusAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesBonusCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesBonusAmount { get; set; }

        [ComVisible(true)]
        public long lYemekSepetiCount { get; set; }

        [ComVisible(true)]
        public long lYemekSepetiAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesYemekSepetiCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesYemekSepetiAmount { get; set; }

        [ComVisible(true)]
        public long lGiftCard_GiftCheckCount { get; set; }

        [ComVisible(true)]
        public long lGiftCard_GiftCheckAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesGiftCard_GiftCheckCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesGiftCard_GiftCheckAmount { get; set; }

        [ComVisible(true)]
        public long lTransfer_EFTCount { get; set; }

        [ComVisible(true)]
        public long lTransfer_EFTAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesTransfer_EFTCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesTransfer_EFTAmount { get; set; }

        [ComVisible(true)]
        public long lElectronicMoney_QuickMoneyCount { get; set; }

        [ComVisible(true)]
        public long lElectronicMoney_QuickMoneyAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesElectronicMoney_QuickMoneyCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesElectronicMoney_QuickMoneyAmount { get; set; }

        [ComVisible(true)]
        public long lOverdraft_TimeDeposit_OpenAccountCount { get; set; }

        [ComVisible(true)]
        public long lOverdraft_TimeDeposit_OpenAccountAmount { get; set; }

        [ComVisible(true)]
        public long lInvoicesOverdraft_TimeDeposit_OpenAccountCount { get; set; }

        [ComVisible(true)]
        public long lInvoicesOverdraft_TimeDeposit_OpenAccountAmount { get; set; }
        //
        // Private member variables.
        //
        private DateTime m_xDailyStartDate=DateTime.MinValue;
        private DateTime m_xZStartDateTime = DateTime.MinValue;
        /// <summary>
        /// The initializers below fix the default slot ranges: 8 VAT slots, 200 departments, 100
        /// clerks and 9 currencies. Every instance gets its own arrays, so two entries share
        /// storage only if a caller assigns the same array to both.
        /// </summary>
        private long[] m_laTotalVatAmount = new long[8];
        private long[] m_laTotalVatSalesAmount = new long[8];
        /// <summary>
        /// lTotal and lVat start at 0 like the auto-properties; they are plain fields only because
        /// their properties are written out by hand.
        /// </summary>
        private long m_lTotal = 0;
        private long m_lVat = 0;
        /// <summary>
        /// The integer literal 0 converts to 0.0, so both cumulative doubles start exactly at zero.
        /// </summary>
        private double m_decCumulativeTotal = 0;
        private double m_decCumulativeVat = 0;
        private long[] m_laDepartmentSalesCount = new long[200];
        private long[] m_laDepartmentSalesAmount = new long[200];
        private long[] m_laClerksCount = new long[100];
        private long[] m_laClerksAmount = new long[100];
        private long[] m_laForeignCurrenciesCount = new long[9];
        private long[] m_laForeignCurrenciesTotalForeignAmount = new long[9];
        private long[] m_laForeignCurrenciesTotalDomesticAmount = new long[9];


        //
        // Constructors
        //

        public DailyMemoryEntry()
        {
        }
    }
}
