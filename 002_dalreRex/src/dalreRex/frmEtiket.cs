using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Shelf label printing: a scanned product with its price in the chosen price type (cbFiyat)
    /// is printed on the label report Etiket.frx, as many copies as asked. OnlyPrint hides the
    /// report design button.
    /// </summary>
    public partial class frmEtiket : Form
    {
        public trexLib SrvLib;
        public bool OnlyPrint = false;
        private DataTable dtEtiket;

        public frmEtiket()
        {
            InitializeComponent();
        }

        private void frmEtiket_Load(object sender, EventArgs e)
        {
            btnTasarla.Visible = !OnlyPrint;
        }

        private void edtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) UrunBul();
        }

        private bool UrunBul()
        {
            dtEtiket = null;
            lblStokAdi.Text = "";
            if (edtBarkod.Text.Trim() == "" || cbFiyat.SelectedValue == null) return false;
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "BARCODE", edtBarkod.Text.Trim());
            SrvLib.CeAddParams(prm, "STOCKPRICETYPEID", SrvLib.FieldToInt(cbFiyat.SelectedValue));
            dtEtiket = SrvLib.CeGetDataTableForParams("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, B.BARCODE, P.PRICE, P.CURRCODE FROM STOCK A" +
                " INNER JOIN STOCKBARCODES B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID" +
                " LEFT OUTER JOIN STOCKPRICE P ON A.COMPANYID = P.COMPANYID AND A.STOCKID = P.STOCKID AND P.GRADEID = 0 AND P.STOCKPRICETYPEID = @STOCKPRICETYPEID" +
                " WHERE A.COMPANYID = @COMPANYID AND B.BARCODE = @BARCODE", prm);
            if (!SrvLib.KayitVarmi(dtEtiket))
            {
                lblStokAdi.Text = "Ürün Bulunamadı";
                dtEtiket = null;
                return false;
            }
            lblStokAdi.Text = dtEtiket.Rows[0]["STOCKNAME"].ToString() + "  " + string.Format("{0:0.00}", SrvLib.FieldToFloat(dtEtiket.Rows[0]["PRICE"]));
            return true;
        }

        private void Yazdir(bool Dizayn)
        {
            if (dtEtiket == null && !UrunBul()) return;
            DataTable dtYaz = dtEtiket.Clone();
            for (int i = 0; i < (int)edtAdet.Value; i++)
                dtYaz.ImportRow(dtEtiket.Rows[0]);
            SrvLib.FastYazdir(dtYaz, dtYaz, null, "Etiket.frx", Dizayn, false, "", !Dizayn, true);
            edtBarkod.Text = "";
            edtBarkod.Focus();
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            Yazdir(false);
        }

        private void btnTasarla_Click(object sender, EventArgs e)
        {
            Yazdir(true);
        }

        private void cbFiyat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dtEtiket != null) UrunBul();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
