using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Document type of the sale: receipt (1), e-receipt (6), invoice (0), e-invoice (4) or
    /// e-archive (5), the SALESTYPE codes. The caller shows the allowed buttons and preselects
    /// BelgeTipi; an invoice type needs a tax number (10 digits) or an ID number (11 digits), and
    /// a paper invoice also its document number (at least 5 characters).
    /// </summary>
    public partial class frmYKasaEvrakSec : Form
    {
        public trexLib SrvLib;
        public int BelgeTipi = 1;
        public string vkno = "";
        public string documentno = "";

        public frmYKasaEvrakSec()
        {
            InitializeComponent();
            btnfis.Tag = 1;
            btneFis.Tag = 6;
            btnfatura.Tag = 0;
            btnEFatura.Tag = 4;
            btnEarsiv.Tag = 5;
        }

        private void frmYKasaEvrakSec_Load(object sender, EventArgs e)
        {
            string bilgi = lblInfo.Text;
            SrvLib.loadLangFile(SrvLib.langid, this);
            lblInfo.Text = bilgi;
            AlanlariAyarla();
        }

        private void btnBelge_Click(object sender, EventArgs e)
        {
            BelgeTipi = (int)((Control)sender).Tag;
            lblInfo.Text = ((Control)sender).Text;
            AlanlariAyarla();
        }

        private void AlanlariAyarla()
        {
            bool fatura = BelgeTipi == 0 || BelgeTipi == 4 || BelgeTipi == 5;
            edttaxnotcno.Enabled = fatura || BelgeTipi == 6;
            edtdocumentno.Enabled = BelgeTipi == 0;
        }

        /// <summary>
        /// True when the numbers typed fit the chosen document type.
        /// </summary>
        public bool BelgeBilgileriUygun()
        {
            string vk = edttaxnotcno.Text.Replace(" ", "");
            string dn = edtdocumentno.Text.Replace(" ", "");
            if (BelgeTipi == 0 || BelgeTipi == 4 || BelgeTipi == 5)
            {
                if (vk.Length != 10 && vk.Length != 11) return false;
                if (BelgeTipi == 0 && dn.Length < 5) return false;
            }
            return true;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (!BelgeBilgileriUygun())
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_evraksecverginoevraknouyari);
                return;
            }
            vkno = edttaxnotcno.Text;
            documentno = edtdocumentno.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
