using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Amount and count of the gift / credit cards (hediye çeki) to issue; the caller books and
    /// prints them.
    /// </summary>
    public partial class frmAlacakKartiUret : Form
    {
        public trexLib SrvLib;

        public frmAlacakKartiUret()
        {
            InitializeComponent();
        }

        private void frmAlacakKartiUret_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (edtTutar.Value <= 0 || edtAdet.Value <= 0)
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
