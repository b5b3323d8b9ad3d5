using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Return receipt: each scanned barcode (or stock number) adds a return line to
    /// dtIadeFisDetay (same columns as the sale lines) at the branch's sales price, or adds the
    /// quantity to the line of the same stock. Quantity and price stay editable in the grid.
    /// OK hands the lines and the reason (edtİadeNedeni) back; IadeMi tells whether any line is left.
    /// </summary>
    public partial class frmIadeFisi : Form
    {
        public trexLib SrvLib;
        public frmMainSys FRMMainSys;
        public DataTable dtIadeFisDetay;
        public bool IadeMi = false;

        public frmIadeFisi()
        {
            InitializeComponent();
        }

        private void frmIadeFisi_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            dgIade.AutoGenerateColumns = false;
            dgIade.DataSource = dtIadeFisDetay;
            CalcToplam();
            edtBarkod.Focus();
        }

        /// <summary>
        /// Return total (line totals less line discounts); also sets IadeMi.
        /// </summary>
        public double CalcToplam()
        {
            double toplam = 0;
            foreach (DataRow dr in dtIadeFisDetay.Rows)
                toplam += SrvLib.FieldToFloat(dr["TOTAL"]) - SrvLib.FieldToFloat(dr["DISCOUNTTOTAL"]);
            IadeMi = dtIadeFisDetay.Rows.Count > 0;
            lblToplam.Text = toplam.ToString("#,##0.00");
            return toplam;
        }

        private static void AlanYaz(DataRow dr, string Alan, object Deger)
        {
            if (dr.Table.Columns.Contains(Alan)) dr[Alan] = Deger;
        }

        /// <summary>
        /// Adds Miktar of the stock with this barcode or stock number; false when it is unknown.
        /// </summary>
        public bool IadeSatirEkle(string Barkod, double Miktar)
        {
            if (Barkod.Trim() == "" || Miktar <= 0) return false;
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "BARCODE", Barkod.Trim());
            SrvLib.CeAddParams(prms, "SUBEID", SrvLib.SubeId);
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            DataTable dt = SrvLib.CeGetDataTableForParams(
                "SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, A.UNITID, A.VATSALES, A.GROUPCODE, B.BARCODE, " +
                " (SELECT P.PRICE FROM STOCKPRICE P WHERE P.COMPANYID = A.COMPANYID AND P.STOCKID = A.STOCKID AND P.GRADEID = 0 AND P.STOCKPRICETYPEID = " +
                "   (SELECT S.STOCKPRICETYPEID FROM SUBE S WHERE S.COMPANYID = A.COMPANYID AND S.SUBEID = @SUBEID)) AS PRICE " +
                " FROM STOCK A LEFT OUTER JOIN STOCKBARCODES B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID " +
                " WHERE A.COMPANYID = @COMPANYID AND (B.BARCODE = @BARCODE OR A.STOCKNO = @BARCODE)", prms);
            if (!SrvLib.KayitVarmi(dt))
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_stokkartibulunamadi);
                return false;
            }
            DataRow st = dt.Rows[0];
            int stockId = SrvLib.FieldToInt(st["STOCKID"]);
            DataRow dr = null;
            foreach (DataRow r in dtIadeFisDetay.Rows)
                if (SrvLib.FieldToInt(r["STOCKID"]) == stockId) { dr = r; break; }
            if (dr == null)
            {
                dr = dtIadeFisDetay.NewRow();
                AlanYaz(dr, "COMPANYID", SrvLib.Companyid);
                AlanYaz(dr, "CPERIODID", SrvLib.Cperiodid);
                AlanYaz(dr, "RECEIPTID", 0);
                AlanYaz(dr, "ITEMNO", dtIadeFisDetay.Rows.Count + 1);
                AlanYaz(dr, "STOCKID", stockId);
                AlanYaz(dr, "BARCODE", st["BARCODE"].ToString() != "" ? st["BARCODE"].ToString() : st["STOCKNO"].ToString());
                AlanYaz(dr, "DESCRIPTION", Barkod.Trim() + "\n" + st["STOCKNAME"].ToString());
                AlanYaz(dr, "_temp_STOCKNO", st["STOCKNO"].ToString());
                AlanYaz(dr, "UNITID", SrvLib.FieldToInt(st["UNITID"]));
                AlanYaz(dr, "GROUPCODE", st["GROUPCODE"].ToString());
                AlanYaz(dr, "QUANTITY", 0);
                AlanYaz(dr, "PRICE", SrvLib.FieldToFloat(st["PRICE"]));
                AlanYaz(dr, "CURRPRICE", SrvLib.FieldToFloat(st["PRICE"]));
                AlanYaz(dr, "CURREXC", 1);
                AlanYaz(dr, "CURRCODE", SrvLib.SystemDoviz);
                AlanYaz(dr, "VAT", SrvLib.FieldToInt(st["VATSALES"]));
                AlanYaz(dr, "VATINOUT", true);
                AlanYaz(dr, "DISCOUNT1", 0);
                AlanYaz(dr, "DISCOUNTTOTAL", 0);
                AlanYaz(dr, "STATUS", 2);
                AlanYaz(dr, "EMPLOYEEID", SrvLib.EmployeeId);
                AlanYaz(dr, "EXCLUDEREASON", "350");
                dtIadeFisDetay.Rows.Add(dr);
            }
            dr["QUANTITY"] = SrvLib.FieldToFloat(dr["QUANTITY"]) + Miktar;
            SatirHesapla(dr);
            CalcToplam();
            return true;
        }

        private void SatirHesapla(DataRow dr)
        {
            dr["TOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(dr["QUANTITY"]) * SrvLib.FieldToFloat(dr["PRICE"]));
            AlanYaz(dr, "CURRTOTAL", dr["TOTAL"]);
        }

        private void edtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            double miktar = SrvLib.StrToFloat(edtMiktar.Text);
            if (IadeSatirEkle(edtBarkod.Text, miktar <= 0 ? 1 : miktar))
                edtMiktar.Text = "1";
            edtBarkod.Text = "";
            edtBarkod.Focus();
        }

        private void dgIade_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dtIadeFisDetay.Rows.Count) return;
            SatirHesapla(dtIadeFisDetay.Rows[e.RowIndex]);
            CalcToplam();
        }

        private void btnSatirSil_Click(object sender, EventArgs e)
        {
            if (dgIade.CurrentRow == null || dgIade.CurrentRow.Index >= dtIadeFisDetay.Rows.Count) return;
            dtIadeFisDetay.Rows.RemoveAt(dgIade.CurrentRow.Index);
            CalcToplam();
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            CalcToplam();
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
