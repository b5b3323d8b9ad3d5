using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Amount for a register cash-in (avans) or cash-out (ödeme). The caller sets lblinfo and
    /// reads edtTutar.Text back on OK.
    /// </summary>
    public partial class frmKasaAvansveOdeme : Form
    {
        public trexLib SrvLib;

        public frmKasaAvansveOdeme()
        {
            InitializeComponent();
        }

        private void frmKasaAvansveOdeme_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            edtTutar.Focus();
        }

        private void edtTutar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and one decimal separator only.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != SrvLib.GetSeparatorChar();
            if (e.KeyChar == SrvLib.GetSeparatorChar() && edtTutar.Text.IndexOf(SrvLib.GetSeparatorChar()) > -1)
                e.Handled = true;
            if (e.KeyChar == (char)Keys.Enter)
                btnKaydet_Click(sender, e);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (SrvLib.StrToFloat(edtTutar.Text) <= 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_sifirdanbuyuk);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
