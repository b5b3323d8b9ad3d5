/*
 * Pairs an order index, starting at 1, with an order process number, starting at 0, as COM-visible
 * read-write integers.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// COM clients reach it only through IOrderEntry, because no class interface is generated.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class OrderEntry : IOrderEntry
    {
        private Int32 m_iOrderIndex = 1;
        private Int32 m_iOrderProcessNumber = 0;
        //-----------------------------------
        [ComVisible(true)]
        public Int32 iOrderIndex 
        { 
            get { return m_iOrderIndex; } 
            set { m_iOrderIndex = value; } 
        }
        [ComVisible(true)]
        public Int32 iOrderProcessNumber 
        { 
            get { return m_iOrderProcessNumber; } 
            set { m_iOrderProcessNumber = value; } 
        }
    }
}
