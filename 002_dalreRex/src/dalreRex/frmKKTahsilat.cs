/*
 * Card payment dialog whose caller sets SrvLib and KartTutar, and optionally YemekCekimi,
 * selectedBankId and Kaydet, before showing it, then reads the public fields once DialogResult is
 * OK. On load, the incoming amount is kept in IlkKartTutar and one button is built per bank or
 * voucher company. Picking a bank reads its currency and converts the amount by the exchange rate.
 * It also fills an instalment list from BANKPOSINFO. edtTutar_TextChanged keeps KartTutar in step
 * with the amount box, and the confirm handler checks that amount against IlkKartTutar.
 */
using POS.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Card payment: the cashier picks the bank (BANK; in meal-voucher mode the voucher company,
    /// an ACT row with GROUPCODE 'YEMEKCEK'), the instalments (BANKPOSINFO) and confirms the
    /// amount, shown in the bank's currency when it differs from the company's. The bank may
    /// also be set before the form loads.
    /// </summary>
    public partial class frmKKTahsilat : Form
    {
        /// <summary>
        /// Must be set before the form loads; every handler queries or messages through it.
        /// </summary>
        public trexLib SrvLib;
        public int selectedBankId = 0;
        public string selectedCurrCode = "";
        /// <summary>
        /// Company currency per unit of the bank currency; 0 means the bank uses the company
        /// currency and no conversion applies.
        /// </summary>
        public double Kur = 0;
        /// <summary>
        /// In the bank currency once a bank with another currency is chosen, otherwise in the
        /// company currency.
        /// </summary>
        public double KartTutar = 0;
        /// <summary>
        /// When true, the form tries to confirm itself at the end of Load.
        /// </summary>
        public bool Kaydet = false;
        public bool YemekCekimi = false;
        public int selectedYemekCekId = 0;
        public bool YemekCekiIskonto = false;
        /// <summary>
        /// Set only on confirmation and never below 1.
        /// </summary>
        public int TaksitBanka = 1;
        public BankResponseData BankResPonseData;
        public string BankResponseJson = "";
        // Amount handed in by the caller, in the company currency; the caller books all of it to
        // the card, so any other amount is refused.
        private double IlkKartTutar = 0;

        /// <summary>
        /// Exposes the instalment box to callers, since the designer field has a different name.
        /// </summary>
        public NumericUpDown edtTaksitSayisi => edttaksit;

        public frmKKTahsilat()
        {
            InitializeComponent();
        }

        private void btnbanka_Click(object sender, EventArgs e)
        {
            // The Tag holds the MONTH column as text, so the question shows the instalment count
            // the button stands for.
            if (SrvLib.MsgSor(SrvLib.msg.msg_eminmisiniz + " \n" + SrvLib.StrToInt(((OptimizedIconButton)sender).Tag.ToString()).ToString() +
                                        SrvLib.msg.msg_taksitolaraktahsil))
            {
                edttaksit.Value = SrvLib.StrToInt(((OptimizedIconButton)sender).Tag.ToString());
            }
        }

        /// <summary>
        /// Builds instalment buttons only into an empty panel and returns true only when it built
        /// some. A filled panel or a bank without BANKPOSINFO rows returns false.
        /// </summary>
        public bool BankaTaksitListesiOlustur(Panel Pnl, int BANKID)
        {
            if (Pnl.Controls.Count == 0)
            {
                Pnl.Controls.Clear();
                System.Data.DataTable ada = null;
                ada = SrvLib.CeGetDataTable("SELECT BANKID,MONTH,DESCRIPTION FROM BANKPOSINFO WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND BANKID=" + BANKID.ToString());


                if (ada.Rows.Count > 0)
                {


                    int ypos = 0;
                    foreach (DataRow dr in ada.Rows)
                    {
                        OptimizedIconButton btn = new OptimizedIconButton();
                        btn.Parent = Pnl;
                        btn.ForeColor = Color.Black;
                        btn.Name = "btnBanka" + dr["BANKID"].ToString();
                        btn.Text = dr["MONTH"].ToString() + "-" + dr["DESCRIPTION"].ToString();
                        btn.Tag = dr["MONTH"].ToString();
                        btn.Width = Pnl.Width - 18;
                        btn.Height = (pnlinfo.Height * 2) - 30;
                        btn.Font = new Font("Tahoma", 12, FontStyle.Regular);
                        btn.Left = 5;
                        // Stacks buttons vertically: with pnlinfo 40 high each button is 50 high,
                        // so the first sits at 5, the second at 53 and the third at 106.
                        if (ypos == 0)
                            btn.Top = 5;
                        else
                            btn.Top = (btn.Height + 3) * ypos;

                        btn.Click += btnbanka_Click;
                        ypos++;
                    }


                    return true;
                }


            }
            return false;
        }

        public void btnKaydet_Click_1(object sender, EventArgs e)
        {
            // Checked in order: negative amount, then no bank or voucher company chosen, then an
            // amount different from the one handed in.
            if (SrvLib.StrToFloat(edtTutar.Text) < 0) SrvLib.MsgUyar(SrvLib.msg.msg_eksirakamgirilmez);
            else if (YemekCekimi ? selectedYemekCekId == 0 : selectedBankId == 0)
                SrvLib.MsgUyar(YemekCekimi ? SrvLib.msg.msg_cariseciniz : SrvLib.msg.msg_kkartiseciniz);
            else if (IlkKartTutar > 0 && SrvLib.MyRound(KartTutar) != SrvLib.MyRound(Kur > 0 ? IlkKartTutar / Kur : IlkKartTutar))
                SrvLib.MsgUyar(SrvLib.MyRound(SirketDovizTutari()) > SrvLib.MyRound(IlkKartTutar) ? SrvLib.msg.msg_fistoplamindanfazlakartcekilmez : SrvLib.msg.msg_eksiktahsilatyaptiniz);
            else
            {
                // The instalment box may hold 0, which is booked as a single payment.
                TaksitBanka = Math.Max(1, (int)edttaksit.Value);
                YemekCekiIskonto = YemekCekimi && chkYemekCekiIskonto.Checked;
                DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// The card amount in the company currency.
        /// </summary>
        public double SirketDovizTutari()
        {
            // For example, 10 in the bank currency at rate 30 gives 300; with Kur 0 the amount is
            // returned unchanged.
            return (SrvLib.SystemDoviz != selectedCurrCode && Kur > 0) ? KartTutar * Kur : KartTutar;
        }

        /// <summary>
        /// One button per bank, or per meal-voucher company in YemekCekimi mode.
        /// </summary>
        public int KartListesiOlustur()
        {
            // Cleared first so a repeated call does not add a second set of buttons.
            pnlBankalar.Controls.Clear();
            chkYemekCekiIskonto.Visible = YemekCekimi;
            string sql = YemekCekimi
                ? "SELECT ACTID AS ID, ACTNAME AS ADI FROM ACT WHERE COMPANYID = @COMPANYID AND GROUPCODE = 'YEMEKCEK' ORDER BY ACTNAME"
                : "SELECT BANKID AS ID, BANKNAME AS ADI FROM BANK WHERE COMPANYID = @COMPANYID ORDER BY BANKNAME";
            System.Collections.ArrayList prms = new System.Collections.ArrayList();
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            using (DataTable dt = SrvLib.CeGetDataTableForParams(sql, prms))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Button btn = new Button();
                    btn.Name = "btnKart" + dr["ID"].ToString();
                    btn.Text = dr["ADI"].ToString();
                    // Stored as an int because btnKart_Click unboxes the Tag directly to int.
                    btn.Tag = SrvLib.FieldToInt(dr["ID"]);
                    btn.Font = new Font("Tahoma", 12, FontStyle.Regular);
                    btn.Size = new Size(180, 60);
                    btn.Click += btnKart_Click;
                    pnlBankalar.Controls.Add(btn);
                }
                return dt.Rows.Count;
            }
        }

        private void btnKart_Click(object sender, EventArgs e)
        {
            KartSec((int)((Control)sender).Tag);
            // Only the clicked button stays highlighted, so the highlight marks the current
            // choice.
            foreach (Control c in pnlBankalar.Controls)
                c.BackColor = c == sender ? Color.LightGreen : SystemColors.Control;
        }

        /// <summary>
        /// Selects a bank (its currency and instalments) or, in YemekCekimi mode, a voucher company.
        /// </summary>
        public void KartSec(int Id)
        {
            // Voucher mode only records the company; currency, amount and instalments stay as they
            // are.
            if (YemekCekimi)
            {
                selectedYemekCekId = Id;
                return;
            }
            selectedBankId = Id;
            // Emptying the box zeroes KartTutar through edtTutar_TextChanged, so the amount is
            // restored after it.
            edtTutar.Text = "";
            KartTutar = IlkKartTutar;
            BankaAyarla();
            // BankaTaksitListesiOlustur builds only into an empty panel, so the previous bank's
            // instalments are removed first.
            panTakislet.Controls.Clear();
            // Resets the instalment count to 1, capped by the box's Maximum of 12.
            edttaksit.Value = Math.Min(edttaksit.Maximum, 1);
            BankaTaksitListesiOlustur(panTakislet, selectedBankId);
        }

        private void btnVazgec_Click_1(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void edtTutar_GotFocus(object sender, EventArgs e)
        {

        }

        private void frmMainSysPosTahsilat_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            // Taken before any currency conversion, so it stays in the company currency for the
            // check on confirmation.
            IlkKartTutar = KartTutar;
            if (KartListesiOlustur() == 0)
                SrvLib.MsgUyar(SrvLib.msg.lbl_tanimlikkartibulunamadi);
            // A bank set before loading is applied directly; otherwise the amount is shown as
            // given and KartTutar is read back from the box.
            if (selectedBankId > 0)
                BankaAyarla();
            else
            {
                edtTutar.Text = KartTutar.ToString("0.00");
                edtTutar_TextChanged(sender, e);
            }
            edtTutar.TextAlign = HorizontalAlignment.Right;
            if (Kaydet)
                btnKaydet_Click_1(sender, e);
        }

        private void BankaAyarla()
        {
            using (DataTable adt = SrvLib.CeGetDataTable("SELECT CURRCODE FROM BANK WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND BANKID = " + selectedBankId.ToString()))
            {
                // selectedBankId (set before the form loads, or by KartSec) must match a BANK row,
                // because Rows[0] is read.
                selectedCurrCode = adt.Rows[0]["CURRCODE"].ToString();

            }
            // Labels name the currency of each row, the entered amount in the bank currency and
            // the derived one in the company currency.
            lblBankaCurr.Text = "'" + selectedCurrCode + SrvLib.msg.lbl_tutar;
            lblSirketDovizTutar.Text = "'" + SrvLib.SystemDoviz + SrvLib.msg.lbl_tutar;
            if (SrvLib.SystemDoviz != selectedCurrCode)
            {
                // Rate of the bank currency against the company currency, used both to convert the
                // amount here and back in edtTutar_TextChanged.
                Kur = SrvLib.GetCurrExc(selectedCurrCode, true);
                lblSirketDovizTutar.Visible = true;
                edtSirketDovizTutar.Visible = true;
                lblDovizKur.Visible = true;
                edtKur.Visible = true;
                // For example, 300 in company currency at rate 30 becomes 10, which the box then
                // shows as 10.00.
                KartTutar = KartTutar / Kur;
                edtTutar.Text = KartTutar.ToString("###,###0.00");
                edtKur.Text = Kur.ToString("###,###0.00");
            }

            else
            {
                // Zero tells SirketDovizTutari and the confirm check not to convert.
                Kur = 0;
                lblSirketDovizTutar.Visible = false;
                edtSirketDovizTutar.Visible = false;
                lblDovizKur.Visible = false;
                edtKur.Visible = false;
                // The caller hands the amount in KartTutar, so it is shown before it is read back.
                if (edtTutar.Text == "")
                    edtTutar.Text = KartTutar.ToString("0.00");
            }

            // This call loads KartTutar from the box.
            edtTutar_TextChanged(this, EventArgs.Empty);
        }

        private void frmMainSysPosTahsilat_Activated(object sender, EventArgs e)
        {
            edtTutar.Focus();
        }

        private void btnKlavye_Click_1(object sender, EventArgs e)
        {
            SrvLib.SetTusTakimi(this, edtTutar);
        }

        private void edtTutar_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Lets through control keys such as Backspace, digits and the separator returned by
            // GetSeparatorChar.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == SrvLib.GetSeparatorChar());
            // A second separator is refused when the box already holds one.
            if ((e.KeyChar == SrvLib.GetSeparatorChar()) && ((sender as TextBox).Text.IndexOf(SrvLib.GetSeparatorChar()) > -1))
                e.Handled = true;

        }

        private void frmMainSysPosTahsilat_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes null event data; btnKaydet_Click_1 does not read it.
            if (e.KeyCode == Keys.F5) this.btnKaydet_Click_1(sender, null);
        }

        private void edtSirketDovizTutar_TextChanged(object sender, EventArgs e)
        {
            // The length counts the separators and decimals of the formatted text, so amounts of a
            // thousand or more already pass seven characters.
            if (edtSirketDovizTutar.Text.Length > 7)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_buyukdegergirdiniz + edtSirketDovizTutar.Text);
            }
        }

        private void EdtTutar_Enter(object sender, EventArgs e)
        {
            // Points the calculator at the box that took focus, so its result is written there.
            btnklavye1.ResultControl = sender as Control;
            btnklavye1.Show();
        }

        private void Btnklavye1_Click(object sender, EventArgs e)
        {

        }

        private void edtTutar_TextChanged(object sender, EventArgs e)
        {
            // KartTutar follows the box on every edit, including the edits this class makes
            // itself.
            KartTutar = SrvLib.StrToFloat(edtTutar.Text);
            if (SrvLib.SystemDoviz != selectedCurrCode)
                edtSirketDovizTutar.Text = (KartTutar * Kur).ToString("###,###0.00");
        }
    }

    /// <summary>
    /// Payment answer of a card terminal: whether the payment completed, the terminal's serial
    /// number and its TLV data (tag/value pairs such as DFEE06 acquirer bank, DFEE0B STAN, DFEE0A
    /// batch, DFEE30 reference). Null on the forms while no terminal answered.
    /// </summary>
    public class BankResponseData
    {
        public bool PaymentCompleted { get; set; }
        public string TerminalSerialNumber { get; set; }
        /// <summary>
        /// Starts as an empty list, so readers can enumerate it without a null check.
        /// </summary>
        public List<BankPaymentData> PaymentDataList { get; set; } = new List<BankPaymentData>();
    }

    public class BankPaymentData
    {
        /// <summary>
        /// One TLV pair as text: the tag code and its value.
        /// </summary>
        public string tag { get; set; }
        public string value { get; set; }
    }
}
