/*
 * Defines a department record for COM clients. IDepartmentEntry is a dual interface with a fixed
 * GUID, and DepartmentEntry implements it over private fields. The setters do no checks, so any
 * value a caller sets is stored and returned unchanged. The class exposes no class interface of
 * its own, so COM callers reach it only through IDepartmentEntry.
 */
using System;
using System.Runtime.InteropServices;


namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// The fixed GUID keeps the interface ID the same across builds. The dual type lets COM clients
    /// bind either early through the vtable or late through IDispatch.
    /// </summary>
    [ComVisible(true), Guid("8D36B5B5-29B2-4df5-A71B-7147B6C21DD4"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDepartmentEntry
    {
        int iDepartmentId 
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        string strName 
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        int iVatId
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        int iVatRate
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        /// <summary>
        /// The I1 attribute marshals the getter's result as a single byte. It sits on the return
        /// value only, so the setter's argument has no explicit marshaling here.
        /// </summary>
        bool bIsUsed 
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get; set;
        }
        double decPrice 
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
        double decPriceLimitation 
        {
            [return: MarshalAs(UnmanagedType.R8)]
            get; set;
        }
    };

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DepartmentEntry : IDepartmentEntry 
    {
        /// <summary>
        /// A new entry starts with department ID, VAT ID and VAT rate all set to 1, an empty name,
        /// marked unused, and with zero price and zero price limit.
        /// </summary>
        private int m_iDepartmentId = 1;
        private String m_strName = string.Empty;
        private int m_iVatId = 1;
        private int m_iVatRate = 1;
        private bool m_bIsUsed = false;
        private double m_decPrice = 0.0;
        private double m_decPriceLimitation = 0.0;

        [ComVisible(true)]
        public int iDepartmentId 
        {
            get { return m_iDepartmentId; }
            set { m_iDepartmentId = value; }
        }
        [ComVisible(true)]
        public string strName 
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        [ComVisible(true)]
        public int iVatId 
        {
            get { return m_iVatId; }
            set { m_iVatId = value; }
        }
        [ComVisible(true)]
        public int iVatRate 
        {
            get { return m_iVatRate; }
            set { m_iVatRate = value; }
        }
        [ComVisible(true)]
        public bool bIsUsed 
        {
            get { return m_bIsUsed; }
            set { m_bIsUsed = value; }
        }
        [ComVisible(true)]
        public double decPrice 
        {
            get { return m_decPrice; }
            set { m_decPrice = value; }
        }
        [ComVisible(true)]
        public double decPriceLimitation 
        {
            get { return m_decPriceLimitation; }
            set { m_decPriceLimitation = value; }
        }
    }
}
