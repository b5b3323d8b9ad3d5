/*
 * Holds the shared state of the trexLib partial class: database connection handles, session and
 * branch IDs, many feature switches with their defaults, forms and UI helpers created up front,
 * and nested plain record types for cash, bank, cheque, stock, account and order movements. There
 * is no logic here beyond field initializers. These run in declared order each time a trexLib is
 * constructed, before any constructor body. A default set here is therefore what the rest of the
 * partial class sees until something assigns a new value. The record classes share the Root,
 * RootId, RootReceiptNo and RootReceiptItemNo fields, and RootList supplies integer document codes
 * grouped by hundreds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dalreRex.PaymentSystems.VerifoneD10;
using TrxControls;
using SysPos;

public partial class trexLib
    {
    public ClsMessageString msg = new ClsMessageString();
    /// <summary>
    /// Both connection fields start as null, so code that reads them must expect null until a
    /// connection has been assigned; they are two separate handles, not aliases.
    /// </summary>
    public System.Data.SqlClient.SqlConnection dbGlobal=null;

    public System.Data.SqlClient.SqlConnection dbConnectCont = null;
    
    /// <summary>
    /// Created together with each trexLib instance, so every trexLib owns its own private
    /// trexLibCe.
    /// </summary>
    private trexLibCe CeLib = new trexLibCe();

    /// <summary>
    /// Starts as an empty list rather than null, so items can be added or counted without a null
    /// check.
    /// </summary>
    public List<dalreRex.IadeItems> IadeItemList = new List<dalreRex.IadeItems>();

    /// <summary>
    /// Default screen size of 240 by 320; both values are plain public ints and can be overwritten
    /// at runtime.
    /// </summary>
    public int ProjeEkranWidth = 240;
    public int ProjeEkranHeight = 320;

    public ContextMenuStrip globalContextMenu = new ContextMenuStrip();


    /// <summary>
    /// Feature switches; every one in these six lines starts false.
    /// </summary>
    public bool KantinUygulamasi = false; 
    public bool KasaMusteriGostergesi = false;
    public bool Kurekrani = false;
    public bool DegisenAl = false;
    public bool AraTolamCekmeceAc = false;
    public bool ToplamTutarSatisYap = false;


    /// <summary>
    /// These two start true, unlike the switches just above.
    /// </summary>
    public bool SatirSilinmesin = true;
    public bool IadeOnlyReceipt = true;

    public bool UseSaveNumarator = false;

    public bool VAutoSalesEndSendTo = false;

    /// <summary>
    /// In this block CariBakiGoster, EfisOnayEkraniGelsin, UseEntegratorOdeAl and UseDigitalSlip
    /// start true; all the others start false.
    /// </summary>
    public bool TeraziDaraliKullan = false;
    public bool KartOkuyucuVar = false;
    public bool CariBakiGoster = true;
    public bool EIslemler = false;
    public bool EFis = false;
    public bool SaveLastBelge = false;
    public bool YazarKaseBelgeSor = false;
    public bool YazarKasaSorEvet = false;
    public bool TurkceKarakterKaldir = false;
    public bool TumFiyatlariGetirFiyatgor = false;
    public bool EBelgeKdvDahilKes = false;
    public bool EfisOnayEkraniGelsin = true;
    public bool UseVeriFoneP400 = false;
    public bool UseEntegratorOdeAl = true;
    public bool UseOdeal = false;
    public bool UseDigitalSlip = true;
    public bool SlipPrintOnPos = false;

    public string IniYazarKasaModel = "";

    public bool VardiyaliCalis = false;

    public bool SiparisButonuKullan = false;

    public bool SesKullan = false;

    public bool StokAc = false;
    public bool FisUsbCekmeceVar = false;

    public bool chkyazKapat = false;

    /// <summary>
    /// These selector ints start at 0.
    /// </summary>
    public int YazdirmaSecimi = 0;
    public int OdealCihazTipi = 0;
    public int OdealPrinSize = 0;

    public string OdealEmail = "";
    public string OdealPasswod = "";
    public string OdealVkn = "";
    public string OdealCihazSicil = "";
    public string OdealApiBaseUrl = "";

    public string langid = "";
    public string AppFont = "";

    public string PortBilgiText = "";

    public string BilgiBasBitText = "";

    /// <summary>
    /// VMiktarCarpan is kept as text ("1"), while MiktarBolen is a double (1000), so the two need
    /// different handling when used in arithmetic.
    /// </summary>
    public string VMiktarCarpan = "1";
    /// <summary>
    /// The port is stored as a string, not an int, with "12346" as its default.
    /// </summary>
    public string VeriFonePort = "12346";
    public double MiktarBolen = 1000;


    /// <summary>
    /// Ethernet is the default connection type until another value is assigned.
    /// </summary>
    public ConnectionType VeriFoneConnectionType = ConnectionType.Eth;


    /// <summary>
    /// Private and null at construction; no reader is open until one is assigned.
    /// </summary>
    StreamReader Rsysini = null;

    /// <summary>
    /// Each of these values is a single distinct bit, so they can be combined with bitwise OR; for
    /// example, AW_SLIDE | AW_HOR_POSITIVE gives 0x00040001.
    /// </summary>
    public int AW_HOR_POSITIVE = 0x00000001;
    public int AW_HOR_NEGATIVE = 0x00000002;
    public int AW_VER_POSITIVE = 0x00000004;
    public int AW_VER_NEGATIVE = 0x00000008;
    public int AW_CENTER = 0x00000010;
    public int AW_HIDE = 0x00010000;
    public int AW_ACTIVATE = 0x00020000;
    public int AW_SLIDE = 0x00040000;
    public int AW_BLEND = 0x00080000;

    /// <summary>
    /// These form and control instances are built as soon as trexLib is constructed, not when first
    /// shown, so their constructors run during trexLib construction.
    /// </summary>
    public trexPosCe.frmUyari FRMUyari = new trexPosCe.frmUyari();
    public dalreRex.frmArama FRMArama = new dalreRex.frmArama();
    public dalreRex.frmProgress FRMSplash = new dalreRex.frmProgress();
    public TrxControls.trxSplash FRMProgress = new TrxControls.trxSplash();
    public trxButtonSetNumber MainBSN = new TrxControls.trxButtonSetNumber();

    public Button VKlavye = null;
    public string SystemDoviz = "TL";
    /// <summary>
    /// If GetName().Version is null, the ?. yields null and the string concatenation treats it as
    /// empty, leaving only the prefix.
    /// </summary>
    public string AppName = "BellavexAddOn_"+System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString();

    public int DefaultActId = 0;

    public int ImalatMaliyetTipi = 0;

    public int EmployeeId = 0; //Personel Id.....
    public int UserId = 0; //Kullanıcı Id.....
    public int SubeId = 0; //Subeler Tablodaki SubeId
    public int StockGradeUpdate = 0;

    public int RootDay = 0;

    public string SubeNo = ""; //Subeler Tablodaki SubeNo, Kodu
    public string SubeAdi = ""; //Subeler Tablodaki FirmName  alanı....
    public string EmployeeName = "";
    /// <summary>
    /// The scale model is held as the text "0", not as a number.
    /// </summary>
    public string TeraziModel = "0";

    public bool UserAdminmi = false;
    public bool OnlineCalis = false;

    public bool StokYazicilariniKullan = false;
    public bool faturatoptankdv = false; //Faturayı Topdan KDV olarak Kes. Örn.Miktarı*1.18
    public bool miktardanfiyatbul = false;
    public bool VeriResimAlma = false; //İnternetten Çağırdığımız Aletlerden Görsel Çekilmesin
    public bool OtoVeriGonder = false; //OtoVeriGonder
    public bool bilgifisikopyayazsin = false; //2.Fişi yazdırsın mı?
    public bool HideHataMessage = false; //Hata mesajları gösterilsin mi?
    public bool RDACalis = false;
    public bool InTusTakimi = false;
    public bool LotluIslem = false;
    public bool GoodyearSystem = false;
    public bool Online = false;
    /// <summary>
    /// Starts true, unlike the other flags in this block.
    /// </summary>
    public bool EvraklardaHareketOlusturma = true;
    public bool isACTNOFromBarkod = false;
    public bool yksatistablosunaverigonder = false;

    public string MikBarBolen = "";
    public string ReportPath = "";
    public string ProgramPath = "";
    public string MikBarBas = "";
    public string ReklamImagePath = "";

    public string ftpip = "";
    public string ftpuser = "";
    public string ftppass = "";
    public int UserDepotId = 0; //User hangi depoya göre girmiş
    public int Companyid = 0;
    public int Vcashid = 0; //Nakit işlem yapıyorsa hangi kasaya göre yapıyor
    public int Vbankidpos = 0; //Kredi Kartı işlem yapıyorsa hangi kasaya göre yapıyor
    public int Vdepotid = 0; //Stok işlem yapıyorsa hangi kasaya göre yapıyor
    public int Cperiodid = 0; //Dönem Id
    
    /// <summary>
    /// Default serial port name, used until another value is assigned.
    /// </summary>
    public string yaziciPortNo = "COM9";

    public string MusteriKoduBaslangic = "";
    public int DefaultStockPriceTypeId = 0;

    public int RooteSetAct = 0;
    public int RooteSetDay = 0;


    public bool ServerConnect = false;


    public bool Demo = false;

    public bool UseWinPrint = false;


    /// <summary>
    /// These settings are text, not bool. Defaults are "UnChecked" for the check-state style values
    /// and "0" or "1" for the others, so comparisons must use exactly these strings.
    /// </summary>
    public string isLogoBakiye = "0";
    public string GetRota = "UnChecked";
    public string TamEkranWinMobile = "UnChecked";
    public string PingKullan = "UnChecked";
    public string UrunGruplariniKaldir = "UnChecked";
    public string isOnlineSayim = "0";
    public string isFaturaButonGoster = "1";
    public string isPaketSilButonGoster = "1";
    public string HelpFilePath = "";

    public double ServerSnFarki = 0;
    /// <summary>
    /// DateTime.Now is read when the instance is constructed, so these three hold the construction
    /// time until they are assigned.
    /// </summary>
    public DateTime LastTime = DateTime.Now;
    public DateTime VardiyaBaslangic = DateTime.Now;
    public DateTime VardiyaBitis = DateTime.Now;

    public bool TeraziliSatis = false;

    public DateTime ServerZaman = DateTime.Now;  // Bu satırdan itibaren serverZaman alanları kullansın
    public bool ServerZamanAldi = false; // true ise anlık zamanı aldı

    public bool FiyatTipiKullan = false;

    public bool KartOkutManuel = false;
    /// <summary>
    /// Private tables that start as null; no DataTable exists until one is assigned.
    /// </summary>
    System.Data.DataTable panelBaslikDosya = null;
    
    System.Data.DataTable panelDetayDosya = null;

    

    /// <summary>
    /// Selection and barcode-price values; the ints and doubles all start at zero.
    /// </summary>
    public int QTYSELECT = 0;



    public int BarkodFiyaTipi = 0;

    public double QTYSELECTQTY = 0;
    public double BarkodFiyat = 0;

    /// <summary>
    /// Integer document codes. The hundreds digit groups them: 1xx sales, 2xx purchasing, 3xx
    /// stock, 4xx account cash and transfers, 5xx cheques and notes, 6xx bank, 7xx cash box, 8xx
    /// income and expense. Each field name ends with its own value (StokSayim_325 = 325). They are
    /// instance fields, not constants, so they are read through an instance such as RL.
    /// </summary>
    public class RootList
    {
        public int SatisFatura_101 = 101;
        public int SatisIrsaliye_102 = 102;
        public int SatisSiparis_103 = 103;
        public int SatisIadeFat_104 = 104;
        public int SatisIadeIrs_120 = 120;
        public int SatinalmaFatura_201 = 201;
        public int SatinalmaIrs_202 = 202;
        public int SatinalmaSip_203 = 203;
        public int SatinalmaIadeFat_204 = 204;

        public int StokKarti_301 = 301;
        public int StokGiris_302 = 302;
        public int StokCikis_303 = 303;
        public int StokTransfer_304 = 304;
        public int StokSayim_325 = 325;
        public int StokTalep_315 = 315;

        public int NakitOdeme_403 = 403;
        public int CariGidenHavale_404 = 404;
        public int NakitTahsilat_406 = 406;
        public int CariGelenHavale_407 = 407;
        public int CariVirman_408 = 408;

        public int BankaGelenHavale_602 = 602;
        public int BankaGidenHavale_603 = 603;
        public int BankaVirman_604 = 604;
        public int KrediKartiTahsilat_605 = 605;
        public int KrediKartiOdeme_606 = 606;
        public int BankaGider_611 = 611;
        public int Bankagelir_613 = 613;

        public int KasaNakitOdeme_703 = 703;
        public int KasaNakitTahsilat_707 = 707;

        public int GelirFisi_802 = 802;
        public int GiderFisi_803 = 803;

        public int MusteriCekGiris_503 = 503;
        public int MusteriCekHareket_504 = 504;
        public int FirmaCekGiris_507 = 507;
        public int FirmaCekHareket_508 = 508;
        public int MusteriSenetGiris_511 = 511;
        public int MusteriSenetHareket_512 = 512;
        public int FirmaSenetGiris_515 = 515;
        public int KasaOdemeBanka_704 = 704;
        public int FirmaSenetHareket_516 = 516;



    }

    /// <summary>
    /// The private RootList instance through which this class reads the document codes.
    /// </summary>
    RootList RL = new RootList();

    #region[Win Mobil için gerekli tanımlamalar]
    /// <summary>
    /// Plain holder for power status: byte fields for line status, flags and percentages, and
    /// UInt32 fields for lifetimes. It is declared as a class with no layout attribute.
    /// </summary>
    public class SYSTEM_POWER_STATUS_EX
    {
        public byte ACLineStatus;
        public byte BatteryFlag;
        public byte BatteryLifePercent;
        public byte Reserved1;
        public UInt32 BatteryLifeTime;
        public UInt32 BatteryFullLifeTime;
        public byte Reserved2;
        public byte BackupBatteryFlag;
        public byte BackupBatteryLifePercent;
        public byte Reserved3;
        public UInt32 BackupBatteryLifeTime;
        public UInt32 BackupBatteryFullLifeTime;
    }
    
    /// <summary>
    /// Repeats every field of SYSTEM_POWER_STATUS_EX in the same order, then adds voltage, current,
    /// consumption, temperature and chemistry fields.
    /// </summary>
    public class SYSTEM_POWER_STATUS_EX2
    {
        public byte ACLineStatus;
        public byte BatteryFlag;
        public byte BatteryLifePercent;
        public byte Reserved1;
        public uint BatteryLifeTime;
        public uint BatteryFullLifeTime;
        public byte Reserved2;
        public byte BackupBatteryFlag;
        public byte BackupBatteryLifePercent;
        public byte Reserved3;
        public uint BackupBatteryLifeTime;
        public uint BackupBatteryFullLifeTime;
        public uint BatteryVoltage;
        public uint BatteryCurrent;
        public uint BatteryAverageCurrent;
        public uint BatteryAverageInterval;
        public uint BatterymAHourConsumed;
        public uint BatteryTemperature;
        public uint BackupBatteryVoltage;
        public byte BatteryChemistry;
    }
    #endregion   

    /// <summary>
    /// Record of one CS entry. It carries account and cash-box IDs, a currency amount with its
    /// exchange value and a local total, due day and dates, bank cheque number and bank name, plus
    /// the shared Root link fields.
    /// </summary>
    public class CS
    {
        public int ActId;
        public int CashId;
        public int CSId;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double CurrTotal;
        public double CurrExc;
        public double Total;
        public string CurrCode;
        public string CurrCodeTrans;
        public int Root;
        public int RootId;
        public string RootReceiptNo;
        public int RootReceiptItemNo;
        public int DueDay;
        public DateTime DueDate;
        public DateTime DueopsDate;
        public string BankCheckno;
        public string BankName;
        public string CSNo;
        public int LastPos;
        public int Selfendorse;
        public int Revrisk;
        public int Cstype;
    }

    /// <summary>
    /// Movement row for a CS entry: the CS fields without the due, bank and type details, plus an
    /// ItemNo.
    /// </summary>
    public class CSTrans
    {
        public int ActId;
        public int CashId;
        public int CSId;
        public int ItemNo;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double CurrTotal;
        public double CurrExc;
        public double Total;
        public string CurrCode;
        public string CurrCodeTrans;
        public int Root;
        public int RootId;
        public string RootReceiptNo;
        public int RootReceiptItemNo;
        public int LastPos;
    }

    /// <summary>
    /// Bank movement row with separate debit and credit amounts in local terms and in currency
    /// (CurrDebit, CurrCredit), together with price, total and exchange fields.
    /// </summary>
    public class BankTrans
    {
        public int ActId;
        public int BankId;
        public int ItemNo;
        public int TransType;
        public int Root;
        public int RootId;
        public string RootReceiptNo;
        public int RootReceiptItemNo;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double Debit;
        public double Credit;
        public double CurrDebit;
        public double CurrCredit;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public string Description;
        public string CurrCode;
        public string CurrCodeTrans;
    }

    /// <summary>
    /// Same shape as BankTrans, with an extra CashId next to BankId.
    /// </summary>
    public class CashTrans
    {
        public int ActId;
        public int BankId;
        public int CashId;
        public int ItemNo;
        public int TransType;
        public int Root;
        public int RootId;
        public string RootReceiptNo;
        public int RootReceiptItemNo;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double Debit;
        public double Credit;
        public double CurrDebit;
        public double CurrCredit;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public string Description;
        public string CurrCode;
        public string CurrCodeTrans;
    }

    /// <summary>
    /// Same shape as CashTrans, with ExprevId in place of BankId.
    /// </summary>
    public class ExprevTrans
    {
        public int ActId;
        public int ExprevId;
        public int CashId;
        public int ItemNo;
        public int TransType;
        public int Root;
        public int RootId;
        public string RootReceiptNo;
        public int RootReceiptItemNo;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double Debit;
        public double Credit;
        public double CurrDebit;
        public double CurrCredit;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public string Description;
        public string CurrCode;
        public string CurrCodeTrans;
    }

    /// <summary>
    /// Unlike the other record classes, RootReceiptItemNo here is a string, not an int, so values
    /// cannot be copied from the others without conversion.
    /// </summary>
    public  class OrdersTrans
    {
        public int ReceiptId;
        public int ItemNo;
        public int TransItemNo;
        public DateTime TransDate;
        public int Root;
        public int RootId;
        public double Quantity;
        public double Quantity2;
        public double Quantity3;
        public string RootReceiptNo;
        public string RootReceiptItemNo;
    }

    /// <summary>
    /// Stock movement row. Quantities are split into QEntry and QExit, with matching Debit and
    /// Credit amounts, and VAT, lot (StockLotsId), depot and grade IDs.
    /// </summary>
    public class StockTrans
    {
        public int StockId;
        public int ActId;
        public int TransType;
        public int ItemNo;
        public int EmployeeId;
        public int Root;
        public int RootId;
        public string RootReceiptNo;
        public int RootReceiptItemNo;
        public int DepotId;
        public int StockLotsId;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double QEntry;
        public double Debit;
        public double QExit;
        public double Credit;
        public double Price;
        public double Total;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public double Vat;
        public double VatTotal;
        public string Description;
        public string CurrCode;
        public int GradeId;
    }

    /// <summary>
    /// Lot movement row. It uses a single entryexit int plus three quantity fields instead of
    /// separate entry and exit quantities.
    /// </summary>
    public class StockLotTrans
    {
        public int Root;
        public int RootId;
        public string RootReceiptNo;
        public int RootReceiptItemNo;
        public int DepotId;
        public int StockLotsId;
        public DateTime TransDate;
        public double Quantity;
        public double Quantity2;
        public double Quantity3;
        public int entryexit;
    }

    /// <summary>
    /// Account movement row that also carries StockId and DepotId but no quantity fields.
    /// </summary>
    public class ActTrans
    {
        public int StockId;
        public int ActId;
        public int TransType;
        public int ItemNo;
        public int EmployeeId;
        public int Root;
        public int RootId;
        public string RootReceiptNo;
        public int RootReceiptItemNo;
        public int DepotId;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double Debit;
        public double Credit;
        public double CurrDebit;
        public double CurrCredit;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public string Description;
        public string CurrCode;
    }


    /// <summary>
    /// Underlying values follow declaration order, from Devir = 0 to Tumu = 5; a new instance of
    /// EntegrasyonParamInfo gets Devir as the zero default of hz.
    /// </summary>
    public enum HareketZamanlari { Devir, BirHafta, BirAy, Ikiay, UcAy, Tumu };


    public class Language
    {
        public string id { get; set; }
        public string type { get; set; }
        public string text { get; set; }
    }

    
    /// <summary>
    /// Sequential layout keeps the eight Int16 fields in declared order, 16 bytes with no padding,
    /// matching the Win32 SYSTEMTIME field order for interop.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public Int16 wYear;
        public Int16 wMonth;
        public Int16 wDayOfWeek;
        public Int16 wDay;
        public Int16 wHour;
        public Int16 wMinute;
        public Int16 wSecond;
        public Int16 wMilliseconds;
    };

    /// <summary>
    /// Public counter that starts at 0.
    /// </summary>
    public int _completedTables = 0;
    private List<Control> ControlList = new List<Control>();
    private string url = "http://translateapi.example";
    private string token = "";

    /// <summary>
    /// Groups the options for one integration run into a single object. A new instance has prnt set
    /// to null, every bool false and hz set to Devir.
    /// </summary>
    public class EntegrasyonParamInfo
    {
        public Control prnt;
        public bool IslemSon;       
        public bool VStokBakiye;
        public bool VCariBakiye;
        public bool VStokHareket;
        public bool VCariHareket;
        public bool VEIslemler;
        public HareketZamanlari hz;
        public bool ShowProgress;
        public bool VDepoBakiye;
        public bool VGenelTanimlar;
        public bool VKabulOlmamisTransfer;
        public bool RunThread;
    }

    /// <summary>
    /// volatile makes writes from one thread visible to reads on others, but a check followed by a
    /// set on this flag is still not atomic.
    /// </summary>
    public volatile bool InEntegrasyonSendRecord = false;

    public bool HasTrans_ = false;
    public SqlTransaction VTransaction = null;
    /// <summary>
    /// Created with trexLib, so EntParamInfo is never null unless it is reassigned.
    /// </summary>
    public EntegrasyonParamInfo EntParamInfo = new EntegrasyonParamInfo();
    public bool EntegrasyonSendRecordToServerSucces = false;

    bool ConnectingDb = false;

    /// <summary>
    /// Created with the instance; PrivateFontCollection implements IDisposable, so its fonts stay
    /// available while it is not disposed.
    /// </summary>
    public PrivateFontCollection private_fonts = new PrivateFontCollection();

    /// <summary>
    /// readonly keeps this reference fixed, so every lock taken on Lockx uses the same monitor
    /// object.
    /// </summary>
    public readonly object Lockx = new object();
}
