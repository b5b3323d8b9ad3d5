using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using YazarKasaDll;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Start of the main window, after the caller has set SrvLib (settings read, local
        /// database open, period and user set): terminal settings, the cash register, the branch
        /// defaults, an empty receipt, the buttons, then the background threads and the clock.
        /// </summary>
        private void frmMainSys_Load(object sender, EventArgs e)
        {
            AppDomain.CurrentDomain.UnhandledException += MyHandler;
            mainGetSystemIni();

            // "0" or "" is no register.
            YazarKasaModel = (YazarKasaModelEnum)SrvLib.StrToInt(SrvLib.IniYazarKasaModel);
            if (YazarKasaModel != YazarKasaModelEnum.Yok)
            {
                YAZARKASA = new YazarKasaDll.YazarKasa();
                YazarKasaBaglan(false);
            }

            LoadDefaultValues();
            dtTahsilat = new DataTable();
            dtTahsilat.Columns.Add("CASHID", typeof(int));
            dtTahsilat.Columns.Add("BANKID", typeof(int));
            dtTahsilat.Columns.Add("TOTAL", typeof(double));
            dtTahsilat.Columns.Add("PARTCOUNT", typeof(int));
            dtKdv = SrvLib.CeGetDataTable("SELECT 0 KDV, 0.0 TUTAR");

            Root = 101;
            AcilisDataSetleriniOlustur(SrvLib.DefaultActId);

            if (AcilistaGrupYukle) CreateGrupList();
            // The shift button's Tag is read as an int: 0 closed, 1 open.
            bool vardiyaAcik = SrvLib.AddEmployeeLogAcikmi();
            btnVardiya.Tag = vardiyaAcik ? 1 : 0;
            btnVardiya.Text = vardiyaAcik ? SrvLib.msg.lbl_vardiyakapat : SrvLib.msg.lbl_vardiyaac;
            lblVersiyon.Text = CliVersiyon;
            SetVeresiyeButon();
            MenuGisleGoster(YazarKasaModel != YazarKasaModelEnum.Yok || (SrvLib.UseOdeal && SrvLib.OdealCihazTipi == 1));
            int split = SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "MAINSPLITWITH", ""));
            if (split > pnlMainSplit.Panel1MinSize && split < pnlMainSplit.Width - pnlMainSplit.Panel2MinSize)
                pnlMainSplit.SplitterDistance = split;
            SrvLib.ReadDataGridViewSetting(dgSatis);
            // The lines of a receipt left open when the program stopped come back.
            if (SrvLib.SaveLastBelge && File.Exists(SrvLib.ProgramPath + "LASTBELGE"))
                try
                {
                    dtFisDetay.ReadXml(SrvLib.ProgramPath + "LASTBELGE");
                    LoadTempDetailRecord();
                }
                catch (Exception ex)
                {
                    SrvLib.WriteLog("LASTBELGE:" + ex.Message, ex);
                }
            pnlcaller.Visible = false;
            // The customer screen goes on the second monitor; the timer keeps it up to date.
            if (Screen.AllScreens.Length > 1 && musteriekranikullan)
            {
                FRMMusteri.sysPosSliderShow1.ImagePath = SrvLib.ReklamImagePath;
                FRMMusteri.Show();
            }

            SrvLibOlustur(ref SrvLibAl);
            SrvLibOlustur(ref SrvLibGonder);
            ThreadPause = !SrvLib.OtoVeriGonder;
            th1 = new Thread(ThreadProc);
            th1.IsBackground = true;
            th1.Start();
            th2 = new Thread(ThreadProcGetData);
            th2.IsBackground = true;
            th2.Start();

            tmrZaman.Enabled = true;
            KeyPreview = true;
            FormLoaded = true;
        }

        /// <summary>
        /// Creates the register driver for the model of the settings and connects with the
        /// SYSTEM.json register settings (IP, port, registry number, cashier and password, and
        /// the serial port when it is switched on; the Mx975's link is opened either way). The program's model numbers are one higher
        /// than YazarKasaDll's, whose first model is 0. Returns false when no register answers.
        /// </summary>
        private bool YazarKasaBaglan(bool MesajGoster)
        {
            if (YazarKasaModel == YazarKasaModelEnum.Yok) return false;
            try
            {
                if (YAZARKASA == null) YAZARKASA = new YazarKasaDll.YazarKasa();
                YazarKasa.YazarKasaModel YKModel = (YazarKasa.YazarKasaModel)((int)YazarKasaModel - 1);
                YAZARKASA.SetKasa(YKModel, YazarKasaIp);
                if (SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINSERIPORTKULLAN", "") == "Checked" || YKModel == YazarKasa.YazarKasaModel.OlivettiMx975)
                    YAZARKASA.YazarKasaSeriPortKullan(YKModel, SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINSERIPORT", ""), YazarKasaSicilNo,
                        SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINSERIBAUDRATE", ""), YazarKasaIp, SrvLib.StrToInt(YazarKasaPort));
                YazarKasa.HataKod sonuc = YAZARKASA.YazarKasaBaglan(YazarKasaIp, SrvLib.StrToInt(YazarKasaPort), YazarKasaSicilNo, YazarKasaKasiyer);
                if (sonuc == YazarKasa.HataKod.GenelHata)
                {
                    if (MesajGoster) SrvLib.MsgUyar(SrvLib.msg.msg_yazarkasabaglantisiyokyenidenbaglansinmi);
                    return false;
                }
                if (sonuc == YazarKasa.HataKod.ServisModu && MesajGoster)
                    SrvLib.MsgUyar(SrvLib.msg.msg_yazarkasaservismodunagececek);
                YAZARKASA.YazarKasaKasiyerGiris(SrvLib.StrToInt(YazarKasaKasiyer), YazarKasaKasiyerSifre, YazarKasaKasiyer);
                if (MesajGoster) SrvLib.MsgUyar(SrvLib.msg.msg_yazarkasabaglandi);
                return true;
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("YazarKasaBaglan:" + ex.Message, ex);
                if (MesajGoster) SrvLib.MsgUyar(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Prints the receipt just saved (BasariliFisRef), or the one in the Tag of a sender named
        /// "Y1", as printerSettings.json cbYazdirmaSecimi says: 0 information slip, 1 invoice,
        /// 2 both, 3 register receipt only (the register prints it during the sale), 4 register
        /// receipt and slip, 5 slip with the printer chosen at print time, 6 no printer.
        /// </summary>
        private void YazdirmaIslemleri(object sender, EventArgs e)
        {
            int FisRef = BasariliFisRef;
            if (sender is Control && ((Control)sender).Name == "Y1")
                FisRef = SrvLib.FieldToInt(((Control)sender).Tag);
            int Secim = SrvLib.YazdirmaSecimi;
            if (FisRef == 0 || Secim == 3 || Secim == 6) return;
            try
            {
                string Tablo = MasterTableName == "" ? "INVOICE" : MasterTableName;
                using (DataTable dtB = SrvLib.CeGetDataTable("SELECT * FROM " + Tablo + " WHERE " + SrvLib.CompanyWhere() + " AND RECEIPTID = " + FisRef.ToString()))
                {
                    if (!SrvLib.KayitVarmi(dtB)) return;
                    using (DataTable dtD = SrvLib.CeGetDataTable("SELECT * FROM " + Tablo + "ITEM WHERE " + SrvLib.CompanyWhere() + " AND RECEIPTID = " + FisRef.ToString() + " ORDER BY ITEMNO"))
                    using (DataTable dtC = SrvLib.CeGetDataTable("SELECT * FROM ACT WHERE " + SrvLib.CompanyWhere() + " AND ACTID = " + SrvLib.FieldToInt(dtB.Rows[0]["ACTID"]).ToString()))
                    {
                        if (Secim == 0 || Secim == 2 || Secim == 4 || Secim == 5)
                            SrvLib.FastYazdir(dtB, dtD, dtC, "SysFis.frx", false, false, SrvLib.FisPortu, Secim == 5, false);
                        if (Secim == 1 || Secim == 2)
                            SrvLib.FastYazdir(dtB, dtD, dtC, "SysFatura.frx", false, false, SrvLib.FaturaPortu, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("YazdirmaIslemleri:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Widens a button so that its whole text fits.
        /// </summary>
        private void AdjustControlWidth(Control c)
        {
            int w = c.GetPreferredSize(Size.Empty).Width;
            if (w > c.Width) c.Width = w;
        }

        /// <summary>
        /// 6 saves the receipt as cancelled (STATUS 4); any other payment type saves it open.
        /// </summary>
        public void FaturaKaydet(int GY)
        {
            if (GY == 6)
                FaturaKaydet(GY, false, false, true);
            else
                FaturaKaydet(GY, false, false);
        }

        /// <summary>
        /// A paid (closed) receipt; the flag marks a return.
        /// </summary>
        public void FaturaKaydet(int GY, bool IadeFaturasi)
        {
            FaturaKaydet(GY, IadeFaturasi, true);
        }

        bool PuanPromosyonDegerlendir(int GY)
        {
            return PuanPromosyonDegerlendir(GY, false);
        }

        private void btnzyazdir_Click(object sender, EventArgs e)
        {
            RaporAl(true);
        }

        private void btnxyazdir_Click(object sender, EventArgs e)
        {
            RaporAl(false);
        }

        /// <summary>
        /// Z report (true) or X report (false) on the register, for the logged-in employee; only
        /// on an empty receipt and after a confirmation.
        /// </summary>
        private void RaporAl(bool ZRaporu)
        {
            if (YazarKasaModel == YazarKasaModelEnum.Yok) return;
            if (dtFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_islemleribitirin);
                return;
            }
            if (!SrvLib.MsgSor(ZRaporu ? SrvLib.msg.msg_zraporusor : SrvLib.msg.msg_xraporusor)) return;
            try
            {
                tmrZaman.Enabled = false;
                ThreadDurdur();
                if (!YAZARKASA.ConnectionIsOpen()) YazarKasaBaglan(false);
                int sonuc = ZRaporu ? YAZARKASA.YazarKasaZPrintEJReport(SrvLib.EmployeeName) : YAZARKASA.YazarKasaXPrintEJReport(SrvLib.EmployeeName);
                if (sonuc == 0)
                    SrvLib.MsgUyar(ZRaporu ? SrvLib.msg.msg_zraporualindi : SrvLib.msg.msg_xraporualindi);
                else
                    SrvLib.MsgUyar((ZRaporu ? SrvLib.msg.msg_zraporualirkenhata : SrvLib.msg.msg_xraporualirkenhata) + " " + YAZARKASA.YazarKasaGetSonMesaj());
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("RaporAl:" + ex.Message, ex);
                SrvLib.MsgUyar((ZRaporu ? SrvLib.msg.msg_zraporualirkenhata : SrvLib.msg.msg_xraporualirkenhata) + " " + ex.Message);
            }
            finally
            {
                ThreadDevamEttir();
                tmrZaman.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the register's current operation.
        /// </summary>
        private void btnIslemdurdur_Click(object sender, EventArgs e)
        {
            if (YazarKasaModel == YazarKasaModelEnum.Yok) return;
            try
            {
                YAZARKASA.YazarKasaIslemDurdur();
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("btnIslemdurdur_Click:" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
        }

        #region Tuş takımı
        // The box the keypad types into: the barcode box, or the quantity box while it has focus.
        private TextBox TusTakimiHedef;

        private void TusTakimiHedefSec(object sender, EventArgs e)
        {
            TusTakimiHedef = (TextBox)sender;
        }

        private TextBox TusHedef()
        {
            return TusTakimiHedef ?? edtBarkod;
        }

        private void TusTakimiRakam_Click(object sender, EventArgs e)
        {
            TextBox t = TusHedef();
            t.Text += ((Control)sender).Text;
            t.SelectionStart = t.Text.Length;
        }

        private void edclear_Click(object sender, EventArgs e)
        {
            TusHedef().Text = "";
        }

        private void btnnumbersil_Click(object sender, EventArgs e)
        {
            TextBox t = TusHedef();
            if (t.Text.Length > 0) t.Text = t.Text.Substring(0, t.Text.Length - 1);
            t.SelectionStart = t.Text.Length;
        }

        /// <summary>
        /// Enter on the keypad: adds the typed barcode, or confirms the quantity box.
        /// </summary>
        private void btnGiris_Click(object sender, EventArgs e)
        {
            if (TusHedef() == edtMiktar)
            {
                edtMiktar_KeyDown(edtMiktar, new KeyEventArgs(Keys.Enter));
                TusTakimiHedef = edtBarkod;
                edtBarkod.Focus();
            }
            else
                edtBarkod_KeyDown(edtBarkod, new KeyEventArgs(Keys.Enter));
        }
        #endregion
    }
}
