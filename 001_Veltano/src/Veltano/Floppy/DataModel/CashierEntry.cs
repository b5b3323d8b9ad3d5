/*
 * Carries a cashier's id, name and password as plain COM-visible properties whose setters store
 * any value unchecked.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// With ClassInterfaceType.None, COM callers see only the ICashierEntry members and not a
    /// generated class interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CashierEntry : ICashierEntry
    {
        /// <summary>
        /// The id defaults to 1 and both strings default to empty, so a new instance returns no
        /// null until a caller assigns one.
        /// </summary>
        private Int32 m_iCashierId = 1;
        private String m_strCashierName = String.Empty;
        private String m_strCashierPassword = String.Empty;
        //--------------------------------------------------
        [ComVisible(true)]
        public Int32 iCashierId 
        { 
            get { return m_iCashierId; } 
            set { m_iCashierId = value; } 
        }
        [ComVisible(true)]
        public String strCashierName 
        { 
            get { return m_strCashierName; }
            set { m_strCashierName = value; }
        }
        [ComVisible(true)]
        public String strCashierPassword 
        { 
            get { return m_strCashierPassword; }
            set { m_strCashierPassword = value; }
        }
    }
}
