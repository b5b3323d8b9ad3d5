using FontAwesome.Sharp;
using NJFLib.Controls;
using SQLToLiteDb;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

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
        private frmRaporlar FRMIslemRapor;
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
        public void ThreadProcGetData()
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
                        if (FisDetaySatirSayisi() > 0) { continue; }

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
                            lbl_Connection.SafeInvoke(() => lbl_Connection.Image = IconChar.NetworkWired.ToBitmap(Color.GreenYellow, 30));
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
                        SrvLib.WriteLog("ThreadProcGetData" + ex.Message, ex);
                    }
                }
                finally
                {
                    ThreadsBusy = false;
                }
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, lays out and wires the controls declared above. The sale side (barcode line,
        /// lines grid, totals) is the left pane of pnlMainSplit; groups, products, keypad and
        /// payment buttons are the right pane; the register menu (pnlSplit) opens on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // Every control gets its own font: SrvLib.FontSizeA replaces and disposes a label's font.
            Func<Font> fnt = () => new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            Color koyu = ColorTranslator.FromHtml("#1E293B");

            POS.Controls.OptimizedIconButton Btn(string name, string text, EventHandler click)
            {
                POS.Controls.OptimizedIconButton b = new POS.Controls.OptimizedIconButton();
                b.Name = name;
                b.Text = text;
                b.Font = fnt();
                b.Dock = DockStyle.Fill;
                b.Margin = new Padding(2);
                b.BackgroundColor = koyu;
                b.ForeColor = Color.White;
                b.TabStop = false;
                if (click != null) b.Click += click;
                return b;
            }
            T Ctl<T>(string name, DockStyle dock, int size = 0) where T : Control, new()
            {
                T c = new T();
                c.Name = name;
                c.Dock = dock;
                if (dock == DockStyle.Left || dock == DockStyle.Right) c.Width = size;
                if (dock == DockStyle.Top || dock == DockStyle.Bottom) c.Height = size;
                return c;
            }
            Label Lbl(string name, string text, DockStyle dock = DockStyle.Fill, int size = 0)
            {
                Label l = Ctl<Label>(name, dock, size);
                l.Text = text;
                l.Font = fnt();
                l.TextAlign = ContentAlignment.MiddleCenter;
                return l;
            }
            TableLayoutPanel Izgara(TableLayoutPanel t, int cols, int rows, params Control[] cs)
            {
                t.Dock = DockStyle.Fill;
                t.ColumnCount = cols;
                t.RowCount = rows;
                for (int i = 0; i < cols; i++) t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cols));
                for (int i = 0; i < rows; i++) t.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
                for (int i = 0; i < cs.Length; i++) if (cs[i] != null) t.Controls.Add(cs[i], i % cols, i / cols);
                return t;
            }

            this.SuspendLayout();

            // ---- header
            this.pnlHeader = Ctl<Panel>("pnlHeader", DockStyle.Top, 56);
            this.pnlHeader.BackColor = koyu;
            this.pblogo = Ctl<PictureBox>("pblogo", DockStyle.Left, 110);
            this.pblogo.Image = new Bitmap(110, 56);
            this.pblogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pnlTopLeft = new TableLayoutPanel();
            this.edtCariAdi = Lbl("edtCariAdi", "");
            this.edtCariAdi.ForeColor = Color.White;
            this.edtCariAdi.TextAlign = ContentAlignment.MiddleLeft;
            this.lbbakiye = Lbl("lbbakiye", "Bakiye");
            this.lbbakiye.Visible = false;
            this.edtbakiye = Lbl("edtbakiye", "");
            this.edtbakiye.ForeColor = Color.White;
            this.edtbakiye.Visible = false;
            this.edtbakiye.Click += new EventHandler(this.edtbakiye_Click);
            this.lblInputBilgi = Lbl("lblInputBilgi", "");
            this.lblInputBilgi.ForeColor = Color.White;
            this.lblInputBilgi.Click += new EventHandler(this.lblInputBilgi_Click);
            this.btnCariAdiAra = Btn("btnCariAdiAra", "Cari (F1)", this.btnCariAdiAra_Click);
            // The customer-number search has no button of its own: trxGradientObject12 plays it.
            this.trxGradientObject12 = Btn("trxGradientObject12", "Cari No", this.btnCariNoAra_Click);
            Izgara(this.pnlTopLeft, 6, 1, this.btnCariAdiAra, this.trxGradientObject12, this.edtCariAdi, this.lbbakiye, this.edtbakiye, this.lblInputBilgi);
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.pnlTopLeft.ColumnStyles[2].Width = 200f / 6;
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lblTarih = Lbl("lblTarih", "");
            this.lblTarih.ForeColor = Color.White;
            this.lblTarih.Click += new EventHandler(this.lblTarih_Click);
            this.lblsaat = Lbl("lblsaat", "");
            this.lblsaat.ForeColor = Color.White;
            this.lbldakika = Lbl("lbldakika", "");
            this.lbldakika.ForeColor = Color.White;
            // The connection state icon; clicking it opens the sync screen (trxonlineProgres).
            this.lbl_Connection = Lbl("lbl_Connection", "");
            this.lbl_Connection.ForeColor = Color.White;
            this.lbl_Connection.Click += new EventHandler(this.trxonlineProgres_Click);
            this.lblVersiyon = Lbl("lblVersiyon", "");
            this.lblVersiyon.ForeColor = Color.Silver;
            this.lblVersiyon.Font = new Font("Tahoma", 7F);
            this.btnVardiya = Btn("btnVardiya", "Vardiya", this.btnVardiya_Click);
            this.btnVardiya.Tag = 0;
            // The main menu button (ıconButton1).
            this.trxGradientObject5 = Btn("trxGradientObject5", "Menü", this.ıconButton1_Click);
            Izgara(this.tableLayoutPanel2, 7, 1, this.lblTarih, this.lblsaat, this.lbldakika, this.lbl_Connection, this.lblVersiyon, this.btnVardiya, this.trxGradientObject5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = DockStyle.Right;
            this.tableLayoutPanel2.Width = 520;
            this.panel2 = Ctl<Panel>("panel2", DockStyle.Right, 8);
            this.panel2.Click += new EventHandler(this.panel2_Click);
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            this.pnlHeader.Controls.Add(this.pnlTopLeft);
            this.pnlHeader.Controls.Add(this.tableLayoutPanel2);
            this.pnlHeader.Controls.Add(this.panel2);
            this.pnlHeader.Controls.Add(this.pblogo);

            // ---- caller id bar (shown by axCIDv51_OnCallerID)
            this.pnlcaller = Ctl<Panel>("pnlcaller", DockStyle.Top, 48);
            this.pnlcaller.BackColor = Color.DarkSlateGray;
            this.pnlcaller.Visible = false;
            this.panel9 = Ctl<Panel>("panel9", DockStyle.Left, 300);
            this.lbtitle = Btn("lbtitle", "Arayan", null);
            this.lbCallID = Btn("lbCallID", "", null);
            this.lbCallID.Dock = DockStyle.Right;
            this.lbCallID.Width = 60;
            this.panel9.Controls.Add(this.lbtitle);
            this.panel9.Controls.Add(this.lbCallID);
            this.panel10 = Ctl<Panel>("panel10", DockStyle.Fill);
            this.lbtelno = Btn("lbtelno", "", this.lbtelno_Click);
            this.lblmusteri = Btn("lblmusteri", "", null);
            this.lblmusteri.Dock = DockStyle.Right;
            this.lblmusteri.Width = 300;
            this.panel10.Controls.Add(this.lbtelno);
            this.panel10.Controls.Add(this.lblmusteri);
            this.panel4 = Ctl<Panel>("panel4", DockStyle.Right, 160);
            this.toolS1 = Ctl<ProgressBar>("toolS1", DockStyle.Top, 20);
            this.toolS2 = Ctl<ProgressBar>("toolS2", DockStyle.Bottom, 20);
            this.panel4.Controls.Add(this.toolS1);
            this.panel4.Controls.Add(this.toolS2);
            this.lblclose = Btn("lblclose", "X", this.lblclose_Click);
            this.lblclose.Dock = DockStyle.Right;
            this.lblclose.Width = 48;
            this.axCIDv51 = new Axcidv5callerid.AxCIDv5();
            this.axCIDv51.Name = "axCIDv51";
            this.axCIDv51.Size = new Size(1, 1);
            this.axCIDv51.Visible = false;
            this.axCIDv51.OnCallerID += this.axCIDv51_OnCallerID;
            this.axCIDv51.OnSignalA += this.axCIDv51_OnSignalA;
            this.pnlcaller.Controls.Add(this.panel10);
            this.pnlcaller.Controls.Add(this.panel4);
            this.pnlcaller.Controls.Add(this.lblclose);
            this.pnlcaller.Controls.Add(this.panel9);
            this.pnlcaller.Controls.Add(this.axCIDv51);

            // ---- barcode line
            this.pnledtBarcode = Ctl<Panel>("pnledtBarcode", DockStyle.Fill);
            this.panel14 = Ctl<Panel>("panel14", DockStyle.Top, 44);
            this.edtBarkod = Ctl<TextBox>("edtBarkod", DockStyle.Fill);
            this.edtBarkod.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.edtBarkod.KeyDown += new KeyEventHandler(this.edtBarkod_KeyDown);
            this.edtBarkod.GotFocus += new EventHandler(this.edtBarkod_GotFocus);
            this.edtBarkod.Enter += new EventHandler(this.TusTakimiHedefSec);
            this.edtMiktar = Ctl<TextBox>("edtMiktar", DockStyle.Left, 70);
            this.edtMiktar.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.edtMiktar.Text = "1";
            this.edtMiktar.TextAlign = HorizontalAlignment.Right;
            this.edtMiktar.KeyDown += new KeyEventHandler(this.edtMiktar_KeyDown);
            this.edtMiktar.GotFocus += new EventHandler(this.edtMiktar_GotFocus);
            this.edtMiktar.Enter += new EventHandler(this.TusTakimiHedefSec);
            this.cbBirim = Ctl<ComboBox>("cbBirim", DockStyle.Right, 80);
            this.cbBirim.DropDownStyle = ComboBoxStyle.DropDownList;
            this.btnEkle = Btn("btnEkle", "Ekle", this.btnEkle_Click);
            this.btnEkle.Dock = DockStyle.Right;
            this.btnEkle.Width = 70;
            this.btnStokAra = Btn("btnStokAra", "Ara (F12)", this.btnStokAra_Click);
            this.btnStokAra.Dock = DockStyle.Right;
            this.btnStokAra.Width = 90;
            this.panel14.Controls.Add(this.edtBarkod);
            this.panel14.Controls.Add(this.edtMiktar);
            this.panel14.Controls.Add(this.cbBirim);
            this.panel14.Controls.Add(this.btnEkle);
            this.panel14.Controls.Add(this.btnStokAra);
            this.panel8 = Ctl<Panel>("panel8", DockStyle.Fill);
            this.edtStokAdi = Btn("edtStokAdi", "", null);
            this.edtStokAdi.BackgroundColor = Color.WhiteSmoke;
            this.edtStokAdi.ForeColor = Color.Black;
            this.edtStokAdi.TextAlign = ContentAlignment.MiddleLeft;
            this.lblAgirlik = Lbl("lblAgirlik", "", DockStyle.Right, 100);
            this.edtCariNo = Ctl<TextBox>("edtCariNo", DockStyle.Right, 90);
            this.edtCariNo.Visible = false;
            this.panel8.Controls.Add(this.edtStokAdi);
            this.panel8.Controls.Add(this.lblAgirlik);
            this.panel8.Controls.Add(this.edtCariNo);
            // Line fields the sale code reads and writes; they carry values and stay hidden.
            this.panel7 = Ctl<Panel>("panel7", DockStyle.Bottom, 0);
            this.panel7.Visible = false;
            this.edtIsk1 = new TextBox(); this.edtIsk1.Name = "edtIsk1";
            this.edtIsk2 = new TextBox(); this.edtIsk2.Name = "edtIsk2";
            this.edtIsk3 = new TextBox(); this.edtIsk3.Name = "edtIsk3";
            this.edtIsk4 = new TextBox(); this.edtIsk4.Name = "edtIsk4";
            this.edtKdv = new TextBox(); this.edtKdv.Name = "edtKdv";
            this.edtKdv.KeyDown += new KeyEventHandler(this.edtKdv_KeyDown);
            this.edttaxprivate = new TextBox(); this.edttaxprivate.Name = "edttaxprivate";
            this.edttaxprivatetotal = new TextBox(); this.edttaxprivatetotal.Name = "edttaxprivatetotal";
            this.edtGnlIsk1 = new TextBox(); this.edtGnlIsk1.Name = "edtGnlIsk1";
            this.edtGnlIsk2 = new TextBox(); this.edtGnlIsk2.Name = "edtGnlIsk2";
            this.edtGnlIskTpl1 = new TextBox(); this.edtGnlIskTpl1.Name = "edtGnlIskTpl1";
            this.edtGnlIskTpl2 = new TextBox(); this.edtGnlIskTpl2.Name = "edtGnlIskTpl2";
            this.edtKarsiEvrakNo = new TextBox(); this.edtKarsiEvrakNo.Name = "edtKarsiEvrakNo";
            this.edtFisNo = new TextBox(); this.edtFisNo.Name = "edtFisNo";
            this.cbKdvSifirla = new CheckBox(); this.cbKdvSifirla.Name = "cbKdvSifirla";
            this.cbKdvHaric = new CheckBox(); this.cbKdvHaric.Name = "cbKdvHaric";
            this.cbDepo = new ComboBox(); this.cbDepo.Name = "cbDepo";
            this.panel7.Controls.AddRange(new Control[] { this.edtIsk1, this.edtIsk2, this.edtIsk3, this.edtIsk4, this.edtKdv, this.edttaxprivate,
                this.edttaxprivatetotal, this.edtGnlIsk1, this.edtGnlIsk2, this.edtGnlIskTpl1, this.edtGnlIskTpl2, this.edtKarsiEvrakNo, this.edtFisNo,
                this.cbKdvSifirla, this.cbKdvHaric, this.cbDepo });
            this.pnledtBarcode.Controls.Add(this.panel8);
            this.pnledtBarcode.Controls.Add(this.panel14);
            this.pnledtBarcode.Controls.Add(this.panel7);

            // ---- lines grid
            this.dgSatis = new DataGridView();
            this.dgSatis.Name = "dgSatis";
            this.dgSatis.Dock = DockStyle.Fill;
            this.dgSatis.AutoGenerateColumns = false;
            this.dgSatis.AllowUserToAddRows = false;
            this.dgSatis.AllowUserToDeleteRows = false;
            this.dgSatis.ReadOnly = true;
            this.dgSatis.RowHeadersVisible = false;
            this.dgSatis.MultiSelect = false;
            this.dgSatis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgSatis.BackgroundColor = Color.White;
            this.dgSatis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSatis.RowTemplate.Height = 44;
            this.dgSatis.DefaultCellStyle.Font = new Font("Tahoma", this.fsize);
            DataGridViewTextBoxColumn Yazi(string name, string prop, string header, float weight = 50, bool visible = true, string format = null)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = name; c.DataPropertyName = prop; c.HeaderText = header; c.FillWeight = weight; c.Visible = visible;
                if (format != null) c.DefaultCellStyle.Format = format;
                return c;
            }
            DataGridViewButtonColumn Dugme(string name, string prop, string header, string format)
            {
                DataGridViewButtonColumn c = new DataGridViewButtonColumn();
                c.Name = name; c.DataPropertyName = prop; c.HeaderText = header; c.FillWeight = 45; c.DefaultCellStyle.Format = format;
                c.FlatStyle = FlatStyle.Flat;
                return c;
            }
            this.ITEMNO = Yazi("ITEMNO", "ITEMNO", "Sıra", 20, false);
            this.STOCKNO = Yazi("STOCKNO", "_temp_STOCKNO", "Stok No", 40, false);
            this.BARCODE = Yazi("BARCODE", "BARCODE", "Barkod", 45, false);
            this.DESCRIPTION = Yazi("DESCRIPTION", "DESCRIPTION", "Ürün", 150);
            // The line text is the scanned barcode, a line break and the stock name: both lines show.
            this.DESCRIPTION.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.QUANTITY = Dugme("QUANTITY", "QUANTITY", "Miktar", "N2");
            this.PRICE = Dugme("PRICE", "PRICE", "Fiyat", "N2");
            this.ISK1 = Dugme("ISK1", "DISCOUNT1", "İsk%", "0.00\\%");
            this.KDV = Yazi("KDV", "VAT", "KDV", 30, false, "00\\%");
            this.DISCOUNTTOTAL = Yazi("DISCOUNTTOTAL", "DISCOUNTTOTAL", "İndirim", 40, false, "N2");
            this.NETPRICE = Yazi("NETPRICE", "NETPRICE", "Net Fiyat", 40, false, "N2");
            this.TOTAL = Yazi("TOTAL", "TOTAL", "Tutar", 55, true, "N2");
            this.VATTOTAL = Yazi("VATTOTAL", "VATTOTAL", "KDV Tutar", 40, false, "N2");
            this.TAXPRIVATETOTAL = Yazi("TAXPRIVATETOTAL", "TAXPRIVATETOTAL", "ÖTV", 40, false, "N2");
            this.CURRCODE = Yazi("CURRCODE", "CURRCODE", "Döviz", 30, false);
            this.CURRPRICE = Yazi("CURRPRICE", "CURRPRICE", "Döv.Fiyat", 40, false, "N2");
            this.CURREXC = Yazi("CURREXC", "CURREXC", "Kur", 30, false, "N4");
            this.CURRTOTAL = Yazi("CURRTOTAL", "CURRTOTAL", "Döv.Tutar", 40, false, "N2");
            this.NOTES = Yazi("NOTES", "NOTES", "Not", 40, false);
            this.VEHICLECOUNTEND = Yazi("VEHICLECOUNTEND", "VEHICLECOUNTEND", "Liste Fiyatı", 40, false, "N2");
            this.EMPLOYEEID = Yazi("EMPLOYEEID", "EMPLOYEEID", "Personel No", 30, false);
            this.EMPLOYEENAME = Yazi("EMPLOYEENAME", "", "Personel", 50, false);
            this.IMAGE = new DataGridViewImageColumn();
            this.IMAGE.Name = "IMAGE";
            this.IMAGE.DataPropertyName = "IMAGE";
            this.IMAGE.HeaderText = "Resim";
            this.IMAGE.FillWeight = 25;
            this.IMAGE.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.IMAGE.Visible = false;
            this.dgSatis.Columns.AddRange(new DataGridViewColumn[] { this.ITEMNO, this.STOCKNO, this.BARCODE, this.IMAGE, this.DESCRIPTION, this.QUANTITY,
                this.PRICE, this.ISK1, this.KDV, this.DISCOUNTTOTAL, this.NETPRICE, this.TOTAL, this.VATTOTAL, this.TAXPRIVATETOTAL, this.CURRCODE,
                this.CURRPRICE, this.CURREXC, this.CURRTOTAL, this.NOTES, this.VEHICLECOUNTEND, this.EMPLOYEEID, this.EMPLOYEENAME });
            this.dgSatis.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dgSatis.CellDoubleClick += new DataGridViewCellEventHandler(this.dgSatis_CellDoubleClick);
            this.dgSatis.DoubleClick += new EventHandler(this.dgSatis_DoubleClick);
            this.dgSatis.MouseDoubleClick += new MouseEventHandler(this.dgFisDetay_MouseDoubleClick);
            this.dgSatis.CurrentCellChanged += new EventHandler(this.dgFisDetay_CurrentCellChanged);
            this.dgSatis.DataError += new DataGridViewDataErrorEventHandler(this.dgSatis_DataError);
            this.dgSatis.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgSatis_CellPainting);
            this.dgSatis.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgSatis_CellFormatting);
            this.dgSatis.Resize += new EventHandler(this.dgSatis_Resize);

            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.miFaturaKaydet = new ToolStripMenuItem("Fatura Kaydet");
            this.miFaturaKaydet.Name = "miFaturaKaydet";
            this.stokNoToolStripMenuItem = new ToolStripMenuItem("Stok No");
            this.stokNoToolStripMenuItem.Name = "stokNoToolStripMenuItem";
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.evrakNotGirişiToolStripMenuItem = new ToolStripMenuItem("Evrak Not Girişi");
            this.evrakNotGirişiToolStripMenuItem.Name = "evrakNotGirişiToolStripMenuItem";
            this.evrakNotGirişiToolStripMenuItem.Click += new EventHandler(this.evrakNotGirişiToolStripMenuItem_Click);
            this.evrakAçıklamaGirişiToolStripMenuItem = new ToolStripMenuItem("Evrak Açıklama Girişi");
            this.evrakAçıklamaGirişiToolStripMenuItem.Name = "evrakAçıklamaGirişiToolStripMenuItem";
            this.evrakAçıklamaGirişiToolStripMenuItem.Click += new EventHandler(this.evrakAçıklamaGirişiToolStripMenuItem_Click);
            this.alacakKartıÜretToolStripMenuItem = new ToolStripMenuItem("Alacak Kartı Üret");
            this.alacakKartıÜretToolStripMenuItem.Name = "alacakKartıÜretToolStripMenuItem";
            this.alacakKartıÜretToolStripMenuItem.Click += new EventHandler(this.alacakKartıÜretToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.evrakNotGirişiToolStripMenuItem, this.evrakAçıklamaGirişiToolStripMenuItem,
                this.toolStripSeparator1, this.alacakKartıÜretToolStripMenuItem });
            this.dgSatis.ContextMenuStrip = this.contextMenuStrip1;

            // ---- currency totals (row 2 of pnldgsatis, sized by panelayarla)
            this.pnlCurrsTotals = Ctl<Panel>("pnlCurrsTotals", DockStyle.Fill);
            this.pnlCurrsTotals.Visible = false;
            this.PanelDovizInfo = new dalreRex.Controls.DobuleBufferTableTayoutPanel();
            this.lblCurrUSDT = Lbl("lblCurrUSDT", "USD");
            this.lblCurrEUROT = Lbl("lblCurrEUROT", "EUR");
            this.lblCurrGBPT = Lbl("lblCurrGBPT", "GBP");
            this.lblCurrUSD = Lbl("lblCurrUSD", "0.00");
            this.lblCurrEURO = Lbl("lblCurrEURO", "0.00");
            this.lblCurrGBP = Lbl("lblCurrGBP", "0.00");
            Izgara(this.PanelDovizInfo, 6, 1, this.lblCurrUSDT, this.lblCurrUSD, this.lblCurrEUROT, this.lblCurrEURO, this.lblCurrGBPT, this.lblCurrGBP);
            this.PanelDovizInfo.Name = "PanelDovizInfo";
            this.pnlCurrsTotals.Controls.Add(this.PanelDovizInfo);

            // ---- totals
            this.pnlTotals = Ctl<Panel>("pnlTotals", DockStyle.Fill);
            this.pnlTotalInfo = new TableLayoutPanel();
            this.label1 = Lbl("label1", "Ürün/Miktar");
            this.lblUrunSayisi = Lbl("lblUrunSayisi", "0");
            this.label2 = Lbl("label2", "Ara Toplam");
            this.lblAraToplam = Lbl("lblAraToplam", "0.00");
            this.label3 = Lbl("label3", "İndirim");
            this.lblindtoplam = Lbl("lblindtoplam", "0.00");
            this.trxGradientObject2 = Lbl("trxGradientObject2", "ÖTV/KDV");
            this.lblkdvtoplam = Lbl("lblkdvtoplam", "0.00");
            this.trxGradientObject4 = Lbl("trxGradientObject4", "İade");
            this.lblIadeToplam = Lbl("lblIadeToplam", "0");
            this.edtbruttoplam = Lbl("edtbruttoplam", "0");
            this.edtindirim = Lbl("edtindirim", "");
            Izgara(this.pnlTotalInfo, 6, 2, this.label1, this.label2, this.label3, this.trxGradientObject2, this.trxGradientObject4, this.edtbruttoplam,
                this.lblUrunSayisi, this.lblAraToplam, this.lblindtoplam, this.lblkdvtoplam, this.lblIadeToplam, this.edtindirim);
            this.pnlTotalInfo.Name = "pnlTotalInfo";
            foreach (Control c in this.pnlTotalInfo.Controls) c.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblGnlToplam = Lbl("lblGnlToplam", "0.00", DockStyle.Right, 260);
            this.lblGnlToplam.Font = new Font("Tahoma", 30F, FontStyle.Bold);
            this.lblGnlToplam.BackColor = koyu;
            this.lblGnlToplam.ForeColor = Color.White;
            this.lblGnlToplam.TextAlign = ContentAlignment.MiddleRight;
            this.lblGnlToplam.Click += new EventHandler(this.lblGnlToplam_Click);
            this.pnlTotals.Controls.Add(this.pnlTotalInfo);
            this.pnlTotals.Controls.Add(this.lblGnlToplam);

            // ---- line buttons under the totals
            this.tableLayoutPanel1 = new dalreRex.Controls.DobuleBufferTableTayoutPanel();
            this.btnTekrar = Btn("btnTekrar", "Tekrar", this.btnTekrar_Click);
            this.btnStokSil = Btn("btnStokSil", "Satır Sil", this.btnStokSil_Click);
            this.btnVazgec = Btn("btnVazgec", "Fiş İptal", this.btnVazgec_Click);
            this.btnAskiyaAl = Btn("btnAskiyaAl", "Askıya Al", this.btnAskiyaAl_Click);
            this.btnAskidakiler = Btn("btnAskidakiler", "Askıdakiler", this.btnAskidakiler_Click);
            this.btnIade = Btn("btnIade", "İade", this.btnIade_Click);
            this.btndbeklet = Btn("btndbeklet", "Beklet", this.btndbeklet_Click);
            this.btndcagir = Btn("btndcagir", "Çağır", this.btndcagir_Click);
            Izgara(this.tableLayoutPanel1, 8, 1, this.btnTekrar, this.btnStokSil, this.btnVazgec, this.btnAskiyaAl, this.btnAskidakiler, this.btnIade,
                this.btndbeklet, this.btndcagir);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // ---- left pane: rows 0 barcode, 1 grid, 2 currencies (panelayarla), 3 totals, 4 buttons
            this.pnldgsatis = new dalreRex.Controls.DobuleBufferTableTayoutPanel();
            this.pnldgsatis.Name = "pnldgsatis";
            this.pnldgsatis.Dock = DockStyle.Fill;
            this.pnldgsatis.ColumnCount = 1;
            this.pnldgsatis.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.pnldgsatis.RowCount = 5;
            this.pnldgsatis.RowStyles.Add(new RowStyle(SizeType.Absolute, 90f));
            this.pnldgsatis.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.pnldgsatis.RowStyles.Add(new RowStyle(SizeType.Percent, 0f));
            this.pnldgsatis.RowStyles.Add(new RowStyle(SizeType.Absolute, 90f));
            this.pnldgsatis.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            this.pnldgsatis.Controls.Add(this.pnledtBarcode, 0, 0);
            this.pnldgsatis.Controls.Add(this.dgSatis, 0, 1);
            this.pnldgsatis.Controls.Add(this.pnlCurrsTotals, 0, 2);
            this.pnldgsatis.Controls.Add(this.pnlTotals, 0, 3);
            this.pnldgsatis.Controls.Add(this.tableLayoutPanel1, 0, 4);
            this.pnldgsatis.Resize += new EventHandler(this.pnldgsatis_Resize);

            // ---- right pane: groups, products, keypad, payments
            this.pnlCounter = Ctl<Panel>("pnlCounter", DockStyle.Top, 30);
            this.btncounter = Lbl("btncounter", "");
            this.btncounter.Click += new EventHandler(this.btncounter_Click);
            this.pnlCounter.Controls.Add(this.btncounter);
            this.pnlGrupList = Ctl<FlowLayoutPanel>("pnlGrupList", DockStyle.Left, 150);
            this.pnlGrupList.AutoScroll = true;
            this.pnlMainStokList = Ctl<Panel>("pnlMainStokList", DockStyle.Fill);
            this.pnlStokList = Ctl<FlowLayoutPanel>("pnlStokList", DockStyle.Fill);
            this.pnlStokList.AutoScroll = true;
            this.pnlStokList.MouseDown += new MouseEventHandler(this.pnlStokList_MouseDown);
            this.pnlStokList.MouseMove += new MouseEventHandler(this.pnlStokList_MouseMove);
            this.pnlStokList.MouseUp += new MouseEventHandler(this.pnlStokList_MouseUp);
            // pnlOrnekStok is the sample tile: btnGrup1_Click sizes it and copies the size of
            // pbOrnekStok to every product card. Its picture is the blank fallback stock image.
            this.pnlOrnekStok = Ctl<Panel>("pnlOrnekStok", DockStyle.None);
            this.pnlOrnekStok.Size = new Size(120, 100);
            this.pnlOrnekStok.Visible = false;
            this.pbOrnekStok = Ctl<PictureBox>("pbOrnekStok", DockStyle.Fill);
            this.pbOrnekStok.Image = new Bitmap(64, 64);
            this.lblOrnekStokAdi = Lbl("lblOrnekStokAdi", "", DockStyle.Bottom, 20);
            this.lblOrnekStokFiyat = Lbl("lblOrnekStokFiyat", "", DockStyle.Top, 20);
            this.pnlOrnekStok.Controls.Add(this.pbOrnekStok);
            this.pnlOrnekStok.Controls.Add(this.lblOrnekStokAdi);
            this.pnlOrnekStok.Controls.Add(this.lblOrnekStokFiyat);
            this.pnlMainStokList.Controls.Add(this.pnlStokList);
            this.pnlMainStokList.Controls.Add(this.pnlOrnekStok);

            // keypad: digits go to the barcode or quantity box (TusTakimiHedef)
            this.pnlTusmenu = Ctl<Panel>("pnlTusmenu", DockStyle.Right, 210);
            this.tableLayoutPanel3 = new dalreRex.Controls.DobuleBufferTableTayoutPanel();
            this.ed0 = Btn("ed0", "0", this.TusTakimiRakam_Click);
            this.ed1 = Btn("ed1", "1", this.TusTakimiRakam_Click);
            this.ed2 = Btn("ed2", "2", this.TusTakimiRakam_Click);
            this.ed3 = Btn("ed3", "3", this.TusTakimiRakam_Click);
            this.ed4 = Btn("ed4", "4", this.TusTakimiRakam_Click);
            this.ed5 = Btn("ed5", "5", this.TusTakimiRakam_Click);
            this.ed6 = Btn("ed6", "6", this.TusTakimiRakam_Click);
            this.ed7 = Btn("ed7", "7", this.TusTakimiRakam_Click);
            this.ed8 = Btn("ed8", "8", this.TusTakimiRakam_Click);
            this.ed9 = Btn("ed9", "9", this.TusTakimiRakam_Click);
            this.edclear = Btn("edclear", "C", this.edclear_Click);
            this.btnnumbersil = Btn("btnnumbersil", "Sil", this.btnnumbersil_Click);
            this.btnnumbertamam = Btn("btnnumbertamam", "Tamam", this.btnGiris_Click);
            this.btnGiris = Btn("btnGiris", "Giriş", this.btnGiris_Click);
            // The on-screen keyboard (btnKlavye).
            this.trxGradientObject11 = Btn("trxGradientObject11", "Klavye", this.btnKlavye_Click);
            Izgara(this.tableLayoutPanel3, 3, 6, this.ed7, this.ed8, this.ed9, this.ed4, this.ed5, this.ed6, this.ed1, this.ed2, this.ed3,
                this.ed0, this.edclear, this.btnnumbersil, this.trxGradientObject11, this.btnGiris, null, this.btnnumbertamam);
            this.tableLayoutPanel3.SetColumnSpan(this.btnGiris, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.SetColumnSpan(this.btnnumbertamam, 3);
            this.pnlTusmenu.Controls.Add(this.tableLayoutPanel3);

            // payment and sale function buttons
            this.pnltahsilat = new dalreRex.Controls.DobuleBufferTableTayoutPanel();
            this.btnNakit = Btn("btnNakit", "Nakit (F10)", this.btnNakit_Click);
            this.btnPesin = Btn("btnPesin", "Peşin (F2)", this.btnPesin_Click);
            this.btnPesin.MouseMove += new MouseEventHandler(this.btnPesin_MouseMove);
            this.btnPesin.MouseLeave += new EventHandler(this.btnPesin_MouseLeave);
            this.btnKKarti = Btn("btnKKarti", "K.Kartı (F3)", this.btnKKarti_Click);
            this.btnVeresiye = Btn("btnVeresiye", "Veresiye (F11)", this.btnVeresiye_Click);
            this.btnYemekCeki = Btn("btnYemekCeki", "Yemek Çeki", this.btnYemekCeki_Click);
            this.btnAraToplam = Btn("btnAraToplam", "Ara Toplam", this.btnAraToplam_Click);
            this.btnPuanKullan = Btn("btnPuanKullan", "Puan Kullan", this.btnPuanKullan_Click);
            this.btnPersonel = Btn("btnPersonel", "Personel", this.btnPersonel_Click);
            this.btnFiyatGor = Btn("btnFiyatGor", "Fiyat Gör", this.btnFiyatGor_Click);
            this.btnFiyatDegistir = Btn("btnFiyatDegistir", "Fiyat Değiştir", this.btnFiyatDegistir_Click);
            this.btnbekletbarkodyaz = Btn("btnbekletbarkodyaz", "Sepet Barkodu", this.btnbekletbarkodyaz_Click);
            // Register side menu toggle (collapsibleSplitter1 does the same).
            this.lollipopButton17 = Btn("lollipopButton17", "Kasa İşlemleri", this.collapsibleSplitter1_Click);
            Izgara(this.pnltahsilat, 4, 3, this.btnNakit, this.btnPesin, this.btnKKarti, this.btnVeresiye, this.btnYemekCeki, this.btnAraToplam,
                this.btnPuanKullan, this.btnPersonel, this.btnFiyatGor, this.btnFiyatDegistir, this.btnbekletbarkodyaz, this.lollipopButton17);
            this.pnltahsilat.Name = "pnltahsilat";
            this.pnltahsilat.Dock = DockStyle.Bottom;
            this.pnltahsilat.Height = 180;
            this.btnNakit.BackgroundColor = Color.SeaGreen;
            this.btnKKarti.BackgroundColor = Color.SteelBlue;

            // ---- split: sale left, products right
            this.pnlMainSplit = new SplitContainer();
            this.pnlMainSplit.Name = "pnlMainSplit";
            this.pnlMainSplit.Dock = DockStyle.Fill;
            this.pnlMainSplit.Size = new Size(1024, 640);
            this.pnlMainSplit.SplitterDistance = 560;
            this.pnlMainSplit.SplitterMoved += new SplitterEventHandler(this.pnlMainSplit_SplitterMoved);
            this.pnlMainSplit.Panel1.Controls.Add(this.pnldgsatis);
            this.pnlMainSplit.Panel2.Controls.Add(this.pnlMainStokList);
            this.pnlMainSplit.Panel2.Controls.Add(this.pnlTusmenu);
            this.pnlMainSplit.Panel2.Controls.Add(this.pnlGrupList);
            this.pnlMainSplit.Panel2.Controls.Add(this.pnlCounter);
            this.pnlMainSplit.Panel2.Controls.Add(this.pnltahsilat);

            // ---- register and program menu on the right (pnlSplit, toggled by collapsibleSplitter1)
            this.pnlSplit = Ctl<Panel>("pnlSplit", DockStyle.Right, 190);
            this.pnlSplit.Visible = false;
            this.pnlmenu = Ctl<Panel>("pnlmenu", DockStyle.Fill);
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.btnzyazdir = Btn("btnzyazdir", "Z Raporu", this.btnzyazdir_Click);
            this.btnxyazdir = Btn("btnxyazdir", "X Raporu", this.btnxyazdir_Click);
            this.btnIslemdurdur = Btn("btnIslemdurdur", "İşlem Durdur", this.btnIslemdurdur_Click);
            this.btnkasaavans = Btn("btnkasaavans", "Kasa Avans", this.btnkasaavans_Click);
            this.btnkasaodeme = Btn("btnkasaodeme", "Kasa Ödeme", this.btnkasaavans_Click);
            this.btnbelgekopyayaz = Btn("btnbelgekopyayaz", "Belge Kopyası", this.lollipopButton16_Click);
            this.btnmalirap = Btn("btnmalirap", "Mali Rapor", this.lollipopButton18_Click);
            this.btnykFisiptal = Btn("btnykFisiptal", "ÖKC Fiş İptal", this.btnykFisiptal_Click);
            this.btnOdemeSistemiIslemleri = Btn("btnOdemeSistemiIslemleri", "Ödeme Sistemi", this.btnOdemeSistemiIslemleri_Click);
            this.btnfisSorgula = Btn("btnfisSorgula", "Evrak Sorgula", this.lollipopButton18_Click_1);
            this.trxGradientObject9 = Btn("trxGradientObject9", "Raporlar", this.btnRaporlar_Click);
            this.trxGradientObject10 = Btn("trxGradientObject10", "Senkronizasyon", this.trxGradientObject1_Click);
            this.btnEklentiler = Btn("btnEklentiler", "Eklentiler", this.btnEklentiler_Click);
            this.btnhelpme = Btn("btnhelpme", "Yardım", this.btnhelpme_Click);
            this.trxGradientObject7 = Btn("trxGradientObject7", "Kilitle", this.btnkilit_Click);
            this.trxGradientObject8 = Btn("trxGradientObject8", "Çıkış", this.btnCikis_Click_1);
            this.trxGradientObject13 = Btn("trxGradientObject13", "Menüyü Kapat", this.ıconButton2_Click);
            this.trxGradientObject14 = Btn("trxGradientObject14", "Tablo Tasarımı", this.miBarkod_Click);
            this.trxGradientObject15 = Btn("trxGradientObject15", "Son Evrak", this.miSonFaturaKayitlari_Click);
            Izgara(this.tableLayoutPanel4, 1, 19, this.btnzyazdir, this.btnxyazdir, this.btnIslemdurdur, this.btnkasaavans, this.btnkasaodeme,
                this.btnbelgekopyayaz, this.btnmalirap, this.btnykFisiptal, this.btnOdemeSistemiIslemleri, this.btnfisSorgula, this.trxGradientObject9,
                this.trxGradientObject10, this.btnEklentiler, this.btnhelpme, this.trxGradientObject14, this.trxGradientObject15, this.trxGradientObject7, this.trxGradientObject8, this.trxGradientObject13);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.pnlmenu.Controls.Add(this.tableLayoutPanel4);
            this.pnlSplit.Controls.Add(this.pnlmenu);
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Dock = DockStyle.Right;
            this.collapsibleSplitter1.Width = 8;
            this.collapsibleSplitter1.Click += new EventHandler(this.collapsibleSplitter1_Click);

            // Declared without a part in the code; created so that nothing stays null.
            this.panel5 = new Panel(); this.panel6 = new Panel(); this.panel11 = new Panel(); this.panel12 = new Panel(); this.panel17 = new Panel();
            this.lollipopButton1 = Btn("lollipopButton1", "", null);
            this.lollipopButton2 = Btn("lollipopButton2", "", null);
            this.lollipopButton3 = Btn("lollipopButton3", "", null);
            this.lollipopButton4 = Btn("lollipopButton4", "", null);
            this.lollipopButton5 = Btn("lollipopButton5", "", null);
            this.lollipopButton6 = Btn("lollipopButton6", "", null);
            this.lollipopButton7 = Btn("lollipopButton7", "", null);
            this.lollipopButton8 = Btn("lollipopButton8", "", null);
            this.lollipopButton9 = Btn("lollipopButton9", "", null);
            this.lollipopButton10 = Btn("lollipopButton10", "", null);
            this.lollipopButton11 = Btn("lollipopButton11", "", null);
            this.lollipopButton12 = Btn("lollipopButton12", "", null);
            this.lollipopButton13 = Btn("lollipopButton13", "", null);
            this.lollipopButton14 = Btn("lollipopButton14", "", null);
            this.lollipopButton15 = Btn("lollipopButton15", "", null);
            this.trxGradientObject16 = Btn("trxGradientObject16", "", null);
            this.trxGradientObject17 = Btn("trxGradientObject17", "", null);

            this.ımageList1 = new ImageList(this.components);
            this.ımageList1.ImageSize = new Size(32, 32);
            this.ımageList1.Images.Add(new Bitmap(32, 32));
            this.ımageList1.Images.Add(new Bitmap(32, 32));

            this.tmrZaman = new System.Windows.Forms.Timer(this.components);
            this.tmrZaman.Interval = 1000;
            this.tmrZaman.Tick += new EventHandler(this.tmrZaman_Tick);
            this.spVfd = new System.IO.Ports.SerialPort(this.components);

            // ---- form
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1024, 768);
            this.BackColor = Color.Gainsboro;
            this.Font = new Font("Tahoma", 9F);
            this.KeyPreview = true;
            this.Name = "frmMainSys";
            this.Text = "POS";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Controls.Add(this.pnlMainSplit);
            this.Controls.Add(this.collapsibleSplitter1);
            this.Controls.Add(this.pnlSplit);
            this.Controls.Add(this.pnlcaller);
            this.Controls.Add(this.pnlHeader);
            this.Load += new EventHandler(this.frmMainSys_Load);
            this.Activated += new EventHandler(this.frmMainSys_Activated);
            this.Resize += new EventHandler(this.frmMainSys_Resize);
            this.Paint += new PaintEventHandler(this.frmMainSys_Paint);
            this.FormClosed += new FormClosedEventHandler(this.frmMainSys_FormClosed);
            this.KeyDown += new KeyEventHandler(this.frmMainSysPos_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
