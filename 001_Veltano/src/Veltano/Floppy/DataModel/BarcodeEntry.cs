/*
 * Holds two integer barcode settings as a COM-visible value object whose properties only read and
 * write their fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM clients reach
    /// these members only through IBarcodeEntry.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BarcodeEntry : IBarcodeEntry
    {
        /// <summary>
        /// Starts at 20 until a caller assigns a value, and the setter accepts any Int32 without a
        /// range check.
        /// </summary>
        private Int32 m_iBarcodeStartingNumber = 20;
        private Int32 m_iBarcodeType = 0;
        //---------------------------------------------
        [ComVisible(true)]
        public Int32 iBarcodeStartingNumber 
        { 
            get { return m_iBarcodeStartingNumber; }
            set { m_iBarcodeStartingNumber = value; }
        }
        [ComVisible(true)]
        public Int32 iBarcodeType { 
            get { return m_iBarcodeType; }
            set { m_iBarcodeType = value; }
        }
    }
}
