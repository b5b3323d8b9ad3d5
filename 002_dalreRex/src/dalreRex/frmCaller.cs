using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Caller-ID lookup: CariBul finds the customers whose GSM or phone ends with the calling
    /// number; the one picked is handed back in edtactname (the caller then runs SetAct on it).
    /// </summary>
    public partial class frmCaller : Form
    {
        public trexLib SrvLib;

        public frmCaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Numbers are compared on their last ten digits, so "0532 111 22 33", "+90532..." and
        /// "5321112233" are the same number.
        /// </summary>
        public void CariBul(string TelNo)
        {
            string rakam = "";
            foreach (char c in TelNo ?? "")
                if (char.IsDigit(c)) rakam += c;
            if (rakam.Length > 10) rakam = rakam.Substring(rakam.Length - 10);
            edtactname.Text = "";
            if (rakam.Length == 0) return;
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "TEL", "%" + rakam);
            DataTable dt = SrvLib.CeGetDataTableForParams("SELECT ACTNO, ACTNAME, ADDRESS1 FROM ACT WHERE COMPANYID = @COMPANYID" +
                " AND (REPLACE(GSM, ' ', '') LIKE @TEL OR REPLACE(PHONE1, ' ', '') LIKE @TEL OR REPLACE(PHONE2, ' ', '') LIKE @TEL) ORDER BY ACTNAME", prm);
            dgCari.DataSource = dt;
            if (SrvLib.KayitVarmi(dt))
                edtactname.Text = dt.Rows[0]["ACTNAME"].ToString();
        }

        private void dgCari_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                edtactname.Text = ((DataRowView)dgCari.Rows[e.RowIndex].DataBoundItem)["ACTNAME"].ToString();
        }

        private void btnSec_Click(object sender, EventArgs e)
        {
            if (edtactname.Text.Trim() == "")
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_caribuluanamadi);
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
