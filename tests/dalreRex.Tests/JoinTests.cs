using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dalreRex;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// Jobs that were not joined to the program: the label screen's start, weighed sale, Son
    /// Evrak, Puan Kullan, the account search and multi-line QR read under mono, and a first sale
    /// with the shipped settings.
    /// </summary>
    public class JoinTests : AnaPencereTesti
    {
        void Tikla(string ad, frmMainSys w = null)
        {
            Ctl<Button>(w ?? frm, ad).PerformClick();
        }

        [Fact]
        public void EtiketBaslangici_PrintOnlyWithLabelPriceTypes_ThenEndsTheApplication()
        {
            Baslat("", "INSERT INTO STOCKPRICETYPE (COMPANYID, STOCKPRICETYPEID, STOCKPRICETYPENAME, STOCKPRICETYPETYPE) VALUES (1, 1, 'Perakende', 0), (1, 2, 'Etiket', 1700)");
            string fiyatlar = null;
            bool tasarla = true, cikis = false;
            diyalog = f =>
            {
                if (!(f is frmEtiket e)) return;
                fiyatlar = e.cbFiyat.Text + "/" + e.cbFiyat.Items.Count;
                tasarla = Ctl<Button>(e, "btnTasarla").Visible;
            };
            // Program's start ends here after the label screen; the window of the fixture stays.
            frm.FormClosing += (s, e) => e.Cancel = cikis = e.CloseReason == CloseReason.ApplicationExitCall;
            lib.EtiketEkRanıAc(lib);
            Assert.Equal("Etiket/1", fiyatlar);
            Assert.False(tasarla);
            Assert.True(cikis);
        }

        [Fact]
        public void TeraziSecili_KgItemOpensTheWeighing_NoScaleDoesNot()
        {
            Baslat(",\"TERAZIMODEL\":\"1\",\"TARTIMEKRANIKULLANMA\":\"Checked\"",
                "INSERT INTO STOCKUNIT (COMPANYID, UNITID, UNITNAME) VALUES (1, 2, 'KG')",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 2, 'S2', 'PEYNİR', 2, 10, 1)",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE, UNITID) VALUES (1, 2, '2000002', 1, 2)",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 2, 1, 0, 200, 'TL')");
            int tartim = 0;
            diyalog = f => tartim += f is frmTeraziOlcum ? 1 : 0;
            Okut("2000002");
            Assert.Equal(1, tartim);
            lib.XmlDegerYaz("SYSTEM.json", "TERAZIMODEL", "-1");
            lib.GetSystemIni();
            Okut("2000002");
            Assert.Equal(1, tartim);
            Assert.Equal(1, lib.FieldToFloat(frm.dtFisDetay.Select("STOCKID = 2")[0]["QUANTITY"]));
        }

        [Fact]
        public void SonEvrak_BringsBackTheLastSoldReceipt_NotADraft()
        {
            Baslat("");
            Okut("8690001");
            frm.btnPesin.PerformClick();
            Okut("8690001");
            Okut("8690001");
            // As after a restart: a new window on the same terminal.
            frmMainSys w = Program.AnaPencere(lib);
            try
            {
                w.Show();
                Application.DoEvents();
                w.ThreadDevam = false;
                Assert.Empty(w.dtFisDetay.Rows);
                Tikla("lollipopButton17", w);
                Tikla("trxGradientObject15", w);
                Assert.Equal(1, lib.FieldToFloat(w.dtFisDetay.Select("STOCKID = 1").Single()["QUANTITY"]));
            }
            finally { w.Close(); w.Dispose(); }
        }

        [Fact]
        public void PuanKullan_AsksThePointsOfTheChosenAccount()
        {
            Baslat("", "INSERT INTO ACT (COMPANYID, ACTID, ACTNO, ACTNAME, CURRCODE, STATUS) VALUES (1, 7, 'C7', 'ALİ', 'TL', 1)");
            Ctl<TextBox>(frm, "edtCariNo").Text = "C7";
            frm.SetAct("ACTNO");
            Tikla("btnPuanKullan");
            // No central server here: the query it sent is in the log of the failed read.
            string log = File.ReadAllText(Path.Combine(lib.ProgramPath, "LogFiles", "LogFile.txt"));
            Assert.Contains("PUANPROMOSYONTRANS  WHERE " + lib.CompPeriodWhere() + " AND ACTID = 7 ", log);
        }

        [Fact]
        public void CariNoAra_ListsAccountsAndTheChosenOneIsTaken()
        {
            Baslat("", "INSERT INTO ACT (COMPANYID, ACTID, ACTNO, ACTNAME, CURRCODE, STATUS) VALUES (1, 7, 'C7', 'ALİ', 'TL', 1)");
            Exception hata = null;
            diyalog = f =>
            {
                if (f is frmArama a) hata = Record.Exception(() =>
                {
                    a.dgArama.CurrentCell = a.dgArama.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ACTNO"].Value.ToString() == "C7").Cells["ACTNO"];
                    a.btnGiris.PerformClick();
                });
            };
            Tikla("trxGradientObject12");
            Assert.Null(hata);
            Assert.Equal("", mesaj);
            Assert.Equal("C7", Ctl<TextBox>(frm, "edtCariNo").Text);
            Assert.Equal(7, frm.ActId);
        }

        [Fact]
        public void QrOkut_EachLineOfAMonoBoxIsScanned()
        {
            Baslat("");
            diyalog = f =>
            {
                if (!(f is frmQrOkut q)) return;
                q.edtQr.Text = "8690001\n8690001";
                Ctl<Button>(q, "btnTamam").PerformClick();
            };
            typeof(frmMainSys).GetMethod("btnStokAraqr_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
            Assert.Equal(2, lib.FieldToFloat(frm.dtFisDetay.Select("STOCKID = 1").Single()["QUANTITY"]));
        }

        [Fact]
        public void IlkSatis_ShippedSettingsOpenAStockCardForAnUnknownBarcode()
        {
            // The shipped SYSTEM.json, on the rows the first start adds.
            string gelen = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYSTEM.json")).Trim();
            Baslat("," + gelen.Substring(1, gelen.Length - 2),
                "INSERT INTO DEPOT (COMPANYID, DEPOTID, DEPOTNAME) VALUES (1, 1, 'Merkez')",
                "INSERT INTO STOCKPRICETYPE (COMPANYID, STOCKPRICETYPEID, STOCKPRICETYPENAME) VALUES (1, 1, 'Perakende')",
                "INSERT INTO STOCKDEPARTMAN (COMPANYID, POSDEPARTMAN, DESCRIPTION, VAT) VALUES (1, 1, 'Genel', 20)");
            diyalog = f =>
            {
                if (!(f is frmStokKartiAc k)) return;
                k.edtBarkod.Focus();
                k.edtBarkod.Text = "8691234567890";
                k.edtStokAdi.Focus();
                k.edtStokAdi.Text = "SU";
                k.edtFiyat.Text = "7,5";
                Ctl<Button>(k, "btnKaydet").PerformClick();
            };
            Okut("8691234567890");
            Okut("8691234567890");
            Assert.Equal(7.5, lib.FieldToFloat(frm.dtFisDetay.Rows.Cast<System.Data.DataRow>().Single(r => r["BARCODE"].ToString() == "8691234567890")["TOTAL"]));
        }
    }
}
