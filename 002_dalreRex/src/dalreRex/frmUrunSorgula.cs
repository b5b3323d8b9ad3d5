using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Stock query on the central server: a barcode, stock number or part of a name lists the
    /// product with its balance in each depot (STOCKDEPOTREM). The caller opens it only when the
    /// server answers.
    /// </summary>
    public partial class frmUrunSorgula : Form
    {
        public trexLib SrvLib;

        public frmUrunSorgula()
        {
            InitializeComponent();
        }

        private void frmUrunSorgula_Shown(object sender, EventArgs e)
        {
            edtAra.Focus();
        }

        private void btnSorgula_Click(object sender, EventArgs e)
        {
            if (edtAra.Text.Trim() == "") return;
            try
            {
                ArrayList prm = new ArrayList();
                SrvLib.AddParams_(prm, "COMPANYID", SrvLib.Companyid);
                SrvLib.AddParams_(prm, "ARA", edtAra.Text.Trim());
                SrvLib.AddParams_(prm, "ARAAD", "%" + edtAra.Text.Trim() + "%");
                DataTable dt = SrvLib.GetDataTableForParams_("SELECT A.STOCKNO, A.STOCKNAME, R.DEPOTID, R.BAKIYE FROM STOCK A" +
                    " LEFT OUTER JOIN STOCKDEPOTREM R ON A.COMPANYID = R.COMPANYID AND A.STOCKID = R.STOCKID" +
                    " WHERE A.COMPANYID = @COMPANYID AND (A.STOCKNO = @ARA OR A.STOCKNAME LIKE @ARAAD" +
                    " OR A.STOCKID IN (SELECT STOCKID FROM STOCKBARCODES WHERE COMPANYID = @COMPANYID AND BARCODE = @ARA))" +
                    " ORDER BY A.STOCKNAME, R.DEPOTID", prm);
                dgStok.DataSource = dt;
                if (!SrvLib.KayitVarmi(dt))
                    SrvLib.MsgUyar("Ürün Bulunamadı : " + edtAra.Text);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("frmUrunSorgula " + ex.Message, ex);
                SrvLib.MsgUyar(SrvLib.msg.msg_sunucubaglantisiyok + " " + ex.Message);
            }
            edtAra.SelectAll();
        }

        private void edtAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btnSorgula_Click(sender, e);
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
