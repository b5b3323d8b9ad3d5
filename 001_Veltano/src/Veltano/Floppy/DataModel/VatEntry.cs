/*
 * Keeps one VAT slot for COM callers through IVatEntry: an id starting at 1, a rate starting at
 * 0.0 and a used flag starting false, all stored without checks.
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class VatEntry : IVatEntry
    {
        private int m_iVatId = 1;
        private double m_decVatRate = 0.0;
        private bool m_bIsUsed = false;

        [ComVisible(true)]
        public int iVatId
        {
            get { return m_iVatId; }
            set { m_iVatId = value; }
        }

        [ComVisible(true)]
        public double decVatRate
        {
            get { return m_decVatRate; }
            set { m_decVatRate = value; }
        }

        [ComVisible(true)]
        public bool bIsUsed
        {
            get { return m_bIsUsed; }
            set { m_bIsUsed = value; }
        }
    }
}
