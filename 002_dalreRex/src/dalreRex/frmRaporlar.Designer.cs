namespace dalreRex
{
    partial class frmRaporlar
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblBasTarih;
        private System.Windows.Forms.TextBox edtBasTarih;
        private System.Windows.Forms.Label lblBitisTarih;
        private System.Windows.Forms.TextBox edtBitisTarih;
        private System.Windows.Forms.Label lblKasiyer;
        private System.Windows.Forms.ComboBox cbKasiyer;
        private System.Windows.Forms.Label lblSatici;
        private System.Windows.Forms.ComboBox cbSatici;
        private System.Windows.Forms.TextBox edtsaticiciro;
        private System.Windows.Forms.CheckBox cbServer;
        private System.Windows.Forms.CheckBox chkResmi;
        private System.Windows.Forms.TabControl tbMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pmlMain;
        private System.Windows.Forms.Label label4;
        private POS.Controls.TBLayoutDoubleBuffer tblOzet;
        private System.Windows.Forms.Panel pnlsatislarrakam;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel pnlOzetAlt;
        private System.Windows.Forms.TabControl tbSatis;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel pnlSatisOzet;
        private System.Windows.Forms.Label lblsatisBaslik;
        private System.Windows.Forms.Label lblsatis;
        private System.Windows.Forms.Label lbliadeBaslik;
        private System.Windows.Forms.Label lbliade;
        private System.Windows.Forms.Label lblsiparisBaslik;
        private System.Windows.Forms.Label lblsiparis;
        private System.Windows.Forms.Label lblirsaliyeBaslik;
        private System.Windows.Forms.Label lblirsaliye;
        private System.Windows.Forms.Panel pnlDetayAlt;
        private System.Windows.Forms.Label lblMasraf;
        private System.Windows.Forms.TextBox edtMasraf;
        private System.Windows.Forms.Label lblSatisNakit;
        private System.Windows.Forms.TextBox edtSatisNakit;
        private System.Windows.Forms.Label lblSatisKart;
        private System.Windows.Forms.TextBox edtSatisKart;
        private System.Windows.Forms.Label lblSatisVeresiye;
        private System.Windows.Forms.TextBox edtSatisVeresiye;
        private System.Windows.Forms.Label lblVeresiyeNakit;
        private System.Windows.Forms.TextBox edtVeresiyeNakit;
        private System.Windows.Forms.Label lblVeresiyeKart;
        private System.Windows.Forms.TextBox edtVeresiyeKart;
        private System.Windows.Forms.Label lblTediyeNakit;
        private System.Windows.Forms.TextBox edtTediyeNakit;
        private System.Windows.Forms.Label lblSatisIadeNakit;
        private System.Windows.Forms.TextBox edtSatisIadeNakit;
        private System.Windows.Forms.Label lblSatisIadeKart;
        private System.Windows.Forms.TextBox edtSatisIadeKart;
        private System.Windows.Forms.Label lblSatisIadeToplam;
        private System.Windows.Forms.TextBox edtSatisIadeToplam;
        private System.Windows.Forms.Label lblSiparis;
        private System.Windows.Forms.TextBox edtSiparis;
        private System.Windows.Forms.Label lblIrsaliye;
        private System.Windows.Forms.TextBox edtirsliye;
        private System.Windows.Forms.Label lblToplamKart;
        private System.Windows.Forms.TextBox edtToplamKart;
        private System.Windows.Forms.Label lblToplamNakit;
        private System.Windows.Forms.TextBox edtToplamNakit;
        private System.Windows.Forms.Label lblToplamKasa;
        private System.Windows.Forms.TextBox edtToplamKasa;
        private System.Windows.Forms.DataGridView dgdoviztahsilat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgdoviztahsilat_CASHCURRCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgdoviztahsilat_DOVIZALINAN;
        private System.Windows.Forms.DataGridView dggiderdetay;
        private System.Windows.Forms.DataGridViewTextBoxColumn dggiderdetay_EXPREVNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dggiderdetay_TOTAL;
        private System.Windows.Forms.DataGridView dgkdvdokum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgkdvdokum_VAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgkdvdokum_NETTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgkdvdokum_VATTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgkdvdokum_TOTAL;
        private System.Windows.Forms.DataGridView dgKartSatislari;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgKartSatislari_BANKNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgKartSatislari_SATIS;
        private System.Windows.Forms.DataGridView dgSatisFisBaslik;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_DURUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_RECEIPTNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_INSERTDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_ACTNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_CASHTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_BANKTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_BANK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_TOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisBaslik_DISCOUNTTOTAL1;
        private System.Windows.Forms.DataGridView dgSatisFisDetay;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_DURUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_RECEIPTNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_ITEMNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_TRANSDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_ACTNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_EMPLOYEENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_STOCKNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_STOCKNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_QUANTITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSatisFisDetay_TOTAL;
        private System.Windows.Forms.DataGridView dgStokBazindaSatis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStokBazindaSatis_STOCKNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStokBazindaSatis_STOCKNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStokBazindaSatis_IADE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStokBazindaSatis_SATIS;
        private POS.Controls.OptimizedIconButton btnSorgula;
        private POS.Controls.OptimizedIconButton btnFisiGetir;
        private POS.Controls.OptimizedIconButton btnSendVeri;
        private POS.Controls.OptimizedIconButton btnVeriAl;
        private POS.Controls.OptimizedIconButton btnGeri;
        private POS.Controls.OptimizedIconButton btnozetTasarla;
        private POS.Controls.OptimizedIconButton btnOzetYaz;
        private POS.Controls.OptimizedIconButton lollipopButton1;
        private POS.Controls.OptimizedIconButton lollipopButton2;
        private POS.Controls.OptimizedIconButton btnyazdirdetay;
        private POS.Controls.OptimizedIconButton btntasarladetay;

        /// <summary>
        /// A filter bar (dates, cashier, seller, server/official switches and the action
        /// buttons) over two tabs: the summary with its totals, card, expense, currency and VAT
        /// grids, and the sales tab with the receipt, line and per-stock grids.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBasTarih = new System.Windows.Forms.Label();
            this.edtBasTarih = new System.Windows.Forms.TextBox();
            this.lblBitisTarih = new System.Windows.Forms.Label();
            this.edtBitisTarih = new System.Windows.Forms.TextBox();
            this.lblKasiyer = new System.Windows.Forms.Label();
            this.cbKasiyer = new System.Windows.Forms.ComboBox();
            this.lblSatici = new System.Windows.Forms.Label();
            this.cbSatici = new System.Windows.Forms.ComboBox();
            this.edtsaticiciro = new System.Windows.Forms.TextBox();
            this.cbServer = new System.Windows.Forms.CheckBox();
            this.chkResmi = new System.Windows.Forms.CheckBox();
            this.tbMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pmlMain = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.tblOzet = new POS.Controls.TBLayoutDoubleBuffer();
            this.pnlsatislarrakam = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pnlOzetAlt = new System.Windows.Forms.Panel();
            this.tbSatis = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pnlSatisOzet = new System.Windows.Forms.Panel();
            this.lblsatisBaslik = new System.Windows.Forms.Label();
            this.lblsatis = new System.Windows.Forms.Label();
            this.lbliadeBaslik = new System.Windows.Forms.Label();
            this.lbliade = new System.Windows.Forms.Label();
            this.lblsiparisBaslik = new System.Windows.Forms.Label();
            this.lblsiparis = new System.Windows.Forms.Label();
            this.lblirsaliyeBaslik = new System.Windows.Forms.Label();
            this.lblirsaliye = new System.Windows.Forms.Label();
            this.pnlDetayAlt = new System.Windows.Forms.Panel();
            this.lblMasraf = new System.Windows.Forms.Label();
            this.edtMasraf = new System.Windows.Forms.TextBox();
            this.lblSatisNakit = new System.Windows.Forms.Label();
            this.edtSatisNakit = new System.Windows.Forms.TextBox();
            this.lblSatisKart = new System.Windows.Forms.Label();
            this.edtSatisKart = new System.Windows.Forms.TextBox();
            this.lblSatisVeresiye = new System.Windows.Forms.Label();
            this.edtSatisVeresiye = new System.Windows.Forms.TextBox();
            this.lblVeresiyeNakit = new System.Windows.Forms.Label();
            this.edtVeresiyeNakit = new System.Windows.Forms.TextBox();
            this.lblVeresiyeKart = new System.Windows.Forms.Label();
            this.edtVeresiyeKart = new System.Windows.Forms.TextBox();
            this.lblTediyeNakit = new System.Windows.Forms.Label();
            this.edtTediyeNakit = new System.Windows.Forms.TextBox();
            this.lblSatisIadeNakit = new System.Windows.Forms.Label();
            this.edtSatisIadeNakit = new System.Windows.Forms.TextBox();
            this.lblSatisIadeKart = new System.Windows.Forms.Label();
            this.edtSatisIadeKart = new System.Windows.Forms.TextBox();
            this.lblSatisIadeToplam = new System.Windows.Forms.Label();
            this.edtSatisIadeToplam = new System.Windows.Forms.TextBox();
            this.lblSiparis = new System.Windows.Forms.Label();
            this.edtSiparis = new System.Windows.Forms.TextBox();
            this.lblIrsaliye = new System.Windows.Forms.Label();
            this.edtirsliye = new System.Windows.Forms.TextBox();
            this.lblToplamKart = new System.Windows.Forms.Label();
            this.edtToplamKart = new System.Windows.Forms.TextBox();
            this.lblToplamNakit = new System.Windows.Forms.Label();
            this.edtToplamNakit = new System.Windows.Forms.TextBox();
            this.lblToplamKasa = new System.Windows.Forms.Label();
            this.edtToplamKasa = new System.Windows.Forms.TextBox();
            this.dgdoviztahsilat = new System.Windows.Forms.DataGridView();
            this.dgdoviztahsilat_CASHCURRCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgdoviztahsilat_DOVIZALINAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dggiderdetay = new System.Windows.Forms.DataGridView();
            this.dggiderdetay_EXPREVNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dggiderdetay_TOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgkdvdokum = new System.Windows.Forms.DataGridView();
            this.dgkdvdokum_VAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgkdvdokum_NETTOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgkdvdokum_VATTOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgkdvdokum_TOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgKartSatislari = new System.Windows.Forms.DataGridView();
            this.dgKartSatislari_BANKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgKartSatislari_SATIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik = new System.Windows.Forms.DataGridView();
            this.dgSatisFisBaslik_DURUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik_RECEIPTNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik_INSERTDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik_ACTNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik_CASHTOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik_BANKTOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik_BANK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik_TOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisBaslik_DISCOUNTTOTAL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay = new System.Windows.Forms.DataGridView();
            this.dgSatisFisDetay_DURUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_RECEIPTNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_ITEMNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_TRANSDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_ACTNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_EMPLOYEENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_STOCKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_STOCKNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_QUANTITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatisFisDetay_TOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStokBazindaSatis = new System.Windows.Forms.DataGridView();
            this.dgStokBazindaSatis_STOCKNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStokBazindaSatis_STOCKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStokBazindaSatis_IADE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStokBazindaSatis_SATIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSorgula = new POS.Controls.OptimizedIconButton();
            this.btnFisiGetir = new POS.Controls.OptimizedIconButton();
            this.btnSendVeri = new POS.Controls.OptimizedIconButton();
            this.btnVeriAl = new POS.Controls.OptimizedIconButton();
            this.btnGeri = new POS.Controls.OptimizedIconButton();
            this.btnozetTasarla = new POS.Controls.OptimizedIconButton();
            this.btnOzetYaz = new POS.Controls.OptimizedIconButton();
            this.lollipopButton1 = new POS.Controls.OptimizedIconButton();
            this.lollipopButton2 = new POS.Controls.OptimizedIconButton();
            this.btnyazdirdetay = new POS.Controls.OptimizedIconButton();
            this.btntasarladetay = new POS.Controls.OptimizedIconButton();
            this.panel1.SuspendLayout();
            this.tbMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pmlMain.SuspendLayout();
            this.tblOzet.SuspendLayout();
            this.pnlsatislarrakam.SuspendLayout();
            this.pnlOzetAlt.SuspendLayout();
            this.tbSatis.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.pnlSatisOzet.SuspendLayout();
            this.pnlDetayAlt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdoviztahsilat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dggiderdetay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgkdvdokum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKartSatislari)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSatisFisBaslik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSatisFisDetay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStokBazindaSatis)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblBasTarih);
            this.panel1.Controls.Add(this.edtBasTarih);
            this.panel1.Controls.Add(this.lblBitisTarih);
            this.panel1.Controls.Add(this.edtBitisTarih);
            this.panel1.Controls.Add(this.lblKasiyer);
            this.panel1.Controls.Add(this.cbKasiyer);
            this.panel1.Controls.Add(this.lblSatici);
            this.panel1.Controls.Add(this.cbSatici);
            this.panel1.Controls.Add(this.edtsaticiciro);
            this.panel1.Controls.Add(this.cbServer);
            this.panel1.Controls.Add(this.chkResmi);
            this.panel1.Controls.Add(this.btnSorgula);
            this.panel1.Controls.Add(this.btnFisiGetir);
            this.panel1.Controls.Add(this.btnSendVeri);
            this.panel1.Controls.Add(this.btnVeriAl);
            this.panel1.Controls.Add(this.btnGeri);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 76);
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // lblBasTarih
            // 
            this.lblBasTarih.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblBasTarih.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblBasTarih.Location = new System.Drawing.Point(6, 6);
            this.lblBasTarih.Name = "lblBasTarih";
            this.lblBasTarih.Size = new System.Drawing.Size(80, 26);
            this.lblBasTarih.Text = "Başlangıç";
            this.lblBasTarih.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtBasTarih
            // 
            this.edtBasTarih.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtBasTarih.Location = new System.Drawing.Point(88, 5);
            this.edtBasTarih.Name = "edtBasTarih";
            this.edtBasTarih.Size = new System.Drawing.Size(150, 27);
            // 
            // lblBitisTarih
            // 
            this.lblBitisTarih.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblBitisTarih.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblBitisTarih.Location = new System.Drawing.Point(6, 40);
            this.lblBitisTarih.Name = "lblBitisTarih";
            this.lblBitisTarih.Size = new System.Drawing.Size(80, 26);
            this.lblBitisTarih.Text = "Bitiş";
            this.lblBitisTarih.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtBitisTarih
            // 
            this.edtBitisTarih.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtBitisTarih.Location = new System.Drawing.Point(88, 39);
            this.edtBitisTarih.Name = "edtBitisTarih";
            this.edtBitisTarih.Size = new System.Drawing.Size(150, 27);
            // 
            // lblKasiyer
            // 
            this.lblKasiyer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblKasiyer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblKasiyer.Location = new System.Drawing.Point(246, 6);
            this.lblKasiyer.Name = "lblKasiyer";
            this.lblKasiyer.Size = new System.Drawing.Size(70, 26);
            this.lblKasiyer.Text = "Kasiyer";
            this.lblKasiyer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbKasiyer
            // 
            this.cbKasiyer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKasiyer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbKasiyer.Location = new System.Drawing.Point(318, 5);
            this.cbKasiyer.Name = "cbKasiyer";
            this.cbKasiyer.Size = new System.Drawing.Size(190, 27);
            // 
            // lblSatici
            // 
            this.lblSatici.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSatici.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblSatici.Location = new System.Drawing.Point(246, 40);
            this.lblSatici.Name = "lblSatici";
            this.lblSatici.Size = new System.Drawing.Size(70, 26);
            this.lblSatici.Text = "Satıcı";
            this.lblSatici.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSatici
            // 
            this.cbSatici.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSatici.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbSatici.Location = new System.Drawing.Point(318, 39);
            this.cbSatici.Name = "cbSatici";
            this.cbSatici.Size = new System.Drawing.Size(150, 27);
            this.cbSatici.SelectedIndexChanged += new System.EventHandler(this.CbSatici_SelectedIndexChanged);
            // 
            // edtsaticiciro
            // 
            this.edtsaticiciro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtsaticiciro.Location = new System.Drawing.Point(472, 39);
            this.edtsaticiciro.Name = "edtsaticiciro";
            this.edtsaticiciro.Size = new System.Drawing.Size(80, 27);
            this.edtsaticiciro.ReadOnly = true;
            this.edtsaticiciro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtsaticiciro.Visible = false;
            // 
            // cbServer
            // 
            this.cbServer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbServer.Location = new System.Drawing.Point(512, 6);
            this.cbServer.Name = "cbServer";
            this.cbServer.Size = new System.Drawing.Size(120, 26);
            this.cbServer.Text = "Sunucudan";
            // 
            // chkResmi
            // 
            this.chkResmi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkResmi.Location = new System.Drawing.Point(556, 40);
            this.chkResmi.Name = "chkResmi";
            this.chkResmi.Size = new System.Drawing.Size(80, 26);
            this.chkResmi.Text = "Tümü";
            this.chkResmi.Visible = false;
            // 
            // btnSorgula
            // 
            this.btnSorgula.BorderRadius = 6;
            this.btnSorgula.BorderSize = 1;
            this.btnSorgula.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSorgula.Location = new System.Drawing.Point(640, 5);
            this.btnSorgula.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSorgula.IconChar = FontAwesome.Sharp.IconChar.Searchengin;
            this.btnSorgula.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnSorgula.IconSize = 24;
            this.btnSorgula.IconSpacing = 4;
            this.btnSorgula.Name = "btnSorgula";
            this.btnSorgula.Size = new System.Drawing.Size(100, 66);
            this.btnSorgula.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnSorgula.Text = "Sorgula";
            this.btnSorgula.Click += new System.EventHandler(this.btnSorgula_Click);
            // 
            // btnFisiGetir
            // 
            this.btnFisiGetir.BorderRadius = 6;
            this.btnFisiGetir.BorderSize = 1;
            this.btnFisiGetir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFisiGetir.Location = new System.Drawing.Point(716, 5);
            this.btnFisiGetir.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnFisiGetir.IconChar = FontAwesome.Sharp.IconChar.FileCirclePlus;
            this.btnFisiGetir.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnFisiGetir.IconSize = 24;
            this.btnFisiGetir.IconSpacing = 4;
            this.btnFisiGetir.Name = "btnFisiGetir";
            this.btnFisiGetir.Size = new System.Drawing.Size(100, 66);
            this.btnFisiGetir.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnFisiGetir.Text = "Fişi Getir";
            this.btnFisiGetir.Click += new System.EventHandler(this.btnFisiGetir_Click);
            this.btnFisiGetir.Visible = false;
            // 
            // btnSendVeri
            // 
            this.btnSendVeri.BorderRadius = 6;
            this.btnSendVeri.BorderSize = 1;
            this.btnSendVeri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendVeri.Location = new System.Drawing.Point(792, 5);
            this.btnSendVeri.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSendVeri.IconChar = FontAwesome.Sharp.IconChar.RotateLeft;
            this.btnSendVeri.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnSendVeri.IconSize = 24;
            this.btnSendVeri.IconSpacing = 4;
            this.btnSendVeri.Name = "btnSendVeri";
            this.btnSendVeri.Size = new System.Drawing.Size(100, 66);
            this.btnSendVeri.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnSendVeri.Text = "Veri Gönder";
            this.btnSendVeri.Click += new System.EventHandler(this.btnSendVeri_Click);
            // 
            // btnVeriAl
            // 
            this.btnVeriAl.BorderRadius = 6;
            this.btnVeriAl.BorderSize = 1;
            this.btnVeriAl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVeriAl.Location = new System.Drawing.Point(868, 5);
            this.btnVeriAl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnVeriAl.IconChar = FontAwesome.Sharp.IconChar.RotateLeft;
            this.btnVeriAl.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnVeriAl.IconSize = 24;
            this.btnVeriAl.IconSpacing = 4;
            this.btnVeriAl.Name = "btnVeriAl";
            this.btnVeriAl.Size = new System.Drawing.Size(100, 66);
            this.btnVeriAl.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnVeriAl.Text = "Veri Al";
            this.btnVeriAl.Click += new System.EventHandler(this.btnVeriAl_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.BorderRadius = 6;
            this.btnGeri.BorderSize = 1;
            this.btnGeri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGeri.Location = new System.Drawing.Point(944, 5);
            this.btnGeri.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGeri.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            this.btnGeri.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnGeri.IconSize = 24;
            this.btnGeri.IconSpacing = 4;
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.Size = new System.Drawing.Size(100, 66);
            this.btnGeri.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnGeri.Text = "Kapat";
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            this.btnSorgula.Size = new System.Drawing.Size(76, 66);
            this.btnFisiGetir.Size = new System.Drawing.Size(76, 66);
            this.btnSendVeri.Size = new System.Drawing.Size(76, 66);
            this.btnVeriAl.Size = new System.Drawing.Size(76, 66);
            this.btnGeri.Size = new System.Drawing.Size(76, 66);
            // 
            // tbMain
            // 
            this.tbMain.Controls.Add(this.tabPage1);
            this.tbMain.Controls.Add(this.tabPage2);
            this.tbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMain.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tbMain.Name = "tbMain";
            this.tbMain.SelectedIndex = 0;
            this.tbMain.SelectedIndexChanged += new System.EventHandler(this.tbMain_SelectedIndexChanged);
            this.tbMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbMain_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.pnlsatislarrakam);
            this.tabPage1.Controls.Add(this.pmlMain);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "Özet";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // pmlMain
            // 
            this.pmlMain.Controls.Add(this.tblOzet);
            this.pmlMain.Controls.Add(this.label4);
            this.pmlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pmlMain.Name = "pmlMain";
            this.pmlMain.Padding = new System.Windows.Forms.Padding(6);
            this.pmlMain.Size = new System.Drawing.Size(420, 640);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(400, 32);
            this.label4.Text = "Kasa Özeti";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.ForeColor = System.Drawing.Color.White;
            // 
            // tblOzet
            // 
            this.tblOzet.ColumnCount = 2;
            this.tblOzet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tblOzet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tblOzet.Controls.Add(this.lblMasraf, 0, 0);
            this.tblOzet.Controls.Add(this.edtMasraf, 1, 0);
            this.tblOzet.Controls.Add(this.lblSatisNakit, 0, 1);
            this.tblOzet.Controls.Add(this.edtSatisNakit, 1, 1);
            this.tblOzet.Controls.Add(this.lblSatisKart, 0, 2);
            this.tblOzet.Controls.Add(this.edtSatisKart, 1, 2);
            this.tblOzet.Controls.Add(this.lblSatisVeresiye, 0, 3);
            this.tblOzet.Controls.Add(this.edtSatisVeresiye, 1, 3);
            this.tblOzet.Controls.Add(this.lblVeresiyeNakit, 0, 4);
            this.tblOzet.Controls.Add(this.edtVeresiyeNakit, 1, 4);
            this.tblOzet.Controls.Add(this.lblVeresiyeKart, 0, 5);
            this.tblOzet.Controls.Add(this.edtVeresiyeKart, 1, 5);
            this.tblOzet.Controls.Add(this.lblTediyeNakit, 0, 6);
            this.tblOzet.Controls.Add(this.edtTediyeNakit, 1, 6);
            this.tblOzet.Controls.Add(this.lblSatisIadeNakit, 0, 7);
            this.tblOzet.Controls.Add(this.edtSatisIadeNakit, 1, 7);
            this.tblOzet.Controls.Add(this.lblSatisIadeKart, 0, 8);
            this.tblOzet.Controls.Add(this.edtSatisIadeKart, 1, 8);
            this.tblOzet.Controls.Add(this.lblSatisIadeToplam, 0, 9);
            this.tblOzet.Controls.Add(this.edtSatisIadeToplam, 1, 9);
            this.tblOzet.Controls.Add(this.lblSiparis, 0, 10);
            this.tblOzet.Controls.Add(this.edtSiparis, 1, 10);
            this.tblOzet.Controls.Add(this.lblIrsaliye, 0, 11);
            this.tblOzet.Controls.Add(this.edtirsliye, 1, 11);
            this.tblOzet.Controls.Add(this.lblToplamKart, 0, 12);
            this.tblOzet.Controls.Add(this.edtToplamKart, 1, 12);
            this.tblOzet.Controls.Add(this.lblToplamNakit, 0, 13);
            this.tblOzet.Controls.Add(this.edtToplamNakit, 1, 13);
            this.tblOzet.Controls.Add(this.lblToplamKasa, 0, 14);
            this.tblOzet.Controls.Add(this.edtToplamKasa, 1, 14);
            this.tblOzet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblOzet.DrawVerticalLines = true;
            this.tblOzet.FormBorderColor = System.Drawing.Color.FromArgb(50, 30, 41, 59);
            this.tblOzet.Name = "tblOzet";
            this.tblOzet.RowCount = 16;
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblOzet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOzet.UseDarkTheme = false;
            // 
            // lblMasraf
            // 
            this.lblMasraf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMasraf.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblMasraf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblMasraf.Name = "lblMasraf";
            this.lblMasraf.Text = "Masraf";
            this.lblMasraf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtMasraf
            // 
            this.edtMasraf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtMasraf.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtMasraf.Name = "edtMasraf";
            this.edtMasraf.ReadOnly = true;
            this.edtMasraf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSatisNakit
            // 
            this.lblSatisNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSatisNakit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSatisNakit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblSatisNakit.Name = "lblSatisNakit";
            this.lblSatisNakit.Text = "Nakit Satış";
            this.lblSatisNakit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSatisNakit
            // 
            this.edtSatisNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSatisNakit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSatisNakit.Name = "edtSatisNakit";
            this.edtSatisNakit.ReadOnly = true;
            this.edtSatisNakit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSatisKart
            // 
            this.lblSatisKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSatisKart.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSatisKart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblSatisKart.Name = "lblSatisKart";
            this.lblSatisKart.Text = "Kredi Kartı Satış";
            this.lblSatisKart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSatisKart
            // 
            this.edtSatisKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSatisKart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSatisKart.Name = "edtSatisKart";
            this.edtSatisKart.ReadOnly = true;
            this.edtSatisKart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSatisVeresiye
            // 
            this.lblSatisVeresiye.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSatisVeresiye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSatisVeresiye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblSatisVeresiye.Name = "lblSatisVeresiye";
            this.lblSatisVeresiye.Text = "Veresiye Satış";
            this.lblSatisVeresiye.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSatisVeresiye
            // 
            this.edtSatisVeresiye.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSatisVeresiye.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSatisVeresiye.Name = "edtSatisVeresiye";
            this.edtSatisVeresiye.ReadOnly = true;
            this.edtSatisVeresiye.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVeresiyeNakit
            // 
            this.lblVeresiyeNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVeresiyeNakit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblVeresiyeNakit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblVeresiyeNakit.Name = "lblVeresiyeNakit";
            this.lblVeresiyeNakit.Text = "Nakit Tahsilat";
            this.lblVeresiyeNakit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtVeresiyeNakit
            // 
            this.edtVeresiyeNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtVeresiyeNakit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtVeresiyeNakit.Name = "edtVeresiyeNakit";
            this.edtVeresiyeNakit.ReadOnly = true;
            this.edtVeresiyeNakit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVeresiyeKart
            // 
            this.lblVeresiyeKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVeresiyeKart.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblVeresiyeKart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblVeresiyeKart.Name = "lblVeresiyeKart";
            this.lblVeresiyeKart.Text = "Kart Tahsilat";
            this.lblVeresiyeKart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtVeresiyeKart
            // 
            this.edtVeresiyeKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtVeresiyeKart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtVeresiyeKart.Name = "edtVeresiyeKart";
            this.edtVeresiyeKart.ReadOnly = true;
            this.edtVeresiyeKart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTediyeNakit
            // 
            this.lblTediyeNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTediyeNakit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTediyeNakit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblTediyeNakit.Name = "lblTediyeNakit";
            this.lblTediyeNakit.Text = "Nakit Tediye";
            this.lblTediyeNakit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtTediyeNakit
            // 
            this.edtTediyeNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtTediyeNakit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtTediyeNakit.Name = "edtTediyeNakit";
            this.edtTediyeNakit.ReadOnly = true;
            this.edtTediyeNakit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSatisIadeNakit
            // 
            this.lblSatisIadeNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSatisIadeNakit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSatisIadeNakit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblSatisIadeNakit.Name = "lblSatisIadeNakit";
            this.lblSatisIadeNakit.Text = "Nakit İade";
            this.lblSatisIadeNakit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSatisIadeNakit
            // 
            this.edtSatisIadeNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSatisIadeNakit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSatisIadeNakit.Name = "edtSatisIadeNakit";
            this.edtSatisIadeNakit.ReadOnly = true;
            this.edtSatisIadeNakit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSatisIadeKart
            // 
            this.lblSatisIadeKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSatisIadeKart.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSatisIadeKart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblSatisIadeKart.Name = "lblSatisIadeKart";
            this.lblSatisIadeKart.Text = "Kart İade";
            this.lblSatisIadeKart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSatisIadeKart
            // 
            this.edtSatisIadeKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSatisIadeKart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSatisIadeKart.Name = "edtSatisIadeKart";
            this.edtSatisIadeKart.ReadOnly = true;
            this.edtSatisIadeKart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSatisIadeToplam
            // 
            this.lblSatisIadeToplam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSatisIadeToplam.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSatisIadeToplam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblSatisIadeToplam.Name = "lblSatisIadeToplam";
            this.lblSatisIadeToplam.Text = "İade Toplamı";
            this.lblSatisIadeToplam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSatisIadeToplam
            // 
            this.edtSatisIadeToplam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSatisIadeToplam.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSatisIadeToplam.Name = "edtSatisIadeToplam";
            this.edtSatisIadeToplam.ReadOnly = true;
            this.edtSatisIadeToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSiparis
            // 
            this.lblSiparis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSiparis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSiparis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblSiparis.Name = "lblSiparis";
            this.lblSiparis.Text = "Sipariş";
            this.lblSiparis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSiparis
            // 
            this.edtSiparis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSiparis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSiparis.Name = "edtSiparis";
            this.edtSiparis.ReadOnly = true;
            this.edtSiparis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIrsaliye
            // 
            this.lblIrsaliye.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIrsaliye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblIrsaliye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblIrsaliye.Name = "lblIrsaliye";
            this.lblIrsaliye.Text = "İrsaliye";
            this.lblIrsaliye.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtirsliye
            // 
            this.edtirsliye.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtirsliye.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtirsliye.Name = "edtirsliye";
            this.edtirsliye.ReadOnly = true;
            this.edtirsliye.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblToplamKart
            // 
            this.lblToplamKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblToplamKart.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblToplamKart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblToplamKart.Name = "lblToplamKart";
            this.lblToplamKart.Text = "Toplam Kart";
            this.lblToplamKart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtToplamKart
            // 
            this.edtToplamKart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtToplamKart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtToplamKart.Name = "edtToplamKart";
            this.edtToplamKart.ReadOnly = true;
            this.edtToplamKart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblToplamNakit
            // 
            this.lblToplamNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblToplamNakit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblToplamNakit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblToplamNakit.Name = "lblToplamNakit";
            this.lblToplamNakit.Text = "Toplam Nakit";
            this.lblToplamNakit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtToplamNakit
            // 
            this.edtToplamNakit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtToplamNakit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtToplamNakit.Name = "edtToplamNakit";
            this.edtToplamNakit.ReadOnly = true;
            this.edtToplamNakit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblToplamKasa
            // 
            this.lblToplamKasa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblToplamKasa.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblToplamKasa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblToplamKasa.Name = "lblToplamKasa";
            this.lblToplamKasa.Text = "Toplam Kasa";
            this.lblToplamKasa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtToplamKasa
            // 
            this.edtToplamKasa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtToplamKasa.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtToplamKasa.Name = "edtToplamKasa";
            this.edtToplamKasa.ReadOnly = true;
            this.edtToplamKasa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlsatislarrakam
            // 
            this.pnlsatislarrakam.Controls.Add(this.dgkdvdokum);
            this.pnlsatislarrakam.Controls.Add(this.dgdoviztahsilat);
            this.pnlsatislarrakam.Controls.Add(this.dggiderdetay);
            this.pnlsatislarrakam.Controls.Add(this.label23);
            this.pnlsatislarrakam.Controls.Add(this.dgKartSatislari);
            this.pnlsatislarrakam.Controls.Add(this.label5);
            this.pnlsatislarrakam.Controls.Add(this.pnlOzetAlt);
            this.pnlsatislarrakam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlsatislarrakam.Name = "pnlsatislarrakam";
            this.pnlsatislarrakam.Padding = new System.Windows.Forms.Padding(6);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(400, 32);
            this.label5.Text = "Kart Satışları";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.ForeColor = System.Drawing.Color.White;
            // 
            // dgKartSatislari
            // 
            this.dgKartSatislari.AllowUserToAddRows = false;
            this.dgKartSatislari.AllowUserToDeleteRows = false;
            this.dgKartSatislari.AutoGenerateColumns = false;
            this.dgKartSatislari.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgKartSatislari.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgKartSatislari_BANKNAME,
            this.dgKartSatislari_SATIS});
            this.dgKartSatislari.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgKartSatislari.Name = "dgKartSatislari";
            this.dgKartSatislari.ReadOnly = true;
            this.dgKartSatislari.RowHeadersVisible = false;
            this.dgKartSatislari.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgKartSatislari.Size = new System.Drawing.Size(560, 130);
            // 
            // dgKartSatislari_BANKNAME
            // 
            this.dgKartSatislari_BANKNAME.DataPropertyName = "BANKNAME";
            this.dgKartSatislari_BANKNAME.HeaderText = "Banka";
            this.dgKartSatislari_BANKNAME.Name = "dgKartSatislari_BANKNAME";
            this.dgKartSatislari_BANKNAME.ReadOnly = true;
            // 
            // dgKartSatislari_SATIS
            // 
            this.dgKartSatislari_SATIS.DataPropertyName = "SATIS";
            this.dgKartSatislari_SATIS.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgKartSatislari_SATIS.DefaultCellStyle.Format = "N2";
            this.dgKartSatislari_SATIS.HeaderText = "Satış";
            this.dgKartSatislari_SATIS.Name = "dgKartSatislari_SATIS";
            this.dgKartSatislari_SATIS.ReadOnly = true;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(400, 32);
            this.label23.Text = "Giderler";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label23.Dock = System.Windows.Forms.DockStyle.Top;
            this.label23.ForeColor = System.Drawing.Color.White;
            // 
            // dggiderdetay
            // 
            this.dggiderdetay.AllowUserToAddRows = false;
            this.dggiderdetay.AllowUserToDeleteRows = false;
            this.dggiderdetay.AutoGenerateColumns = false;
            this.dggiderdetay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dggiderdetay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dggiderdetay_EXPREVNAME,
            this.dggiderdetay_TOTAL});
            this.dggiderdetay.Dock = System.Windows.Forms.DockStyle.Top;
            this.dggiderdetay.Name = "dggiderdetay";
            this.dggiderdetay.ReadOnly = true;
            this.dggiderdetay.RowHeadersVisible = false;
            this.dggiderdetay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dggiderdetay.Size = new System.Drawing.Size(560, 130);
            // 
            // dggiderdetay_EXPREVNAME
            // 
            this.dggiderdetay_EXPREVNAME.DataPropertyName = "EXPREVNAME";
            this.dggiderdetay_EXPREVNAME.HeaderText = "Gider";
            this.dggiderdetay_EXPREVNAME.Name = "dggiderdetay_EXPREVNAME";
            this.dggiderdetay_EXPREVNAME.ReadOnly = true;
            // 
            // dggiderdetay_TOTAL
            // 
            this.dggiderdetay_TOTAL.DataPropertyName = "TOTAL";
            this.dggiderdetay_TOTAL.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dggiderdetay_TOTAL.DefaultCellStyle.Format = "N2";
            this.dggiderdetay_TOTAL.HeaderText = "Tutar";
            this.dggiderdetay_TOTAL.Name = "dggiderdetay_TOTAL";
            this.dggiderdetay_TOTAL.ReadOnly = true;
            // 
            // dgdoviztahsilat
            // 
            this.dgdoviztahsilat.AllowUserToAddRows = false;
            this.dgdoviztahsilat.AllowUserToDeleteRows = false;
            this.dgdoviztahsilat.AutoGenerateColumns = false;
            this.dgdoviztahsilat.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdoviztahsilat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgdoviztahsilat_CASHCURRCODE,
            this.dgdoviztahsilat_DOVIZALINAN});
            this.dgdoviztahsilat.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgdoviztahsilat.Name = "dgdoviztahsilat";
            this.dgdoviztahsilat.ReadOnly = true;
            this.dgdoviztahsilat.RowHeadersVisible = false;
            this.dgdoviztahsilat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdoviztahsilat.Size = new System.Drawing.Size(560, 90);
            this.dgdoviztahsilat.Visible = false;
            // 
            // dgdoviztahsilat_CASHCURRCODE
            // 
            this.dgdoviztahsilat_CASHCURRCODE.DataPropertyName = "CASHCURRCODE";
            this.dgdoviztahsilat_CASHCURRCODE.HeaderText = "Döviz";
            this.dgdoviztahsilat_CASHCURRCODE.Name = "dgdoviztahsilat_CASHCURRCODE";
            this.dgdoviztahsilat_CASHCURRCODE.ReadOnly = true;
            // 
            // dgdoviztahsilat_DOVIZALINAN
            // 
            this.dgdoviztahsilat_DOVIZALINAN.DataPropertyName = "DOVIZALINAN";
            this.dgdoviztahsilat_DOVIZALINAN.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgdoviztahsilat_DOVIZALINAN.DefaultCellStyle.Format = "N2";
            this.dgdoviztahsilat_DOVIZALINAN.HeaderText = "Alınan";
            this.dgdoviztahsilat_DOVIZALINAN.Name = "dgdoviztahsilat_DOVIZALINAN";
            this.dgdoviztahsilat_DOVIZALINAN.ReadOnly = true;
            // 
            // dgkdvdokum
            // 
            this.dgkdvdokum.AllowUserToAddRows = false;
            this.dgkdvdokum.AllowUserToDeleteRows = false;
            this.dgkdvdokum.AutoGenerateColumns = false;
            this.dgkdvdokum.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgkdvdokum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgkdvdokum_VAT,
            this.dgkdvdokum_NETTOTAL,
            this.dgkdvdokum_VATTOTAL,
            this.dgkdvdokum_TOTAL});
            this.dgkdvdokum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgkdvdokum.Name = "dgkdvdokum";
            this.dgkdvdokum.ReadOnly = true;
            this.dgkdvdokum.RowHeadersVisible = false;
            this.dgkdvdokum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dgkdvdokum_VAT
            // 
            this.dgkdvdokum_VAT.DataPropertyName = "VAT";
            this.dgkdvdokum_VAT.HeaderText = "KDV %";
            this.dgkdvdokum_VAT.Name = "dgkdvdokum_VAT";
            this.dgkdvdokum_VAT.ReadOnly = true;
            // 
            // dgkdvdokum_NETTOTAL
            // 
            this.dgkdvdokum_NETTOTAL.DataPropertyName = "NETTOTAL";
            this.dgkdvdokum_NETTOTAL.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgkdvdokum_NETTOTAL.DefaultCellStyle.Format = "N2";
            this.dgkdvdokum_NETTOTAL.HeaderText = "Matrah";
            this.dgkdvdokum_NETTOTAL.Name = "dgkdvdokum_NETTOTAL";
            this.dgkdvdokum_NETTOTAL.ReadOnly = true;
            // 
            // dgkdvdokum_VATTOTAL
            // 
            this.dgkdvdokum_VATTOTAL.DataPropertyName = "VATTOTAL";
            this.dgkdvdokum_VATTOTAL.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgkdvdokum_VATTOTAL.DefaultCellStyle.Format = "N2";
            this.dgkdvdokum_VATTOTAL.HeaderText = "KDV";
            this.dgkdvdokum_VATTOTAL.Name = "dgkdvdokum_VATTOTAL";
            this.dgkdvdokum_VATTOTAL.ReadOnly = true;
            // 
            // dgkdvdokum_TOTAL
            // 
            this.dgkdvdokum_TOTAL.DataPropertyName = "TOTAL";
            this.dgkdvdokum_TOTAL.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgkdvdokum_TOTAL.DefaultCellStyle.Format = "N2";
            this.dgkdvdokum_TOTAL.HeaderText = "Toplam";
            this.dgkdvdokum_TOTAL.Name = "dgkdvdokum_TOTAL";
            this.dgkdvdokum_TOTAL.ReadOnly = true;
            // 
            // pnlOzetAlt
            // 
            this.pnlOzetAlt.Controls.Add(this.lollipopButton1);
            this.pnlOzetAlt.Controls.Add(this.lollipopButton2);
            this.pnlOzetAlt.Controls.Add(this.btnozetTasarla);
            this.pnlOzetAlt.Controls.Add(this.btnOzetYaz);
            this.pnlOzetAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOzetAlt.Name = "pnlOzetAlt";
            this.pnlOzetAlt.Size = new System.Drawing.Size(560, 70);
            // 
            // btnOzetYaz
            // 
            this.btnOzetYaz.BorderRadius = 6;
            this.btnOzetYaz.BorderSize = 1;
            this.btnOzetYaz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOzetYaz.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOzetYaz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnOzetYaz.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.btnOzetYaz.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnOzetYaz.IconSize = 24;
            this.btnOzetYaz.IconSpacing = 4;
            this.btnOzetYaz.Name = "btnOzetYaz";
            this.btnOzetYaz.Size = new System.Drawing.Size(100, 66);
            this.btnOzetYaz.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnOzetYaz.Text = "Yazdır";
            this.btnOzetYaz.Click += new System.EventHandler(this.btnOzetYaz_Click);
            // 
            // btnozetTasarla
            // 
            this.btnozetTasarla.BorderRadius = 6;
            this.btnozetTasarla.BorderSize = 1;
            this.btnozetTasarla.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnozetTasarla.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnozetTasarla.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnozetTasarla.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.btnozetTasarla.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnozetTasarla.IconSize = 24;
            this.btnozetTasarla.IconSpacing = 4;
            this.btnozetTasarla.Name = "btnozetTasarla";
            this.btnozetTasarla.Size = new System.Drawing.Size(100, 66);
            this.btnozetTasarla.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnozetTasarla.Text = "Tasarla";
            this.btnozetTasarla.Click += new System.EventHandler(this.btnozetTasarla_Click);
            // 
            // lollipopButton2
            // 
            this.lollipopButton2.BorderRadius = 6;
            this.lollipopButton2.BorderSize = 1;
            this.lollipopButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lollipopButton2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopButton2.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            this.lollipopButton2.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.lollipopButton2.IconSize = 24;
            this.lollipopButton2.IconSpacing = 4;
            this.lollipopButton2.Name = "lollipopButton2";
            this.lollipopButton2.Size = new System.Drawing.Size(100, 66);
            this.lollipopButton2.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.lollipopButton2.Text = "XML (Sunucu)";
            this.lollipopButton2.Click += new System.EventHandler(this.lollipopButton2_Click);
            // 
            // lollipopButton1
            // 
            this.lollipopButton1.BorderRadius = 6;
            this.lollipopButton1.BorderSize = 1;
            this.lollipopButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lollipopButton1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopButton1.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            this.lollipopButton1.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.lollipopButton1.IconSize = 24;
            this.lollipopButton1.IconSpacing = 4;
            this.lollipopButton1.Name = "lollipopButton1";
            this.lollipopButton1.Size = new System.Drawing.Size(100, 66);
            this.lollipopButton1.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.lollipopButton1.Text = "XML Oluştur";
            this.lollipopButton1.Click += new System.EventHandler(this.lollipopButton1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.tbSatis);
            this.tabPage2.Controls.Add(this.pnlSatisOzet);
            this.tabPage2.Controls.Add(this.pnlDetayAlt);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "Satışlar";
            // 
            // tbSatis
            // 
            this.tbSatis.Controls.Add(this.tabPage3);
            this.tbSatis.Controls.Add(this.tabPage4);
            this.tbSatis.Controls.Add(this.tabPage5);
            this.tbSatis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSatis.Name = "tbSatis";
            this.tbSatis.SelectedIndex = 0;
            this.tbSatis.SelectedIndexChanged += new System.EventHandler(this.tbSatis_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgSatisFisBaslik);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Fişler";
            // 
            // dgSatisFisBaslik
            // 
            this.dgSatisFisBaslik.AllowUserToAddRows = false;
            this.dgSatisFisBaslik.AllowUserToDeleteRows = false;
            this.dgSatisFisBaslik.AutoGenerateColumns = false;
            this.dgSatisFisBaslik.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSatisFisBaslik.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgSatisFisBaslik_DURUM,
            this.dgSatisFisBaslik_RECEIPTNO,
            this.dgSatisFisBaslik_INSERTDATE,
            this.dgSatisFisBaslik_ACTNAME,
            this.dgSatisFisBaslik_CASHTOTAL,
            this.dgSatisFisBaslik_BANKTOTAL,
            this.dgSatisFisBaslik_BANK,
            this.dgSatisFisBaslik_TOTAL,
            this.dgSatisFisBaslik_DISCOUNTTOTAL1});
            this.dgSatisFisBaslik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSatisFisBaslik.Name = "dgSatisFisBaslik";
            this.dgSatisFisBaslik.ReadOnly = true;
            this.dgSatisFisBaslik.RowHeadersVisible = false;
            this.dgSatisFisBaslik.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dgSatisFisBaslik_DURUM
            // 
            this.dgSatisFisBaslik_DURUM.DataPropertyName = "DURUM";
            this.dgSatisFisBaslik_DURUM.HeaderText = "Durum";
            this.dgSatisFisBaslik_DURUM.Name = "dgSatisFisBaslik_DURUM";
            this.dgSatisFisBaslik_DURUM.ReadOnly = true;
            // 
            // dgSatisFisBaslik_RECEIPTNO
            // 
            this.dgSatisFisBaslik_RECEIPTNO.DataPropertyName = "RECEIPTNO";
            this.dgSatisFisBaslik_RECEIPTNO.HeaderText = "Fiş No";
            this.dgSatisFisBaslik_RECEIPTNO.Name = "dgSatisFisBaslik_RECEIPTNO";
            this.dgSatisFisBaslik_RECEIPTNO.ReadOnly = true;
            // 
            // dgSatisFisBaslik_INSERTDATE
            // 
            this.dgSatisFisBaslik_INSERTDATE.DataPropertyName = "INSERTDATE";
            this.dgSatisFisBaslik_INSERTDATE.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm";
            this.dgSatisFisBaslik_INSERTDATE.HeaderText = "Tarih";
            this.dgSatisFisBaslik_INSERTDATE.Name = "dgSatisFisBaslik_INSERTDATE";
            this.dgSatisFisBaslik_INSERTDATE.ReadOnly = true;
            // 
            // dgSatisFisBaslik_ACTNAME
            // 
            this.dgSatisFisBaslik_ACTNAME.DataPropertyName = "ACTNAME";
            this.dgSatisFisBaslik_ACTNAME.HeaderText = "Cari";
            this.dgSatisFisBaslik_ACTNAME.Name = "dgSatisFisBaslik_ACTNAME";
            this.dgSatisFisBaslik_ACTNAME.ReadOnly = true;
            // 
            // dgSatisFisBaslik_CASHTOTAL
            // 
            this.dgSatisFisBaslik_CASHTOTAL.DataPropertyName = "CASHTOTAL";
            this.dgSatisFisBaslik_CASHTOTAL.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgSatisFisBaslik_CASHTOTAL.DefaultCellStyle.Format = "N2";
            this.dgSatisFisBaslik_CASHTOTAL.HeaderText = "Nakit";
            this.dgSatisFisBaslik_CASHTOTAL.Name = "dgSatisFisBaslik_CASHTOTAL";
            this.dgSatisFisBaslik_CASHTOTAL.ReadOnly = true;
            // 
            // dgSatisFisBaslik_BANKTOTAL
            // 
            this.dgSatisFisBaslik_BANKTOTAL.DataPropertyName = "BANKTOTAL";
            this.dgSatisFisBaslik_BANKTOTAL.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgSatisFisBaslik_BANKTOTAL.DefaultCellStyle.Format = "N2";
            this.dgSatisFisBaslik_BANKTOTAL.HeaderText = "Kart";
            this.dgSatisFisBaslik_BANKTOTAL.Name = "dgSatisFisBaslik_BANKTOTAL";
            this.dgSatisFisBaslik_BANKTOTAL.ReadOnly = true;
            // 
            // dgSatisFisBaslik_BANK
            // 
            this.dgSatisFisBaslik_BANK.DataPropertyName = "BANK";
            this.dgSatisFisBaslik_BANK.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgSatisFisBaslik_BANK.DefaultCellStyle.Format = "N2";
            this.dgSatisFisBaslik_BANK.HeaderText = "Diğer Kart";
            this.dgSatisFisBaslik_BANK.Name = "dgSatisFisBaslik_BANK";
            this.dgSatisFisBaslik_BANK.ReadOnly = true;
            // 
            // dgSatisFisBaslik_TOTAL
            // 
            this.dgSatisFisBaslik_TOTAL.DataPropertyName = "TOTAL";
            this.dgSatisFisBaslik_TOTAL.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgSatisFisBaslik_TOTAL.DefaultCellStyle.Format = "N2";
            this.dgSatisFisBaslik_TOTAL.HeaderText = "Toplam";
            this.dgSatisFisBaslik_TOTAL.Name = "dgSatisFisBaslik_TOTAL";
            this.dgSatisFisBaslik_TOTAL.ReadOnly = true;
            // 
            // dgSatisFisBaslik_DISCOUNTTOTAL1
            // 
            this.dgSatisFisBaslik_DISCOUNTTOTAL1.DataPropertyName = "DISCOUNTTOTAL1";
            this.dgSatisFisBaslik_DISCOUNTTOTAL1.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgSatisFisBaslik_DISCOUNTTOTAL1.DefaultCellStyle.Format = "N2";
            this.dgSatisFisBaslik_DISCOUNTTOTAL1.HeaderText = "İndirim";
            this.dgSatisFisBaslik_DISCOUNTTOTAL1.Name = "dgSatisFisBaslik_DISCOUNTTOTAL1";
            this.dgSatisFisBaslik_DISCOUNTTOTAL1.ReadOnly = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgSatisFisDetay);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Ürünler";
            // 
            // dgSatisFisDetay
            // 
            this.dgSatisFisDetay.AllowUserToAddRows = false;
            this.dgSatisFisDetay.AllowUserToDeleteRows = false;
            this.dgSatisFisDetay.AutoGenerateColumns = false;
            this.dgSatisFisDetay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSatisFisDetay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgSatisFisDetay_DURUM,
            this.dgSatisFisDetay_RECEIPTNO,
            this.dgSatisFisDetay_ITEMNO,
            this.dgSatisFisDetay_TRANSDATE,
            this.dgSatisFisDetay_ACTNAME,
            this.dgSatisFisDetay_EMPLOYEENAME,
            this.dgSatisFisDetay_STOCKNAME,
            this.dgSatisFisDetay_STOCKNO,
            this.dgSatisFisDetay_QUANTITY,
            this.dgSatisFisDetay_TOTAL});
            this.dgSatisFisDetay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSatisFisDetay.Name = "dgSatisFisDetay";
            this.dgSatisFisDetay.ReadOnly = true;
            this.dgSatisFisDetay.RowHeadersVisible = false;
            this.dgSatisFisDetay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dgSatisFisDetay_DURUM
            // 
            this.dgSatisFisDetay_DURUM.DataPropertyName = "DURUM";
            this.dgSatisFisDetay_DURUM.HeaderText = "Durum";
            this.dgSatisFisDetay_DURUM.Name = "dgSatisFisDetay_DURUM";
            this.dgSatisFisDetay_DURUM.ReadOnly = true;
            // 
            // dgSatisFisDetay_RECEIPTNO
            // 
            this.dgSatisFisDetay_RECEIPTNO.DataPropertyName = "RECEIPTNO";
            this.dgSatisFisDetay_RECEIPTNO.HeaderText = "Fiş No";
            this.dgSatisFisDetay_RECEIPTNO.Name = "dgSatisFisDetay_RECEIPTNO";
            this.dgSatisFisDetay_RECEIPTNO.ReadOnly = true;
            // 
            // dgSatisFisDetay_ITEMNO
            // 
            this.dgSatisFisDetay_ITEMNO.DataPropertyName = "ITEMNO";
            this.dgSatisFisDetay_ITEMNO.HeaderText = "Sıra";
            this.dgSatisFisDetay_ITEMNO.Name = "dgSatisFisDetay_ITEMNO";
            this.dgSatisFisDetay_ITEMNO.ReadOnly = true;
            // 
            // dgSatisFisDetay_TRANSDATE
            // 
            this.dgSatisFisDetay_TRANSDATE.DataPropertyName = "TRANSDATE";
            this.dgSatisFisDetay_TRANSDATE.DefaultCellStyle.Format = "dd.MM.yyyy";
            this.dgSatisFisDetay_TRANSDATE.HeaderText = "Tarih";
            this.dgSatisFisDetay_TRANSDATE.Name = "dgSatisFisDetay_TRANSDATE";
            this.dgSatisFisDetay_TRANSDATE.ReadOnly = true;
            // 
            // dgSatisFisDetay_ACTNAME
            // 
            this.dgSatisFisDetay_ACTNAME.DataPropertyName = "ACTNAME";
            this.dgSatisFisDetay_ACTNAME.HeaderText = "Cari";
            this.dgSatisFisDetay_ACTNAME.Name = "dgSatisFisDetay_ACTNAME";
            this.dgSatisFisDetay_ACTNAME.ReadOnly = true;
            // 
            // dgSatisFisDetay_EMPLOYEENAME
            // 
            this.dgSatisFisDetay_EMPLOYEENAME.DataPropertyName = "EMPLOYEENAME";
            this.dgSatisFisDetay_EMPLOYEENAME.HeaderText = "Personel";
            this.dgSatisFisDetay_EMPLOYEENAME.Name = "dgSatisFisDetay_EMPLOYEENAME";
            this.dgSatisFisDetay_EMPLOYEENAME.ReadOnly = true;
            // 
            // dgSatisFisDetay_STOCKNAME
            // 
            this.dgSatisFisDetay_STOCKNAME.DataPropertyName = "STOCKNAME";
            this.dgSatisFisDetay_STOCKNAME.HeaderText = "Ürün";
            this.dgSatisFisDetay_STOCKNAME.Name = "dgSatisFisDetay_STOCKNAME";
            this.dgSatisFisDetay_STOCKNAME.ReadOnly = true;
            // 
            // dgSatisFisDetay_STOCKNO
            // 
            this.dgSatisFisDetay_STOCKNO.DataPropertyName = "STOCKNO";
            this.dgSatisFisDetay_STOCKNO.HeaderText = "Stok Kodu";
            this.dgSatisFisDetay_STOCKNO.Name = "dgSatisFisDetay_STOCKNO";
            this.dgSatisFisDetay_STOCKNO.ReadOnly = true;
            // 
            // dgSatisFisDetay_QUANTITY
            // 
            this.dgSatisFisDetay_QUANTITY.DataPropertyName = "QUANTITY";
            this.dgSatisFisDetay_QUANTITY.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgSatisFisDetay_QUANTITY.DefaultCellStyle.Format = "N2";
            this.dgSatisFisDetay_QUANTITY.HeaderText = "Miktar";
            this.dgSatisFisDetay_QUANTITY.Name = "dgSatisFisDetay_QUANTITY";
            this.dgSatisFisDetay_QUANTITY.ReadOnly = true;
            // 
            // dgSatisFisDetay_TOTAL
            // 
            this.dgSatisFisDetay_TOTAL.DataPropertyName = "TOTAL";
            this.dgSatisFisDetay_TOTAL.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgSatisFisDetay_TOTAL.DefaultCellStyle.Format = "N2";
            this.dgSatisFisDetay_TOTAL.HeaderText = "Tutar";
            this.dgSatisFisDetay_TOTAL.Name = "dgSatisFisDetay_TOTAL";
            this.dgSatisFisDetay_TOTAL.ReadOnly = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgStokBazindaSatis);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Stok Bazında";
            // 
            // dgStokBazindaSatis
            // 
            this.dgStokBazindaSatis.AllowUserToAddRows = false;
            this.dgStokBazindaSatis.AllowUserToDeleteRows = false;
            this.dgStokBazindaSatis.AutoGenerateColumns = false;
            this.dgStokBazindaSatis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgStokBazindaSatis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgStokBazindaSatis_STOCKNO,
            this.dgStokBazindaSatis_STOCKNAME,
            this.dgStokBazindaSatis_IADE,
            this.dgStokBazindaSatis_SATIS});
            this.dgStokBazindaSatis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgStokBazindaSatis.Name = "dgStokBazindaSatis";
            this.dgStokBazindaSatis.ReadOnly = true;
            this.dgStokBazindaSatis.RowHeadersVisible = false;
            this.dgStokBazindaSatis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dgStokBazindaSatis_STOCKNO
            // 
            this.dgStokBazindaSatis_STOCKNO.DataPropertyName = "STOCKNO";
            this.dgStokBazindaSatis_STOCKNO.HeaderText = "Stok Kodu";
            this.dgStokBazindaSatis_STOCKNO.Name = "dgStokBazindaSatis_STOCKNO";
            this.dgStokBazindaSatis_STOCKNO.ReadOnly = true;
            // 
            // dgStokBazindaSatis_STOCKNAME
            // 
            this.dgStokBazindaSatis_STOCKNAME.DataPropertyName = "STOCKNAME";
            this.dgStokBazindaSatis_STOCKNAME.HeaderText = "Ürün";
            this.dgStokBazindaSatis_STOCKNAME.Name = "dgStokBazindaSatis_STOCKNAME";
            this.dgStokBazindaSatis_STOCKNAME.ReadOnly = true;
            // 
            // dgStokBazindaSatis_IADE
            // 
            this.dgStokBazindaSatis_IADE.DataPropertyName = "IADE";
            this.dgStokBazindaSatis_IADE.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgStokBazindaSatis_IADE.DefaultCellStyle.Format = "N2";
            this.dgStokBazindaSatis_IADE.HeaderText = "İade";
            this.dgStokBazindaSatis_IADE.Name = "dgStokBazindaSatis_IADE";
            this.dgStokBazindaSatis_IADE.ReadOnly = true;
            // 
            // dgStokBazindaSatis_SATIS
            // 
            this.dgStokBazindaSatis_SATIS.DataPropertyName = "SATIS";
            this.dgStokBazindaSatis_SATIS.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgStokBazindaSatis_SATIS.DefaultCellStyle.Format = "N2";
            this.dgStokBazindaSatis_SATIS.HeaderText = "Satış";
            this.dgStokBazindaSatis_SATIS.Name = "dgStokBazindaSatis_SATIS";
            this.dgStokBazindaSatis_SATIS.ReadOnly = true;
            // 
            // pnlSatisOzet
            // 
            this.pnlSatisOzet.Controls.Add(this.lblsatisBaslik);
            this.pnlSatisOzet.Controls.Add(this.lblsatis);
            this.pnlSatisOzet.Controls.Add(this.lbliadeBaslik);
            this.pnlSatisOzet.Controls.Add(this.lbliade);
            this.pnlSatisOzet.Controls.Add(this.lblsiparisBaslik);
            this.pnlSatisOzet.Controls.Add(this.lblsiparis);
            this.pnlSatisOzet.Controls.Add(this.lblirsaliyeBaslik);
            this.pnlSatisOzet.Controls.Add(this.lblirsaliye);
            this.pnlSatisOzet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSatisOzet.Name = "pnlSatisOzet";
            this.pnlSatisOzet.Size = new System.Drawing.Size(1010, 36);
            // 
            // lblsatisBaslik
            // 
            this.lblsatisBaslik.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblsatisBaslik.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblsatisBaslik.Location = new System.Drawing.Point(6, 5);
            this.lblsatisBaslik.Name = "lblsatisBaslik";
            this.lblsatisBaslik.Size = new System.Drawing.Size(70, 26);
            this.lblsatisBaslik.Text = "Satış";
            this.lblsatisBaslik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblsatis
            // 
            this.lblsatis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblsatis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblsatis.Location = new System.Drawing.Point(78, 5);
            this.lblsatis.Name = "lblsatis";
            this.lblsatis.Size = new System.Drawing.Size(150, 26);
            this.lblsatis.Text = "0";
            this.lblsatis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblsatis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbliadeBaslik
            // 
            this.lbliadeBaslik.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbliadeBaslik.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lbliadeBaslik.Location = new System.Drawing.Point(246, 5);
            this.lbliadeBaslik.Name = "lbliadeBaslik";
            this.lbliadeBaslik.Size = new System.Drawing.Size(70, 26);
            this.lbliadeBaslik.Text = "İade";
            this.lbliadeBaslik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbliade
            // 
            this.lbliade.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbliade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lbliade.Location = new System.Drawing.Point(318, 5);
            this.lbliade.Name = "lbliade";
            this.lbliade.Size = new System.Drawing.Size(150, 26);
            this.lbliade.Text = "0";
            this.lbliade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbliade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblsiparisBaslik
            // 
            this.lblsiparisBaslik.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblsiparisBaslik.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblsiparisBaslik.Location = new System.Drawing.Point(486, 5);
            this.lblsiparisBaslik.Name = "lblsiparisBaslik";
            this.lblsiparisBaslik.Size = new System.Drawing.Size(70, 26);
            this.lblsiparisBaslik.Text = "Sipariş";
            this.lblsiparisBaslik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblsiparis
            // 
            this.lblsiparis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblsiparis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblsiparis.Location = new System.Drawing.Point(558, 5);
            this.lblsiparis.Name = "lblsiparis";
            this.lblsiparis.Size = new System.Drawing.Size(150, 26);
            this.lblsiparis.Text = "0";
            this.lblsiparis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblsiparis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblirsaliyeBaslik
            // 
            this.lblirsaliyeBaslik.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblirsaliyeBaslik.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblirsaliyeBaslik.Location = new System.Drawing.Point(726, 5);
            this.lblirsaliyeBaslik.Name = "lblirsaliyeBaslik";
            this.lblirsaliyeBaslik.Size = new System.Drawing.Size(70, 26);
            this.lblirsaliyeBaslik.Text = "İrsaliye";
            this.lblirsaliyeBaslik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblirsaliye
            // 
            this.lblirsaliye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblirsaliye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lblirsaliye.Location = new System.Drawing.Point(798, 5);
            this.lblirsaliye.Name = "lblirsaliye";
            this.lblirsaliye.Size = new System.Drawing.Size(150, 26);
            this.lblirsaliye.Text = "0";
            this.lblirsaliye.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblirsaliye.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlDetayAlt
            // 
            this.pnlDetayAlt.Controls.Add(this.btnyazdirdetay);
            this.pnlDetayAlt.Controls.Add(this.btntasarladetay);
            this.pnlDetayAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDetayAlt.Name = "pnlDetayAlt";
            this.pnlDetayAlt.Size = new System.Drawing.Size(1010, 70);
            // 
            // btntasarladetay
            // 
            this.btntasarladetay.BorderRadius = 6;
            this.btntasarladetay.BorderSize = 1;
            this.btntasarladetay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btntasarladetay.Dock = System.Windows.Forms.DockStyle.Right;
            this.btntasarladetay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btntasarladetay.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.btntasarladetay.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btntasarladetay.IconSize = 24;
            this.btntasarladetay.IconSpacing = 4;
            this.btntasarladetay.Name = "btntasarladetay";
            this.btntasarladetay.Size = new System.Drawing.Size(100, 66);
            this.btntasarladetay.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btntasarladetay.Text = "Tasarla";
            this.btntasarladetay.Click += new System.EventHandler(this.btntasarladetay_Click);
            // 
            // btnyazdirdetay
            // 
            this.btnyazdirdetay.BorderRadius = 6;
            this.btnyazdirdetay.BorderSize = 1;
            this.btnyazdirdetay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnyazdirdetay.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnyazdirdetay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnyazdirdetay.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.btnyazdirdetay.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnyazdirdetay.IconSize = 24;
            this.btnyazdirdetay.IconSpacing = 4;
            this.btnyazdirdetay.Name = "btnyazdirdetay";
            this.btnyazdirdetay.Size = new System.Drawing.Size(100, 66);
            this.btnyazdirdetay.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnyazdirdetay.Text = "Yazdır";
            this.btnyazdirdetay.Click += new System.EventHandler(this.btnyazdirdetay_Click);
            // 
            // frmRaporlar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRaporlar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Raporlar";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmRaporlar_Load);
            this.Shown += new System.EventHandler(this.frmRaporlar_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgdoviztahsilat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dggiderdetay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgkdvdokum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKartSatislari)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSatisFisBaslik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSatisFisDetay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStokBazindaSatis)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tbMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pmlMain.ResumeLayout(false);
            this.tblOzet.ResumeLayout(false);
            this.pnlsatislarrakam.ResumeLayout(false);
            this.pnlOzetAlt.ResumeLayout(false);
            this.tbSatis.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.pnlSatisOzet.ResumeLayout(false);
            this.pnlDetayAlt.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
