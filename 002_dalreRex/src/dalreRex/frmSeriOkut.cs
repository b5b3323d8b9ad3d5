using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Serial number of a product that follows serials. It lists the serials of SecilenStockId
    /// that are not sold yet (STOCKSERIES STATUS 3 = sold, set after the sale); a scanned or
    /// picked serial is handed back in UrunSeriNo and UrunSeriId (STOCKSERIESID).
    /// </summary>
    public partial class frmSeriOkut : Form
    {
        public trexLib SrvLib;
        public int SecilenStockId = 0;
        public string UrunSeriNo = "";
        public int UrunSeriId = 0;
        private DataTable dtSeri;

        public frmSeriOkut()
        {
            InitializeComponent();
        }

        private void frmSeriOkut_Load(object sender, EventArgs e)
        {
            string sql = "SELECT STOCKSERIESID, SERIALNO FROM STOCKSERIES WHERE COMPANYID = @COMPANYID AND STOCKID = @STOCKID AND STATUS <> 3 ORDER BY SERIALNO";
            ArrayList prm = new ArrayList();
            try
            {
                // The serials live on the central server; without it the local copy is used.
                if (SrvLib.Connectdb())
                {
                    SrvLib.AddParams_(prm, "COMPANYID", SrvLib.Companyid);
                    SrvLib.AddParams_(prm, "STOCKID", SecilenStockId);
                    dtSeri = SrvLib.GetDataTableForParams_(sql, prm);
                }
                else
                {
                    SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(prm, "STOCKID", SecilenStockId);
                    dtSeri = SrvLib.CeGetDataTableForParams(sql, prm);
                }
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("frmSeriOkut " + ex.Message, ex);
                dtSeri = new DataTable();
                dtSeri.Columns.Add("STOCKSERIESID", typeof(int));
                dtSeri.Columns.Add("SERIALNO", typeof(string));
            }
            dgSeri.DataSource = dtSeri;
        }

        private void frmSeriOkut_Shown(object sender, EventArgs e)
        {
            edtSeriNo.Focus();
        }

        private void SeriSec(DataRow dr)
        {
            UrunSeriNo = dr["SERIALNO"].ToString();
            UrunSeriId = SrvLib.FieldToInt(dr["STOCKSERIESID"]);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A scanned serial must be one of the listed, unsold serials.
        /// </summary>
        private void edtSeriNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            foreach (DataRow dr in dtSeri.Rows)
            {
                if (string.Equals(dr["SERIALNO"].ToString().Trim(), edtSeriNo.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    SeriSec(dr);
                    return;
                }
            }
            SrvLib.MsgUyar("Seri No Bulunamadı : " + edtSeriNo.Text);
            edtSeriNo.Text = "";
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (edtSeriNo.Text.Trim() != "")
                edtSeriNo_KeyDown(edtSeriNo, new KeyEventArgs(Keys.Return));
            else if (dgSeri.CurrentRow != null)
                SeriSec(((DataRowView)dgSeri.CurrentRow.DataBoundItem).Row);
        }

        private void dgSeri_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                SeriSec(((DataRowView)dgSeri.Rows[e.RowIndex].DataBoundItem).Row);
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
