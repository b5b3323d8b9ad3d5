using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Asked when the returns exceed the sale: IslemTip 0 books the difference on a credit voucher
    /// (alacak kartı), IslemTip 1 saves only the return. Cancel leaves the receipt open.
    /// </summary>
    public partial class frmSorVeresiyeAlacak : Form
    {
        public trexLib SrvLib;
        public int IslemTip = -1;

        public frmSorVeresiyeAlacak()
        {
            InitializeComponent();
        }

        private void frmSorVeresiyeAlacak_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
        }

        private void btnAlacakKarti_Click(object sender, EventArgs e)
        {
            IslemTip = 0;
            DialogResult = DialogResult.OK;
        }

        private void btnSadeceIade_Click(object sender, EventArgs e)
        {
            IslemTip = 1;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            IslemTip = -1;
            DialogResult = DialogResult.Cancel;
        }
    }
}
