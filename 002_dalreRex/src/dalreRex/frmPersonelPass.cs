using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Password prompt. With SatisSifreSor the typed text must be the password (EMPLOYEE.PASS) of
    /// a salesperson of the company: OK on a match, Abort on a wrong one. Without it the form only
    /// collects edtpass and the caller compares it (frmArama checks pnlinfo.Tag). GuvenliCik hides
    /// the way out, so the prompt can only be answered.
    /// </summary>
    public partial class frmPersonelPass : Form
    {
        public trexLib SrvLib;
        public bool GuvenliCik = false;
        public bool SatisSifreSor = false;
        public int EmployeeId = 0;

        public frmPersonelPass()
        {
            InitializeComponent();
        }

        private void frmPersonelPass_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            btnVazgec.Visible = !GuvenliCik;
            edtpass.Focus();
        }

        /// <summary>
        /// True when the text is the non-empty password of a salesperson of the company.
        /// </summary>
        public bool SifreDogrumu(string Sifre)
        {
            EmployeeId = 0;
            if (string.IsNullOrEmpty(Sifre)) return false;
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "PASS", Sifre);
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT EMPLOYEEID FROM EMPLOYEE WHERE COMPANYID = @COMPANYID AND PASS = @PASS AND PASS <> ''", prms))
            {
                if (!SrvLib.KayitVarmi(dt)) return false;
                EmployeeId = SrvLib.FieldToInt(dt.Rows[0]["EMPLOYEEID"]);
                return true;
            }
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (SatisSifreSor)
                DialogResult = SifreDogrumu(edtpass.Text) ? DialogResult.OK : DialogResult.Abort;
            else
                DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void edtpass_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnTamam_Click(sender, e);
        }
    }
}
