/*
 * Data types for fiscal memory readouts. FiscalMemoryEntry is exposed to COM through the dual
 * IFiscalMemoryEntry interface and holds Z, receipt and EJ numbers with revolving, first-Z, end-Z
 * and cumulative totals and VAT as doubles. FiscalMemoryZEntry holds one Z entry with decimal
 * totals and rewrites a compact six-digit date string into slash-separated text when that string
 * is set. FiscalFreeLineInfoEntry pairs a line number with its text. Apart from that date
 * conversion, which throws on malformed text, no setter checks its input.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// Every getter marshals its result as either a 4-byte integer or an 8-byte double. Amounts are
    /// doubles here, while FiscalMemoryZEntry below keeps its totals as decimal.
    /// </summary>
    [ComVisible(true), Guid("1B973E32-5625-43ce-9FFB-72E0440D9B2F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFiscalMemoryEntry
    {
        int iZNo
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        int iReceiptNo
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        int iEJNo
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        double decRevolvingTotalAmount
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decRevolvingVat
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        int iRevolvingSalesReceiptCount
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        double decFirstZTotal
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decFirstZVat
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decEndZTotal
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decEndZVat
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decTotalAmount
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decTotalVat
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decCumulativeTotalAmount
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decCumulativeTotalVat
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
    };

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class FiscalMemoryEntry : IFiscalMemoryEntry
    {
        /// <summary>
        /// These are the backing fields for the four properties that are not part of
        /// IFiscalMemoryEntry. They start at zero and at DateTime.MinValue.
        /// </summary>
        private long m_lDailySalesTotal = 0;
        private long m_lDailySalesTax = 0;
        private int m_iEjSequenceNumber = 0;
        private DateTime m_xDateTime = System.DateTime.MinValue;

        /// <summary>
        /// These are auto-properties with compiler-made backing fields, and all of them start at
        /// zero.
        /// </summary>
        [ComVisible(true)]
        public int iZNo { get; set; }

        [ComVisible(true)]
        public int iReceiptNo { get; set; }

        [ComVisible(true)]
        public int iEJNo { get; set; }

        [ComVisible(true)]
        public double decRevolvingTotalAmount { get; set; }

        [ComVisible(true)]
        public double decRevolvingVat { get; set; }

        [ComVisible(true)]
        public int iRevolvingSalesReceiptCount { get; set; }

        [ComVisible(true)]
        public double decFirstZTotal { get; set; }

        [ComVisible(true)]
        public double decFirstZVat { get; set; }

        [ComVisible(true)]
        public double decEndZTotal { get; set; }

        [ComVisible(true)]
        public double decEndZVat { get; set; }

        [ComVisible(true)]
        public double decTotalAmount { get; set; }

        [ComVisible(true)]
        public double decTotalVat { get; set; }

        [ComVisible(true)]
        public double decCumulativeTotalAmount { get; set; }

        [ComVisible(true)]
        public double decCumulativeTotalVat { get; set; }

        /// <summary>
        /// This property and the next three are outside IFiscalMemoryEntry. Because of
        /// ClassInterfaceType.None, COM clients that bind through that interface do not see them,
        /// while .NET callers use them directly. The daily figures are long integers, unlike the
        /// double amounts above.
        /// </summary>
        [ComVisible(true)]
        public long lDailySalesTotal
        {
            get { return m_lDailySalesTotal; }
            set { m_lDailySalesTotal = value; }
        }

        [ComVisible(true)]
        public long lDailySalesTax
        {
            get { return m_lDailySalesTax; }
            set { m_lDailySalesTax = value; }
        }

        [ComVisible(true)]
        public int iEjSequenceNumber
        {
            get { return m_iEjSequenceNumber; }
            set { m_iEjSequenceNumber = value; }
        }

        [ComVisible(true)]
        public DateTime xDateTime
        {
            get { return m_xDateTime; }
            set { m_xDateTime = value; }
        }
    };

    public class FiscalMemoryZEntry
    {
        /// <summary>
        /// These private auto-properties serve as backing storage. The date text stays null until
        /// strZDate is set, and the numbers start at zero.
        /// </summary>
        private String m_strDateTimeZDate { get; set; }
        private int m_iZNumber { get; set; }
        private int m_iEjNo { get; set; }

        private decimal m_decZTotal { get; set; }
        private decimal m_decZVat { get; set; }
        private int m_iSalesReceiptCount { get; set; }

        public int iZNumber
        {
            get
            {
                return m_iZNumber;
            } 

            set 
            {
                m_iZNumber = value;
            }
        }

        public int iEjNo 
        {
            get
            {
                return m_iEjNo;
            }

            set
            {
                m_iEjNo = value;
            }    
        }

        /// <summary>
        /// The Z totals use decimal, so they hold exact decimal amounts rather than the binary
        /// doubles of FiscalMemoryEntry.
        /// </summary>
        public decimal decZTotal
        {
            get
            {
                return m_decZTotal;
            }

            set
            {
                m_decZTotal = value;
            }
        }

        public decimal decZVat
        {
            get
            {
                return m_decZVat;
            }

            set
            {
                m_decZVat = value;
            }
        }

        public String strZDate
        {
            get
            {
                return m_strDateTimeZDate;
            }

            set
            {
                // Splits the first six characters into three two-digit numbers and adds 2000 to
                // the first. It prints them in reverse order with two-digit padding and a
                // four-digit final field, so input AABBCC becomes CC/BB/20AA. Null or text shorter
                // than six characters makes Substring throw, a non-digit pair makes
                // Convert.ToInt32 throw, and characters after the sixth are ignored. The getter
                // returns this reformatted text, which the setter would not accept again.
                m_strDateTimeZDate = String.Format("{2:00}/{1:00}/{0:0000}", 2000 + Convert.ToInt32(value.Substring(0, 2)), Convert.ToInt32(value.Substring(2, 2)), Convert.ToInt32(value.Substring(4, 2)));
            }
        }

        public int iSalesReceiptCount
        {
            get
            {
                return m_iSalesReceiptCount;
            }

            set
            {
                m_iSalesReceiptCount = value;
            }    
        }
    }

    public class FiscalFreeLineInfoEntry
    {
        /// <summary>
        /// The line number starts at 0 and the content as an empty string; the setters store any
        /// value, including null text.
        /// </summary>
        private int iLineNumberInfo = 0;
        private String strLineContentInfo = String.Empty;

        [ComVisible(true)]
        public int iLineNumber
        {
            get
            {
                return iLineNumberInfo;
            }
            set
            {
                iLineNumberInfo = value;
            }
        }

        [ComVisible(true)]
        public String strLineContent
        {
            get
            {
                return strLineContentInfo;
            }
            set
            {
                strLineContentInfo = value;
            }
        }
    }
    
}
