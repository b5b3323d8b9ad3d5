/*
 * Connection and discount settings for a POS, exposed to COM. IPosinformationOfConnectionPOSEntry
 * and its class hold main, disaster, upload and Dailup endpoints as address and port strings, plus
 * a Dailup telephone number. IPosinformationOfDiscount and its class hold a discount type, a usage
 * value and a definition text. Each class exposes only its interface to COM and stores its values
 * in private fields with no parsing or validation.
 */
using System;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel {
    //////////////////////////////////////////////////////////////////////////
    /// Connection bilgilerini tutacak data class'ý
    //////////////////////////////////////////////////////////////////////////
    [ComVisible(true), Guid("a0d025c5-4ad0-4464-81fc-a74475e01a24"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPosinformationOfConnectionPOSEntry {
        /// <summary>
        /// Every getter returns a BSTR, and the setters accept any text, so address and port values
        /// are stored without any format check.
        /// </summary>
        string strIPAddressMain
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        /// <summary>
        /// Ports are strings, not numbers, so an empty string is the unset value and a non-numeric
        /// port is accepted here.
        /// </summary>
        string strPortMain
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        string strIPAddressDisaster
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        string strPortDisaster
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        string strIPAddressUpload
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        string strPortUpload
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        string strIPAddressDailup
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        string strPortDailup
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
        /// <summary>
        /// The telephone number is also a string, so it keeps any leading zeros or symbols exactly
        /// as entered.
        /// </summary>
        string strTelephoneNumberDailup
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
    };

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class PosInformationOfConnectionPOSEntry : IPosinformationOfConnectionPOSEntry {
        /// <summary>
        /// All nine settings start as empty strings, so an endpoint that was never configured reads
        /// back as empty rather than null.
        /// </summary>
        private String m_strIPAddressMain = string.Empty;
        private String m_strPortMain = string.Empty;
        private String m_strIPAddressDisaster = string.Empty;
        private String m_strPortDisaster = string.Empty;
        private String m_strIPAddressUpload = string.Empty;
        private String m_strPortUpload = string.Empty;
        private String m_strIPAddressDailup = string.Empty;
        private String m_strPortDailup = string.Empty;
        private String m_strTelephoneNumberDailup = string.Empty;

        [ComVisible(true)]
        public string strIPAddressMain
        {
            get { return m_strIPAddressMain; }
            set { m_strIPAddressMain = value; }
        }
        [ComVisible(true)]
        public string strPortMain
        {
            get { return m_strPortMain; }
            set { m_strPortMain = value; }
        }
        [ComVisible(true)]
        public string strIPAddressDisaster
        {
            get { return m_strIPAddressDisaster; }
            set { m_strIPAddressDisaster = value; }
        }
        [ComVisible(true)]
        public string strPortDisaster
        {
            get { return m_strPortDisaster; }
            set { m_strPortDisaster = value; }
        }
        [ComVisible(true)]
        public string strIPAddressUpload
        {
            get { return m_strIPAddressUpload; }
            set { m_strIPAddressUpload = value; }
        }
        [ComVisible(true)]
        public string strPortUpload
        {
            get { return m_strPortUpload; }
            set { m_strPortUpload = value; }
        }
        [ComVisible(true)]
        public string strIPAddressDailup
        {
            get { return m_strIPAddressDailup; }
            set { m_strIPAddressDailup = value; }
        }
        [ComVisible(true)]
        public string strPortDailup
        {
            get { return m_strPortDailup; }
            set { m_strPortDailup = value; }
        }
        [ComVisible(true)]
        public string strTelephoneNumberDailup
        {
            get { return m_strTelephoneNumberDailup; }
            set { m_strTelephoneNumberDailup = value; }
        }
    }

    /// <summary>
    /// Unlike the connection interface above, this interface has no Guid attribute, so the runtime
    /// generates its interface ID instead of it being fixed in code.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPosinformationOfDiscount {
        /// <summary>
        /// The discount type and usage are raw integers; no enum or range limits them here.
        /// </summary>
        int iDiscountType
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        int iUsageDiscount
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get; set;
        }
        string strDiscountDefination
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get; set;
        }
    }
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class PosInformationOfDiscountEntry : IPosinformationOfDiscount {
        /// <summary>
        /// The discount type and usage start at 0, and the definition starts as an empty string.
        /// </summary>
        private int m_iDiscountType = 0;
        private int m_iUsageDiscount = 0;
        private String m_strDiscountDefination = string.Empty;

        [ComVisible(true)]
        public int iDiscountType
        {
            get { return m_iDiscountType; }
            set { m_iDiscountType = value; }
        }
        [ComVisible(true)]
        public int iUsageDiscount
        {
            get { return m_iUsageDiscount; }
            set { m_iUsageDiscount = value; }
        }

        [ComVisible(true)]
        public string strDiscountDefination
        {
            get { return m_strDiscountDefination; }
            set { m_strDiscountDefination = value; }
        }
    }
}
