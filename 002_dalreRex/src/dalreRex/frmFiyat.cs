using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Price screen with two jobs. VeriHazirla(true): choose the price type the receipt lines are
    /// repriced with (FiyatTipId). VeriHazirla(false): price check of a scanned product through the
    /// main window's own stock and price rules; SAT closes with OK, btnDegistir.Tag "S" and the
    /// code in barkodno so the caller sells it.
    /// </summary>
    public partial class frmFiyat : Form
    {
        public trexLib SrvLib;
        public frmMainSys FRMMAIN;
        /// <summary>
        /// Set by the caller while the price check is open; the main window then mirrors this
        /// screen on the customer display.
        /// </summary>
        public bool OnShow = false;
        public string barkodno = "";
        public int FiyatTipId = 0;
        private bool FiyatTipiSecimi = false;

        public frmFiyat()
        {
            InitializeComponent();
        }

        public void VeriHazirla(bool FiyatDegistir)
        {
            FiyatTipiSecimi = FiyatDegistir;
            btnDegistir.Tag = "";
            barkodno = "";
            pnlFiyatTipi.Visible = FiyatDegistir;
            pnlFiyatGor.Visible = !FiyatDegistir;
            if (FiyatDegistir)
            {
                ArrayList prm = new ArrayList();
                SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
                DataTable dt = SrvLib.CeGetDataTableForParams("SELECT STOCKPRICETYPEID, STOCKPRICETYPENAME FROM STOCKPRICETYPE WHERE COMPANYID = @COMPANYID ORDER BY STOCKPRICETYPEID", prm);
                lsFiyatTipi.DisplayMember = "STOCKPRICETYPENAME";
                lsFiyatTipi.ValueMember = "STOCKPRICETYPEID";
                lsFiyatTipi.DataSource = dt;
                btnDegistir.Text = "DEĞİŞTİR";
            }
            else
            {
                edtBarkod.Text = "";
                lblStokAdi.Text = "";
                lblFiyat.Text = "";
                btnDegistir.Text = "SAT";
            }
        }

        private void frmFiyat_Shown(object sender, EventArgs e)
        {
            if (!FiyatTipiSecimi) edtBarkod.Focus();
        }

        /// <summary>
        /// The code is looked up as a barcode first, then as a stock number.
        /// </summary>
        private void edtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || edtBarkod.Text.Trim() == "") return;
            barkodno = "";
            int StockId = FRMMAIN.GetStockId("BARCODE", edtBarkod.Text.Trim());
            if (StockId <= 0) StockId = FRMMAIN.GetStockId("STOCKNO", edtBarkod.Text.Trim());
            if (StockId <= 0)
            {
                lblStokAdi.Text = "Ürün Bulunamadı";
                lblFiyat.Text = "";
                edtBarkod.SelectAll();
                return;
            }
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "STOCKID", StockId);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT STOCKNAME FROM STOCK WHERE COMPANYID = @COMPANYID AND STOCKID = @STOCKID", prm))
                lblStokAdi.Text = SrvLib.KayitVarmi(dt) ? dt.Rows[0]["STOCKNAME"].ToString() : "";
            string CurrCode = SrvLib.SystemDoviz;
            double Fiyat = FRMMAIN.GetFiyat(StockId, ref CurrCode);
            if (string.IsNullOrEmpty(CurrCode)) CurrCode = SrvLib.SystemDoviz;
            lblFiyat.Text = string.Format("{0:0.00}", Fiyat) + " " + CurrCode;
            barkodno = edtBarkod.Text.Trim();
            edtBarkod.SelectAll();
        }

        private void btnDegistir_Click(object sender, EventArgs e)
        {
            if (FiyatTipiSecimi)
            {
                if (lsFiyatTipi.SelectedValue == null) return;
                FiyatTipId = SrvLib.FieldToInt(lsFiyatTipi.SelectedValue);
                DialogResult = DialogResult.OK;
            }
            else
            {
                if (barkodno == "") return;
                btnDegistir.Tag = "S";
                DialogResult = DialogResult.OK;
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
