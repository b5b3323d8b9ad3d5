using System;

namespace Veltano.FiscalBoard
{
    internal partial class FloppyCommunicationSim:IFloppyCommunication, IDisposable
    {
        #region Ürün Fiyatları
        /// <summary>
        /// Mode=3/PM1 PLU Fiyatı 
        /// Mode 3(PM 1) PLU price
        /// </summary>
        private double prop_decPluPriceLimit10
        {
            get
            {
                // A value that does not parse as a double, such as empty text or text written
                // under another culture, lands in the catch. The catch rewrites the field as empty
                // text and returns 0. Empty text never parses, so every later read of this field
                // fails the same way and rewrites it again until the setter stores a number.
                try { return Convert.ToDouble(strGetFiledValue("PluPriceLimit10")); }
                catch { vSetFiledValue("PluPriceLimit10", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluPriceLimit10", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct1
        {
            get
            {
                // Same fallback as the price field: a failed parse stores empty text and returns
                // 0, and the next read fails again until a number is set.
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct1")); }
                catch { vSetFiledValue("PluQuantityOfProduct1", ""); return 0; }
            }
            set
            {
                // The quantity is stored as culture-formatted text. With the default format, .NET
                // Framework keeps 15 significant digits, so a value such as 0.1 + 0.2 is written
                // as "0.3" and reads back as 0.3, not as the original sum.
                vSetFiledValue("PluQuantityOfProduct1", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct2
        {
            get
            {
                // The fallback stores empty text and returns 0, so a read cannot tell a bad stored
                // value from a real quantity of zero.
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct2")); }
                catch { vSetFiledValue("PluQuantityOfProduct2", ""); return 0; }
            }
            set
            {
                // The value is written in the current culture, so it must be read back under the
                // same culture.
                vSetFiledValue("PluQuantityOfProduct2", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct3
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct3")); }
                catch { vSetFiledValue("PluQuantityOfProduct3", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluQuantityOfProduct3", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct4
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct4")); }
                catch { vSetFiledValue("PluQuantityOfProduct4", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluQuantityOfProduct4", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct5
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct5")); }
                catch { vSetFiledValue("PluQuantityOfProduct5", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluQuantityOfProduct5", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct6
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct6")); }
                catch { vSetFiledValue("PluQuantityOfProduct6", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluQuantityOfProduct6", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct7
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct7")); }
                catch { vSetFiledValue("PluQuantityOfProduct7", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluQuantityOfProduct7", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct8
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct8")); }
                catch { vSetFiledValue("PluQuantityOfProduct8", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluQuantityOfProduct8", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct9
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct9")); }
                catch { vSetFiledValue("PluQuantityOfProduct9", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluQuantityOfProduct9", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=0/PM0 PLU Stok Miktarı
        /// Mode=0(PM0)PLU Quantity of products
        /// </summary>
        private double prop_decPluQuantityOfProduct10
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("PluQuantityOfProduct10")); }
                catch { vSetFiledValue("PluQuantityOfProduct10", ""); return 0; }
            }
            set
            {
                vSetFiledValue("PluQuantityOfProduct10", string.Format("{0}", value));
            }
        }
        #endregion
        #region Ürün Adları
        /// <summary>
        /// Mode=1/PM  PLU İsmi1
        /// Mode=1(PM ) PLU name1
        /// </summary>
        private string prop_strPluName1
        {
            // Only an exception thrown by strGetFiledValue reaches this catch; any string it
            // returns is passed through unchanged. The catch stores empty text so later reads find
            // a value.
            get { try { return strGetFiledValue("PluName1"); } catch { vSetFiledValue("PluName1", ""); return ""; } }
            // The name is stored exactly as given, with no trimming or length limit applied here.
            set { vSetFiledValue("PluName1", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi2
        /// Mode=1(PM ) PLU name2
        /// </summary>
        private string prop_strPluName2
        {
            get { try { return strGetFiledValue("PluName2"); } catch { vSetFiledValue("PluName2", ""); return ""; } }
            set { vSetFiledValue("PluName2", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi3
        /// Mode=1(PM ) PLU name3
        /// </summary>
        private string prop_strPluName3
        {
            get { try { return strGetFiledValue("PluName3"); } catch { vSetFiledValue("PluName3", ""); return ""; } }
            set { vSetFiledValue("PluName3", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi4
        /// Mode=1(PM ) PLU name4
        /// </summary>
        private string prop_strPluName4
        {
            get { try { return strGetFiledValue("PluName4"); } catch { vSetFiledValue("PluName4", ""); return ""; } }
            set { vSetFiledValue("PluName4", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi5
        /// Mode=1(PM ) PLU name5
        /// </summary>
        private string prop_strPluName5
        {
            get { try { return strGetFiledValue("PluName5"); } catch { vSetFiledValue("PluName5", ""); return ""; } }
            set { vSetFiledValue("PluName5", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi6
        /// Mode=1(PM ) PLU name6
        /// </summary>
        private string prop_strPluName6
        {
            get { try { return strGetFiledValue("PluName6"); } catch { vSetFiledValue("PluName6", ""); return ""; } }
            set { vSetFiledValue("PluName6", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi7
        /// Mode=1(PM ) PLU name7
        /// </summary>
        private string prop_strPluName7
        {
            get { try { return strGetFiledValue("PluName7"); } catch { vSetFiledValue("PluName7", ""); return ""; } }
            set { vSetFiledValue("PluName7", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi8
        /// Mode=1(PM ) PLU name8
        /// </summary>
        private string prop_strPluName8
        {
            get { try { return strGetFiledValue("PluName8"); } catch { vSetFiledValue("PluName8", ""); return ""; } }
            set { vSetFiledValue("PluName8", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi9
        /// Mode=1(PM ) PLU name9
        /// </summary>
        private string prop_strPluName9
        {
            get { try { return strGetFiledValue("PluName9"); } catch { vSetFiledValue("PluName9", ""); return ""; } }
            set { vSetFiledValue("PluName9", value); }
        }
        /// <summary>
        /// Mode=1/PM  PLU İsmi10
        /// Mode=1(PM ) PLU name10
        /// </summary>
        private string prop_strPluName10
        {
            get { try { return strGetFiledValue("PluName10"); } catch { vSetFiledValue("PluName10", ""); return ""; } }
            set { vSetFiledValue("PluName10", value); }
        }
        #endregion
        #region KDV Oranları
        /// <summary>
        /// Mode=2/PM2 KDV Oranı1
        /// Mode=2(PM 2) VAT rate1
        /// </summary>
        private double prop_decVatRate1
        {
            get
            {
                // A VAT rate that fails to parse reads as 0 and is stored back as empty text, so
                // it keeps reading as 0 until the setter writes a number.
                try { return Convert.ToDouble(strGetFiledValue("VatRate1")); }
                catch { vSetFiledValue("VatRate1", ""); return 0; }
            }
            set
            {
                // The rate is written as culture-formatted text; a culture change between write
                // and read can change the parsed value, as with "12,5" read back as 125.
                vSetFiledValue("VatRate1", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=2/PM2 KDV Oranı2
        /// Mode=2(PM 2) VAT rate2
        /// </summary>
        private double prop_decVatRate2
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("VatRate2")); }
                catch { vSetFiledValue("VatRate2", ""); return 0; }
            }
            set
            {
                vSetFiledValue("VatRate2", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=2/PM2 KDV Oranı3
        /// Mode=2(PM 2) VAT rate3
        /// </summary>
        private double prop_decVatRate3
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("VatRate3")); }
                catch { vSetFiledValue("VatRate3", ""); return 0; }
            }
            set
            {
                vSetFiledValue("VatRate3", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=2/PM2 KDV Oranı4
        /// Mode=2(PM 2) VAT rate4
        /// </summary>
        private double prop_decVatRate4
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("VatRate4")); }
                catch { vSetFiledValue("VatRate4", ""); return 0; }
            }
            set
            {
                vSetFiledValue("VatRate4", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=2/PM2 KDV Oranı5
        /// Mode=2(PM 2) VAT rate5
        /// </summary>
        private double prop_decVatRate5
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("VatRate5")); }
                catch { vSetFiledValue("VatRate5", ""); return 0; }
            }
            set
            {
                vSetFiledValue("VatRate5", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=2/PM2 KDV Oranı6
        /// Mode=2(PM 2) VAT rate6
        /// </summary>
        private double prop_decVatRate6
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("VatRate6")); }
                catch { vSetFiledValue("VatRate6", ""); return 0; }
            }
            set
            {
                vSetFiledValue("VatRate6", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=2/PM2 KDV Oranı7
        /// Mode=2(PM 2) VAT rate7
        /// </summary>
        private double prop_decVatRate7
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("VatRate7")); }
                catch { vSetFiledValue("VatRate7", ""); return 0; }
            }
            set
            {
                vSetFiledValue("VatRate7", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=2/PM2 KDV Oranı8
        /// Mode=2(PM 2) VAT rate8
        /// </summary>
        private double prop_decVatRate8
        {
            get
            {
                try { return Convert.ToDouble(strGetFiledValue("VatRate8")); }
                catch { vSetFiledValue("VatRate8", ""); return 0; }
            }
            set
            {
                vSetFiledValue("VatRate8", string.Format("{0}", value));
            }
        }
        #endregion
        #region Firma Zamanı
        /// <summary>
        /// Mode=9/PM9 FD Cihazın sahip olduğu Tarih
        /// Mode=9(PM9) FD Current date of fiscal board
        /// </summary>
        private int prop_iDate
        {
            get
            {
                // The date is kept as a plain integer, so Int32.Parse rejects anything with
                // separators, anything above 2147483647, and null. Each of these lands in the
                // catch. Here, unlike the double fields, the catch stores empty text, which
                // Int32.Parse also rejects, so every later read keeps returning 0 until a value is
                // set.
                try { return Int32.Parse(strGetFiledValue("FiscalDate")); }
                catch { vSetFiledValue("FiscalDate", ""); return 0; }
            }
            set
            {
                // The integer is written with no padding, so leading zeros are lost. For example,
                // 0101 is stored as "101".
                vSetFiledValue("FiscalDate", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=10/PM10 FD Cihazın sahip olduğu Saat
        /// Mode=10(PM10) FD Current time of fiscal board
        /// </summary>
        private int prop_iTime
        {
            get
            {
                // The time follows the same rules as the date: integer text only, with 0 returned
                // and empty text stored whenever the parse fails.
                try { return Int32.Parse(strGetFiledValue("FiscalTime")); }
                catch { vSetFiledValue("FiscalTime", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FiscalTime", string.Format("{0}", value));
            }
        }
        #endregion
        #region İndirim Surcharge Oranı
        /// <summary>
        /// Mode=12/PM12 İndirim Oranı
        /// Mode=12(PM12) Discount rate
        /// </summary>
        private int prop_iDiscountRate
        {
            get
            {
                // An unparsable or out-of-range discount rate reads as 0. Nothing here limits the
                // range, so negative values set through the setter are kept.
                try { return Int32.Parse(strGetFiledValue("DiscountRate")); }
                catch { vSetFiledValue("DiscountRate", ""); return 0; }
            }
            set
            {
                vSetFiledValue("DiscountRate", string.Format("{0}", value));
            }
        }
        /// <summary>
        /// Mode=13/PM13 Surcharge Oranı
        /// Mode=13(PM13) Surcharge rate
        /// </summary>
        private int prop_iSurchargeRate
        {
            get
            {
                // The surcharge rate follows the discount rate: 0 is returned on any parse
                // failure, and the stored text becomes empty.
                try { return Int32.Parse(strGetFiledValue("SurchargeRate")); }
                catch { vSetFiledValue("SurchargeRate", ""); return 0; }
            }
            set
            {
                vSetFiledValue("SurchargeRate", string.Format("{0}", value));
            }
        }
        #endregion
        #region Kasa Marka Model
        /// <summary>
        /// Mode=101/FIR Kasanın sahip olduğu Mali Marka Kodu
        /// Mode=101(FIR) Cash register brand code
        /// </summary>
        private string prop_strCashRegisterBrand
        {
            // The catch runs only if strGetFiledValue throws. It then stores "0000" and returns
            // it, so later reads return "0000" rather than failing again.
            get { try { return strGetFiledValue("CashRegisterBrand"); } catch { vSetFiledValue("CashRegisterBrand", "0000"); return "0000"; } }
            // The brand code is stored as given. Being text, it keeps leading zeros, unlike the
            // numeric fields.
            set { vSetFiledValue("CashRegisterBrand", value); }
        }
        /// <summary>
        /// Mode=102/FIR Kasanın sahip olduðu Mali Model Kodu
        /// Mode=102(FIR) Cash register model code
        /// </summary>
        private string prop_strCashRegisterModel
        {
            // The fallback here is the same "0000" text used by the other identity fields.
            get { try { return strGetFiledValue("CashRegisterModel"); } catch { vSetFiledValue("CashRegisterModel", "0000"); return "0000"; } }
            set { vSetFiledValue("CashRegisterModel", value); }
        }
        #endregion
        #region Kasa Seri No
        /// <summary>
        /// Mode=103/FIR Kasanın sahip olduðu Mali Seri Numarası
        /// Mode=103(FIR) Cash register serial number
        /// </summary>
        private string prop_strCashRegisterSerialNumber
        {
            // The serial number is text, so leading zeros and letters survive a round trip through
            // the store.
            get { try { return strGetFiledValue("CashRegisterSerialNumber"); } catch { vSetFiledValue("CashRegisterSerialNumber", "0000"); return "0000"; } }
            set { vSetFiledValue("CashRegisterSerialNumber", value); }
        }
        #endregion
        #region OS Version
        /// <summary>
        /// Mode=104/FIR - OS versiyonu 
        /// Mode=104/FIR - Cash register OS version
        /// </summary>
        private string prop_strOperatingSystemVersion
        {
            // If the store read throws, "0000" is stored and returned for the version.
            get { try { return strGetFiledValue("OperatingSystemVersion"); } catch { vSetFiledValue("OperatingSystemVersion", "0000"); return "0000"; } }
            set { vSetFiledValue("OperatingSystemVersion", value); }
        }
        #endregion
        #region FB Seri No
        /// <summary>
        /// Mode=111/FIR FD Seri Numarası
        /// Mode=111(FIR) FD serial number
        /// </summary>
        private string prop_strCashRegisterFiscalBoardSerialNumber
        {
            // The fiscal board serial number falls back to "0000" like the other identity strings.
            get { try { return strGetFiledValue("CashRegisterFiscalBoardSerialNumber"); } catch { vSetFiledValue("CashRegisterFiscalBoardSerialNumber", "0000"); return "0000"; } }
            set { vSetFiledValue("CashRegisterFiscalBoardSerialNumber", value); }
        }
        #endregion
        #region FB Version
        /// <summary>
        /// Mode=112/FIR Mali Hafıza yazılım versiyonu(MR4 Versiyonu)
        /// Mode=112(FIR) Firmware Version(MR4)
        /// </summary>
        private string prop_strFirmwareVersion
        {
            // The firmware version falls back to "0000" when the store read throws.
            get { try { return strGetFiledValue("FirmwareVersion"); } catch { vSetFiledValue("FirmwareVersion", "0000"); return "0000"; } }
            set { vSetFiledValue("FirmwareVersion", value); }
        }
        #endregion
        #region FM Seri No
        /// <summary>
        /// Mode=120/FIR Mali Hafıza Seri Numarası
        /// Mode=120(FIR) Fiscal memory serial number
        /// </summary>
        private string prop_strCashRegisterFiscalMemorySerialNumber
        {
            // The fiscal memory serial number falls back to "0000" when the store read throws.
            get { try { return strGetFiledValue("CashRegisterFiscalMemorySerialNumber"); } catch { vSetFiledValue("CashRegisterFiscalMemorySerialNumber", "0000"); return "0000"; } }
            set { vSetFiledValue("CashRegisterFiscalMemorySerialNumber", value); }
        }
        #endregion
        #region FM Version
        /// <summary>
        /// Mode=121/FIR Mali Hafıza yazılım versiyonu(MR4 Versiyonu)
        /// Mode=121(FIR) Firmware Version(MR4)
        /// </summary>
        private string prop_strFiscalMemoryVersion
        {
            // The fiscal memory version falls back to "0000" when the store read throws.
            get { try { return strGetFiledValue("FiscalMemoryVersion"); } catch { vSetFiledValue("FiscalMemoryVersion", "0000"); return "0000"; } }
            set { vSetFiledValue("FiscalMemoryVersion", value); }
        }
        #endregion
        #region Elektronik Journal Seri No
        /// <summary>
        /// Mode=131/FIR EJ Seri Numarası
        /// Mode=131(FIR) EJ serial number
        /// </summary>
        private string prop_strEJSerialNumber
        {
            // The EJ serial number falls back to "0000" when the store read throws.
            get { try { return strGetFiledValue("EJSerialNumber"); } catch { vSetFiledValue("EJSerialNumber", "0000"); return "0000"; } }
            set { vSetFiledValue("EJSerialNumber", value); }
        }
        #endregion
        #region Elektronik Journal Version
        /// <summary>
        /// Mode=132/FIR EJ versiyonu
        /// Mode=132(FIR) EJ version
        /// </summary>
        private string prop_strEJVersion
        {
            // The EJ version falls back to "0000" when the store read throws.
            get { try { return strGetFiledValue("EJVersion"); } catch { vSetFiledValue("EJVersion", "0000"); return "0000"; } }
            set { vSetFiledValue("EJVersion", value); }
        }
        #endregion
        #region Electronik Journal No
        /// <summary>
        /// Mode=134/FIR EJ numarası
        /// Mode=134(FIR) EJ number
        /// </summary>
        private int prop_iEJNo
        {
            get
            {
                // Unlike the date and rate fields, the catch stores "0", which parses. After one
                // failure the field is repaired, and later reads return 0 without raising again.
                try { return Int32.Parse(strGetFiledValue("EJNo")); }
                catch { vSetFiledValue("EJNo", string.Format("{0}",0)); return 0; }
            }
            // The EJ number is written as a plain integer with no padding.
            set { vSetFiledValue("EJNo", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet First IP Adresi
        /// <summary>
        /// Mode=401/SC4 İlk Birincil IP  Numarası
        /// Mode=401(SC4) First IP Address
        /// </summary>
        private long prop_lFirstIp
        {
            get
            {
                // The address is kept as a 64-bit integer parsed from invariant digits. A failed
                // parse stores "0", so the next read succeeds with 0.
                try { return Int64.Parse(strGetFiledValue("FirstIp")); }
                catch { vSetFiledValue("FirstIp", string.Format("{0}", 0)); return 0; }
            }
            // Any long is accepted; nothing here checks that the value fits an address.
            set { vSetFiledValue("FirstIp", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet First IP GMP Port Numarası
        /// <summary>
        /// Mode=402/SC4 IP GMP Port Numarası
        /// Mode=402(SC4) IP GMP Port Number
        /// </summary>
        private long prop_lFirstIpGMPPort
        {
            get
            {
                // Int64.Parse is used, so port values above the usual 16-bit port range are still
                // accepted and stored. A failed parse repairs the field to "0".
                try { return Int64.Parse(strGetFiledValue("FirstIpGMPPort")); }
                catch { vSetFiledValue("FirstIpGMPPort", string.Format("{0}", 0)); return 0; }
            }
            // The port is stored as plain digits with no range check.
            set { vSetFiledValue("FirstIpGMPPort", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet First IP EDIP Port Numarası
        /// <summary>
        /// Mode=403/SC4 IP EDIP Port Numarası
        /// Mode=403(SC4) IP EDIP Port Number
        /// </summary>
        private long prop_lFirstIpEDIPPort
        {
            get
            {
                // This has the same parse-and-repair rule as the GMP port: bad text becomes "0"
                // and reads as 0.
                try { return Int64.Parse(strGetFiledValue("FirstIpEDIPPort")); }
                catch { vSetFiledValue("FirstIpEDIPPort", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FirstIpEDIPPort", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet First IP Uploading Port Numarası
        /// <summary>
        /// Mode=404/SC4 IP Upload Port Numarası
        /// Mode=404(SC4) IP Upload Port Number
        /// </summary>
        private long prop_lFirstIpUploadingPort
        {
            get
            {
                // Bad text becomes "0" and reads as 0, the same as the other port fields.
                try { return Int64.Parse(strGetFiledValue("FirstIpUploadingPort")); }
                catch { vSetFiledValue("FirstIpUploadingPort", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FirstIpUploadingPort", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet First IP NTP Port Numarası
        /// <summary>
        /// Mode=405/SC4 IP NTP Port Numarası
        /// Mode=405(SC4) IP NTP Port Number
        /// </summary>
        private long prop_lFirstIpNTPPort
        {
            get
            {
                // Bad text becomes "0" and reads as 0, the same as the other port fields.
                try { return Int64.Parse(strGetFiledValue("FirstIpNTPPort")); }
                catch { vSetFiledValue("FirstIpNTPPort", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FirstIpNTPPort", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet Second IP Adresi
        /// <summary>
        /// Mode=411/SC4 İkinci IP Numarası
        /// Mode=411(SC4) Second IP Address
        /// </summary>
        private long prop_lSecondIp
        {
            get
            {
                // The second address follows the first: a failed parse stores "0" and returns 0.
                try { return Int64.Parse(strGetFiledValue("SecondIp")); }
                catch { vSetFiledValue("SecondIp", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("SecondIp", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet Second IP GMP Port Numarası
        /// <summary>
        /// Mode=412/SC4 IP GMP Port Numarası
        /// Mode=412(SC4) IP GMP Port Number
        /// </summary>
        private long prop_lSecondIpGMPPort
        {
            get
            {
                // Bad text becomes "0" and reads as 0.
                try { return Int64.Parse(strGetFiledValue("SecondIpGMPPort")); }
                catch { vSetFiledValue("SecondIpGMPPort", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("SecondIpGMPPort", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet Second IP EDIP Port Numarası
        /// <summary>
        /// Mode=413/SC4 IP EDIP Port Numarası
        /// Mode=413(SC4) IP EDIP Port Number
        /// </summary>
        private long prop_lSecondIpEDIPPort
        {
            get
            {
                // Bad text becomes "0" and reads as 0.
                try { return Int64.Parse(strGetFiledValue("SecondIpEDIPPort")); }
                catch { vSetFiledValue("SecondIpEDIPPort", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("SecondIpEDIPPort", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet Second IP Uploading Port Numarası
        /// <summary>
        /// Mode=414/SC4 IP Upload Port Numarası
        /// Mode=414(SC4) IP Upload Port Number
        /// </summary>
        private long prop_lSecondIpUploadingPort
        {
            get
            {
                // Bad text becomes "0" and reads as 0.
                try { return Int64.Parse(strGetFiledValue("SecondIpUploadingPort")); }
                catch { vSetFiledValue("SecondIpUploadingPort", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("SecondIpUploadingPort", string.Format("{0}", value)); }
        }
        #endregion
        #region Ethernet Second IP NTP Port Numarası
        /// <summary>
        /// Mode=415/SC4 IP NTP Port Numarası
        /// Mode=415(SC4) IP NTP Port Number
        /// </summary>
        private long prop_lSecondIpNTPPort
        {
            get
            {
                // Bad text becomes "0" and reads as 0.
                try { return Int64.Parse(strGetFiledValue("SecondIpNTPPort")); }
                catch { vSetFiledValue("SecondIpNTPPort", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("SecondIpNTPPort", string.Format("{0}", value)); }
        }
        #endregion
        #region GMP ilk telefon no
        /// <summary>
        /// Mode=421/SC4 İlk GMP Telefon Numarası
        /// Mode=421(SC4) First GMP phone number
        /// </summary>
        private long prop_lFirstGMpTelNo
        {
            get
            {
                // The phone number is held as a number, so leading zeros are dropped on the round
                // trip. For example, Int64.Parse("0123") gives 123, and the setter writes "123".
                // Text with spaces, dashes or a plus sign fails to parse and is replaced by "0".
                try { return Int64.Parse(strGetFiledValue("FirstGMpTelNo")); }
                catch { vSetFiledValue("FirstGMpTelNo", string.Format("{0}", 0)); return 0; }
            }
            // The number is written back without its original leading zeros.
            set { vSetFiledValue("FirstGMpTelNo", string.Format("{0}", value)); }
        }
        #endregion
        #region GMP ikinci telefon no
        /// <summary>
        /// Mode=422/SC4 İkinci GMP Telefon Numarası
        /// Mode=422(SC4) Second GMP phone number
        /// </summary>
        private long prop_lSecondGMpTelNo
        {
            get
            {
                // The phone number is numeric, so leading zeros are lost and any separator
                // characters make the parse fail to 0.
                try { return Int64.Parse(strGetFiledValue("SecondGMpTelNo")); }
                catch { vSetFiledValue("SecondGMpTelNo", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("SecondGMpTelNo", string.Format("{0}", value)); }
        }
        #endregion
        #region EDIP ilk telefon no
        /// <summary>
        /// Mode=423/SC4 İlk EDIP Telefon Numarası
        /// Mode=423(SC4) First EDIP phone number
        /// </summary>
        private long prop_lFirstEDIPTelNo
        {
            get
            {
                // The phone number is numeric, so leading zeros are lost and any separator
                // characters make the parse fail to 0.
                try { return Int64.Parse(strGetFiledValue("FirstEDIPTelNo")); }
                catch { vSetFiledValue("FirstEDIPTelNo", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FirstEDIPTelNo", string.Format("{0}", value)); }
        }
        #endregion
        #region EDIP ikinci telefon no
        /// <summary>
        /// Mode=424/SC4 İkinci EDIP Telefon Numarası
        /// Mode=424 (SC4)Second EDIP phone number
        /// </summary>
        private long prop_lSecondEDIPTelNo
        {
            get
            {
                // The phone number is numeric, so leading zeros are lost and any separator
                // characters make the parse fail to 0.
                try { return Int64.Parse(strGetFiledValue("SecondEDIPTelNo")); }
                catch { vSetFiledValue("SecondEDIPTelNo", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("SecondEDIPTelNo", string.Format("{0}", value)); }
        }
        #endregion
        #region Uploading ilk telefon no
        /// <summary>
        /// Mode=425/SC4 İlk Uploading Telefon Numarası
        /// Mode=425(SC4) First uploading phone number
        /// </summary>
        private long prop_lFirstUploadingTelNo
        {
            get
            {
                // The phone number is numeric, so leading zeros are lost and any separator
                // characters make the parse fail to 0.
                try { return Int64.Parse(strGetFiledValue("FirstUploadingTelNo")); }
                catch { vSetFiledValue("FirstUploadingTelNo", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FirstUploadingTelNo", string.Format("{0}", value)); }
        }
        #endregion
        #region Uploading ikinci telefon no
        /// <summary>
        /// Mode=426/SC4 İkinci Uploading Telefon Numarası
        /// Mode=426(SC4) Second uploading phone number
        /// </summary>
        private long prop_lSecondUploadingTelNo
        {
            get
            {
                // The phone number is numeric, so leading zeros are lost and any separator
                // characters make the parse fail to 0.
                try { return Int64.Parse(strGetFiledValue("SecondUploadingTelNo")); }
                catch { vSetFiledValue("SecondUploadingTelNo", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("SecondUploadingTelNo", string.Format("{0}", value)); }
        }
        #endregion
        #region Dial type for modem
        /// <summary>
        /// Mode=427/SC4 Hat tipi
        /// Mode=427(SC4) Dial type
        /// </summary>
        private int prop_iToneOrPulse
        {
            get
            {
                // The dial type is a plain integer. A failed parse stores "0", so 0 is what an
                // unreadable setting turns into.
                try { return Int32.Parse(strGetFiledValue("ToneOrPulse")); }
                catch { vSetFiledValue("ToneOrPulse", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("ToneOrPulse", string.Format("{0}", value)); }
        }
        #endregion
        #region Dial Prefix
        /// <summary>
        /// Mode=428/SC4 Dahili hat no
        /// Mode=428(SC4) Dial Prefix
        /// </summary>
        private long prop_lInternalPhoneNumber
        {
            get
            {
                // The prefix is numeric, so a prefix with a leading zero loses it. For example,
                // "09" is read as 9 and written back as "9".
                try { return Int64.Parse(strGetFiledValue("InternalPhoneNumber")); }
                catch { vSetFiledValue("InternalPhoneNumber", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("InternalPhoneNumber", string.Format("{0}", value)); }
        }
        #endregion
        #region TCP Read Timeout
        /// <summary>
        /// Mode=429/SC3: GPRS haberleşme TCP Read Timeout
        /// Mode=429(SC3): TCP Read Timeout of GPRS Communication
        /// </summary>
        private long prop_lTCPReadTimeout
        {
            get
            {
                // A failed parse of the timeout stores "0" and returns 0. Nothing here guards
                // against a zero timeout.
                try { return Int64.Parse(strGetFiledValue("TCPReadTimeout")); }
                catch { vSetFiledValue("TCPReadTimeout", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("TCPReadTimeout", string.Format("{0}", value)); }
        }
        #endregion
        #region Apn name
        /// <summary>
        /// Mode=430/SC3 Apn Adı
        /// Mode=430(SC3) Apn name
        /// </summary>
        private string prop_strApnName
        {
            // Only a throwing store read reaches this catch, which stores and returns "0000" as
            // the APN name.
            get { try { return strGetFiledValue("ApnName"); } catch { vSetFiledValue("ApnName", "0000"); return "0000"; } }
            set { vSetFiledValue("ApnName", value); }
        }
        #endregion
        #region User name
        /// <summary>
        /// Mode=431/SC3 Kullanıcı adı
        /// Mode=431(SC3) User name
        /// </summary>
        private string prop_strUserName
        {
            // The user name falls back to "0000" only when the store read throws.
            get { try { return strGetFiledValue("UserName"); } catch { vSetFiledValue("UserName", "0000"); return "0000"; } }
            set { vSetFiledValue("UserName", value); }
        }
        #endregion
        #region Password
        /// <summary>
        /// Mode=432/SC3 Şifre
        /// Mode=432(SC3) Password
        /// </summary>
        private string prop_strPassword
        {
            // The password is kept as plain text in the field store, with "0000" stored and
            // returned when the read throws.
            get { try { return strGetFiledValue("Password"); } catch { vSetFiledValue("Password", "0000"); return "0000"; } }
            set { vSetFiledValue("Password", value); }
        }
        #endregion
        #region Revolving Total - Fm Summary Report Z Number
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:Z和Revolving总量
        /// Mode=230(FMI) FMSummaryReport:Z and Revolving totals
        /// </summary>
        private long prop_lFMSummaryReportZNumber1
        {
            get
            {
                // The Z number is a 64-bit integer. Bad text is repaired to "0".
                try { return Int64.Parse(strGetFiledValue("FMSummaryReportZNumber1")); }
                catch { vSetFiledValue("FMSummaryReportZNumber1", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FMSummaryReportZNumber1", string.Format("{0}", value)); }
        }
        #endregion
        #region Receipt Number
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:Makbuz Numarası
        /// Mode=230(FMI) FMSummaryReport:Receipt Number
        /// </summary>
        private long prop_lFMSummaryReportReceiptNumber1
        {
            get
            {
                // Bad receipt-number text is repaired to "0" and then reads as 0.
                try { return Int64.Parse(strGetFiledValue("FMSummaryReportReceiptNumber1")); }
                catch { vSetFiledValue("FMSummaryReportReceiptNumber1", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FMSummaryReportReceiptNumber1", string.Format("{0}", value)); }
        }
        #endregion
        #region EJ Number
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:ERS numarası
        /// Mode=230(FMI) FMSummaryReport:EJ Number 
        /// </summary>
        private int prop_iFMSummaryReportEjNumber1
        {
            get
            {
                // The EJ number here is 32-bit, unlike the 64-bit Z and receipt numbers, so text
                // above 2147483647 fails and is reset to "0".
                try { return Int32.Parse(strGetFiledValue("FMSummaryReportEjNumber1")); }
                catch { vSetFiledValue("FMSummaryReportEjNumber1", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FMSummaryReportEjNumber1", string.Format("{0}", value)); }
        }
        #endregion
        #region Revolving Total - FM Summary Report Revolving Total Amount (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:Revolving KDV Rakamı ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FMSummaryReport:Revolving VAT amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportRevolvingTotalAmount1
        {
            get
            {
                // The totals are doubles and parse with the current culture. A failure stores
                // empty text, so the field keeps reading as 0 until it is set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportRevolvingTotalAmount1")); }
                catch { vSetFiledValue("FMSummaryReportRevolvingTotalAmount1", ""); return 0; }
            }
            set
            {
                // The amount is written with the default double format, which is not a fixed
                // two-decimal format. For example, 100 is stored as "100" and 100.5 as "100.5".
                vSetFiledValue("FMSummaryReportRevolvingTotalAmount1", string.Format("{0}", value));
            }
        }
        #endregion
        #region Revolving Total - FM Summary Report Revolving Total Vat (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:Revolving KDV Rakamı ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FMSummaryReport:Revolving VAT amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportRevolvingTotalVat1
        {
            get
            {
                // A bad VAT total stores empty text and returns 0 on every read until it is set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportRevolvingTotalVat1")); }
                catch { vSetFiledValue("FMSummaryReportRevolvingTotalVat1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportRevolvingTotalVat1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Summary Report First Z Total - FM Summary Report First Z Total Amount (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:İlk Z–Raporu Toplam Tutarı ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FMSummaryReport: First Z–Report Sales Total amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportFirstZTotal1
        {
            get
            {
                // A bad first-Z total stores empty text and returns 0 on every read until it is
                // set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportFirstZTotal1")); }
                catch { vSetFiledValue("FMSummaryReportFirstZTotal1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportFirstZTotal1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Summary Report First Z Total Vat (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:İlk Z KDV Rakamı ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FMSummaryReport:First Z VAT amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportFirstZVat1
        {
            get
            {
                // A bad first-Z VAT total stores empty text and returns 0 on every read until it
                // is set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportFirstZVat1")); }
                catch { vSetFiledValue("FMSummaryReportFirstZVat1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportFirstZVat1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Summary Report End Z Total Vat (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:Son Z Raporu KDV Rakamı ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FMSummaryReport:Last Z VAT amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportEndZVat1
        {
            get
            {
                // A bad last-Z VAT total stores empty text and returns 0 on every read until it is
                // set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportEndZVat1")); }
                catch { vSetFiledValue("FMSummaryReportEndZVat1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportEndZVat1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Summary Report End Z Total Amount (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:Son Z–Raporu Toplam Tutarı ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FMSummaryReport:Last Z–Report Sales Total amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportEndZTotal1
        {
            get
            {
                // A bad last-Z total stores empty text and returns 0 on every read until it is
                // set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportEndZTotal1")); }
                catch { vSetFiledValue("FMSummaryReportEndZTotal1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportEndZTotal1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Summary Report Total Amount (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:Toplam Tutar ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FMSummaryReport:Total amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportTotalAmount1
        {
            get
            {
                // A bad total amount stores empty text and returns 0 on every read until it is
                // set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportTotalAmount1")); }
                catch { vSetFiledValue("FMSummaryReportTotalAmount1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportTotalAmount1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Summary Report Total Vat (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FMSummaryReport:Toplam KDV ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FMSummaryReport:Total VAT value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportTotalVat1
        {
            get
            {
                // A bad total VAT stores empty text and returns 0 on every read until it is set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportTotalVat1")); }
                catch { vSetFiledValue("FMSummaryReportTotalVat1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportTotalVat1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Summary Report Cumulative Total - FM Summary Report Cumulative Total (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FM Summary Report Cumulative Total ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FM Summary Report Cumulative Total ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportCumulativeTotal1
        {
            get
            {
                // A bad cumulative total stores empty text and returns 0 on every read until it is
                // set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportCumulativeTotal1")); }
                catch { vSetFiledValue("FMSummaryReportCumulativeTotal1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportCumulativeTotal1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Summary Report Cumulative Total Vat (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=230/FMI FM Summary Report Cumulative Total Vat ^XXXXXXXXX.xx&
        /// Mode=230(FMI) FM Summary Report Cumulative Total Vat ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMSummaryReportCumulativeVat1
        {
            get
            {
                // A bad cumulative VAT stores empty text and returns 0 on every read until it is
                // set.
                try { return Convert.ToDouble(strGetFiledValue("FMSummaryReportCumulativeVat1")); }
                catch { vSetFiledValue("FMSummaryReportCumulativeVat1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMSummaryReportCumulativeVat1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Report Z Number
        /// <summary>
        /// Mode=231/FMI FMReport:Z Raporu Numarası
        /// Mode=231(FMI) FMReport:Z Number
        /// </summary>
        private long prop_lFMReportZNumber1
        {
            get
            {
                // These report counters mirror the summary report fields but use their own keys,
                // so the two reports never share stored values. Bad text is repaired to "0".
                try { return Int64.Parse(strGetFiledValue("FMReportZNumber1")); }
                catch { vSetFiledValue("FMReportZNumber1", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FMReportZNumber1", string.Format("{0}", value)); }
        }
        #endregion
        #region FM Report Receipt Number
        /// <summary>
        /// Mode=231/FMI FMReport:Makbuz Numarası
        /// Mode=231(FMI) FMReport:Receipt Number
        /// </summary>
        private long prop_lFMReportReceiptNumber1
        {
            get
            {
                // Bad receipt-number text is repaired to "0".
                try { return Int64.Parse(strGetFiledValue("FMReportReceiptNumber1")); }
                catch { vSetFiledValue("FMReportReceiptNumber1", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FMReportReceiptNumber1", string.Format("{0}", value)); }
        }
        #endregion
        #region FM Report Ejournal Number
        /// <summary>
        /// Mode=231/FMI FMReport:Elektronik Arşiv Numarası
        /// Mode=231(FMI) FMReport:Ejournal Number
        /// </summary>
        private int prop_iFMReportEjNumber1
        {
            get
            {
                // This is 32-bit like the summary EJ number, so values above 2147483647 fail and
                // are reset to "0".
                try { return Int32.Parse(strGetFiledValue("FMReportEjNumber1")); }
                catch { vSetFiledValue("FMReportEjNumber1", string.Format("{0}", 0)); return 0; }
            }
            set { vSetFiledValue("FMReportEjNumber1", string.Format("{0}", value)); }
        }
        #endregion
        #region FM Report Revolving Total Amount (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=231/FMI FMReport:Revolving KDV Rakamı^XXXXXXXXX.xx&
        /// Mode=231(FMI) FMReport:Revolving VAT amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMReportRevolvingTotalAmount1
        {
            get
            {
                // A bad value stores empty text, so the field keeps reading as 0 until it is set.
                // This is independent of the summary report's revolving total.
                try { return Convert.ToDouble(strGetFiledValue("FMReportRevolvingTotalAmount1")); }
                catch { vSetFiledValue("FMReportRevolvingTotalAmount1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMReportRevolvingTotalAmount1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Report Revolving Total Vat (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=231/FMI FMReport:Revolving KDV Rakamı^XXXXXXXXX.xx&
        /// Mode=231(FMI) FMReport:Revolving VAT amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMReportRevolvingTotalVat1
        {
            get
            {
                // A bad value stores empty text and keeps reading as 0 until it is set.
                try { return Convert.ToDouble(strGetFiledValue("FMReportRevolvingTotalVat1")); }
                catch { vSetFiledValue("FMReportRevolvingTotalVat1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMReportRevolvingTotalVat1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Report First Z Total Amount (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=231/FMI FMReport:İlk Z–Raporu Toplam Tutarı^XXXXXXXXX.xx&
        /// Mode=231(FMI) FMReport:First Z–Report Sales Total amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMReportFirstZTotal1
        {
            get
            {
                // A bad value stores empty text and keeps reading as 0 until it is set.
                try { return Convert.ToDouble(strGetFiledValue("FMReportFirstZTotal1")); }
                catch { vSetFiledValue("FMReportFirstZTotal1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMReportFirstZTotal1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Report First Z Total Vat (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=231/FMI FMReport:İlk Z KDV Rakamı ^XXXXXXXXX.xx&
        /// Mode=231(FMI) FMReport:First Z VAT amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMReportFirstZVat1
        {
            get
            {
                // A bad value stores empty text and keeps reading as 0 until it is set.
                try { return Convert.ToDouble(strGetFiledValue("FMReportFirstZVat1")); }
                catch { vSetFiledValue("FMReportFirstZVat1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMReportFirstZVat1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Report End Z Total Vat (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=231/FMI FMReport:Son Z Raporu KDV Rakamı ^XXXXXXXXX.xx&
        /// Mode=231(FMI) FMReport:Last Z VAT amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMReportEndZVat1
        {
            get
            {
                // A bad value stores empty text and keeps reading as 0 until it is set.
                try { return Convert.ToDouble(strGetFiledValue("FMReportEndZVat1")); }
                catch { vSetFiledValue("FMReportEndZVat1", ""); return 0; }
            }
            set
            {
                vSetFiledValue("FMReportEndZVat1", string.Format("{0}", value));
            }
        }
        #endregion
        #region FM Report End Z Total Amount (XXXXXXXXX.xx)
        /// <summary>
        /// Mode=231/FMI FMReport: Son Z–Raporu Toplam Tutarı ^XXXXXXXXX.xx&
        /// Mode=231(FMI) FMReport: Last Z–Report Sales Total amount value ^XXXXXXXXX.xx&
        /// </summary>
        private double prop_dFMReportEndZTotal1
        {
            get
            {
                // A bad value stores empty text and keeps reading as 0 until it is set.
                try { return Convert.ToDouble(strGetFiledValue("FMReportEndZTotal1")); }
                catch { vSetFiledValue("FMReportEndZTotal1", ""); return 0; }
            }
            set
            {
                // The total is written with the current culture, so it must be read back under the
                // same culture to get the same number.
                vSetFiledValue("FMReportEndZTotal1", string.Format("{0}", value));
            }
        }
        #endregion
    }
}
