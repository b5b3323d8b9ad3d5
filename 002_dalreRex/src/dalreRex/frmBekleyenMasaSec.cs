using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Table (masa) choice for suspending a sale. The tables are the INVOICE group codes defined in
    /// GLBSPECDEF (ROOT 'VE_INVOICE', ROOTFIELD 'GROUPCODE'); a table that already holds a
    /// suspended sale (INVOICE STATUS 5) is shown red. The chosen code comes back in SecilenMasa
    /// and the typed note in YazilanAciklamaMasa; "Masasız" suspends without a table.
    /// </summary>
    public partial class frmBekleyenMasaSec : Form
    {
        public trexLib SrvLib;
        public string SecilenMasa = "";
        public string YazilanAciklamaMasa = "";

        public frmBekleyenMasaSec()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one button per table and returns the count.
        /// </summary>
        public int MasaSirala()
        {
            pnlMasalar.Controls.Clear();
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT CODE, DESCRIPTION FROM GLBSPECDEF WHERE ROOT = 'VE_INVOICE' AND ROOTFIELD = 'GROUPCODE' AND COMPANYID = @COMPANYID ORDER BY CODE", prms))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Button btn = new Button();
                    btn.Name = "btnMasa" + dr["CODE"].ToString();
                    btn.Text = dr["DESCRIPTION"].ToString() != "" ? dr["DESCRIPTION"].ToString() : dr["CODE"].ToString();
                    btn.Tag = dr["CODE"].ToString();
                    btn.Font = new Font("Tahoma", 12F);
                    btn.Size = new Size(130, 80);
                    btn.BackColor = MasaDolumu(dr["CODE"].ToString()) ? Color.IndianRed : Color.MediumSeaGreen;
                    btn.Click += btnMasa_Click;
                    pnlMasalar.Controls.Add(btn);
                }
                return dt.Rows.Count;
            }
        }

        private bool MasaDolumu(string Masa)
        {
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "GROUPCODE", Masa);
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prms, "CPERIODID", SrvLib.Cperiodid);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT RECEIPTID FROM INVOICE WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND STATUS = 5 AND GROUPCODE = @GROUPCODE", prms))
                return SrvLib.KayitVarmi(dt);
        }

        private void btnMasa_Click(object sender, EventArgs e)
        {
            SecilenMasa = ((Control)sender).Tag.ToString();
            YazilanAciklamaMasa = txtAciklama.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnMasasiz_Click(object sender, EventArgs e)
        {
            SecilenMasa = "";
            YazilanAciklamaMasa = txtAciklama.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmBekleyenMasaSec_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
        }
    }
}
