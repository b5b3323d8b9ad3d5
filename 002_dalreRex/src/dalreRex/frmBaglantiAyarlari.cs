/*
 * Fills a settings dialog from stored configuration. The caller creates the form and must assign
 * SrvLib before Load runs. On Load, SrvLib reads its system settings and connects to the database.
 * The form then copies connection values, SrvLib properties and keyed values from "SYSTEM.json"
 * into text boxes, toggles, combo boxes and numeric fields, and fills the company and branch lists
 * with SQL queries. After that it scales the form, applies the language file, adds printer
 * auto-completion and lists the embedded font families. The ActiveControl field links the form to
 * the on-screen keyboard handler, which acts only when that field is non-null.
 */
using POS.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmBaglantiAyarlari : Form
    {
        /// <summary>
        /// This field has the same name as the inherited Form.ActiveControl property, so inside
        /// this class the name means this object field and not the control that has focus.
        /// pcKlavye_Click_1 reads it and passes it to SetTusTakimi.
        /// </summary>
        object ActiveControl;
        /// <summary>
        /// The shared helper behind all loading: it provides connection values, settings
        /// properties, keyed reads from "SYSTEM.json", combo filling, scaling and language loading.
        /// frmBaglantiAyarlari_Load dereferences it on its first line, so it must be assigned
        /// before the form is shown.
        /// </summary>
        public trexLib SrvLib;
        /// <summary>
        /// True only while the constructor runs InitializeComponent, and false once the constructor
        /// returns. A handler that checks it can tell changes raised while the designer builds the
        /// controls from later ones.
        /// </summary>
        public bool initload;
        private Panel panel1;
        private Label label4;
        private TextBox edtSqlPass;
        private Label label3;
        private TextBox edtSqlUser;
        private Label label2;
        private TextBox edtVeritabani;
        private Label label1;
        private TextBox edtServer;
        private Label label5;
        private TextBox edtCihazId;
        private TextBox edtAlertServerName;
        private Label label8;
        private TextBox edtMikBarBas;
        private OptimizedIconButton btnKaydet;
        private ComboBox cbSirket;
        private OptimizedIconButton btnGetVeri;
        private OptimizedIconButton btnKlavye;
        private OptimizedIconButton btnVazgec;
        private System.IO.Ports.SerialPort spTerazi;
        private TextBox edtiade;
        private TextBox edttahsil;
        private TextBox edtfisno;
        private Label label22;
        private Label label23;
        private Label label24;
        private TextBox edtkkarti;
        private Label label25;
        private Label label26;
        private TabControlExtender tabControl1;
        private TabPage tabPage1;
        private TabPage btnhelpsec;
        private TextBox edtvfdSatir2;
        private TextBox edtvfdSatir1;
        private Panel panel2;
        private Label label31;
        private Label label30;
        private Label label29;
        private CustomToggleSwitch chkCallerID;
        private CustomToggleSwitch checkBox1;
        private Panel panel3;
        private Label label32;
        private TextBox textBox1;
        private Label label33;
        private TextBox textBox2;
        private Label label34;
        private CustomToggleSwitch chmmanuelprice;
        private CustomToggleSwitch cbmamuelqty;
        private CustomToggleSwitch chSesKullan;
        private Panel panel5;
        private Label label6;
        private TextBox txthelp;
        private OptimizedIconButton btnhelp;
        private CustomToggleSwitch cburungrupyok;
        private CustomToggleSwitch cburunyok;
        private TextBox edtmaxiskonto;
        private Label label36;
        private CustomToggleSwitch chkyeni;
        private CustomToggleSwitch cbsatisiskonto;
        private Label label37;
        private NumericUpDown edturunkutu;
        private CustomToggleSwitch cbkisayolfiyatyok;
        private CustomToggleSwitch cbturkceyazdirma;
        private CustomToggleSwitch cbaciliskisayol;
        private CustomToggleSwitch chkiis;
        private TextBox iispath;
        private CustomToggleSwitch cbYeniKayitCariSec;
        private Label label39;
        private CustomToggleSwitch cbsiparisbutonuac;
        private CustomToggleSwitch cbkantinuygulamasi;
        private CustomToggleSwitch cbacilistaotomatikcalis;
        private NumericUpDown dgsatiscellfontsize;
        private Label label40;
        private Panel panel6;
        private Label label42;
        private TextBox edtlokasyoncihazId;
        private Label label41;
        private TextBox edtOflineDosyaPath;
        private Button button1;
        private TabPage tabPage2;
        private Panel panel7;
        private Label label43;
        private TextBox edtHuginFt202Ip;
        private Label label44;
        private TextBox edtHuginFt202Port;
        private Label label45;
        private TextBox edtHuginFt202KasaSicilNo;
        private Label label46;
        private Label label47;
        private NumericUpDown edtHuginFt202Kasiyer;
        private Label label48;
        private TextBox edtHuginFt202KasiyerSifre;
        private Label label49;
        private ComboBox cbYazarKasaModel;
        private CustomToggleSwitch cbmiktarnodecimal;
        private OptimizedIconButton lollipopButton1;
        private OptimizedIconButton lollipopButton2;
        private Panel panel8;
        private OptimizedIconButton lollipopButton3;
        private OptimizedIconButton lollipopButton4;
        private TabPage tabPage3;
        private OptimizedIconButton lollipopButton5;
        private OptimizedIconButton lollipopButton6;
        private ComboBox cbgostergetipi;
        private TextBox edtalacakkarti;
        private Label label50;
        private TextBox edtfiskopya;
        private Label label38;
        private CustomToggleSwitch chksatirsonu;
        private TextBox txtyazarkasacarpan;
        private TextBox edtGostergePortu;
        private Label label28;
        private TextBox edtdosyayolu;
        private Label label27;
        private CustomToggleSwitch ChkFatUsb;
        private CustomToggleSwitch ChkFisUsb;
        private TextBox edtTeraziKgBolen;
        private Label label21;
        private Label lblTeraziGelen;
        private ListBox lbTeraziTest;
        private OptimizedIconButton btnTeraziTest;
        private Label label20;
        private Label label18;
        private TextBox edtTeraziBilgiBasBit;
        private Label label17;
        private Label label16;
        private Label label15;
        private TextBox edtTeraziPortu;
        private TextBox edtYazarKasaPortu;
        private TextBox edtFisPortu;
        private TextBox edtFaturaPortu;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private ComboBox cbYazdirmaSecimi;
        private Label label10;
        private Label label19;
        private CustomToggleSwitch cbHuginSeriPortKullan;
        private TextBox edtHuginBaudrate;
        private ComboBox cbHuginSeriPort;
        private Label lblHuginBaudrate;
        private Label lollipopLabel2;
        private OptimizedIconButton lollipopButton7;
        /// <summary>
        /// The group settings panel is the only control given the rounded shadow border at the end
        /// of Load.
        /// </summary>
        private TBLayoutDoubleBuffer pnlGroupSettings;
        private CustomToggleSwitch cbmusteriEkraniKullan;
        private CustomToggleSwitch cbdaralitart;
        private CustomToggleSwitch cbEFTPosKullan;
        private CustomToggleSwitch cbstokYazicilariniKullan;
        private Panel panel10;
        private NumericUpDown edturunkutugenislik;
        private Label lollipopLabel1;
        private TextBox edtReklamImagePath;
        private CustomToggleSwitch cbJSonYazdir;
        private OptimizedIconButton lollipopButton8;
        private ComboBox cbterazimodel;
        private Label lollipopLabel3;
        private CustomToggleSwitch cbfistekiurunebakodyaz;
        private ComboBox edtSubeKodu;
        private CustomToggleSwitch cbfaturatoptankdv;
        private CustomToggleSwitch cbMiktardanFiyatKontrol;
        private TextBox edtirsaliyeno;
        private Label lollipopLabel5;
        private Label lollipopLabel6;
        private TextBox edtfislimiti;
        private Panel panel11;
        private TabPage tabPage4;
        private ComboBox cbpersonelList;
        private ComboBox cbusblist;
        private OptimizedIconButton lollipopButton9;
        private OptimizedIconButton lollipopButton10;
        private Label label51;
        private Label label9;
        private TextBox edtCekmecePortu;
        private Label lollipopLabel7;
        private CustomToggleSwitch cbkartokuyucu;
        private CustomToggleSwitch chResimAlma;
        private CustomToggleSwitch chKasaBelgeSorma;
        private CustomToggleSwitch ChkFisUsbCekmeceVar;
        private CustomToggleSwitch chVardiyaliCalis;
        private CustomToggleSwitch ChkUseWinPrint;
        private CustomToggleSwitch cbpingkullan;
        private CustomToggleSwitch chkurekrani;
        private TextBox edtadresetiketi;
        private Label lollipopLabel8;
        private CustomToggleSwitch ChkEIslem;
        private CustomToggleSwitch chkasamgosterge;
        private Panel panel4;
        private CustomToggleSwitch chkverioto;
        private CustomToggleSwitch chkyazarkasasatisverigonder;
        private CustomToggleSwitch chtumfiyatlargelsin;
        /// <summary>
        /// The language choice is restored by index from the stored LANGID value.
        /// </summary>
        private ComboBox cbDil;
        private Label lollipopLabel9;
        private Button btndilolustur;
        private Panel panel12;
        private CustomToggleSwitch chksonbelgekaydet;
        private Label lollipopLabel4;
        private Label label7;
        private CustomToggleSwitch chkEfaturaKdvHaricKEs;
        private TextBox edtMusteriKoduBasla;
        private Label lollipopLabel10;
        private CustomToggleSwitch chkbilgifisikopyayazsin;
        private CustomToggleSwitch chktartimekrani;
        private ComboBox comboBox1;
        private Label lollipopLabel11;
        private CustomToggleSwitch chkAraToplamCekmeceAc;
        private CustomToggleSwitch ChkEFis;
        private CustomToggleSwitch chkefisOnayEkran;
        private Button btnrefresh;
        private ListBox lsIpList;
        private CustomToggleSwitch chkToplamClickSatisFisi;
        private TabPage tbOdemeSistemlerii;
        private CustomToggleSwitch chkVerifonep400Use;
        private Label lblPoerGirin;
        private TextBox edVerifoneP400Port;
        private RJCodeAdvance.RJControls.RJRadioButton rdVerifoneP400Serial;
        private RJCodeAdvance.RJControls.RJRadioButton rdVerifoneP400Eth;
        private Label lollipopLabel12;
        private OptimizedIconButton lollipopButton12;
        private OptimizedIconButton lollipopButton11;
        private CustomToggleSwitch chSalesRowDelete;
        private CustomToggleSwitch chkDigitalSlip;
        private CustomToggleSwitch chkSlipPrintOnPos;
        private CustomToggleSwitch chkiadeonliyReceipt;
        private CustomToggleSwitch chkCariEfisKes;
        private CustomToggleSwitch chkUseNumarator;
        private CustomToggleSwitch chkAutoSalesEndSendTo;
        private Label lollipopLabel13;
        private TextBox edtOdealVkn;
        private Label lollipopLabel14;
        private TextBox edtodealpassword;
        private Label lblodealemail;
        private TextBox edtodealemail;
        private CustomToggleSwitch chkOdealUse;
        private Label lollipopLabel16;
        private TextBox edtOdealSicilNo;
        private Label lollipopLabel15;
        private ComboBox cbGuvenliUygulama;
        private Label lollipopLabel17;
        private TextBox edtOdeAlBaseUrl;
        private CustomToggleSwitch chkEntegratorPAVO;
        private Label lollipopLabel18;
        private ComboBox cbOdealPrinterSize;
        private Label lollipopLabel19;
        /// <summary>
        /// Starts empty apart from designer items. Load appends every family from the private font
        /// collection and then tries to select SrvLib.AppFont.
        /// </summary>
        private ComboBox cbAppFonts;
        private Label label35;
        private TBLayoutDoubleBuffer tableLayoutPanel1;
        private TBLayoutDoubleBuffer tableLayoutPanel4;
        private TBLayoutDoubleBuffer tableLayoutPanel5;
        private Panel panel13;
        private Panel panel14;
        private Label label52;
        private Panel panel15;
        private TBLayoutDoubleBuffer tableLayoutPanel2;
        private TBLayoutDoubleBuffer tableLayoutPanel3;
        private TBLayoutDoubleBuffer tableLayoutPanel6;
        private TBLayoutDoubleBuffer pnlKasaAyar;
        private TBLayoutDoubleBuffer pnlKasaSecim;
        private Label label53;
        private TableLayoutPanel tableLayoutPanel7;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The flag is raised before InitializeComponent and cleared right after it, so property
        /// changes made while the designer sets up the controls happen with initload true.
        /// </summary>
        public frmBaglantiAyarlari()
        {
            initload = true;
            InitializeComponent();
            initload = false;
        }
        public void loadLAngFile()
        {

        }
        /// <summary>
        /// Load handler. Every step here needs SrvLib. GetSystemIni and Connectdb run first so that
        /// the server properties and the company and branch queries further down can be used. The
        /// remaining steps only copy stored values into controls. Nothing is written back in this
        /// method.
        /// </summary>
        private void frmBaglantiAyarlari_Load(object sender, EventArgs e)
        {
            btndilolustur.Visible = true;
            // Reading the system settings comes before connecting, so the connection can use the
            // values just read.
            SrvLib.GetSystemIni();
            SrvLib.Connectdb();
            edtServer.Text = SrvLib.ServerName;
            edtVeritabani.Text = SrvLib.DatabaseName;
            edtSqlPass.Text = SrvLib.Sqlpass;
            edtSqlUser.Text = SrvLib.Sqluser;
            edtCihazId.Text = SrvLib.Deviceid;
            edtAlertServerName.Text = SrvLib.AlertServerName;
            edtMikBarBas.Text = SrvLib.MikBarBas;

            txthelp.Text = SrvLib.HelpFilePath;
            SrvLib.SeriPortYukle(cbHuginSeriPort);
            // XmlDegerAl takes a file name, a key and a third string argument. Most reads below
            // pass an empty third argument and compare the returned text directly.
            edtmaxiskonto.Text = SrvLib.XmlDegerAl("SYSTEM.json", "MAXISKORAN", "");
            // The product box width is applied only when the stored number is 70 or more. For
            // example, "200" sets 200, while "65" keeps the designer's value. The check and the
            // assignment read the same key, so the value assigned is the one that passed the
            // check. NumericUpDown.Value throws ArgumentOutOfRangeException for a number outside
            // the control's Minimum and Maximum.
            if (SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "URUNKURUWITH", "")) >= 70)
                edturunkutu.Value = SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "URUNKURUWITH", "180"));
            // Same pattern for the height, with a floor of 52. A stored "60" becomes 60, and "40"
            // leaves the control unchanged.
            if (SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "URUNKURUHEIGHT", "")) >= 52)
                edturunkutugenislik.Value = SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "URUNKURUHEIGHT", "52"));
            // The grid font size is accepted only between 8 and 32, inclusive. "12" becomes 12,
            // while "7" or "40" keep the designer value. The key is read three times: twice for
            // the bounds and once for the value.
            if (SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "DGSATISCELLFONTSIZE", "")) >= 8 && SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "DGSATISCELLFONTSIZE", "")) <= 32)
                dgsatiscellfontsize.Value = SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "DGSATISCELLFONTSIZE", "").ToString());
            // Each toggle below is switched on only when the stored text is exactly "Checked". The
            // string comparison is case-sensitive. Any other text, including an empty one, leaves
            // the toggle at its designer state; these lines never turn a toggle off.
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YENIBTNIPTAL", "") == "Checked") chkyeni.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "MANUELQTY", "") == "Checked") cbmamuelqty.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "URUNGRUPYOK", "") == "Checked") cburungrupyok.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "MANUELPRICE", "") == "Checked") chmmanuelprice.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "SESKULLAN", "") == "Checked") chSesKullan.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YKSATIRSONUVARMI", "") == "Checked") chksatirsonu.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "STOKAC", "") == "Checked") cburunyok.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "URUNISK", "") == "Checked") cbsatisiskonto.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "URUNKISAYOLFIYAT", "") == "Checked") cbkisayolfiyatyok.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "TURKCEYAZDIRMA", "") == "Checked") cbturkceyazdirma.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "AcilistaGrupYukle", "") == "Checked") cbaciliskisayol.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YeniKayitCariSec", "") == "Checked") cbYeniKayitCariSec.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "ISS", "") == "Checked") chkiis.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "KANTINUYGULAMASI", "") == "Checked") cbkantinuygulamasi.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "KARTOKUYUCU", "") == "Checked") cbkartokuyucu.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "KASAGOSTERGE", "") == "Checked") chkasamgosterge.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "GRIDMIKTARDECIMALYOK", "") == "Checked") cbmiktarnodecimal.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "MUSTERIEKRANIKULKAN", "") == "Checked") cbmusteriEkraniKullan.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASASATISVERIGONDER", "") == "Checked") chkyazarkasasatisverigonder.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "TERAZIDARALIKULLAN", "") == "Checked") cbdaralitart.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "VARDIYALICALIS", "") == "Checked") chVardiyaliCalis.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "PING", "") == "Checked") cbpingkullan.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "TUMFIYATLARGELSINFIYATGOR", "") == "Checked") chtumfiyatlargelsin.Checked = true;
            // Inverted mapping: the VAT-excluded e-invoice toggle turns on when EBELGEKDVDAHIL
            // holds "unChecked". A stored "Checked" leaves it at its designer state.
            if (SrvLib.XmlDegerAl("SYSTEM.json", "EBELGEKDVDAHIL", "") == "unChecked") chkEfaturaKdvHaricKEs.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "EFISONAYEKRANI", "") == "Checked") chkefisOnayEkran.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "USEVERIFONEP400", "") == "Checked") chkVerifonep400Use.Checked = true;
            // Also inverted: the PAVO integrator toggle turns on when ODEALENTEGRATOR is
            // "unChecked".
            if (SrvLib.XmlDegerAl("SYSTEM.json", "ODEALENTEGRATOR", "") == "unChecked") chkEntegratorPAVO.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "VERIFONEPDIGITALSLIP", "") == "Checked") chkDigitalSlip.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "VERIFONEPRINTSLIPONPOS", "") == "Checked") chkSlipPrintOnPos.Checked = true;
            // These two radio buttons compare against "True" rather than "Checked". The serial
            // button is assigned after the Ethernet one, so when both keys are "True" the serial
            // assignment runs last.
            if (SrvLib.XmlDegerAl("SYSTEM.json", "VERIFONEP400ETH", "") == "True") rdVerifoneP400Eth.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "VERIFONEP400SERIAL", "") == "True") rdVerifoneP400Serial.Checked = true;
            // Unlike most reads here, the third argument is "12346" rather than empty.
            edVerifoneP400Port.Text = SrvLib.XmlDegerAl("SYSTEM.json", "VERIFONEP400PORT", "12346");
            edtMusteriKoduBasla.Text = SrvLib.XmlDegerAl("SYSTEM.json", "MUSTERIKODUBASLA", "");
            if (SrvLib.XmlDegerAl("SYSTEM.json", "USEODEAL", "") == "Checked") chkOdealUse.Checked = true;
            edtodealemail.Text = SrvLib.XmlDegerAl("SYSTEM.json", "ODEALEMAIL", "");
            edtodealpassword.Text = SrvLib.XmlDegerAl("SYSTEM.json", "ODEALPASSWORD", "");
            edtOdealVkn.Text = SrvLib.XmlDegerAl("SYSTEM.json", "ODEALVKN", "");
            // SelectedIndex is set from the parsed number. ComboBox throws
            // ArgumentOutOfRangeException when the index is below -1 or at least the item count,
            // so the stored number must match an existing entry. The same applies to the printer
            // size combo on the next line.
            cbGuvenliUygulama.SelectedIndex = SrvLib.XmlDegerAl("SYSTEM.json", "ODEALCIHAZTIPI", "0").ToInt();
            cbOdealPrinterSize.SelectedIndex = SrvLib.XmlDegerAl("SYSTEM.json", "ODEALPRINTSIZE", "0").ToInt();
            edtOdealSicilNo.Text = SrvLib.XmlDegerAl("SYSTEM.json", "ODEALCIHAZSICILNO", "");
            edtOdeAlBaseUrl.Text = SrvLib.XmlDegerAl("SYSTEM.json", "ODEALBASEURL", "");
            // From here the toggles take their values directly from SrvLib properties, so each one
            // can end up either on or off. This differs from the keyed reads above, which only
            // ever switch toggles on.
            chkurekrani.Checked = SrvLib.Kurekrani;
            chktartimekrani.Checked = SrvLib.TeraziEkraniAcilsin;
            chkAraToplamCekmeceAc.Checked = SrvLib.AraTolamCekmeceAc;
            chkToplamClickSatisFisi.Checked = SrvLib.ToplamTutarSatisYap;
            chSalesRowDelete.Checked = SrvLib.SatirSilinmesin;
            chkiadeonliyReceipt.Checked = SrvLib.IadeOnlyReceipt;
            chkAutoSalesEndSendTo.Checked = SrvLib.VAutoSalesEndSendTo;
            chkCariEfisKes.Checked = SrvLib.ActSelectEFis;
            chkUseNumarator.Checked = SrvLib.UseSaveNumarator;
            cbacilistaotomatikcalis.Checked = SrvLib.AcilistaCalissinmi(false); ;
            cbstokYazicilariniKullan.Checked = SrvLib.StokYazicilariniKullan;
            cbfaturatoptankdv.Checked = SrvLib.faturatoptankdv;
            cbMiktardanFiyatKontrol.Checked = SrvLib.miktardanfiyatbul;
            chResimAlma.Checked = SrvLib.VeriResimAlma;
            chKasaBelgeSorma.Checked = SrvLib.KasaBelgeSorma;
            ChkUseWinPrint.Checked = SrvLib.UseWinPrint;
            chksonbelgekaydet.Checked = SrvLib.SaveLastBelge;
            ChkEIslem.Checked = SrvLib.EIslemler;
            ChkEFis.Checked = SrvLib.EFis;
            iispath.Text = SrvLib.XmlDegerAl("SYSTEM.json", "ISSURL", "");
            edtOflineDosyaPath.Text = SrvLib.XmlDegerAl("SYSTEM.json", "OFFLINEPATH", "");
            edtlokasyoncihazId.Text = SrvLib.XmlDegerAl("SYSTEM.json", "KOLASYONCIHAZLARI", "");
            if (SrvLib.XmlDegerAl("SYSTEM.json", "SIPARISBUTONUKULLAN", "") == "Checked") cbsiparisbutonuac.Checked = true;
            txtyazarkasacarpan.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YKCARPAN", "");
            // The company list holds companies with COMPANYTYPE 1. It shows COMPANYNO and uses
            // COMPANYID as the value.
            SrvLib.ComboDoldur_(cbSirket, "SELECT COMPANYID, COMPANYNO FROM COMPANY WHERE COMPANYTYPE = 1", "COMPANYNO", "COMPANYID");
            // The branch list is built from SrvLib.Companyid at load time, not from the company
            // selected in cbSirket. Each entry shows branch number and name joined by a hyphen.
            SrvLib.ComboDoldur_(edtSubeKodu, "SELECT SUBEID, (SUBENO +'-'+ SUBEADI) SUBEADI FROM SUBE WHERE COMPANYID = " + SrvLib.Companyid, "SUBEADI", "SUBEID");
            // Selection is done after both lists are filled, because SelectedValue can only pick
            // an item that already exists. Both values are passed as strings, so they match only
            // where the list values compare equal to those strings.
            cbSirket.SelectedValue = SrvLib.Companyid.ToString();
            edtSubeKodu.SelectedValue = SrvLib.SubeId.ToString();

            edtHuginFt202Ip.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202IP", "");
            edtHuginFt202KasaSicilNo.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202KASASICILNO", "");
            edtHuginFt202Kasiyer.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202KASIYER", "");
            edtHuginFt202KasiyerSifre.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202KASIYERSIFRE", "");
            edtHuginFt202Port.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202PORT", "");
            edtfislimiti.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAFISLIMITI", "");
            cbHuginSeriPort.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINSERIPORT", "");
            edtHuginBaudrate.Text = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINSERIBAUDRATE", "");
            edtReklamImagePath.Text = SrvLib.ReklamImagePath;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINSERIPORTKULLAN", "") == "Checked") cbHuginSeriPortKullan.Checked = true;
            // The display type and scale model use StrToInt results as indexes. The same index
            // range rule applies as for the payment combos above.
            cbgostergetipi.SelectedIndex = SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "GOSTERGETIPI", ""));
            cbterazimodel.SelectedIndex = SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "TERAZIMODEL", ""));
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAEFTPOSKULLAN", "") == "Checked") cbEFTPosKullan.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINJSON", "") == "Checked") cbJSonYazdir.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINURUNEBARKODYAZ", "") == "Checked") cbfistekiurunebakodyaz.Checked = true;
            // Printer settings and receipt numbers are read after the keyed settings, so any
            // control both touch ends with these later values.
            YaziciAyarlariOku();
            FisNolariOku();
            // The language index falls under the same combo index range rule. The third argument
            // passed here is "1".
            cbDil.SelectedIndex = SrvLib.XmlDegerAl("SYSTEM.json", "LANGID", "1").ToInt();
            // Scaling is applied after all controls hold their values and before the language file
            // is loaded.
            SrvLib.ScaleControl(this);
            edtCihazId.Focus();
            // When the program runs from D:\App3, the cash register model is fixed at index 3 and
            // its combo is disabled. The matching check below skips the stored YAZARKASAMODEL in
            // that case, so the fixed choice is not overwritten.
            if (Application.StartupPath == @"D:\App3")
            {
                cbYazarKasaModel.SelectedIndex = 3;
                cbYazarKasaModel.Enabled = false;
            }
            SrvLib.loadLangFile(SrvLib.langid, this);
            // Printer name auto-completion is added to four printer fields: the invoice, receipt,
            // receipt copy and receivable card ports.
            SrvLib.AutoCompletePrinter(this.edtFaturaPortu);
            SrvLib.AutoCompletePrinter(this.edtFisPortu);
            SrvLib.AutoCompletePrinter(this.edtfiskopya);
            SrvLib.AutoCompletePrinter(this.edtalacakkarti);
            // The shadow uses a radius and offset of 5, black at alpha 120, and a one-pixel black
            // border.
            ControlPainter.SetRoundedShadowWithBorder(pnlGroupSettings, 5, 5, Color.FromArgb(120, Color.Black), Color.Black, 1F);
            // The font combo lists only the families in the private font collection, so AppFont is
            // selected only if it is one of these names. The collection is loaded on first use.
            POS.Helpers.FontManager.InitializeEmbeddedFonts();
            // Font names are appended in the order the collection returns its families. Running
            // this loop again on the same combo would add the names a second time.
            foreach (FontFamily fontFamily in POS.Helpers.FontManager.privateFontCollection.Families)
            {
                cbAppFonts.Items.Add(fontFamily.Name);
            }
            cbAppFonts.SelectedItem = SrvLib.AppFont;
            // The stored register model is read only outside D:\App3, last of all the values, and
            // it follows the same combo index range rule.
            if (Application.StartupPath != @"D:\App3")
                cbYazarKasaModel.SelectedIndex = SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAMODEL", ""));
        }

        /// <summary>
        /// Keyboard button handler. It passes the form and the ActiveControl field to SetTusTakimi
        /// and does nothing while that field is null.
        /// </summary>
        private void pcKlavye_Click_1(object sender, EventArgs e)
        {
            if (ActiveControl != null)
                SrvLib.SetTusTakimi(this, ActiveControl);
        }
    }
}
