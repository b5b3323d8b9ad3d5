/*
 * Carries two integers, a maintenance type and an acquirer id, to and from COM callers through
 * IStartMaintanceEntry; both start at 0 and are stored exactly as assigned.
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PosStartMaintanceEntry : IStartMaintanceEntry
    {
        private int m_iMaintanceType = 0;
        private int m_iAcquirerID = 0;

        [ComVisible(true)]
        public int iMaintanceType
        {
            get { return m_iMaintanceType; }
            set { m_iMaintanceType = value; }
        }

         [ComVisible(true)]
        public int iAcquirerID
        {
            get { return m_iAcquirerID; }
            set { m_iAcquirerID = value; }
        }
    }
}
