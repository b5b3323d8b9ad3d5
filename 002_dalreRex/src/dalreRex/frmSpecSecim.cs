using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// List chooser. SetListe names the list and sets the caption ("Askilar": the suspended sales);
    /// an unknown list leaves the caption empty, which the caller takes as "nothing to show".
    /// The chosen RECEIPTID comes back in SecilenRef (-1 when none).
    /// </summary>
    public partial class frmSpecSecim : Form
    {
        public trexLib SrvLib;
        public int SecilenRef = -1;
        private string Liste = "";

        public frmSpecSecim()
        {
            InitializeComponent();
        }

        public void SetListe(string VListe)
        {
            Liste = VListe;
            Text = VListe == "Askilar" ? "Askıdaki Satışlar" : "";
        }

        /// <summary>
        /// Lists the sales suspended on this terminal (INVOICE STATUS 5), newest first.
        /// </summary>
        public void bekleyeneSirala()
        {
            SecilenRef = -1;
            if (Liste != "Askilar") return;
            dgListe.AutoGenerateColumns = false;
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prms, "CPERIODID", SrvLib.Cperiodid);
            dgListe.DataSource = SrvLib.CeGetDataTableForParams("SELECT RECEIPTID, GROUPCODE, DESCRIPTION2, TOTAL, TRANSDATE FROM INVOICE WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND STATUS = 5 ORDER BY RECEIPTID DESC", prms);
        }

        private void btnSec_Click(object sender, EventArgs e)
        {
            if (dgListe.CurrentRow == null || dgListe.CurrentRow.DataBoundItem == null)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_fisseciniz);
                return;
            }
            SecilenRef = SrvLib.FieldToInt(((DataRowView)dgListe.CurrentRow.DataBoundItem)["RECEIPTID"]);
            DialogResult = DialogResult.OK;
        }

        private void dgListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) btnSec_Click(sender, e);
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            SecilenRef = -1;
            DialogResult = DialogResult.Cancel;
        }

        private void frmSpecSecim_Load(object sender, EventArgs e)
        {
            // The caption is kept: loadLangFile would otherwise replace the list name.
            string baslik = Text;
            SrvLib.loadLangFile(SrvLib.langid, this);
            Text = baslik;
        }
    }
}
