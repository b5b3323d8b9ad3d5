/*
 * Bundles an acquirer id, a one-byte bank error code, an application version and merchant and
 * terminal identifiers for COM callers. Each property passes values straight through to its field.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// ClassInterfaceType.None leaves IPosBankApplicationNameEntry as the only interface COM
    /// clients can use to reach these members.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PosBankApplicationNameEntry : IPosBankApplicationNameEntry
    {

        private Int32 m_iAcquirerId = 0;
        /// <summary>
        /// The code is held as a Byte, which limits it to 0 through 255, and it starts at 0.
        /// </summary>
        private Byte m_byteBankErrorCode = 0;
        private String m_strApplicatinVersion = String.Empty;
        private String m_strMerchantID = String.Empty;
        /// <summary>
        /// The merchant and terminal IDs are strings that start empty and are stored exactly as
        /// given.
        /// </summary>
        private String m_strTerminalID = String.Empty;
        //-------------------------------------------------
        [ComVisible(true)]
        public Int32 iAcquirerId { 
            get { return m_iAcquirerId; } 
            set { m_iAcquirerId = value; }
        }
        [ComVisible(true)]
        public Byte byteBankErrorCode { 
            get { return m_byteBankErrorCode; }
            set { m_byteBankErrorCode = value; }
        }
        [ComVisible(true)]
        public String strApplicatinVersion { 
            get { return m_strApplicatinVersion; }
            set { m_strApplicatinVersion = value; }
        }
        [ComVisible(true)]
        public String strMerchantID { 
            get { return m_strMerchantID; } 
            set { m_strMerchantID = value; }
        }
        [ComVisible(true)]
        public String strTerminalID { 
            get { return m_strTerminalID; }
            set { m_strTerminalID = value; }
        }
    }
}
