using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Save numerator: the number (order / pager number) written to the sale's NAME1. Tab 0 holds
    /// the keypad (pnlMainNum), tab 1 the numbers already given out today; the caller may open
    /// the form on tab 1 with the keypad disabled, as a view only.
    /// </summary>
    public partial class frmNumarator : Form
    {
        public trexLib SrvLib;
        public string LastSelectedText = "";

        public frmNumarator()
        {
            InitializeComponent();
        }

        private void frmNumarator_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            KullanilanlariListele();
        }

        /// <summary>
        /// Today's sales that carry a number, newest first.
        /// </summary>
        public void KullanilanlariListele()
        {
            lbKullanilan.Items.Clear();
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "BUGUN", DateTime.Today);
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prms, "CPERIODID", SrvLib.Cperiodid);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT NAME1 FROM INVOICE WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND NAME1 <> '' AND TRANSDATE >= @BUGUN ORDER BY RECEIPTID DESC", prms))
                foreach (DataRow dr in dt.Rows)
                    lbKullanilan.Items.Add(dr["NAME1"].ToString());
        }

        private void btnRakam_Click(object sender, EventArgs e)
        {
            edtNumara.Text += ((Control)sender).Tag.ToString();
        }

        private void btnTemizle_Click(object sender, EventArgs e)
        {
            edtNumara.Text = "";
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (edtNumara.Text.Trim() == "") return;
            LastSelectedText = edtNumara.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
