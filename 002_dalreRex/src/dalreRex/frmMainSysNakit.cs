using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Cash payment of the receipt. Amount due = FisToplami less the discount, the credit voucher
    /// (alacak kartı) and what was already taken by card (lblKartAlinan). The change is
    /// ParaUstu = amount given - amount due; with foreign currency the amount given is
    /// edtDovizAlinan × edtDovizKur and the change is also shown in that currency
    /// (lblDovizParaUstu). The discount can be typed as an amount (edtIskonto) or as a % of
    /// FisToplami (edtIskontoYuzde); each fills the other. On save the cash row replaces the one
    /// of CashId in dtTahsilat (CASHID = CashId, BANKID 0) for the main window.
    /// </summary>
    public partial class frmMainSysNakit : Form
    {
        public trexLib SrvLib;
        public frmMainSys FRMMainSys;
        public DataTable dtTahsilat;
        public int CashId = 0;
        // False until the cashier types into the amount box: the first key replaces the proposed amount.
        public bool IlkClick = false;
        public bool iade = false;
        public double FisToplami = 0;
        public double ParaUstu = 0;
        // True when the change was handed back in the foreign currency.
        public bool ParaUstuDoviz = false;
        public double AlacakKartiTutari = 0;
        public BankResponseData BankResPonseData;
        public string BankResponseJson = "";
        // Set while the form itself writes a box, so the TextChanged handlers do not answer it.
        private bool Yaziliyor = false;

        public frmMainSysNakit()
        {
            InitializeComponent();
        }

        private void frmMainSysNakit_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            Hesapla();
            edtAlinan.Focus();
            edtAlinan.SelectAll();
        }

        /// <summary>
        /// Clears discount, voucher, change and terminal answer for a new payment.
        /// </summary>
        public void Sifirla()
        {
            Yaziliyor = true;
            edtIskonto.Text = "0";
            edtIskontoYuzde.Text = "0";
            edtAlacakKarti.Text = "";
            lblAlacakKarti.Text = "0";
            edtAlinan.Text = "";
            Yaziliyor = false;
            AlacakKartiTutari = 0;
            ParaUstu = 0;
            ParaUstuDoviz = false;
            IlkClick = false;
            BankResPonseData = null;
            BankResponseJson = "";
            lblParaUstu.Text = "0.00";
        }

        private void Yaz(TextBox Kutu, string Deger)
        {
            Yaziliyor = true;
            Kutu.Text = Deger;
            Yaziliyor = false;
        }

        public double Iskonto()
        {
            return SrvLib.StrToFloat(edtIskonto.Text);
        }

        /// <summary>
        /// What is left to pay in cash.
        /// </summary>
        public double Odenecek()
        {
            return SrvLib.MyRound(FisToplami - Iskonto() - AlacakKartiTutari - SrvLib.StrToFloat(lblKartAlinan.Text));
        }

        /// <summary>
        /// Recomputes the amount given from the foreign currency (when one is given), the amount
        /// due and the change, in the company and in the foreign currency.
        /// </summary>
        public void Hesapla()
        {
            double kur = SrvLib.StrToFloat(edtDovizKur.Text);
            double doviz = SrvLib.StrToFloat(edtDovizAlinan.Text);
            if (doviz > 0 && kur > 0)
                Yaz(edtAlinan, SrvLib.MyRound(doviz * kur).ToString("0.00"));
            double odenecek = Odenecek();
            lblOdenecek.Text = odenecek.ToString("#,##0.00");
            double fark = SrvLib.MyRound(SrvLib.StrToFloat(edtAlinan.Text) - odenecek);
            ParaUstu = fark > 0 ? fark : 0;
            lblParaUstu.Text = fark.ToString("#,##0.00");
            if (doviz > 0 && kur > 0)
                lblDovizParaUstu.Text = SrvLib.MyRound(ParaUstu / kur).ToString("0.00");
            else
                lblDovizParaUstu.Text = "";
        }

        private void edtIskonto_TextChanged(object sender, EventArgs e)
        {
            if (Yaziliyor) return;
            // Amount to rate: 25 off 200 is 12.5 %.
            double oran = FisToplami != 0 ? Math.Round(Iskonto() / FisToplami * 100, 2) : 0;
            Yaz(edtIskontoYuzde, oran.ToString("0.##"));
            IskontoKontrol();
        }

        private void edtIskontoYuzde_TextChanged(object sender, EventArgs e)
        {
            if (Yaziliyor) return;
            // Rate to amount: 10 % of 250 is 25.
            double tutar = SrvLib.MyRound(FisToplami * SrvLib.StrToFloat(edtIskontoYuzde.Text) / 100);
            Yaz(edtIskonto, tutar.ToString("0.00"));
            IskontoKontrol();
        }

        /// <summary>
        /// The discount may not cover the whole receipt nor pass MAXISKORAN (SYSTEM.json, % of the
        /// receipt, when set); either resets it to 0. The proposed amount follows the discount
        /// until the cashier types one.
        /// </summary>
        private void IskontoKontrol()
        {
            double maxOran = SrvLib.StrToFloat(SrvLib.XmlDegerAl("SYSTEM.json", "MAXISKORAN", ""));
            string hata = "";
            if (Iskonto() != 0 && Math.Abs(Iskonto()) >= Math.Abs(FisToplami))
                hata = SrvLib.msg.msg_fisintamaminaindirimyapilamaz;
            else if (maxOran > 0 && SrvLib.StrToFloat(edtIskontoYuzde.Text) > maxOran)
                hata = SrvLib.msg.msg_tanimlananecokindirim;
            if (hata != "")
            {
                Yaz(edtIskonto, "0");
                Yaz(edtIskontoYuzde, "0");
                SrvLib.MsgUyar(hata);
            }
            if (!IlkClick)
                Yaz(edtAlinan, Odenecek().ToString("0.00"));
            Hesapla();
        }

        private void edtAlinan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IlkClick && !char.IsControl(e.KeyChar))
                Yaz(edtAlinan, "");
            IlkClick = true;
            if (e.KeyChar == (char)Keys.Enter)
                btnKaydet_Click(sender, e);
        }

        private void edtAlinan_TextChanged(object sender, EventArgs e)
        {
            if (Yaziliyor) return;
            Hesapla();
        }

        private void cbDoviz_SelectedIndexChanged(object sender, EventArgs e)
        {
            string doviz = cbDoviz.SelectedValue == null ? "" : cbDoviz.SelectedValue.ToString();
            if (doviz == "")
            {
                Yaz(edtDovizKur, "");
                Yaz(edtDovizAlinan, "");
            }
            else
                Yaz(edtDovizKur, SrvLib.GetCurrExc(doviz, true).ToString("0.0000"));
            Hesapla();
        }

        private void edtDoviz_TextChanged(object sender, EventArgs e)
        {
            if (Yaziliyor) return;
            if (SrvLib.StrToFloat(edtDovizAlinan.Text) > 0)
                IlkClick = true;
            Hesapla();
        }

        /// <summary>
        /// Looks the credit voucher up in PUBLICRECEIPT (its credit less what was used) and uses
        /// it up to the amount due. False when it is unknown or used up.
        /// </summary>
        public bool AlacakKartiBul()
        {
            AlacakKartiTutari = 0;
            lblAlacakKarti.Text = "0";
            if (edtAlacakKarti.Text.Trim() == "") { Hesapla(); return false; }
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "DOCUMENTNO", edtAlacakKarti.Text.Trim());
            double bakiye = 0;
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT SUM(CREDIT) - SUM(DEBIT) AS BAKIYE FROM PUBLICRECEIPT WHERE " + SrvLib.CompanyWhere() + " AND STATUS = 2 AND DOCUMENTNO = @DOCUMENTNO", prms))
                if (SrvLib.KayitVarmi(dt))
                    bakiye = SrvLib.FieldToFloat(dt.Rows[0]["BAKIYE"]);
            if (bakiye <= 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_alacakkartibulunamadi);
                Yaz(edtAlacakKarti, "");
                Hesapla();
                return false;
            }
            double kalan = SrvLib.MyRound(FisToplami - Iskonto() - SrvLib.StrToFloat(lblKartAlinan.Text));
            AlacakKartiTutari = SrvLib.MyRound(Math.Max(0, Math.Min(bakiye, kalan)));
            lblAlacakKarti.Text = AlacakKartiTutari.ToString("0.00");
            if (!IlkClick)
                Yaz(edtAlinan, Odenecek().ToString("0.00"));
            Hesapla();
            return true;
        }

        private void edtAlacakKarti_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                AlacakKartiBul();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Hesapla();
        }

        public void btnKaydet_Click(object sender, EventArgs e)
        {
            double kur = SrvLib.StrToFloat(edtDovizKur.Text);
            double doviz = SrvLib.StrToFloat(edtDovizAlinan.Text);
            if (doviz > 0 && kur <= 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_dovizkursifirolamaz);
                return;
            }
            Hesapla();
            double odenecek = Odenecek();
            double alinan = SrvLib.StrToFloat(edtAlinan.Text);
            if (!iade)
            {
                if (odenecek < 0)
                {
                    SrvLib.MsgUyar((-odenecek).ToString("#,##0.00") + SrvLib.msg.msg_fazlatahsilatyaptiniz);
                    return;
                }
                if (SrvLib.MyRound(alinan - odenecek) < 0)
                {
                    SrvLib.MsgUyar(SrvLib.MyRound(odenecek - alinan).ToString("#,##0.00") + SrvLib.msg.msg_eksiktahsilatyaptiniz);
                    return;
                }
            }
            ParaUstuDoviz = false;
            if (doviz > 0 && ParaUstu > 0)
                ParaUstuDoviz = SrvLib.MsgSor(SrvLib.msg.msg_paraustu + lblDovizParaUstu.Text + " " + cbDoviz.Text + SrvLib.msg.msg_paraustudovizcinsinden);
            double nakit = SrvLib.MyRound(alinan); // the cash handed over: the header keeps the change in CASHRETURNTOTAL
            if (dtTahsilat != null)
                foreach (DataRow eski in dtTahsilat.Select("CASHID = " + CashId)) dtTahsilat.Rows.Remove(eski);
            if (dtTahsilat != null && nakit != 0)
            {
                DataRow dr = dtTahsilat.NewRow();
                dr["CASHID"] = CashId;
                dr["BANKID"] = 0;
                dr["TOTAL"] = nakit;
                dr["PARTCOUNT"] = 0;
                dtTahsilat.Rows.Add(dr);
                dtTahsilat.AcceptChanges();
            }
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmMainSysNakit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F10 || e.KeyCode == Keys.F5)
                btnKaydet_Click(sender, e);
            else if (e.KeyCode == Keys.Escape)
                btnVazgec_Click(sender, e);
        }
    }
}
