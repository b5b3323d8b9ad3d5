/*
 * Pairs a query-information name with a one-byte value as two unchecked read/write properties; an
 * unset entry has an empty name and value 0, and COM callers use it through
 * IPosQueryInformationEntry.
 */
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PosQueryInformationEntry : IPosQueryInformationEntry
    {
        private string m_strQueryInfoName = string.Empty;
        [ComVisible(true)]
        public string strQueryInfoName
        {
            get { return m_strQueryInfoName; }
            set { m_strQueryInfoName = value; }
        }

        private byte m_byteValue = 0;
        [ComVisible(true)]
        public byte byteValue
        {
            get { return m_byteValue; }
            set { m_byteValue = value; }
        }
    }
}
