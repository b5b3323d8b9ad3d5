using POS.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmMainSysPosTahsilat : Form
    {
        public lorvilioLib SrvLib;
        public int selectedBankId = 0;
        public string selectedCurrCode = "";
        public double Kur = 0;
        public double KartTutar = 0;
        public bool Kaydet = false;

        public frmMainSysPosTahsilat()
        {
            InitializeComponent();
        }

        private void btnbanka_Click(object sender, EventArgs e)
        {
            if (SrvLib.MsgSor(SrvLib.msg.msg_eminmisiniz + " \n" + SrvLib.StrToInt(((OptimizedIconButton)sender).Tag.ToString()).ToString() +
                                        SrvLib.msg.msg_taksitolaraktahsil))
            {
                // edttaksit allows 0 to 12, and NumericUpDown throws on a value outside that
                // range.
                edttaksit.Value = SrvLib.StrToInt(((OptimizedIconButton)sender).Tag.ToString());
            }
        }

        public bool BankaTaksitListesiOlustur(Panel Pnl, int BANKID)
        {
            // Buttons are built only into an empty panel. Later calls return false and keep the
            // existing buttons.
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
                        // pnlinfo is 40 high, so each button is 50 high.
                        btn.Height = (pnlinfo.Height * 2) - 30;
                        btn.Font = new Font("Tahoma", 12, FontStyle.Regular);
                        btn.Left = 5;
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
            if (SrvLib.StrToFloat(edtTutar.Text) < 0) SrvLib.MsgUyar(SrvLib.msg.msg_eksirakamgirilmez);
            else
            {
                DialogResult = DialogResult.OK;
            }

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
            using (DataTable adt = SrvLib.CeGetDataTable("SELECT CURRCODE FROM BANK WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND BANKID = " + selectedBankId.ToString()))
            {
                // selectedBankId must be set before the form loads, because Rows[0] needs a
                // matching BANK row.
                selectedCurrCode = adt.Rows[0]["CURRCODE"].ToString();

            }
            lblBankaCurr.Text = "'" + selectedCurrCode + SrvLib.msg.lbl_tutar;
            lblSirketDovizTutar.Text = "'" + SrvLib.SystemDoviz + SrvLib.msg.lbl_tutar;
            if (SrvLib.SystemDoviz != selectedCurrCode)
            {
                Kur = SrvLib.GetCurrExc(selectedCurrCode, true);
                lblSirketDovizTutar.Visible = true;
                edtSirketDovizTutar.Visible = true;
                lblDovizKur.Visible = true;
                edtKur.Visible = true;
                // KartTutar arrives in the company currency, and dividing by Kur gives the
                // bank-currency amount. edtTutar_TextChanged multiplies it back. At rate 4, 100.00
                // shows 25.00 here and 100.00 in the company box.
                KartTutar = KartTutar / Kur;
                // Setting this text fires edtTutar_TextChanged, so KartTutar is re-read from the
                // two-decimal text.
                edtTutar.Text = KartTutar.ToString("###,###0.00");
                edtKur.Text = Kur.ToString("###,###0.00");
            }

            // When the currencies match, no text was set above, so this call loads KartTutar from
            // the box.
            edtTutar_TextChanged(sender, e);
            edtTutar.TextAlign = HorizontalAlignment.Right;
            // With Kaydet set, the dialog confirms itself on load, but the negative-amount check
            // still applies.
            if (Kaydet)
                btnKaydet_Click_1(sender, e);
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

            // Only control keys, digits and the decimal separator pass. The next check blocks a
            // second separator.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == SrvLib.GetSeparatorChar());
            if ((e.KeyChar == SrvLib.GetSeparatorChar()) && ((sender as TextBox).Text.IndexOf(SrvLib.GetSeparatorChar()) > -1))
                e.Handled = true;

        }

        private void frmMainSysPosTahsilat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) this.btnKaydet_Click_1(sender, null);
        }

        private void edtSirketDovizTutar_TextChanged(object sender, EventArgs e)
        {
            // The length includes separators and decimals, so "1,234.56" at 8 characters already
            // warns.
            if (edtSirketDovizTutar.Text.Length > 7)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_buyukdegergirdiniz + edtSirketDovizTutar.Text);
            }
        }

        private void EdtTutar_Enter(object sender, EventArgs e)
        {
            btnklavye1.ResultControl = sender as Control;
            btnklavye1.Show();
        }

        private void Btnklavye1_Click(object sender, EventArgs e)
        {

        }

        private void edtTutar_TextChanged(object sender, EventArgs e)
        {
            KartTutar = SrvLib.StrToFloat(edtTutar.Text);
            if (SrvLib.SystemDoviz != selectedCurrCode)
                edtSirketDovizTutar.Text = (KartTutar * Kur).ToString("###,###0.00");
        }
    }
}
