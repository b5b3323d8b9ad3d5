/*
 * Holds one POS end-of-day entry: an acquirer id, merchant and terminal ids, an internal error
 * code, a transaction count kept as text, and a total price. Each value is exposed to COM clients
 * and to .NET code through a get/set property that only stores or returns its backing field, with
 * no checking or conversion.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM callers reach
    /// these members through IPosEndOfDayInformationEntry.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class PosEndOfDayInformationEntry : IPosEndOfDayInformationEntry
    {
        // Private member
        private int m_iAcquirerId = 0;
        /// <summary>
        /// Strings start empty rather than null, although the setters will store a null if one is
        /// passed.
        /// </summary>
        private string m_strMerchantId = string.Empty;
        private string m_strTerminalId = string.Empty;
        private byte m_byteInternalErrorCode = 0;
        /// <summary>
        /// The transaction count is held as text, so callers must parse it before doing arithmetic.
        /// </summary>
        private string m_strNumberOfTransaction = string.Empty;
        private decimal m_dTotalPrice = new decimal(0);

        /// <summary>
        /// A public parameterless constructor lets COM create instances, and every field keeps the
        /// default given above.
        /// </summary>
        public PosEndOfDayInformationEntry()
        {
        }

        [ComVisible(true)]
        public int iAcquirerId
        {
            //Get member
            get
            {
                return m_iAcquirerId;
            }
            //Set member
            set
            {
                m_iAcquirerId = (int)(value);
            }
        }

        [ComVisible(true)]
        public string strMerchantId
        {
            //Get member
            get
            {
                return m_strMerchantId;
            }
            //Set member
            set
            {
                m_strMerchantId = value;
            }
        }
        [ComVisible(true)]
        public string strTerminalId
        {
            //Get member
            get
            {
                return m_strTerminalId;
            }
            //Set member
            set
            {
                m_strTerminalId = value;
            }
        }

        [ComVisible(true)]
        public byte byteInternalErrorCode
        {
            //Get member
            get
            {
                return m_byteInternalErrorCode;
            }
            //Set member
            set
            {
                m_byteInternalErrorCode = value;
            }
        }

        [ComVisible(true)]
        public string strNumberOfTransaction
        {
            //Get member
            get
            {
                return m_strNumberOfTransaction;
            }
            //Set member
            set
            {
                m_strNumberOfTransaction = value;
            }
        }

        [ComVisible(true)]
        public decimal dTotalPrice
        {
            //Get member
            get
            {
                return m_dTotalPrice;
            }
            //Set member
            set
            {
                m_dTotalPrice = value;
            }
        } 
    }
}
