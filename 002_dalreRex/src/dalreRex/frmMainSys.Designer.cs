using Axcidv5callerid;
using DevExpress.Utils;
using FontAwesome.Sharp;
using Lollipop.Forms;
using NJFLib.Controls;
using PopCalc;
using POS.Controls;
using PosEkran35.YazarKasa.SD100;
using sysPos35.frmSifreGir;
using SQLToLiteDb;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Reports.Functions;
using System.Reports.Functions.Print;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalreRex.Controls;
using dalreRex.DataAccess;
using dalreRex.frmMenuTanims;
using dalreRex.POSLogic;
using dalreRex.SQLiteData;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        [DllImport("user32.dll")]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        #region Değişkenler

        private void Initialize()
        {
        }
        private object _lock = new object();
        System.Drawing.Text.PrivateFontCollection OzelFont = new System.Drawing.Text.PrivateFontCollection();
        private float fsize = 12f;
        public double bakiye;
        public double gunlimit;
        public double gunharcama;
        public YazarKasaModelEnum YazarKasaModel = YazarKasaModelEnum.Yok;
        public trexLib SrvLib;
        public trexLib SrvLibAl;
        public trexLib SrvLibGonder;
        public YazarKasaDll.YazarKasa YAZARKASA;
        private WindowsFormsSection windowsFormsSection = new WindowsFormsSection();
        private System.Collections.ArrayList FieldList = new System.Collections.ArrayList();
        private System.Collections.ArrayList FileList = new System.Collections.ArrayList();
        private bool musteriekranikullan = false;
        private bool PromosyonVerilecekBekle = false;
        private string MenuLuUrun = "";
        private bool UrunSerili = false;
        private string UrunSeriNo = "";
        private int UrunSeriId = 0;
        private bool IadeOdemeTahsilatHata = false;
        private string MusteriSatir1 = "";
        private string MusteriSatir2 = "";
        public bool DetayDegisti = false;
        private string GostergePortu = "";
        private string StockGradeNotes = ""; // Stoğun not alanına kaydedilen giriş-çıkış değerlerini eklemek için
        private string pnlOrnekStokWidth = "120";
        private string pnlOrnekStokHeight = "100";
        private string URUNKISAYOLFIYAT = "";
        public bool NakitIade = false;
        public bool Iademi = true;
        public int StockPriceTypeId = 0;
        private Stopwatch sw = new Stopwatch();
        public int BudgetId = 0;

        private bool PuanKazandir;
        trexLib.RootList RL = new trexLib.RootList();
        private int BasariliFisRef = 0;
        private bool drag = false;
        private bool dragac = false;
        private bool AcilistaGrupYukle = false;
        private int x, y;
        private int GrupSayisi = 0;
        private int DepotId = 0;
        private int CurrCashId = 0;
        private int DefaultCurrCashId = 0;
        private int CashId = 0;
        private int ActPaymentDay = 0;
        private string YazarKasaIp = "";
        private string YazarKasaSicilNo = "";
        private string YazarKasaKasiyer = "";
        private string YazarKasaKasiyerSifre = "";
        private string YazarKasaPort = "";
        private string DosyaYoluTerazi = "";
        private string IadeNedeni = "";
        private string PromosyonDetayNot = "";
        private string Belge_Descrition_Name1 = "";
        private string Belge_Note = "";
        private string YKasaSicilNo = "";
        private string YKDocumentNo = "";
        private string YKVKNO = "";
        private int YKBelgeTipi = 1;
        private bool inPesinClick = false;
        private bool YeniKayitCariSec = false;
        DateTime SonCariGuncellemeAlmaTarihi;
        private bool SecilenStokOtvli = false;
        public int SecilenStockId = 0;
        public int SonOkutulanStokId = 0;
        public int SecilenBarcodeTypeId = 0;
        public int DosyaBekleyenPersonelSet = 0;
        public int Root = 0;
        public int ReceiptTypeId = 0;
        public int ActId = 0;
        public bool Satis = true;
        public bool FormLoaded = false;
        private int EFTPOSKullan = 0;
        private string CliVersiyon = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public string MasterTableName = "";
        public string EvrakGrupKodu = "";
        private bool JSonYaz = false;
        public string SecilenMasaAciklama = "";
        private string aktarReceiptID = "0";
        private string aktarItemNo = "0";
        public bool YeniVeriAlindi = false;
        public bool isEditing = false;
        public Thread th1;
        public Thread th2;
        private double paraustu = 0;
        private double alinan = 0;
        private double toplam = 0;
        private bool fistekiurunebarkodyaz = false;
        private bool KdvToptanKullan = false;
        private bool promotionpricefound = false;
        private int clickY = 0;
        private int clickX = 0;
        public ArrayList deletedRows = new ArrayList();
        private frmSenkronizasyon FRMSenkronizasyon;

        public System.Windows.Forms.DialogResult PromosyonDilalogSoruc;
        public volatile bool ThreadDevam = true;
        public volatile bool ThreadPause = false;
        public volatile bool ThreadsBusy = false;
        private bool YemekCekIskonto = false;
        private bool YazarKasaSatisHata = false;

        private int VTransactionSequence = 0;
        private System.Windows.Forms.PictureBox btn_ = new System.Windows.Forms.PictureBox();//print type
        private System.Windows.Forms.PictureBox btn_1 = new System.Windows.Forms.PictureBox();//Search
        public int ReceiptType = 0;
        #endregion
        #region Connections
        public DataView myDataView;
        private POS.Controls.OptimizedIconButton btnCariAdiAra;
        private POS.Controls.OptimizedIconButton btnStokAra;
        private POS.Controls.OptimizedIconButton edtStokAdi;
        private System.Windows.Forms.Panel pnlTusmenu;
        private System.Windows.Forms.Panel pnlMainStokList;
        private System.Windows.Forms.TextBox edtIsk3;
        private System.Windows.Forms.TextBox edtIsk2;
        private System.Windows.Forms.TextBox edtIsk4;
        private System.Windows.Forms.TextBox edtKdv;
        public System.Windows.Forms.TextBox edtIsk1;
        private System.Windows.Forms.CheckBox cbKdvSifirla;
        private System.Windows.Forms.ComboBox cbBirim;
        private System.Windows.Forms.TextBox edtCariNo;
        private System.Windows.Forms.ComboBox cbDepo;
        private System.Windows.Forms.TextBox edtGnlIskTpl1;
        private System.Windows.Forms.TextBox edtGnlIskTpl2;
        private System.Windows.Forms.TextBox edtGnlIsk1;
        private System.Windows.Forms.TextBox edtGnlIsk2;
        private System.Windows.Forms.TextBox edtKarsiEvrakNo;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.FlowLayoutPanel pnlStokList;
        private System.Windows.Forms.FlowLayoutPanel pnlGrupList;
        private System.Windows.Forms.PictureBox pbOrnekStok;
        private System.Windows.Forms.Panel pnlOrnekStok;
        private System.Windows.Forms.Label lblOrnekStokAdi;
        private POS.Controls.OptimizedIconButton btnEkle;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblOrnekStokFiyat;
        private System.Windows.Forms.Timer tmrZaman;
        private System.Windows.Forms.CheckBox cbKdvHaric;

        private System.IO.Ports.SerialPort spVfd;
        private Axcidv5callerid.AxCIDv5 axCIDv51;
        private POS.Controls.OptimizedIconButton lbCallID;
        private System.Windows.Forms.Panel pnlcaller;
        private System.Windows.Forms.Panel panel9;
        private POS.Controls.OptimizedIconButton lbtitle;
        private POS.Controls.OptimizedIconButton lblclose;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ProgressBar toolS2;
        private System.Windows.Forms.ProgressBar toolS1;
        private POS.Controls.OptimizedIconButton lbtelno;
        private POS.Controls.OptimizedIconButton lblmusteri;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel11;
        private POS.Controls.OptimizedIconButton btnnumbersil;
        private POS.Controls.OptimizedIconButton trxGradientObject5;
        private POS.Controls.OptimizedIconButton btnnumbertamam;
        private POS.Controls.OptimizedIconButton trxGradientObject7;
        private POS.Controls.OptimizedIconButton trxGradientObject8;
        private POS.Controls.OptimizedIconButton trxGradientObject9;
        private POS.Controls.OptimizedIconButton trxGradientObject10;
        private POS.Controls.OptimizedIconButton trxGradientObject11;
        private POS.Controls.OptimizedIconButton trxGradientObject12;
        private POS.Controls.OptimizedIconButton trxGradientObject13;
        private POS.Controls.OptimizedIconButton trxGradientObject14;
        private POS.Controls.OptimizedIconButton trxGradientObject15;
        private POS.Controls.OptimizedIconButton trxGradientObject16;
        private POS.Controls.OptimizedIconButton ed8;
        private POS.Controls.OptimizedIconButton btnGiris;
        private POS.Controls.OptimizedIconButton ed0;
        private POS.Controls.OptimizedIconButton ed1;
        private POS.Controls.OptimizedIconButton edclear;
        private POS.Controls.OptimizedIconButton ed2;
        private POS.Controls.OptimizedIconButton ed9;
        private POS.Controls.OptimizedIconButton ed3;
        private POS.Controls.OptimizedIconButton ed4;
        private POS.Controls.OptimizedIconButton ed7;
        private POS.Controls.OptimizedIconButton ed5;
        private POS.Controls.OptimizedIconButton ed6;
        private POS.Controls.OptimizedIconButton trxGradientObject17;
        private System.Windows.Forms.Panel panel5;
        private POS.Controls.OptimizedIconButton btnbekletbarkodyaz;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ImageList ımageList1;
        private System.Windows.Forms.Panel pnlmenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miFaturaKaydet;
        private System.Windows.Forms.ToolStripMenuItem stokNoToolStripMenuItem;
        private POS.Controls.OptimizedIconButton btnzyazdir;
        private POS.Controls.OptimizedIconButton btnxyazdir;
        private POS.Controls.OptimizedIconButton btnIslemdurdur;
        public POS.Controls.OptimizedIconButton btnPersonel;
        public POS.Controls.OptimizedIconButton btnVeresiye;
        public POS.Controls.OptimizedIconButton btnPuanKullan;
        public POS.Controls.OptimizedIconButton btnIade;
        public POS.Controls.OptimizedIconButton btnFiyatDegistir;
        public POS.Controls.OptimizedIconButton btnAskidakiler;
        public POS.Controls.OptimizedIconButton btnFiyatGor;
        public POS.Controls.OptimizedIconButton btnAskiyaAl;
        public POS.Controls.OptimizedIconButton btnNakit;
        public POS.Controls.OptimizedIconButton btnPesin;
        public POS.Controls.OptimizedIconButton btnKKarti;
        private POS.Controls.OptimizedIconButton lollipopButton2;
        private POS.Controls.OptimizedIconButton lollipopButton14;

        public trexLib.RootList RL1 { get => RL; set => RL = value; }

        private POS.Controls.OptimizedIconButton lollipopButton13;
        private POS.Controls.OptimizedIconButton lollipopButton3;
        private POS.Controls.OptimizedIconButton lollipopButton4;
        private POS.Controls.OptimizedIconButton lollipopButton5;
        private POS.Controls.OptimizedIconButton lollipopButton6;
        private POS.Controls.OptimizedIconButton lollipopButton7;
        private POS.Controls.OptimizedIconButton lollipopButton8;
        private POS.Controls.OptimizedIconButton lollipopButton9;
        private POS.Controls.OptimizedIconButton lollipopButton10;
        private POS.Controls.OptimizedIconButton lollipopButton11;
        private POS.Controls.OptimizedIconButton lollipopButton12;
        private System.Windows.Forms.Panel panel12;
        public POS.Controls.OptimizedIconButton btndcagir;
        public POS.Controls.OptimizedIconButton btndbeklet;
        public POS.Controls.OptimizedIconButton btnTekrar;
        public POS.Controls.OptimizedIconButton btnStokSil;
        public POS.Controls.OptimizedIconButton btnVazgec;
        private POS.Controls.OptimizedIconButton lollipopButton15;
        private System.Windows.Forms.TextBox edtFisNo;
        private System.Windows.Forms.Label lblInputBilgi;
        private dalreRex.Controls.DobuleBufferTableTayoutPanel tableLayoutPanel1;
        private dalreRex.Controls.DobuleBufferTableTayoutPanel pnldgsatis;
        private dalreRex.Controls.DobuleBufferTableTayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel pnlCurrsTotals;
        private dalreRex.Controls.DobuleBufferTableTayoutPanel PanelDovizInfo;
        private System.Windows.Forms.Label lblCurrUSD;
        private System.Windows.Forms.Label lblCurrEURO;
        private System.Windows.Forms.Label lblCurrGBP;
        private System.Windows.Forms.Label lblCurrGBPT;
        private System.Windows.Forms.Label lblCurrEUROT;
        private System.Windows.Forms.Label lblCurrUSDT;
        private System.Windows.Forms.Panel panel17;
        private dalreRex.Controls.DobuleBufferTableTayoutPanel pnltahsilat;
        public POS.Controls.OptimizedIconButton btnYemekCeki;
        public POS.Controls.OptimizedIconButton btnAraToplam;
        private POS.Controls.OptimizedIconButton btnkasaavans;
        private POS.Controls.OptimizedIconButton btnkasaodeme;
        private System.Windows.Forms.TextBox edttaxprivate;
        private System.Windows.Forms.TextBox edttaxprivatetotal;
        private POS.Controls.OptimizedIconButton btnbelgekopyayaz;
        private System.Windows.Forms.TextBox edtBarkod;
        private System.Windows.Forms.ToolStripMenuItem evrakAçıklamaGirişiToolStripMenuItem;
        private System.Windows.Forms.Panel pnlSplit;
        private CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Label lblVersiyon;
        private POS.Controls.OptimizedIconButton btnhelpme;
        private POS.Controls.OptimizedIconButton lollipopButton17;
        private POS.Controls.OptimizedIconButton btnmalirap;
        private POS.Controls.OptimizedIconButton btnfisSorgula;
        private POS.Controls.OptimizedIconButton btnVardiya;
        private POS.Controls.OptimizedIconButton btnykFisiptal;
        private POS.Controls.OptimizedIconButton btnEklentiler;
        private System.Windows.Forms.Label lblTarih;
        private System.Windows.Forms.Label lbldakika;
        private System.Windows.Forms.Label lblsaat;
        private System.Windows.Forms.Label lblAgirlik;
        private System.Windows.Forms.ToolStripMenuItem alacakKartıÜretToolStripMenuItem;
        private System.Windows.Forms.SplitContainer pnlMainSplit;
        private POS.Controls.OptimizedIconButton btnOdemeSistemiIslemleri;
        private System.Windows.Forms.ToolStripMenuItem evrakNotGirişiToolStripMenuItem;
        private POS.Controls.OptimizedIconButton lollipopButton1;
        private System.Windows.Forms.Panel pnledtBarcode;
        private System.Windows.Forms.Label edtbakiye;
        private System.Windows.Forms.Label lbbakiye;
        public System.Windows.Forms.Label edtbruttoplam;
        public System.Windows.Forms.Label edtindirim;
        private System.Windows.Forms.Label lblGnlToplam;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.PictureBox pblogo;
        public System.Windows.Forms.TextBox edtMiktar;
        private System.Windows.Forms.Panel pnlTotals;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblindtoplam;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblkdvtoplam;
        private System.Windows.Forms.Label trxGradientObject4;
        private System.Windows.Forms.Label trxGradientObject2;
        private System.Windows.Forms.Label lblIadeToplam;
        private System.Windows.Forms.Label lblAraToplam;
        private System.Windows.Forms.Label lblUrunSayisi;
        private System.Windows.Forms.TableLayoutPanel pnlTotalInfo;
        private System.Windows.Forms.Panel pnlCounter;
        private System.Windows.Forms.Label btncounter;
        private System.Windows.Forms.Label lbl_Connection;
        public System.Windows.Forms.Label edtCariAdi;
        private System.Windows.Forms.Label label1;
        public DataGridView dgSatis;

        private frmStokKartiAc FRMStokKartiAc;
        private frmMainSysNakit FRMMainSysNakit;
        private frmIslemRapor FRMIslemRapor;
        private frmSpecSecim FRMSpecSecim;
        private frmFiyat FRMFiyat;
        private frmPersonelSecimi FRMPersonelSecimi;
        private frmTeraziOlcum FRMTeraziOlcum;

        private DataRow drDetay;
        public DataRow drBaslik;
        private DataTable dtTahsilat, dtKdv, dtTemp, dtInvPayBank;
        private DataTable dtFisBaslik;
        private frmActMain FRMActMain = new frmActMain();
        private frmImage FRMimage = new frmImage();
        public DataTable dtFisDetay;
        public DataTable dtIadeFisDetay;
        public DataTable dtMenuEkle;
        public frmMusteriEkrani FRMMusteri = new frmMusteriEkrani();
        private int yenilemezaman = 5;
        private int yenilemezamansend = 10;
        public bool AcikHesapMusterisimi = false;
        private bool MiktarliBarkod = false;
        private string OrjBarkod = "";

        private System.Windows.Forms.DataGridViewTextBoxColumn STOCKNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn BARCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn DESCRIPTION;
        private System.Windows.Forms.DataGridViewButtonColumn QUANTITY;
        private System.Windows.Forms.DataGridViewButtonColumn PRICE;
        private System.Windows.Forms.DataGridViewButtonColumn ISK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn KDV;
        private System.Windows.Forms.DataGridViewTextBoxColumn TOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCOUNTTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMNO;
        private System.Windows.Forms.DataGridViewImageColumn IMAGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn VATTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn NOTES;
        private System.Windows.Forms.DataGridViewTextBoxColumn TAXPRIVATETOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn CURRCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CURRPRICE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CURREXC;
        private System.Windows.Forms.DataGridViewTextBoxColumn CURRTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn NETPRICE;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMPLOYEENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMPLOYEEID;
        private System.Windows.Forms.Label lblBaslikName1 = new Label();
        private System.Windows.Forms.DataGridViewTextBoxColumn VEHICLECOUNTEND;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;

        private TableLayoutPanel pnlTopLeft;
        private bool OnClickPnlOrnek = false;
        public bool InGetKart = false;
        public bool OnlyCash = false;
        public bool isAddEmployeeLog = false;


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion
        private IContainer components = null;

        public frmMainSys()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            Initialize();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                edtBarkod.SetRoundedShadowWithBorder(2, 2, Color.FromArgb(120, Color.Black), Color.Black, 0.5f);
                btn_1.Size = new Size(20, edtBarkod.ClientSize.Height - 5);
                btn_1.Location = new Point(edtBarkod.ClientSize.Width - btn_1.Width - 5, 3);
                btn_1.Cursor = Cursors.Default;
                btn_1.Image = ımageList1.Images[1];
                btn_1.SizeMode = PictureBoxSizeMode.StretchImage;
                btn_1.Click += new EventHandler(btnStokAraqr_Click);
                edtBarkod.Controls.Add(btn_1);
                SendMessage(edtBarkod.Handle, 0xD3, (IntPtr)(2), (IntPtr)(btn_1.Width << 16));
                btn_1.SetRoundedShadowWithBorder(3, 0, Color.FromArgb(120, Color.Black), Color.Black, 1f);
                lblGnlToplam.SetRoundedShadowWithBorder(1, 50, Color.FromArgb(120, Color.Black), Color.Black, 1f);
            }
            catch { }



        }

        public void StokResimRefresh()
        {
            for (int i = 0; i < dtFisDetay.Rows.Count; i++)
            {
                if (GetStockPicture(SrvLib.FieldToInt(dtFisDetay.Rows[i]["STOCKID"])) != null)
                    if (dtFisDetay.Columns.IndexOf("IMAGE") > -1)
                        dtFisDetay.Rows[i]["IMAGE"] = imageToByteArray(GetStockPicture(SrvLib.FieldToInt(dtFisDetay.Rows[i]["STOCKID"])));
            }
        }
        private void SrvLibOlustur(ref trexLib tl)
        {
            tl = new trexLib();
            tl.SetCeLib();

            tl.ProgramPath = Path.GetDirectoryName
                             (Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\";
            tl.ProgramPath = SrvLib.ProgramPath.Replace("file:\\", "");
            tl.ReportPath = SrvLib.ProgramPath + @"FORMLAR\";
            tl.DefaultActId = SrvLib.DefaultActId;
            tl.GetSystemIni();//Sistem ayarlarının Şubeye ait olanları owerride ediliyor
            tl.HideHataMessage = true;
        }

        /// <summary>
        /// SQL Server'daki değişiklikleri SQLite veritabanına aktarır
        /// </summary>
        public async Task SyncDatabaseAsync()
        {
            // Zaten çalışıyorsa, tekrar başlatmayı engelle
            if (SqliteDataConverter.IsRunning)
                return;

            if (!SrvLib.Connectdb()) return;
            string mssqlConnectionString = SrvLib.SqlConnectionString;
            string sqliteFilePath = SrvLib.ProgramPath + "\\Data\\BellavexLite.db";

            // Senkronize edilecek tabloları belirle
            List<string> TableList = new List<string>(SQLiteTableUtilities.editPredefinedTables.Keys);

            // İnkremental senkronizasyon konfigürasyonu
            var config = new SqliteDataConverter.IncrementalSyncConfig
            {
                CompanyId = SrvLib.Companyid,
                SubeId = SrvLib.SubeId,
                IncludeTables = TableList,
                IncrementalSync = true, // İnkremental senkronizasyonu etkinleştir
                MaxDegreeOfParallelism = 1, // Paralel işlemeyi 1 olarak ayarla
                ApplyStatusFilter = true,
                BatchSize = 5000,
                BulkSize = 500,
                CreateIndexes = false, // Daha hızlı senkronizasyon için indeksleri atla
                UseOptimizations = false, // Daha hızlı senkronizasyon için PRAGMA optimizasyonlarını atla
                VacuumAfterCompletion = false,
                StockPictureNoTrans = SrvLib.VeriResimAlma
            };

            // Event handler'ları tanımla
            SqliteDataConverter.StatusUpdateHandler statusHandler = null;
            SqliteDataConverter.ProgressUpdateHandler progressHandler = null;
            SqliteDataConverter.TableCompleteHandler tableCompleteHandler = null;

            try
            {
                // Event handler'ları ayarla
                statusHandler = (message) =>
                {
                    // Kullanıcı arayüzünü güncelle
                    lbl_Connection.SafeInvoke(() =>
                    {
                        lbl_Connection.Image = IconChar.NetworkWired.ToBitmap(Color.Orange, 30);
                    });
                    Console.WriteLine(message);
                };

                progressHandler = (tableName, current, total) =>
                {
                    Console.WriteLine($"{tableName}: {current}/{total}");
                };

                tableCompleteHandler = (tableName, rowCount, success, message) =>
                {
                    Console.WriteLine($"{tableName} tamamlandı: {rowCount} satır, Başarılı: {success}");
                };

                // Event handler'ları ekle
                SqliteDataConverter.OnStatusUpdate += statusHandler;
                SqliteDataConverter.OnProgressUpdate += progressHandler;
                SqliteDataConverter.OnTableComplete += tableCompleteHandler;

                // Senkronizasyonu başlat ve sonucu al
                bool result = await SqliteDataConverter.SynchronizeDatabaseAsync(
                    mssqlConnectionString,
                    sqliteFilePath,
                    config);

                // Sonucu değerlendir
                if (result)
                {

                    lbl_Connection.SafeInvoke(() =>
                    {
                        lbl_Connection.Image = IconChar.NetworkWired.ToBitmap(Color.Blue, 30);
                        lbl_Connection.Text = "";
                    });
                    SrvLibAl.RunCommand_("UPDATE ELTERMINALI SET POSMESSAGE='1002',SONVERIALMAZAMANI=GETDATE() WHERE " + SrvLib.CompanyWhere() + " AND ELTERMINALINO='" + SrvLib.Deviceid + "'");

                }
                else
                {
                    lbl_Connection.SafeInvoke(() =>
                    {
                        lbl_Connection.Image = IconChar.NetworkWired.ToBitmap(Color.Yellow, 30);
                        lbl_Connection.Text = "";
                    });
                    Console.WriteLine("Senkronizasyon hatalarla tamamlandı.");
                }
            }
            finally
            {
                // Event handler'ları temizle
                if (statusHandler != null)
                    SqliteDataConverter.OnStatusUpdate -= statusHandler;

                if (progressHandler != null)
                    SqliteDataConverter.OnProgressUpdate -= progressHandler;

                if (tableCompleteHandler != null)
                    SqliteDataConverter.OnTableComplete -= tableCompleteHandler;
            }
        }
        public void TheradProcGetData()
        {
            while (ThreadDevam)
            {
                try
                {
                    try
                    {
                        DateTime Zaman = DateTime.Now;

                        while ((DateTime.Now - Zaman).TotalSeconds < yenilemezaman)
                        {
                            if (!ThreadDevam) break;
                            Thread.Sleep(1000);
                        }

                        if (!ThreadDevam) return;

                        yenilemezaman = 90;
                        if (dtFisDetay.Rows.Count > 0) { return; }

                        if (SrvLib.inYazarKasaFisi)
                        {
                            continue;
                        }

                        if (ThreadPause)
                        {
                            Thread.Sleep(1000);
                            continue;          // İşlemi bitir, sonraki döngüye geç
                        }
                        SrvLibAl.Connectdb();
                        if (SrvLibAl.Online)
                        {
                            lbl_Connection.Image = IconChar.NetworkWired.ToBitmap(Color.GreenYellow, 30);
                            lock (_lock)
                            {
                                ThreadsBusy = true;
                                try
                                {
                                    DataTable tbTerminal;


                                    tbTerminal = SrvLibAl.GetDataTable_($"SELECT * FROM ELTERMINALI WITH(NOLOCK) WHERE {SrvLib.CompanyWhere()} AND ELTERMINALINO='{SrvLib.Deviceid}'");
                                    if (!tbTerminal.Columns.Contains("SONVERIALMAZAMANI")) SrvLib.RunCommand_("ALTER TABLE ELTERMINALI ADD SONVERIALMAZAMANI DATETIME");
                                    if (SrvLib.KayitVarmi(tbTerminal))
                                        if (tbTerminal.Rows[0]["POSMESSAGE"].ToString() == "1001")
                                        {
                                            SyncDatabaseAsync();
                                        }
                                        else
                                        {
                                            lbl_Connection.SafeInvoke(() =>
                                            {
                                                lbl_Connection.Image = IconChar.NetworkWired.ToBitmap(Color.PapayaWhip, 30);
                                            });
                                        }
                                    if (SrvLib.KantinUygulamasi)
                                        GetCariKartFromServer();
                                }
                                finally
                                {
                                    SrvLibAl.DegisenAl = false;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SrvLib.WriteLog("TheradProcGetData" + ex.Message, ex);
                    }
                }
                finally
                {
                    ThreadsBusy = false;
                }
            }
        }
    }
}
