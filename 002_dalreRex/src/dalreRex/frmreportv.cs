using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Shift report: the open shift of this terminal (EMPLOYEELOGINOUT) with the documents
    /// recorded since it started, per document type (cash, card, total). Vardiya Kapat closes the
    /// shift through the lib's AddEmployeeLog.
    /// </summary>
    public partial class frmreportv : Form
    {
        public trexLib SrvLib;

        public frmreportv()
        {
            InitializeComponent();
        }

        private void frmreportv_Load(object sender, EventArgs e)
        {
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "TERMINALNO", SrvLib.Deviceid);
            DataTable dtVardiya = SrvLib.CeGetDataTableForParams("SELECT STARTDATE FROM EMPLOYEELOGINOUT WHERE COMPANYID = @COMPANYID AND STARTDATE IS NOT NULL AND ENDDATE IS NULL AND TERMINALNO = @TERMINALNO", prm);
            if (!SrvLib.KayitVarmi(dtVardiya))
            {
                lblVardiya.Text = "Açık Vardiya Yok";
                btnVardiyaKapat.Enabled = false;
                return;
            }
            DateTime Baslangic = SrvLib.FieldToDateTime(dtVardiya.Rows[0]["STARTDATE"]);
            lblVardiya.Text = "Vardiya Başlangıcı : " + Baslangic.ToString("dd.MM.yyyy HH:mm");
            prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "STARTDATE", Baslangic);
            DataTable dt = SrvLib.CeGetDataTableForParams("SELECT TRANSTYPE, COUNT(*) AS ADET, SUM(CASHTOTAL) AS NAKIT, SUM(BANKTOTAL) AS KART, SUM(TOTAL) AS TOPLAM" +
                " FROM INVOICE WHERE COMPANYID = @COMPANYID AND STATUS = 2 AND INSERTDATE >= @STARTDATE GROUP BY TRANSTYPE ORDER BY TRANSTYPE", prm);
            dt.Columns.Add("BELGE", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                int Tip = SrvLib.FieldToInt(dr["TRANSTYPE"]);
                dr["BELGE"] = Tip == 101 ? "Satış" : Tip == 104 ? "İade" : Tip.ToString();
            }
            dgRapor.DataSource = dt;
        }

        private void btnVardiyaKapat_Click(object sender, EventArgs e)
        {
            bool Kapandi;
            SrvLib.AddEmployeeLog(true, out Kapandi);
            if (Kapandi) DialogResult = DialogResult.OK;
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
