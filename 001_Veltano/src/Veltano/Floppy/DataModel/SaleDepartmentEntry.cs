/*
 * Describes one department sale for COM callers through ISaleDepartmentEntry: a department id, a
 * unit price and a quantity, held as unchecked properties.
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class SaleDepartmentEntry : ISaleDepartmentEntry
    {
        private int m_iDepartmentId = 1;
        /// <summary>
        /// Price and quantity are kept apart and no total is computed here. For example, 2.5 units
        /// at 4.0 stay as 4.0 and 2.5, and nothing produces 10.0.
        /// </summary>
        private double m_decPriceOfOneProduct = 0.0;
        private double m_decQuantityOfProduct = 0.0;

        [ComVisible(true)]
        public int iDepartmentId
        {
            get { return m_iDepartmentId; }
            set { m_iDepartmentId = value; }
        }

        [ComVisible(true)]
        public double decPriceOfOneProduct
        {
            get { return m_decPriceOfOneProduct; }
            set { m_decPriceOfOneProduct = value; }
        }

        [ComVisible(true)]
        public double decQuantityOfProduct
        {
            get { return m_decQuantityOfProduct; }
            set { m_decQuantityOfProduct = value; }
        }
    }
}
