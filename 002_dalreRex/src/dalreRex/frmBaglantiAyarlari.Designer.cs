using POS.Controls;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmBaglantiAyarlari
    {
        /// <summary>
        /// Releases the components, which closes the scale test port if it is still open.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control of the settings screen, lays out the connection, sales-screen and
        /// register tabs, and hands over to parts 3 to 5, which lay out the rest and end the
        /// layout. Controls that no code reads (textBox1, textBox2, label32 to label34, comboBox1,
        /// lollipopLabel11, lsIpList, btnrefresh, lollipopButton7, checkBox1) are created but not
        /// placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.label4 = new Label();
            this.edtSqlPass = new TextBox();
            this.label3 = new Label();
            this.edtSqlUser = new TextBox();
            this.label2 = new Label();
            this.edtVeritabani = new TextBox();
            this.label1 = new Label();
            this.edtServer = new TextBox();
            this.label5 = new Label();
            this.edtCihazId = new TextBox();
            this.edtAlertServerName = new TextBox();
            this.label8 = new Label();
            this.edtMikBarBas = new TextBox();
            this.btnKaydet = new OptimizedIconButton();
            this.cbSirket = new ComboBox();
            this.btnGetVeri = new OptimizedIconButton();
            this.btnKlavye = new OptimizedIconButton();
            this.btnVazgec = new OptimizedIconButton();
            this.spTerazi = new System.IO.Ports.SerialPort(this.components);
            this.edtiade = new TextBox();
            this.edttahsil = new TextBox();
            this.edtfisno = new TextBox();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.edtkkarti = new TextBox();
            this.label25 = new Label();
            this.label26 = new Label();
            this.tabControl1 = new TabControlExtender();
            this.tabPage1 = new TabPage();
            this.btnhelpsec = new TabPage();
            this.edtvfdSatir2 = new TextBox();
            this.edtvfdSatir1 = new TextBox();
            this.panel2 = new Panel();
            this.label31 = new Label();
            this.label30 = new Label();
            this.label29 = new Label();
            this.chkCallerID = new CustomToggleSwitch();
            this.checkBox1 = new CustomToggleSwitch();
            this.panel3 = new Panel();
            this.label32 = new Label();
            this.textBox1 = new TextBox();
            this.label33 = new Label();
            this.textBox2 = new TextBox();
            this.label34 = new Label();
            this.chmmanuelprice = new CustomToggleSwitch();
            this.cbmamuelqty = new CustomToggleSwitch();
            this.chSesKullan = new CustomToggleSwitch();
            this.panel5 = new Panel();
            this.label6 = new Label();
            this.txthelp = new TextBox();
            this.btnhelp = new OptimizedIconButton();
            this.cburungrupyok = new CustomToggleSwitch();
            this.cburunyok = new CustomToggleSwitch();
            this.edtmaxiskonto = new TextBox();
            this.label36 = new Label();
            this.chkyeni = new CustomToggleSwitch();
            this.cbsatisiskonto = new CustomToggleSwitch();
            this.label37 = new Label();
            this.edturunkutu = new NumericUpDown();
            this.cbkisayolfiyatyok = new CustomToggleSwitch();
            this.cbturkceyazdirma = new CustomToggleSwitch();
            this.cbaciliskisayol = new CustomToggleSwitch();
            this.chkiis = new CustomToggleSwitch();
            this.iispath = new TextBox();
            this.cbYeniKayitCariSec = new CustomToggleSwitch();
            this.label39 = new Label();
            this.cbsiparisbutonuac = new CustomToggleSwitch();
            this.cbkantinuygulamasi = new CustomToggleSwitch();
            this.cbacilistaotomatikcalis = new CustomToggleSwitch();
            this.dgsatiscellfontsize = new NumericUpDown();
            this.label40 = new Label();
            this.panel6 = new Panel();
            this.label42 = new Label();
            this.edtlokasyoncihazId = new TextBox();
            this.label41 = new Label();
            this.edtOflineDosyaPath = new TextBox();
            this.button1 = new Button();
            this.tabPage2 = new TabPage();
            this.panel7 = new Panel();
            this.label43 = new Label();
            this.edtHuginFt202Ip = new TextBox();
            this.label44 = new Label();
            this.edtHuginFt202Port = new TextBox();
            this.label45 = new Label();
            this.edtHuginFt202KasaSicilNo = new TextBox();
            this.label46 = new Label();
            this.label47 = new Label();
            this.edtHuginFt202Kasiyer = new NumericUpDown();
            this.label48 = new Label();
            this.edtHuginFt202KasiyerSifre = new TextBox();
            this.label49 = new Label();
            this.cbYazarKasaModel = new ComboBox();
            this.cbmiktarnodecimal = new CustomToggleSwitch();
            this.lollipopButton1 = new OptimizedIconButton();
            this.lollipopButton2 = new OptimizedIconButton();
            this.panel8 = new Panel();
            this.lollipopButton3 = new OptimizedIconButton();
            this.lollipopButton4 = new OptimizedIconButton();
            this.tabPage3 = new TabPage();
            this.lollipopButton5 = new OptimizedIconButton();
            this.lollipopButton6 = new OptimizedIconButton();
            this.cbgostergetipi = new ComboBox();
            this.edtalacakkarti = new TextBox();
            this.label50 = new Label();
            this.edtfiskopya = new TextBox();
            this.label38 = new Label();
            this.chksatirsonu = new CustomToggleSwitch();
            this.txtyazarkasacarpan = new TextBox();
            this.edtGostergePortu = new TextBox();
            this.label28 = new Label();
            this.edtdosyayolu = new TextBox();
            this.label27 = new Label();
            this.ChkFatUsb = new CustomToggleSwitch();
            this.ChkFisUsb = new CustomToggleSwitch();
            this.edtTeraziKgBolen = new TextBox();
            this.label21 = new Label();
            this.lblTeraziGelen = new Label();
            this.lbTeraziTest = new ListBox();
            this.btnTeraziTest = new OptimizedIconButton();
            this.label20 = new Label();
            this.label18 = new Label();
            this.edtTeraziBilgiBasBit = new TextBox();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.edtTeraziPortu = new TextBox();
            this.edtYazarKasaPortu = new TextBox();
            this.edtFisPortu = new TextBox();
            this.edtFaturaPortu = new TextBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.cbYazdirmaSecimi = new ComboBox();
            this.label10 = new Label();
            this.label19 = new Label();
            this.cbHuginSeriPortKullan = new CustomToggleSwitch();
            this.edtHuginBaudrate = new TextBox();
            this.cbHuginSeriPort = new ComboBox();
            this.lblHuginBaudrate = new Label();
            this.lollipopLabel2 = new Label();
            this.lollipopButton7 = new OptimizedIconButton();
            this.pnlGroupSettings = new TBLayoutDoubleBuffer();
            this.cbmusteriEkraniKullan = new CustomToggleSwitch();
            this.cbdaralitart = new CustomToggleSwitch();
            this.cbEFTPosKullan = new CustomToggleSwitch();
            this.cbstokYazicilariniKullan = new CustomToggleSwitch();
            this.panel10 = new Panel();
            this.edturunkutugenislik = new NumericUpDown();
            this.lollipopLabel1 = new Label();
            this.edtReklamImagePath = new TextBox();
            this.cbJSonYazdir = new CustomToggleSwitch();
            this.lollipopButton8 = new OptimizedIconButton();
            this.cbterazimodel = new ComboBox();
            this.lollipopLabel3 = new Label();
            this.cbfistekiurunebakodyaz = new CustomToggleSwitch();
            this.edtSubeKodu = new ComboBox();
            this.cbfaturatoptankdv = new CustomToggleSwitch();
            this.cbMiktardanFiyatKontrol = new CustomToggleSwitch();
            this.edtirsaliyeno = new TextBox();
            this.lollipopLabel5 = new Label();
            this.lollipopLabel6 = new Label();
            this.edtfislimiti = new TextBox();
            this.panel11 = new Panel();
            this.tabPage4 = new TabPage();
            this.cbpersonelList = new ComboBox();
            this.cbusblist = new ComboBox();
            this.lollipopButton9 = new OptimizedIconButton();
            this.lollipopButton10 = new OptimizedIconButton();
            this.label51 = new Label();
            this.label9 = new Label();
            this.edtCekmecePortu = new TextBox();
            this.lollipopLabel7 = new Label();
            this.cbkartokuyucu = new CustomToggleSwitch();
            this.chResimAlma = new CustomToggleSwitch();
            this.chKasaBelgeSorma = new CustomToggleSwitch();
            this.ChkFisUsbCekmeceVar = new CustomToggleSwitch();
            this.chVardiyaliCalis = new CustomToggleSwitch();
            this.ChkUseWinPrint = new CustomToggleSwitch();
            this.cbpingkullan = new CustomToggleSwitch();
            this.chkurekrani = new CustomToggleSwitch();
            this.edtadresetiketi = new TextBox();
            this.lollipopLabel8 = new Label();
            this.ChkEIslem = new CustomToggleSwitch();
            this.chkasamgosterge = new CustomToggleSwitch();
            this.panel4 = new Panel();
            this.chkverioto = new CustomToggleSwitch();
            this.chkyazarkasasatisverigonder = new CustomToggleSwitch();
            this.chtumfiyatlargelsin = new CustomToggleSwitch();
            this.cbDil = new ComboBox();
            this.lollipopLabel9 = new Label();
            this.btndilolustur = new Button();
            this.panel12 = new Panel();
            this.chksonbelgekaydet = new CustomToggleSwitch();
            this.lollipopLabel4 = new Label();
            this.label7 = new Label();
            this.chkEfaturaKdvHaricKEs = new CustomToggleSwitch();
            this.edtMusteriKoduBasla = new TextBox();
            this.lollipopLabel10 = new Label();
            this.chkbilgifisikopyayazsin = new CustomToggleSwitch();
            this.chktartimekrani = new CustomToggleSwitch();
            this.comboBox1 = new ComboBox();
            this.lollipopLabel11 = new Label();
            this.chkAraToplamCekmeceAc = new CustomToggleSwitch();
            this.ChkEFis = new CustomToggleSwitch();
            this.chkefisOnayEkran = new CustomToggleSwitch();
            this.btnrefresh = new Button();
            this.lsIpList = new ListBox();
            this.chkToplamClickSatisFisi = new CustomToggleSwitch();
            this.tbOdemeSistemlerii = new TabPage();
            this.chkVerifonep400Use = new CustomToggleSwitch();
            this.lblPoerGirin = new Label();
            this.edVerifoneP400Port = new TextBox();
            this.rdVerifoneP400Serial = new RJCodeAdvance.RJControls.RJRadioButton();
            this.rdVerifoneP400Eth = new RJCodeAdvance.RJControls.RJRadioButton();
            this.lollipopLabel12 = new Label();
            this.lollipopButton12 = new OptimizedIconButton();
            this.lollipopButton11 = new OptimizedIconButton();
            this.chSalesRowDelete = new CustomToggleSwitch();
            this.chkDigitalSlip = new CustomToggleSwitch();
            this.chkSlipPrintOnPos = new CustomToggleSwitch();
            this.chkiadeonliyReceipt = new CustomToggleSwitch();
            this.chkCariEfisKes = new CustomToggleSwitch();
            this.chkUseNumarator = new CustomToggleSwitch();
            this.chkAutoSalesEndSendTo = new CustomToggleSwitch();
            this.lollipopLabel13 = new Label();
            this.edtOdealVkn = new TextBox();
            this.lollipopLabel14 = new Label();
            this.edtodealpassword = new TextBox();
            this.lblodealemail = new Label();
            this.edtodealemail = new TextBox();
            this.chkOdealUse = new CustomToggleSwitch();
            this.lollipopLabel16 = new Label();
            this.edtOdealSicilNo = new TextBox();
            this.lollipopLabel15 = new Label();
            this.cbGuvenliUygulama = new ComboBox();
            this.lollipopLabel17 = new Label();
            this.edtOdeAlBaseUrl = new TextBox();
            this.chkEntegratorPAVO = new CustomToggleSwitch();
            this.lollipopLabel18 = new Label();
            this.cbOdealPrinterSize = new ComboBox();
            this.lollipopLabel19 = new Label();
            this.cbAppFonts = new ComboBox();
            this.label35 = new Label();
            this.tableLayoutPanel1 = new TBLayoutDoubleBuffer();
            this.tableLayoutPanel4 = new TBLayoutDoubleBuffer();
            this.tableLayoutPanel5 = new TBLayoutDoubleBuffer();
            this.panel13 = new Panel();
            this.panel14 = new Panel();
            this.label52 = new Label();
            this.panel15 = new Panel();
            this.tableLayoutPanel2 = new TBLayoutDoubleBuffer();
            this.tableLayoutPanel3 = new TBLayoutDoubleBuffer();
            this.tableLayoutPanel6 = new TBLayoutDoubleBuffer();
            this.pnlKasaAyar = new TBLayoutDoubleBuffer();
            this.pnlKasaSecim = new TBLayoutDoubleBuffer();
            this.label53 = new Label();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.btnhelpsec.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tbOdemeSistemlerii.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pnlKasaAyar.SuspendLayout();
            this.pnlKasaSecim.SuspendLayout();
            this.pnlGroupSettings.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtHuginFt202Kasiyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgsatiscellfontsize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edturunkutugenislik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edturunkutu)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.btnhelpsec);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tbOdemeSistemlerii);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1018, 762);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Bağlantı Ayarları";
            // 
            // btnhelpsec
            // 
            this.btnhelpsec.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnhelpsec.Controls.Add(this.pnlGroupSettings);
            this.btnhelpsec.Controls.Add(this.tableLayoutPanel2);
            this.btnhelpsec.Name = "btnhelpsec";
            this.btnhelpsec.Padding = new System.Windows.Forms.Padding(0);
            this.btnhelpsec.TabIndex = 1;
            this.btnhelpsec.Text = "Satış Ekranı";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage3.Controls.Add(this.tableLayoutPanel5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Yazıcı / Terazi";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Yazar Kasa";
            // 
            // tbOdemeSistemlerii
            // 
            this.tbOdemeSistemlerii.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbOdemeSistemlerii.Controls.Add(this.tableLayoutPanel3);
            this.tbOdemeSistemlerii.Controls.Add(this.tableLayoutPanel1);
            this.tbOdemeSistemlerii.Name = "tbOdemeSistemlerii";
            this.tbOdemeSistemlerii.Padding = new System.Windows.Forms.Padding(5);
            this.tbOdemeSistemlerii.TabIndex = 4;
            this.tbOdemeSistemlerii.Text = "Ödeme Sistemleri";
            this.tbOdemeSistemlerii.AutoScroll = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage4.Controls.Add(this.tableLayoutPanel6);
            this.tabPage4.Controls.Add(this.lollipopButton10);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.TabIndex = 5;
            this.tabPage4.Text = "Güvenlik Diski";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Controls.Add(this.tableLayoutPanel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.Controls.Add(this.label53, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.edtServer, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.edtVeritabani, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.edtSqlUser, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.edtSqlPass, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.edtCihazId, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.lollipopLabel4, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.cbSirket, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.edtSubeKodu, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.edtAlertServerName, 1, 8);
            this.tableLayoutPanel4.Controls.Add(this.label36, 0, 9);
            this.tableLayoutPanel4.Controls.Add(this.edtMikBarBas, 1, 9);
            this.tableLayoutPanel4.Controls.Add(this.lollipopLabel9, 0, 10);
            this.tableLayoutPanel4.Controls.Add(this.cbDil, 1, 10);
            this.tableLayoutPanel4.Controls.Add(this.btndilolustur, 2, 10);
            this.tableLayoutPanel4.Controls.Add(this.lollipopLabel19, 0, 11);
            this.tableLayoutPanel4.Controls.Add(this.cbAppFonts, 1, 11);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel4.DrawVerticalLines = true;
            this.tableLayoutPanel4.FormBorderColor = System.Drawing.Color.FromArgb(50, 30, 41, 59);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 13;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(560, 600);
            this.tableLayoutPanel4.TabIndex = 0;
            this.tableLayoutPanel4.UseDarkTheme = false;
            // 
            // label53
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.label53, 3);
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label53.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label53.Name = "label53";
            this.label53.TabIndex = 0;
            this.label53.Text = "Sunucu Bağlantısı";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Sunucu Adı";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtServer
            // 
            this.edtServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtServer.Name = "edtServer";
            this.edtServer.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Veritabanı";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtVeritabani
            // 
            this.edtVeritabani.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtVeritabani.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtVeritabani.Name = "edtVeritabani";
            this.edtVeritabani.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Kullanıcı Adı";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSqlUser
            // 
            this.edtSqlUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSqlUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSqlUser.Name = "edtSqlUser";
            this.edtSqlUser.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Şifre";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSqlPass
            // 
            this.edtSqlPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSqlPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSqlPass.Name = "edtSqlPass";
            this.edtSqlPass.TabIndex = 8;
            this.edtSqlPass.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "Terminal No";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtCihazId
            // 
            this.edtCihazId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCihazId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtCihazId.Name = "edtCihazId";
            this.edtCihazId.TabIndex = 10;
            this.edtCihazId.GotFocus += new System.EventHandler(this.edtCihazId_GotFocus);
            this.edtCihazId.Enter += new System.EventHandler(this.edtCihazId_Enter);
            // 
            // lollipopLabel4
            // 
            this.lollipopLabel4.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lollipopLabel4.Name = "lollipopLabel4";
            this.lollipopLabel4.TabIndex = 11;
            this.lollipopLabel4.Text = "Şirket";
            this.lollipopLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSirket
            // 
            this.cbSirket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSirket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSirket.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbSirket.FormattingEnabled = true;
            this.cbSirket.Name = "cbSirket";
            this.cbSirket.TabIndex = 12;
            this.cbSirket.GotFocus += new System.EventHandler(this.cbSirket_GotFocus);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            this.label7.Text = "Şube";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSubeKodu
            // 
            this.edtSubeKodu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSubeKodu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.edtSubeKodu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSubeKodu.FormattingEnabled = true;
            this.edtSubeKodu.Name = "edtSubeKodu";
            this.edtSubeKodu.TabIndex = 14;
            this.edtSubeKodu.GotFocus += new System.EventHandler(this.edtSubeKodu_GotFocus);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label8.Name = "label8";
            this.label8.TabIndex = 15;
            this.label8.Text = "Uyarı Sunucusu";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtAlertServerName
            // 
            this.edtAlertServerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtAlertServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtAlertServerName.Name = "edtAlertServerName";
            this.edtAlertServerName.TabIndex = 16;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label36.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label36.Name = "label36";
            this.label36.TabIndex = 17;
            this.label36.Text = "Tartı Barkodu Başlangıcı";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtMikBarBas
            // 
            this.edtMikBarBas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtMikBarBas.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtMikBarBas.Name = "edtMikBarBas";
            this.edtMikBarBas.TabIndex = 18;
            // 
            // lollipopLabel9
            // 
            this.lollipopLabel9.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lollipopLabel9.Name = "lollipopLabel9";
            this.lollipopLabel9.TabIndex = 19;
            this.lollipopLabel9.Text = "Dil";
            this.lollipopLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDil
            // 
            this.cbDil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDil.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbDil.FormattingEnabled = true;
            this.cbDil.Name = "cbDil";
            this.cbDil.TabIndex = 20;
            this.cbDil.Items.AddRange(new object[] {
            "Türkçe",
            "English"});
            // 
            // btndilolustur
            // 
            this.btndilolustur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btndilolustur.Name = "btndilolustur";
            this.btndilolustur.TabIndex = 21;
            this.btndilolustur.Text = "...";
            this.btndilolustur.UseVisualStyleBackColor = true;
            // 
            // lollipopLabel19
            // 
            this.lollipopLabel19.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lollipopLabel19.Name = "lollipopLabel19";
            this.lollipopLabel19.TabIndex = 22;
            this.lollipopLabel19.Text = "Uygulama Yazı Tipi";
            this.lollipopLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAppFonts
            // 
            this.cbAppFonts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAppFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAppFonts.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbAppFonts.FormattingEnabled = true;
            this.cbAppFonts.Name = "cbAppFonts";
            this.cbAppFonts.TabIndex = 23;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel13);
            this.panel11.Controls.Add(this.chkyazarkasasatisverigonder);
            this.panel11.Controls.Add(this.chkverioto);
            this.panel11.Controls.Add(this.ChkEFis);
            this.panel11.Controls.Add(this.ChkEIslem);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel11.TabIndex = 1;
            // 
            // ChkEIslem
            // 
            this.ChkEIslem.BackColor = System.Drawing.Color.Transparent;
            this.ChkEIslem.Checked = false;
            this.ChkEIslem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChkEIslem.Dock = System.Windows.Forms.DockStyle.Top;
            this.ChkEIslem.EllipseBorderColor = System.Drawing.Color.Gray;
            this.ChkEIslem.EllipseColor = System.Drawing.Color.White;
            this.ChkEIslem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ChkEIslem.Name = "ChkEIslem";
            this.ChkEIslem.OffBackColor = System.Drawing.Color.Gray;
            this.ChkEIslem.OffTextColor = System.Drawing.Color.DimGray;
            this.ChkEIslem.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.ChkEIslem.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.ChkEIslem.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.ChkEIslem.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.ChkEIslem.Size = new System.Drawing.Size(313, 40);
            this.ChkEIslem.TabIndex = 24;
            this.ChkEIslem.Text = "E-Fatura / E-Arşiv İşlemleri";
            this.ChkEIslem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ChkEIslem.TextOnRight = true;
            // 
            // ChkEFis
            // 
            this.ChkEFis.BackColor = System.Drawing.Color.Transparent;
            this.ChkEFis.Checked = false;
            this.ChkEFis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChkEFis.Dock = System.Windows.Forms.DockStyle.Top;
            this.ChkEFis.EllipseBorderColor = System.Drawing.Color.Gray;
            this.ChkEFis.EllipseColor = System.Drawing.Color.White;
            this.ChkEFis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ChkEFis.Name = "ChkEFis";
            this.ChkEFis.OffBackColor = System.Drawing.Color.Gray;
            this.ChkEFis.OffTextColor = System.Drawing.Color.DimGray;
            this.ChkEFis.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.ChkEFis.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.ChkEFis.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.ChkEFis.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.ChkEFis.Size = new System.Drawing.Size(313, 40);
            this.ChkEFis.TabIndex = 25;
            this.ChkEFis.Text = "E-Fiş Kullan";
            this.ChkEFis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ChkEFis.TextOnRight = true;
            // 
            // chkverioto
            // 
            this.chkverioto.BackColor = System.Drawing.Color.Transparent;
            this.chkverioto.Checked = false;
            this.chkverioto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkverioto.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkverioto.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkverioto.EllipseColor = System.Drawing.Color.White;
            this.chkverioto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkverioto.Name = "chkverioto";
            this.chkverioto.OffBackColor = System.Drawing.Color.Gray;
            this.chkverioto.OffTextColor = System.Drawing.Color.DimGray;
            this.chkverioto.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkverioto.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkverioto.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkverioto.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkverioto.Size = new System.Drawing.Size(313, 40);
            this.chkverioto.TabIndex = 26;
            this.chkverioto.Text = "Veriler Otomatik Alınsın";
            this.chkverioto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkverioto.TextOnRight = true;
            // 
            // chkyazarkasasatisverigonder
            // 
            this.chkyazarkasasatisverigonder.BackColor = System.Drawing.Color.Transparent;
            this.chkyazarkasasatisverigonder.Checked = false;
            this.chkyazarkasasatisverigonder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkyazarkasasatisverigonder.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkyazarkasasatisverigonder.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkyazarkasasatisverigonder.EllipseColor = System.Drawing.Color.White;
            this.chkyazarkasasatisverigonder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkyazarkasasatisverigonder.Name = "chkyazarkasasatisverigonder";
            this.chkyazarkasasatisverigonder.OffBackColor = System.Drawing.Color.Gray;
            this.chkyazarkasasatisverigonder.OffTextColor = System.Drawing.Color.DimGray;
            this.chkyazarkasasatisverigonder.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkyazarkasasatisverigonder.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkyazarkasasatisverigonder.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkyazarkasasatisverigonder.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkyazarkasasatisverigonder.Size = new System.Drawing.Size(313, 40);
            this.chkyazarkasasatisverigonder.TabIndex = 27;
            this.chkyazarkasasatisverigonder.Text = "Yazar Kasa Satışlarını Sunucuya Gönder";
            this.chkyazarkasasatisverigonder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkyazarkasasatisverigonder.TextOnRight = true;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.tableLayoutPanel7);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel13.TabIndex = 28;
            // 
            // label26
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.label26, 2);
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label26.Name = "label26";
            this.label26.TabIndex = 29;
            this.label26.Text = "Belge Numaraları";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label24.Name = "label24";
            this.label24.TabIndex = 30;
            this.label24.Text = "Satış Fişi";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtfisno
            // 
            this.edtfisno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtfisno.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtfisno.Name = "edtfisno";
            this.edtfisno.TabIndex = 31;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label23.Name = "label23";
            this.label23.TabIndex = 32;
            this.label23.Text = "Tahsilat";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edttahsil
            // 
            this.edttahsil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edttahsil.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edttahsil.Name = "edttahsil";
            this.edttahsil.TabIndex = 33;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label22.Name = "label22";
            this.label22.TabIndex = 34;
            this.label22.Text = "İade";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtiade
            // 
            this.edtiade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtiade.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtiade.Name = "edtiade";
            this.edtiade.TabIndex = 35;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label25.Name = "label25";
            this.label25.TabIndex = 36;
            this.label25.Text = "Kredi Kartı";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtkkarti
            // 
            this.edtkkarti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtkkarti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtkkarti.Name = "edtkkarti";
            this.edtkkarti.TabIndex = 37;
            // 
            // lollipopLabel5
            // 
            this.lollipopLabel5.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lollipopLabel5.Name = "lollipopLabel5";
            this.lollipopLabel5.TabIndex = 38;
            this.lollipopLabel5.Text = "İrsaliye";
            this.lollipopLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtirsaliyeno
            // 
            this.edtirsaliyeno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtirsaliyeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtirsaliyeno.Name = "edtirsaliyeno";
            this.edtirsaliyeno.TabIndex = 39;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnGetVeri);
            this.panel3.Controls.Add(this.btnKlavye);
            this.panel3.Controls.Add(this.btnKaydet);
            this.panel3.Controls.Add(this.btnVazgec);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1004, 69);
            this.panel3.TabIndex = 2;
            // 
            // btnVazgec
            // 
            this.btnVazgec.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVazgec.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnVazgec.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnVazgec.BorderRadius = 6;
            this.btnVazgec.BorderSize = 1;
            this.btnVazgec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnVazgec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnVazgec.ForeColor = System.Drawing.Color.Black;
            this.btnVazgec.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnVazgec.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnVazgec.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnVazgec.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnVazgec.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            this.btnVazgec.IconColor = System.Drawing.Color.FromArgb(217, 83, 79);
            this.btnVazgec.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnVazgec.IconSize = 24;
            this.btnVazgec.IconSpacing = 8;
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnVazgec.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnVazgec.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnVazgec.Size = new System.Drawing.Size(111, 69);
            this.btnVazgec.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnVazgec.TabIndex = 43;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnVazgec.Click += new System.EventHandler(this.btnGeri5_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnKaydet.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKaydet.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnKaydet.BorderRadius = 6;
            this.btnKaydet.BorderSize = 1;
            this.btnKaydet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKaydet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKaydet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.ForeColor = System.Drawing.Color.Black;
            this.btnKaydet.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnKaydet.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnKaydet.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKaydet.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKaydet.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            this.btnKaydet.IconColor = System.Drawing.Color.FromArgb(92, 184, 92);
            this.btnKaydet.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnKaydet.IconSize = 24;
            this.btnKaydet.IconSpacing = 8;
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnKaydet.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnKaydet.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnKaydet.Size = new System.Drawing.Size(111, 69);
            this.btnKaydet.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnKaydet.TabIndex = 42;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnKlavye
            // 
            this.btnKlavye.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnKlavye.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKlavye.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnKlavye.BorderRadius = 6;
            this.btnKlavye.BorderSize = 1;
            this.btnKlavye.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKlavye.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKlavye.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKlavye.ForeColor = System.Drawing.Color.Black;
            this.btnKlavye.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnKlavye.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnKlavye.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKlavye.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKlavye.IconChar = FontAwesome.Sharp.IconChar.Keyboard;
            this.btnKlavye.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnKlavye.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnKlavye.IconSize = 24;
            this.btnKlavye.IconSpacing = 8;
            this.btnKlavye.Name = "btnKlavye";
            this.btnKlavye.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnKlavye.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnKlavye.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnKlavye.Size = new System.Drawing.Size(111, 69);
            this.btnKlavye.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnKlavye.TabIndex = 41;
            this.btnKlavye.Text = "Klavye";
            this.btnKlavye.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnKlavye.Click += new System.EventHandler(this.pcKlavye_Click_1);
            // 
            // btnGetVeri
            // 
            this.btnGetVeri.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGetVeri.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnGetVeri.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnGetVeri.BorderRadius = 6;
            this.btnGetVeri.BorderSize = 1;
            this.btnGetVeri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetVeri.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGetVeri.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGetVeri.ForeColor = System.Drawing.Color.Black;
            this.btnGetVeri.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnGetVeri.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnGetVeri.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnGetVeri.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnGetVeri.IconChar = FontAwesome.Sharp.IconChar.RotateLeft;
            this.btnGetVeri.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnGetVeri.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnGetVeri.IconSize = 24;
            this.btnGetVeri.IconSpacing = 8;
            this.btnGetVeri.Name = "btnGetVeri";
            this.btnGetVeri.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnGetVeri.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnGetVeri.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnGetVeri.Size = new System.Drawing.Size(111, 69);
            this.btnGetVeri.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnGetVeri.TabIndex = 40;
            this.btnGetVeri.Text = "Veri Al";
            this.btnGetVeri.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnGetVeri.Click += new System.EventHandler(this.btnGetVeri_Click_1);
            // 
            // pnlGroupSettings
            // 
            this.pnlGroupSettings.ColumnCount = 3;
            this.pnlGroupSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 268F));
            this.pnlGroupSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.pnlGroupSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlGroupSettings.Controls.Add(this.cbpingkullan, 0, 0);
            this.pnlGroupSettings.Controls.Add(this.cbsiparisbutonuac, 0, 1);
            this.pnlGroupSettings.Controls.Add(this.cbmamuelqty, 0, 2);
            this.pnlGroupSettings.Controls.Add(this.chSesKullan, 0, 3);
            this.pnlGroupSettings.Controls.Add(this.cburungrupyok, 0, 4);
            this.pnlGroupSettings.Controls.Add(this.cburunyok, 0, 5);
            this.pnlGroupSettings.Controls.Add(this.chkyeni, 0, 6);
            this.pnlGroupSettings.Controls.Add(this.cbsatisiskonto, 0, 7);
            this.pnlGroupSettings.Controls.Add(this.cbkisayolfiyatyok, 0, 8);
            this.pnlGroupSettings.Controls.Add(this.cbturkceyazdirma, 0, 9);
            this.pnlGroupSettings.Controls.Add(this.cbaciliskisayol, 0, 10);
            this.pnlGroupSettings.Controls.Add(this.cbYeniKayitCariSec, 0, 11);
            this.pnlGroupSettings.Controls.Add(this.chmmanuelprice, 0, 12);
            this.pnlGroupSettings.Controls.Add(this.cbkantinuygulamasi, 0, 13);
            this.pnlGroupSettings.Controls.Add(this.panel4, 0, 14);
            this.pnlGroupSettings.Controls.Add(this.label37, 1, 0);
            this.pnlGroupSettings.Controls.Add(this.label39, 1, 1);
            this.pnlGroupSettings.Controls.Add(this.label40, 1, 2);
            this.pnlGroupSettings.Controls.Add(this.cbmiktarnodecimal, 1, 3);
            this.pnlGroupSettings.Controls.Add(this.cbmusteriEkraniKullan, 1, 4);
            this.pnlGroupSettings.Controls.Add(this.cbdaralitart, 1, 5);
            this.pnlGroupSettings.Controls.Add(this.cbstokYazicilariniKullan, 1, 6);
            this.pnlGroupSettings.Controls.Add(this.cbfaturatoptankdv, 1, 7);
            this.pnlGroupSettings.Controls.Add(this.cbMiktardanFiyatKontrol, 1, 8);
            this.pnlGroupSettings.Controls.Add(this.cbacilistaotomatikcalis, 1, 9);
            this.pnlGroupSettings.Controls.Add(this.chResimAlma, 1, 10);
            this.pnlGroupSettings.Controls.Add(this.chKasaBelgeSorma, 1, 11);
            this.pnlGroupSettings.Controls.Add(this.chVardiyaliCalis, 1, 12);
            this.pnlGroupSettings.Controls.Add(this.chkurekrani, 1, 13);
            this.pnlGroupSettings.Controls.Add(this.cbkartokuyucu, 1, 14);
            this.pnlGroupSettings.Controls.Add(this.panel10, 2, 0);
            this.pnlGroupSettings.Controls.Add(this.edtmaxiskonto, 2, 1);
            this.pnlGroupSettings.Controls.Add(this.dgsatiscellfontsize, 2, 2);
            this.pnlGroupSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupSettings.DrawVerticalLines = true;
            this.pnlGroupSettings.FormBorderColor = System.Drawing.Color.FromArgb(50, 30, 41, 59);
            this.pnlGroupSettings.Name = "pnlGroupSettings";
            this.pnlGroupSettings.RowCount = 15;
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.pnlGroupSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlGroupSettings.Size = new System.Drawing.Size(511, 754);
            this.pnlGroupSettings.TabIndex = 0;
            this.pnlGroupSettings.UseDarkTheme = false;
            // 
            // cbpingkullan
            // 
            this.cbpingkullan.BackColor = System.Drawing.Color.Transparent;
            this.cbpingkullan.Checked = false;
            this.cbpingkullan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbpingkullan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbpingkullan.EllipseBorderColor = System.Drawing.Color.Gray;
            this.cbpingkullan.EllipseColor = System.Drawing.Color.White;
            this.cbpingkullan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbpingkullan.Name = "cbpingkullan";
            this.cbpingkullan.OffBackColor = System.Drawing.Color.Gray;
            this.cbpingkullan.OffTextColor = System.Drawing.Color.DimGray;
            this.cbpingkullan.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.cbpingkullan.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbpingkullan.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbpingkullan.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.cbpingkullan.TabIndex = 1;
            this.cbpingkullan.Text = "Sunucuya Ping Kontrolü Yap";
            this.cbpingkullan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbpingkullan.TextOnRight = true;
            // 
            // cbfaturatoptankdv
            // 
            this.cbfaturatoptankdv.BackColor = System.Drawing.Color.Transparent;
            this.cbfaturatoptankdv.Checked = false;
            this.cbfaturatoptankdv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbfaturatoptankdv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbfaturatoptankdv.EllipseBorderColor = System.Drawing.Color.Gray;
            this.cbfaturatoptankdv.EllipseColor = System.Drawing.Color.White;
            this.cbfaturatoptankdv.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbfaturatoptankdv.Name = "cbfaturatoptankdv";
            this.cbfaturatoptankdv.OffBackColor = System.Drawing.Color.Gray;
            this.cbfaturatoptankdv.OffTextColor = System.Drawing.Color.DimGray;
            this.cbfaturatoptankdv.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.cbfaturatoptankdv.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbfaturatoptankdv.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbfaturatoptankdv.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.cbfaturatoptankdv.TabIndex = 355;
            this.cbfaturatoptankdv.Text = "Faturada KDV Toptan Hesaplansın";
            this.cbfaturatoptankdv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbfaturatoptankdv.TextOnRight = true;
            // 
            // cbMiktardanFiyatKontrol
            // 
            this.cbMiktardanFiyatKontrol.BackColor = System.Drawing.Color.Transparent;
            this.cbMiktardanFiyatKontrol.Checked = false;
            this.cbMiktardanFiyatKontrol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbMiktardanFiyatKontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMiktardanFiyatKontrol.EllipseBorderColor = System.Drawing.Color.Gray;
            this.cbMiktardanFiyatKontrol.EllipseColor = System.Drawing.Color.White;
            this.cbMiktardanFiyatKontrol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbMiktardanFiyatKontrol.Name = "cbMiktardanFiyatKontrol";
            this.cbMiktardanFiyatKontrol.OffBackColor = System.Drawing.Color.Gray;
            this.cbMiktardanFiyatKontrol.OffTextColor = System.Drawing.Color.DimGray;
            this.cbMiktardanFiyatKontrol.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.cbMiktardanFiyatKontrol.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbMiktardanFiyatKontrol.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbMiktardanFiyatKontrol.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.cbMiktardanFiyatKontrol.TabIndex = 356;
            this.cbMiktardanFiyatKontrol.Text = "Miktardan Fiyat Bul";
            this.cbMiktardanFiyatKontrol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbMiktardanFiyatKontrol.TextOnRight = true;
            // 
            // chKasaBelgeSorma
            // 
            this.chKasaBelgeSorma.BackColor = System.Drawing.Color.Transparent;
            this.chKasaBelgeSorma.Checked = false;
            this.chKasaBelgeSorma.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chKasaBelgeSorma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chKasaBelgeSorma.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chKasaBelgeSorma.EllipseColor = System.Drawing.Color.White;
            this.chKasaBelgeSorma.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chKasaBelgeSorma.Name = "chKasaBelgeSorma";
            this.chKasaBelgeSorma.OffBackColor = System.Drawing.Color.Gray;
            this.chKasaBelgeSorma.OffTextColor = System.Drawing.Color.DimGray;
            this.chKasaBelgeSorma.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chKasaBelgeSorma.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chKasaBelgeSorma.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chKasaBelgeSorma.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chKasaBelgeSorma.TabIndex = 359;
            this.chKasaBelgeSorma.Text = "Cari Seçiminde Belge Tipi Sorma";
            this.chKasaBelgeSorma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chKasaBelgeSorma.TextOnRight = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkAutoSalesEndSendTo);
            this.panel4.Controls.Add(this.iispath);
            this.panel4.Controls.Add(this.chkiis);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 362;
            // 
            // chkiis
            // 
            this.chkiis.BackColor = System.Drawing.Color.Transparent;
            this.chkiis.Checked = false;
            this.chkiis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkiis.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkiis.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkiis.EllipseColor = System.Drawing.Color.White;
            this.chkiis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkiis.Name = "chkiis";
            this.chkiis.OffBackColor = System.Drawing.Color.Gray;
            this.chkiis.OffTextColor = System.Drawing.Color.DimGray;
            this.chkiis.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkiis.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkiis.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkiis.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkiis.Size = new System.Drawing.Size(313, 30);
            this.chkiis.TabIndex = 363;
            this.chkiis.Text = "Web Servis (IIS) Kullan";
            this.chkiis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkiis.TextOnRight = true;
            this.chkiis.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // iispath
            // 
            this.iispath.Dock = System.Windows.Forms.DockStyle.Top;
            this.iispath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.iispath.MaxLength = 500;
            this.iispath.Name = "iispath";
            this.iispath.TabIndex = 364;
            this.iispath.Visible = false;
            // 
            // chkAutoSalesEndSendTo
            // 
            this.chkAutoSalesEndSendTo.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoSalesEndSendTo.Checked = false;
            this.chkAutoSalesEndSendTo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAutoSalesEndSendTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAutoSalesEndSendTo.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkAutoSalesEndSendTo.EllipseColor = System.Drawing.Color.White;
            this.chkAutoSalesEndSendTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkAutoSalesEndSendTo.Name = "chkAutoSalesEndSendTo";
            this.chkAutoSalesEndSendTo.OffBackColor = System.Drawing.Color.Gray;
            this.chkAutoSalesEndSendTo.OffTextColor = System.Drawing.Color.DimGray;
            this.chkAutoSalesEndSendTo.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkAutoSalesEndSendTo.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkAutoSalesEndSendTo.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkAutoSalesEndSendTo.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkAutoSalesEndSendTo.Size = new System.Drawing.Size(313, 30);
            this.chkAutoSalesEndSendTo.TabIndex = 365;
            this.chkAutoSalesEndSendTo.Text = "Satış Sonrası Veri Gönder";
            this.chkAutoSalesEndSendTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoSalesEndSendTo.TextOnRight = true;
            // 
            // spTerazi
            // 
            this.spTerazi.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.spTerazi_DataReceived);
            // 
            // edtTeraziBilgiBasBit
            // 
            this.edtTeraziBilgiBasBit.TextChanged += new System.EventHandler(this.edtTeraziBilgiBasBit_TextChanged);
            this.tableLayoutPanel5.Controls.Add(this.chkCallerID, 4, 5);
            this.tableLayoutPanel5.SetColumnSpan(this.chkCallerID, 2);
            // 
            // chkCallerID
            // 
            this.chkCallerID.BackColor = System.Drawing.Color.Transparent;
            this.chkCallerID.Checked = false;
            this.chkCallerID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCallerID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCallerID.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkCallerID.EllipseColor = System.Drawing.Color.White;
            this.chkCallerID.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkCallerID.Name = "chkCallerID";
            this.chkCallerID.OffBackColor = System.Drawing.Color.Gray;
            this.chkCallerID.OffTextColor = System.Drawing.Color.DimGray;
            this.chkCallerID.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkCallerID.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkCallerID.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkCallerID.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkCallerID.TabIndex = 412;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.pnlKasaAyar);
            this.panel7.Controls.Add(this.pnlKasaSecim);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
            this.panel7.TabIndex = 0;
            // 
            // pnlKasaSecim
            // 
            this.pnlKasaSecim.ColumnCount = 5;
            this.pnlKasaSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlKasaSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.pnlKasaSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.pnlKasaSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.pnlKasaSecim.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.pnlKasaSecim.Controls.Add(this.label49, 0, 0);
            this.pnlKasaSecim.Controls.Add(this.cbYazarKasaModel, 1, 0);
            this.pnlKasaSecim.Controls.Add(this.lollipopButton1, 2, 0);
            this.pnlKasaSecim.Controls.Add(this.lollipopButton2, 3, 0);
            this.pnlKasaSecim.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKasaSecim.DrawVerticalLines = true;
            this.pnlKasaSecim.FormBorderColor = System.Drawing.Color.FromArgb(50, 30, 41, 59);
            this.pnlKasaSecim.Name = "pnlKasaSecim";
            this.pnlKasaSecim.RowCount = 1;
            this.pnlKasaSecim.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.pnlKasaSecim.Size = new System.Drawing.Size(1004, 75);
            this.pnlKasaSecim.TabIndex = 0;
            this.pnlKasaSecim.UseDarkTheme = false;
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label49.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label49.Name = "label49";
            this.label49.TabIndex = 1;
            this.label49.Text = "Yazar Kasa Modeli";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbYazarKasaModel
            // 
            this.cbYazarKasaModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbYazarKasaModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbYazarKasaModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbYazarKasaModel.FormattingEnabled = true;
            this.cbYazarKasaModel.Name = "cbYazarKasaModel";
            this.cbYazarKasaModel.TabIndex = 2;
            this.cbYazarKasaModel.Items.AddRange(new object[] {
            "Yok",
            "Hugin FT202",
            "Inter INPOS",
            "Olivetti PBT990",
            "Olivetti MX975",
            "Profilo",
            "Ingenico IDE280"});
            this.cbYazarKasaModel.SelectedIndexChanged += new System.EventHandler(this.cbYazarKasaModel_SelectedIndexChanged);
            // 
            // lollipopButton1
            // 
            this.lollipopButton1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lollipopButton1.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.lollipopButton1.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lollipopButton1.BorderRadius = 6;
            this.lollipopButton1.BorderSize = 1;
            this.lollipopButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopButton1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopButton1.ForeColor = System.Drawing.Color.Black;
            this.lollipopButton1.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lollipopButton1.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.lollipopButton1.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lollipopButton1.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lollipopButton1.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            this.lollipopButton1.IconColor = System.Drawing.Color.FromArgb(92, 184, 92);
            this.lollipopButton1.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.lollipopButton1.IconSize = 24;
            this.lollipopButton1.IconSpacing = 8;
            this.lollipopButton1.Name = "lollipopButton1";
            this.lollipopButton1.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.lollipopButton1.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.lollipopButton1.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lollipopButton1.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.lollipopButton1.TabIndex = 3;
            this.lollipopButton1.Text = "Kaydet";
            this.lollipopButton1.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lollipopButton1.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // lollipopButton2
            // 
            this.lollipopButton2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lollipopButton2.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.lollipopButton2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lollipopButton2.BorderRadius = 6;
            this.lollipopButton2.BorderSize = 1;
            this.lollipopButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopButton2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopButton2.ForeColor = System.Drawing.Color.Black;
            this.lollipopButton2.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lollipopButton2.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.lollipopButton2.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lollipopButton2.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lollipopButton2.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            this.lollipopButton2.IconColor = System.Drawing.Color.FromArgb(217, 83, 79);
            this.lollipopButton2.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.lollipopButton2.IconSize = 24;
            this.lollipopButton2.IconSpacing = 8;
            this.lollipopButton2.Name = "lollipopButton2";
            this.lollipopButton2.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.lollipopButton2.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.lollipopButton2.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lollipopButton2.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.lollipopButton2.TabIndex = 4;
            this.lollipopButton2.Text = "Vazgeç";
            this.lollipopButton2.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lollipopButton2.Click += new System.EventHandler(this.btnGeri5_Click);
            // 
            // pnlKasaAyar
            // 
            this.pnlKasaAyar.ColumnCount = 5;
            this.pnlKasaAyar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlKasaAyar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlKasaAyar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.pnlKasaAyar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.pnlKasaAyar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.pnlKasaAyar.Controls.Add(this.label46, 0, 0);
            this.pnlKasaAyar.Controls.Add(this.label43, 0, 1);
            this.pnlKasaAyar.Controls.Add(this.edtHuginFt202Ip, 1, 1);
            this.pnlKasaAyar.Controls.Add(this.cbEFTPosKullan, 2, 1);
            this.pnlKasaAyar.Controls.Add(this.lollipopLabel2, 3, 1);
            this.pnlKasaAyar.Controls.Add(this.cbHuginSeriPort, 4, 1);
            this.pnlKasaAyar.Controls.Add(this.label44, 0, 2);
            this.pnlKasaAyar.Controls.Add(this.edtHuginFt202Port, 1, 2);
            this.pnlKasaAyar.Controls.Add(this.cbJSonYazdir, 2, 2);
            this.pnlKasaAyar.Controls.Add(this.lblHuginBaudrate, 3, 2);
            this.pnlKasaAyar.Controls.Add(this.edtHuginBaudrate, 4, 2);
            this.pnlKasaAyar.Controls.Add(this.label45, 0, 3);
            this.pnlKasaAyar.Controls.Add(this.edtHuginFt202KasaSicilNo, 1, 3);
            this.pnlKasaAyar.Controls.Add(this.cbfistekiurunebakodyaz, 2, 3);
            this.pnlKasaAyar.Controls.Add(this.cbHuginSeriPortKullan, 3, 3);
            this.pnlKasaAyar.Controls.Add(this.label47, 0, 4);
            this.pnlKasaAyar.Controls.Add(this.edtHuginFt202Kasiyer, 1, 4);
            this.pnlKasaAyar.Controls.Add(this.chkasamgosterge, 2, 4);
            this.pnlKasaAyar.Controls.Add(this.label48, 0, 5);
            this.pnlKasaAyar.Controls.Add(this.edtHuginFt202KasiyerSifre, 1, 5);
            this.pnlKasaAyar.Controls.Add(this.lollipopLabel6, 0, 6);
            this.pnlKasaAyar.Controls.Add(this.edtfislimiti, 1, 6);
            this.pnlKasaAyar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKasaAyar.DrawVerticalLines = true;
            this.pnlKasaAyar.FormBorderColor = System.Drawing.Color.FromArgb(50, 30, 41, 59);
            this.pnlKasaAyar.Name = "pnlKasaAyar";
            this.pnlKasaAyar.RowCount = 8;
            this.pnlKasaAyar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.pnlKasaAyar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.pnlKasaAyar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.pnlKasaAyar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.pnlKasaAyar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.pnlKasaAyar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.pnlKasaAyar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.pnlKasaAyar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlKasaAyar.Size = new System.Drawing.Size(1004, 322);
            this.pnlKasaAyar.TabIndex = 1;
            this.pnlKasaAyar.UseDarkTheme = false;
            // 
            // label46
            // 
            this.pnlKasaAyar.SetColumnSpan(this.label46, 3);
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label46.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label46.Name = "label46";
            this.label46.TabIndex = 5;
            this.label46.Text = "Yazar Kasa Bağlantı Ayarları";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label43.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label43.Name = "label43";
            this.label43.TabIndex = 6;
            this.label43.Text = "IP Adresi";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtHuginFt202Ip
            // 
            this.edtHuginFt202Ip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtHuginFt202Ip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtHuginFt202Ip.Name = "edtHuginFt202Ip";
            this.edtHuginFt202Ip.TabIndex = 7;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label44.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label44.Name = "label44";
            this.label44.TabIndex = 8;
            this.label44.Text = "Port";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtHuginFt202Port
            // 
            this.edtHuginFt202Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtHuginFt202Port.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtHuginFt202Port.Name = "edtHuginFt202Port";
            this.edtHuginFt202Port.TabIndex = 9;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label45.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label45.Name = "label45";
            this.label45.TabIndex = 10;
            this.label45.Text = "Kasa Sicil No";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtHuginFt202KasaSicilNo
            // 
            this.edtHuginFt202KasaSicilNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtHuginFt202KasaSicilNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtHuginFt202KasaSicilNo.Name = "edtHuginFt202KasaSicilNo";
            this.edtHuginFt202KasaSicilNo.TabIndex = 11;
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label47.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label47.Name = "label47";
            this.label47.TabIndex = 12;
            this.label47.Text = "Kasiyer No";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtHuginFt202Kasiyer
            // 
            this.edtHuginFt202Kasiyer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtHuginFt202Kasiyer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtHuginFt202Kasiyer.Name = "edtHuginFt202Kasiyer";
            this.edtHuginFt202Kasiyer.TabIndex = 13;
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label48.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label48.Name = "label48";
            this.label48.TabIndex = 14;
            this.label48.Text = "Kasiyer Şifre";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtHuginFt202KasiyerSifre
            // 
            this.edtHuginFt202KasiyerSifre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtHuginFt202KasiyerSifre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtHuginFt202KasiyerSifre.Name = "edtHuginFt202KasiyerSifre";
            this.edtHuginFt202KasiyerSifre.TabIndex = 15;
            this.edtHuginFt202KasiyerSifre.UseSystemPasswordChar = true;
            // 
            // lollipopLabel6
            // 
            this.lollipopLabel6.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lollipopLabel6.Name = "lollipopLabel6";
            this.lollipopLabel6.TabIndex = 16;
            this.lollipopLabel6.Text = "Fiş Limiti";
            this.lollipopLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtfislimiti
            // 
            this.edtfislimiti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtfislimiti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtfislimiti.Name = "edtfislimiti";
            this.edtfislimiti.TabIndex = 17;
            // 
            // cbEFTPosKullan
            // 
            this.cbEFTPosKullan.BackColor = System.Drawing.Color.Transparent;
            this.cbEFTPosKullan.Checked = false;
            this.cbEFTPosKullan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEFTPosKullan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEFTPosKullan.EllipseBorderColor = System.Drawing.Color.Gray;
            this.cbEFTPosKullan.EllipseColor = System.Drawing.Color.White;
            this.cbEFTPosKullan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbEFTPosKullan.Name = "cbEFTPosKullan";
            this.cbEFTPosKullan.OffBackColor = System.Drawing.Color.Gray;
            this.cbEFTPosKullan.OffTextColor = System.Drawing.Color.DimGray;
            this.cbEFTPosKullan.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.cbEFTPosKullan.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbEFTPosKullan.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbEFTPosKullan.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.cbEFTPosKullan.TabIndex = 18;
            this.cbEFTPosKullan.Text = "EFT-POS Kullan";
            this.cbEFTPosKullan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbEFTPosKullan.TextOnRight = true;
            // 
            // cbJSonYazdir
            // 
            this.cbJSonYazdir.BackColor = System.Drawing.Color.Transparent;
            this.cbJSonYazdir.Checked = false;
            this.cbJSonYazdir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbJSonYazdir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbJSonYazdir.EllipseBorderColor = System.Drawing.Color.Gray;
            this.cbJSonYazdir.EllipseColor = System.Drawing.Color.White;
            this.cbJSonYazdir.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbJSonYazdir.Name = "cbJSonYazdir";
            this.cbJSonYazdir.OffBackColor = System.Drawing.Color.Gray;
            this.cbJSonYazdir.OffTextColor = System.Drawing.Color.DimGray;
            this.cbJSonYazdir.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.cbJSonYazdir.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbJSonYazdir.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbJSonYazdir.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.cbJSonYazdir.TabIndex = 19;
            this.cbJSonYazdir.Text = "JSON ile Yazdır";
            this.cbJSonYazdir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbJSonYazdir.TextOnRight = true;
            // 
            // cbfistekiurunebakodyaz
            // 
            this.cbfistekiurunebakodyaz.BackColor = System.Drawing.Color.Transparent;
            this.cbfistekiurunebakodyaz.Checked = false;
            this.cbfistekiurunebakodyaz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbfistekiurunebakodyaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbfistekiurunebakodyaz.EllipseBorderColor = System.Drawing.Color.Gray;
            this.cbfistekiurunebakodyaz.EllipseColor = System.Drawing.Color.White;
            this.cbfistekiurunebakodyaz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbfistekiurunebakodyaz.Name = "cbfistekiurunebakodyaz";
            this.cbfistekiurunebakodyaz.OffBackColor = System.Drawing.Color.Gray;
            this.cbfistekiurunebakodyaz.OffTextColor = System.Drawing.Color.DimGray;
            this.cbfistekiurunebakodyaz.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.cbfistekiurunebakodyaz.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbfistekiurunebakodyaz.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbfistekiurunebakodyaz.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.cbfistekiurunebakodyaz.TabIndex = 20;
            this.cbfistekiurunebakodyaz.Text = "Fişteki Ürüne Barkod Yaz";
            this.cbfistekiurunebakodyaz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbfistekiurunebakodyaz.TextOnRight = true;
            // 
            // chkasamgosterge
            // 
            this.chkasamgosterge.BackColor = System.Drawing.Color.Transparent;
            this.chkasamgosterge.Checked = false;
            this.chkasamgosterge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkasamgosterge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkasamgosterge.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkasamgosterge.EllipseColor = System.Drawing.Color.White;
            this.chkasamgosterge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkasamgosterge.Name = "chkasamgosterge";
            this.chkasamgosterge.OffBackColor = System.Drawing.Color.Gray;
            this.chkasamgosterge.OffTextColor = System.Drawing.Color.DimGray;
            this.chkasamgosterge.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkasamgosterge.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkasamgosterge.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkasamgosterge.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkasamgosterge.TabIndex = 21;
            this.chkasamgosterge.Text = "Kasa Göstergesi Kullan";
            this.chkasamgosterge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkasamgosterge.TextOnRight = true;
            // 
            // lollipopLabel2
            // 
            this.lollipopLabel2.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lollipopLabel2.Name = "lollipopLabel2";
            this.lollipopLabel2.TabIndex = 22;
            this.lollipopLabel2.Text = "Seri Port";
            this.lollipopLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbHuginSeriPort
            // 
            this.cbHuginSeriPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHuginSeriPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbHuginSeriPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbHuginSeriPort.FormattingEnabled = true;
            this.cbHuginSeriPort.Name = "cbHuginSeriPort";
            this.cbHuginSeriPort.TabIndex = 23;
            // 
            // lblHuginBaudrate
            // 
            this.lblHuginBaudrate.BackColor = System.Drawing.Color.Transparent;
            this.lblHuginBaudrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHuginBaudrate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblHuginBaudrate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblHuginBaudrate.Name = "lblHuginBaudrate";
            this.lblHuginBaudrate.TabIndex = 24;
            this.lblHuginBaudrate.Text = "Baud Rate";
            this.lblHuginBaudrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtHuginBaudrate
            // 
            this.edtHuginBaudrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtHuginBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtHuginBaudrate.Name = "edtHuginBaudrate";
            this.edtHuginBaudrate.TabIndex = 25;
            this.pnlKasaAyar.SetColumnSpan(this.cbHuginSeriPortKullan, 2);
            // 
            // cbHuginSeriPortKullan
            // 
            this.cbHuginSeriPortKullan.BackColor = System.Drawing.Color.Transparent;
            this.cbHuginSeriPortKullan.Checked = false;
            this.cbHuginSeriPortKullan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbHuginSeriPortKullan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbHuginSeriPortKullan.EllipseBorderColor = System.Drawing.Color.Gray;
            this.cbHuginSeriPortKullan.EllipseColor = System.Drawing.Color.White;
            this.cbHuginSeriPortKullan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbHuginSeriPortKullan.Name = "cbHuginSeriPortKullan";
            this.cbHuginSeriPortKullan.OffBackColor = System.Drawing.Color.Gray;
            this.cbHuginSeriPortKullan.OffTextColor = System.Drawing.Color.DimGray;
            this.cbHuginSeriPortKullan.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.cbHuginSeriPortKullan.OnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbHuginSeriPortKullan.OnTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbHuginSeriPortKullan.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.cbHuginSeriPortKullan.TabIndex = 26;
            this.cbHuginSeriPortKullan.Text = "Seri Port Kullan";
            this.cbHuginSeriPortKullan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbHuginSeriPortKullan.TextOnRight = true;
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
