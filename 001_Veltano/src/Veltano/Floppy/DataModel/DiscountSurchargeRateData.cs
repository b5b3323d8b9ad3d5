/*
 * Holds a discount rate and a surcharge rate as integers for COM clients. It uses a dual interface
 * with a fixed GUID and a class that exposes only that interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    [ComVisible(true), Guid("1519e054-e29f-4b0e-be35-7b5832d12116"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDiscountSurchargeRateEntry
    {
        int iDiscountRate
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        int iSurchargeRate
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
    };

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DiscountSurchargeRateEntry : IDiscountSurchargeRateEntry
    {
        /// <summary>
        /// Both rates start at 0, and the setters store any integer, including negative ones,
        /// without range checks.
        /// </summary>
        private int m_iDiscountRate = 0;
        private int m_iSurchargeRate = 0;

        [ComVisible(true)]
        public int iDiscountRate
        {
            get { return m_iDiscountRate; }
            set { m_iDiscountRate = value; }
        }
        [ComVisible(true)]
        public int iSurchargeRate
        {
            get { return m_iSurchargeRate; }
            set { m_iSurchargeRate = value; }
        }
    }
}
