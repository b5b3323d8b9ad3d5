/*
 * Holds one PLU record as a mutable set of values that COM clients and .NET code fill in and read
 * back through the IPluEntry contract. Every property is a plain get/set pair over its backing
 * field, with no validation, conversion or change notification, so any value a caller assigns is
 * stored and returned unchanged, including null strings or negative amounts.
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach these members only through IPluEntry. A public member added here but not to that
    /// interface stays invisible to COM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PluEntry : IPluEntry
    {
        /// <summary>
        /// A new entry reports PLU id 1 and department id 1 rather than 0, and VAT id 0. Code
        /// building an entry must set these itself if the defaults are not meant.
        /// </summary>
        private int m_iPluId = 1;
        private string m_strName = string.Empty;
        private string m_strBarcode = string.Empty;
        private int m_iDepartmentId = 1;
        private bool m_bIsUsed = false;
        private double m_decUnitPrice = 0.0;
        private double m_decPriceLimitation = 0.0;
        private double m_decStock = 0.0;
        private double m_decQuantityOfProduct = 0.0;
        private int m_iVatID = 0;
        private double m_decVatRate = 0.0;

        [ComVisible(true)]
        public int iPluId
        {
            get { return m_iPluId; }
            set { m_iPluId = value; }
        }

        [ComVisible(true)]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        [ComVisible(true)]
        public string strBarcode
        {
            get { return m_strBarcode; }
            set { m_strBarcode = value; }
        }

        [ComVisible(true)]
        public int iDepartmentId
        {
            get { return m_iDepartmentId; }
            set { m_iDepartmentId = value; }
        }

        [ComVisible(true)]
        public bool bIsUsed
        {
            get { return m_bIsUsed; }
            set { m_bIsUsed = value; }
        }

        [ComVisible(true)]
        public double decUnitPrice
        {
            get { return m_decUnitPrice; }
            set { m_decUnitPrice = value; }
        }

        [ComVisible(true)]
        public double decPriceLimitation
        {
            get { return m_decPriceLimitation; }
            set { m_decPriceLimitation = value; }
        }

        [ComVisible(true)]
        public double decStock
        {
            get { return m_decStock; }
            set { m_decStock = value; }
        }

        [ComVisible(true)]
        public double decQuantityOfProduct
        {
            get { return m_decQuantityOfProduct; }
            set { m_decQuantityOfProduct = value; }
        }

        [ComVisible(true)]
        public int iVatID
        {
            get { return m_iVatID; }
            set { m_iVatID = value; }
        }

        [ComVisible(true)]
        public double decVatRate
        {
            get { return m_decVatRate; }
            set { m_decVatRate = value; }
        }
    }
}
