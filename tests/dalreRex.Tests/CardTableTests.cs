using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// Through the main window: gift cards, points, e-receipt numbers, the card amount,
    /// menu parts, tables and the image column.
    /// </summary>
    public class CardTableTests : AnaPencereTesti
    {
        DataTable Sorgu(string sql)
        {
            return lib.CeGetDataTable(sql);
        }

        [Fact]
        public void AlacakKarti_EachSaleSpendsItsOwnAmount()
        {
            Baslat("", "INSERT INTO PUBLICRECEIPT (COMPANYID, CPERIODID, RECEIPTID, DOCUMENTNO, STATUS, DEBIT, CREDIT) VALUES (1, 1, 1, 'KART1', 2, 0, 100)");
            diyalog = f =>
            {
                if (!(f is frmMainSysNakit n)) return;
                n.edtAlacakKarti.Text = "KART1";
                n.AlacakKartiBul();
                n.btnKaydet_Click(null, null);
            };
            for (int i = 0; i < 2; i++)
            {
                Okut("3*8690001");
                frm.btnNakit.PerformClick();
            }
            Assert.Equal(40, lib.FieldToFloat(Sorgu("SELECT SUM(CREDIT) - SUM(DEBIT) FROM PUBLICRECEIPT WHERE DOCUMENTNO = 'KART1'").Rows[0][0]), 2);
        }

        [Fact]
        public void Puan_OnceForTheChosenCustomer()
        {
            Baslat("", "INSERT INTO ACT (COMPANYID, ACTID, ACTNO, ACTNAME, CURRCODE, STATUS) VALUES (1, 2, 'K2', 'ALİ', 'TL', 1)",
                "INSERT INTO PUANPROMOSYON (COMPANYID, CPERIODID, RECEIPTID, STATUS, PROMOSYONTYPE, STARTDATE, ENDDATE, CAMPDAYS, PUANSCOREZONE, PUANLIMIT, PUANLIMITCASH) VALUES (1, 2, 7, 2, 2, '2000-01-01', '2100-01-01', '1;1;1;1;1;1;1', 10, 1, 0.1)",
                "INSERT INTO SUBECARDS (COMPANYID, SUBEID, ROOT, CARDID) VALUES (1, 1, 131, 7)");
            Okut("3*8690001");
            diyalog = f => { if (f is frmMainSysNakit n) n.btnKaydet_Click(null, null); };
            // Cari (F1) shows the customer window beside the sale.
            Ctl<Button>(frm, "btnCariAdiAra").PerformClick();
            frmActMain a = Application.OpenForms.OfType<frmActMain>().Single();
            a.edtCariAdi.Text = "K2";
            a.edtactno_KeyDown(a.edtCariAdi, new KeyEventArgs(Keys.Return));
            a.btnDevam_Click(null, null);
            Assert.Equal(2, frm.ActId);
            Ctl<Button>(frm, "btnAraToplam").PerformClick();
            Ctl<Button>(frm, "btnAraToplam").PerformClick();
            frm.btnNakit.PerformClick();
            DataTable puan = Sorgu("SELECT * FROM PUANPROMOSYONTRANS");
            Assert.Single(puan.Rows);
            Assert.Equal(2, lib.FieldToInt(puan.Rows[0]["ACTID"]));
            Assert.Equal(3, lib.FieldToFloat(puan.Rows[0]["POINTS"]), 2);
            Assert.Equal(lib.FieldToInt(Sorgu("SELECT RECEIPTID FROM INVOICE").Rows[0][0]), lib.FieldToInt(puan.Rows[0]["ROOTID"]));
        }

        [Fact]
        public void EFis_TakesTheNextEfsNumber()
        {
            Baslat(",\"EISLEMLER\":\"Checked\",\"EFIS\":\"Checked\",\"EFISONAYEKRANI\":\"Checked\"",
                "INSERT INTO ELTERMINALI (COMPANYID, ELTERMINALINO, GROUPCODEEFIS) VALUES (1, '1', 'EFS')");
            diyalog = f =>
            {
                if (f is frmYKasaEvrakSec e) { e.btneFis.PerformClick(); Ctl<Button>(e, "btnTamam").PerformClick(); }
                if (f is frmMainSysNakit n) n.btnKaydet_Click(null, null);
            };
            Okut("8690001");
            frm.btnNakit.PerformClick();
            DataRow inv = Sorgu("SELECT * FROM INVOICE").Rows[0];
            Assert.Equal(6, lib.FieldToInt(inv["SALESTYPE"]));
            Assert.Equal("EFS" + DateTime.Now.Year + "000000001", inv["RECEIPTNO"]);
        }

        [Fact]
        public void KKarti_OnlyTheWholeAmountGoesToTheCard()
        {
            Baslat("");
            Okut("3*8690001");
            DialogResult sonuc = DialogResult.Abort;
            diyalog = f =>
            {
                if (!(f is frmKKTahsilat k)) return;
                k.KartSec(5);
                k.edtTutar.Text = "20";
                k.btnKaydet_Click_1(null, null);
                sonuc = k.DialogResult;
            };
            // The fixture's timer waits in the dialog while the refusal's message box is open.
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(m => m.GetType().Name == "MessageBoxForm")?.Close();
                t.Start();
                frm.btnKKarti.PerformClick();
            }
            Assert.Equal(DialogResult.None, sonuc);
            Assert.Empty(Sorgu("SELECT * FROM INVOICE").Rows);
        }

        // A sale with ÇAY, then the MENÜ tile (its group button opens at the start) with KAHVE
        // chosen as its part; every payment is cash.
        void MenuSat()
        {
            Baslat(",\"AcilistaGrupYukle\":\"Checked\"",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 2, 'S2', 'KAHVE', 1, 10, 1)",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN, SPECCODE6, SPECCODE10) VALUES (1, 3, 'S3', 'MENÜ', 1, 10, 1, 'MENU', 'MENÜLER')",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 3, 1, 0, 50, 'TL')",
                "INSERT INTO SUBECARDS (COMPANYID, SUBEID, ROOT, CARDID) VALUES (1, 1, 301, 3)",
                "INSERT INTO STOCKMIXEDPACKAGE (COMPANYID, STOCKID, STOCKIDOTHER, QUANTITY) VALUES (1, 3, 2, 1)");
            diyalog = f =>
            {
                if (f is frmmenudegis m) ((Button)m.pnlUrun.Controls[0]).PerformClick();
                if (f is frmMainSysNakit n) n.btnKaydet_Click(null, null);
            };
            Okut("8690001");
            Ctl<Button>(frm, "btnGrup1").PerformClick();
            Tikla("pnlStokKisayol_3");
        }

        [Fact]
        public void Menu_PartPointsAtItsOwnLine()
        {
            MenuSat();
            frm.btnNakit.PerformClick();
            DataRow parca = Sorgu("SELECT * FROM STOCKMIXEDPACKAGEADD").Rows[0];
            Assert.Equal(2, lib.FieldToInt(parca["STOCKOTHERID"]));
            Assert.Equal(3, lib.FieldToInt(Sorgu("SELECT STOCKID FROM INVOICEITEM WHERE ITEMNO = " + parca["ITEMNO"]).Rows[0][0]));
        }

        [Fact]
        public void Menu_NextScanIsAPlainLine()
        {
            MenuSat();
            Okut("8690001");
            // It joins the ÇAY line, as a plain scan does.
            Assert.Equal(2, frm.dtFisDetay.Rows.Count);
            Assert.Equal(2, lib.FieldToFloat(frm.dtFisDetay.Rows[1]["QUANTITY"]), 2);
        }

        [Fact]
        public void Tile_QuantityTypedWithStarBefore_SellsThatMany()
        {
            Baslat(",\"AcilistaGrupYukle\":\"Checked\"",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN, SPECCODE10) VALUES (1, 3, 'S3', 'SU', 1, 10, 1, 'İÇECEK')",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 3, 1, 0, 5, 'TL')",
                "INSERT INTO SUBECARDS (COMPANYID, SUBEID, ROOT, CARDID) VALUES (1, 1, 301, 3)");
            Ctl<Button>(frm, "btnGrup1").PerformClick();
            Ctl<TextBox>(frm, "edtBarkod").Text = "3*";
            Tikla("pnlStokKisayol_3");
            Assert.Equal(3, lib.FieldToFloat(frm.dtFisDetay.Rows[0]["QUANTITY"]), 2);
        }

        [Fact]
        public void Masa_StaysWithItsOwnReceipt()
        {
            Baslat("", "INSERT INTO GLBSPECDEF (COMPANYID, ROOT, ROOTFIELD, CODE, DESCRIPTION) VALUES (1, 'VE_INVOICE', 'GROUPCODE', 'M1', 'MASA 1')",
                "INSERT INTO GLBSPECDEF (COMPANYID, ROOT, ROOTFIELD, CODE, DESCRIPTION) VALUES (1, 'VE_INVOICE', 'GROUPCODE', 'M2', 'MASA 2')");
            string masa = "";
            int ilk = 0;
            diyalog = f =>
            {
                if (f is frmBekleyenMasaSec b) Ctl<Button>(b, "btnMasa" + masa).PerformClick();
                if (f is frmSpecSecim sp) { sp.SecilenRef = ilk; sp.DialogResult = DialogResult.OK; }
                if (f is frmMainSysNakit n) n.btnKaydet_Click(null, null);
            };
            foreach (string m in new[] { "M1", "M2" })
            {
                masa = m;
                Okut("8690001");
                frm.btnAskiyaAl.PerformClick();
            }
            ilk = lib.FieldToInt(Sorgu("SELECT RECEIPTID FROM INVOICE WHERE GROUPCODE = 'M1'").Rows[0][0]);
            frm.btnAskidakiler.PerformClick();
            frm.btnNakit.PerformClick();
            Okut("8690001");
            frm.btnNakit.PerformClick();
            DataTable satis = Sorgu("SELECT IFNULL(GROUPCODE, '') FROM INVOICE WHERE STATUS = 2 ORDER BY RECEIPTID");
            Assert.Equal(new object[] { "M1", "" }, satis.Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void Resim_ColumnShownWhileSelling()
        {
            Baslat("");
            // Tablo Tasarımı: the picture column (Resim) is ticked.
            diyalog = f =>
            {
                if (!(f is frmdgdesign d)) return;
                d.FieldList.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "IMAGE").Checked = true;
                Ctl<Button>(d, "btnTamam").PerformClick();
            };
            Tikla("trxGradientObject14");
            Okut("8690001");
            frm.dgSatis.Refresh();
            Application.DoEvents();
            // The window goes on; its line without a picture gets no image.
            Assert.True(frm.dgSatis.Columns["IMAGE"].Visible);
            Assert.Null(frm.dgSatis.Rows[0].Cells["IMAGE"].FormattedValue);
        }
    }
}
