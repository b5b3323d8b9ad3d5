/*
 * Represents one sold line item for COM callers through ISoldItemEntry: PLU and department ids,
 * name and barcode, a unit price with a price limitation, quantity, VAT rate, discount and
 * surcharge amounts, and a status enum. Every property is a plain get/set over its field. None
 * derives one amount from another, so totals, discount arithmetic and VAT are not worked out here.
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SoldItemEntry : ISoldItemEntry
    {
        /// <summary>
        /// As in PluEntry, the PLU and department ids start at 1; this type holds a VAT rate but no
        /// VAT id.
        /// </summary>
        private int m_iPluId = 1;
        private string m_strName = string.Empty;
        private string m_strBarcode = string.Empty;
        private int m_iDepartmentId = 1;
        private double m_decUnitPrice = 0.0;
        private double m_decPriceLimitation = 0.0;
        private double m_decQuantityOfProduct = 0.0;
        private double m_decVatRate = 0.0;
        /// <summary>
        /// The fixed discount amount, the percent value and the two percent-based amounts are
        /// stored side by side. Setting decPercentDiscountSurcharge changes neither
        /// decPercentDiscountAmount nor decPercentSurchargeAmount, so a caller that sets one must
        /// keep the related amounts consistent itself.
        /// </summary>
        private double m_decDiscountAmount = 0.0;
        private double m_decPercentDiscountSurcharge = 0.0;
        private double m_decPercentDiscountAmount = 0.0;
        private double m_decPercentSurchargeAmount = 0.0;
        /// <summary>
        /// A new item starts in ORDER status. Other ENUM_SOLDITEM_STATUS values are reached only by
        /// assigning xSoldItemStatus.
        /// </summary>
        private ENUM_SOLDITEM_STATUS m_xSoldItemStatus = ENUM_SOLDITEM_STATUS.ORDER;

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
        public double decDiscountAmount
        {
            get { return m_decDiscountAmount; }
            set { m_decDiscountAmount = value; }
        }

        [ComVisible(true)]
        public double decPercentDiscountSurcharge
        {
            get { return m_decPercentDiscountSurcharge; }
            set { m_decPercentDiscountSurcharge = value; }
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
        public double decQuantityOfProduct
        {
            get { return m_decQuantityOfProduct; }
            set { m_decQuantityOfProduct = value; }
        }

        [ComVisible(true)]
        public double decVatRate
        {
            get { return m_decVatRate; }
            set { m_decVatRate = value; }
        }

        [ComVisible(true)]
        public double decPercentDiscountAmount
        {
            get { return m_decPercentDiscountAmount; }
            set { m_decPercentDiscountAmount = value; }
        }

        [ComVisible(true)]
        public double decPercentSurchargeAmount
        {
            get { return m_decPercentSurchargeAmount; }
            set { m_decPercentSurchargeAmount = value; }
        }

        [ComVisible(true)]
        public ENUM_SOLDITEM_STATUS xSoldItemStatus
        {
            get { return m_xSoldItemStatus; }
            set { m_xSoldItemStatus = value; }
        }
    }
}
