/*
 * Pairs a transaction-type name with a one-byte value as two unchecked read/write properties;
 * PosResponseMessageEntry keeps a list of these, and an unset entry has an empty name and value 0.
 */
using System.Runtime.InteropServices;


namespace Veltano.Floppy.DataModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PosTransactionTypeEntry : IPosTransactionTypeEntry
    {
        private string m_strTransactionTypeName = string.Empty;
        [ComVisible(true)]
        public string strTransactionTypeName
        {
            get { return m_strTransactionTypeName; }
            set { m_strTransactionTypeName = value; }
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
