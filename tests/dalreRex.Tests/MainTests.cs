using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using dalreRex;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// The main window on a fresh local database with two more items: 2700123 (200, weighed
    /// barcodes) and 8690003 (a price under one kuruş).
    /// </summary>
    public class MainTests : AnaPencereTesti
    {
        public MainTests()
        {
            Baslat("",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 2, 'S2', 'PEYNİR', 1, 10, 1)",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 3, 'S3', 'POŞET', 1, 10, 1)",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE, UNITID) VALUES (1, 2, '2700123', 1, 1)",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE, UNITID) VALUES (1, 3, '8690003', 1, 1)",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 2, 1, 0, 200, 'TL')",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 3, 1, 0, 0.001, 'TL')");
        }

        T Ctl<T>(string name) where T : Control
        {
            return Ctl<T>(frm, name);
        }

        // A second window on the same helper, as after a restart.
        frmMainSys Yeniden()
        {
            frmMainSys w = Program.AnaPencere(lib);
            w.Show();
            Application.DoEvents();
            w.ThreadDevam = false;
            return w;
        }

        DataTable Sorgu(string sql)
        {
            return lib.CeGetDataTable(sql);
        }

        [Fact]
        public void Start_LoadsEmptySaleShiftStateAndBackgroundWork()
        {
            Assert.True(frm.FormLoaded);
            Assert.Equal(101, frm.Root);
            Assert.Equal("INVOICE", frm.MasterTableName);
            Assert.Empty(frm.dtFisDetay.Rows);
            Assert.IsType<int>(Ctl<Button>("btnVardiya").Tag);
            Assert.True(frm.th1.IsAlive && frm.th1.IsBackground && frm.th2.IsAlive);
            Assert.True(lib.Demo);
        }

        [Fact]
        public void Barcode_QuantityAndWeighed_AddLinesAndTotals()
        {
            Okut("3*8690001");
            lib.MikBarBas = "27";
            lib.MikBarBolen = "1000";
            Okut("2700123004500");
            Assert.Equal(2, frm.dtFisDetay.Rows.Count);
            Assert.Equal(3, lib.FieldToFloat(frm.dtFisDetay.Select("STOCKID = 1")[0]["QUANTITY"]));
            Assert.Equal(0.45, lib.FieldToFloat(frm.dtFisDetay.Select("STOCKID = 2")[0]["QUANTITY"]), 3);
            Assert.Equal(30 + 90, lib.FieldToFloat(frm.drBaslik["TOTAL"]), 2);
            Okut("-8690001");
            Assert.Equal(2, lib.FieldToFloat(frm.dtFisDetay.Select("STOCKID = 1")[0]["QUANTITY"]));
            Assert.Equal(20 + 90, lib.FieldToFloat(frm.drBaslik["TOTAL"]), 2);
        }

        [Fact]
        public void FunctionKeyF12_OpensStockSearch()
        {
            string acilan = "";
            diyalog = f => acilan += f.GetType().Name + ";";
            typeof(frmMainSys).GetMethod("frmMainSysPos_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(frm, new object[] { frm, new KeyEventArgs(Keys.F12) });
            Assert.Contains("frmArama", acilan);
        }

        [Fact]
        public void Barcode_PriceUnderOneKurus_IsRefused()
        {
            Okut("8690003");
            Assert.Empty(frm.dtFisDetay.Rows);
        }

        [Fact]
        public void Pesin_SavesInvoiceLinesAndStartsNewReceipt()
        {
            Okut("8690001");
            Okut("2700123");
            frm.btnPesin.PerformClick();
            DataTable inv = Sorgu("SELECT * FROM INVOICE");
            Assert.Single(inv.Rows);
            Assert.Equal(2, lib.FieldToInt(inv.Rows[0]["STATUS"]));
            Assert.Equal(210, lib.FieldToFloat(inv.Rows[0]["TOTAL"]), 2);
            Assert.Equal(2, Sorgu("SELECT * FROM INVOICEITEM").Rows.Count);
            Assert.Empty(frm.dtFisDetay.Rows);
        }

        [Fact]
        public void AskiyaAl_SavesSuspendedReceipt()
        {
            Okut("8690001");
            diyalog = f => { if (f is frmBekleyenMasaSec) ((Button)f.Controls.Find("btnMasasiz", true)[0]).PerformClick(); };
            frm.btnAskiyaAl.PerformClick();
            DataTable inv = Sorgu("SELECT STATUS FROM INVOICE");
            Assert.Single(inv.Rows);
            Assert.Equal(5, lib.FieldToInt(inv.Rows[0]["STATUS"]));
        }

        [Fact]
        public void Nakit_WithChange_SavesCashAndChange()
        {
            Okut("8690001");
            diyalog = f =>
            {
                if (!(f is frmMainSysNakit n)) return;
                Ctl<TextBox>(n, "edtAlinan").Text = "50";
                n.btnKaydet_Click(null, null);
            };
            frm.btnNakit.PerformClick();
            DataRow inv = Sorgu("SELECT * FROM INVOICE").Rows[0];
            Assert.Equal(10, lib.FieldToFloat(inv["TOTAL"]), 2);
            Assert.Equal(50, lib.FieldToFloat(inv["CASHTOTAL"]), 2); // handed over; the reports take CASHTOTAL - CASHRETURNTOTAL
            Assert.Equal(40, lib.FieldToFloat(inv["CASHRETURNTOTAL"]), 2);
        }

        [Fact]
        public void KrediKarti_SavesBankAndTotal()
        {
            Okut("8690001");
            diyalog = f =>
            {
                if (!(f is frmKKTahsilat k)) return;
                k.KartSec(5);
                k.btnKaydet_Click_1(null, null);
            };
            frm.btnKKarti.PerformClick();
            DataRow inv = Sorgu("SELECT * FROM INVOICE").Rows[0];
            Assert.Equal(5, lib.FieldToInt(inv["BANKID"]));
            Assert.Equal(10, lib.FieldToFloat(inv["BANKTOTAL"]), 2);
        }

        [Fact]
        public void Askidakiler_RecallsSuspendedReceipt()
        {
            Okut("3*8690001");
            diyalog = f => { if (f is frmBekleyenMasaSec) ((Button)f.Controls.Find("btnMasasiz", true)[0]).PerformClick(); };
            frm.btnAskiyaAl.PerformClick();
            int id = lib.FieldToInt(Sorgu("SELECT RECEIPTID FROM INVOICE").Rows[0][0]);
            Assert.Empty(frm.dtFisDetay.Rows);
            diyalog = f => { if (f is frmSpecSecim sp) { sp.SecilenRef = id; sp.DialogResult = DialogResult.OK; } };
            frm.btnAskidakiler.PerformClick();
            Assert.Single(frm.dtFisDetay.Rows);
            Assert.Equal(30, lib.FieldToFloat(frm.drBaslik["TOTAL"]), 2);
        }

        [Fact]
        public void Iade_CashRefundSavesReturnDocument()
        {
            diyalog = f =>
            {
                if (f is frmIadeFisi i) { i.IadeSatirEkle("8690001", 2); i.DialogResult = DialogResult.OK; }
                if (f is frmMainSysNakit n) n.btnKaydet_Click(null, null);
            };
            frm.btnIade.PerformClick();
            Assert.Single(frm.dtIadeFisDetay.Rows);
            frm.btnNakit.PerformClick();
            DataTable inv = Sorgu("SELECT * FROM INVOICE WHERE TRANSTYPE = 104");
            Assert.Single(inv.Rows);
            Assert.Equal(20, Math.Abs(lib.FieldToFloat(inv.Rows[0]["TOTAL"])), 2);
            Assert.Single(Sorgu("SELECT * FROM INVOICEITEM WHERE RECEIPTID = " + inv.Rows[0]["RECEIPTID"]).Rows);
        }

        [Fact]
        public void ReceiptLimit_WithRegister_RefusesSale()
        {
            Okut("2700123");
            frm.YazarKasaModel = frmMainSys.YazarKasaModelEnum.OlivettiPBT990;
            lib.YazarKasaFislimiti = 100;
            frm.btnPesin.PerformClick();
            Assert.Empty(Sorgu("SELECT RECEIPTID FROM INVOICE").Rows);
            Assert.Single(frm.dtFisDetay.Rows);
        }

        [Fact]
        public void DemoLimit_FiftyInvoices_RefusesTheNext()
        {
            for (int i = 1; i <= 50; i++)
                lib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, STATUS) VALUES (-1, 2, " + i + ", 2)");
            Okut("8690001");
            frm.btnPesin.PerformClick();
            Assert.Equal(50, Sorgu("SELECT RECEIPTID FROM INVOICE").Rows.Count);
        }

        [Fact]
        public void Keypad_TypesIntoBarcodeBoxAndEnterAddsLine()
        {
            foreach (string k in new[] { "ed8", "ed6", "ed9", "ed0", "ed0", "ed0", "ed7", "ed7" }) Ctl<Button>(k).PerformClick();
            Ctl<Button>("btnnumbersil").PerformClick();
            Assert.Equal("8690007", Ctl<TextBox>("edtBarkod").Text);
            Ctl<Button>("edclear").PerformClick();
            foreach (string k in new[] { "ed8", "ed6", "ed9", "ed0", "ed0", "ed0", "ed1" }) Ctl<Button>(k).PerformClick();
            Ctl<Button>("btnGiris").PerformClick();
            Assert.Single(frm.dtFisDetay.Rows);
        }

        [Fact]
        public void Vardiya_OpenSetsTagAndLogsEmployee()
        {
            Button b = Ctl<Button>("btnVardiya");
            b.Tag = 0;
            b.PerformClick();
            Assert.Equal(1, (int)b.Tag);
            Assert.True(lib.AddEmployeeLogAcikmi());
        }

        [Fact]
        public void Register_ModelSetting_IsOneAboveTheDriversModelAndConnects()
        {
            lib.XmlDegerYaz("SYSTEM.json", "YAZARKASAMODEL", "3");
            using (frmMainSys ikinci = Yeniden())
            {
                Assert.Equal(frmMainSys.YazarKasaModelEnum.OlivettiPBT990, ikinci.YazarKasaModel);
                Assert.Equal(YazarKasaDll.YazarKasa.YazarKasaModel.OlivettiPBT990, ikinci.YAZARKASA.YKModel);
                Assert.True(ikinci.YAZARKASA.ConnectionIsOpen());
            }
        }

        [Fact]
        public void Register_SaleIsPrintedAndNumberedOnTheRegister()
        {
            lib.XmlDegerYaz("SYSTEM.json", "YAZARKASAMODEL", "3");
            using (frmMainSys ikinci = Yeniden())
            {
                Okut("8690001", ikinci);
                ikinci.btnPesin.PerformClick();
            }
            DataRow inv = Sorgu("SELECT * FROM INVOICE").Rows[0];
            Assert.NotEqual("", inv["YKFISNO"].ToString());
            Assert.NotEqual("", inv["YKZNO"].ToString());
        }

        [Fact]
        public void Register_ZReportStartsTheNextDay()
        {
            lib.XmlDegerYaz("SYSTEM.json", "YAZARKASAMODEL", "3");
            PBTFrontOfficeProject.FPUFuctions kasa = PBTFrontOfficeProject.FPUFuctions.Instance;
            using (frmMainSys ikinci = Yeniden())
            {
                Okut("8690001", ikinci);
                ikinci.btnPesin.PerformClick();
                int z = kasa.ReadLastReceiptDetail("").ZNo;
                Ctl<Button>(ikinci, "lollipopButton17").PerformClick();
                Ctl<Button>(ikinci, "btnzyazdir").PerformClick();
                Okut("8690001", ikinci);
                ikinci.btnPesin.PerformClick();
                Assert.Equal(z + 1, kasa.ReadLastReceiptDetail("").ZNo);
            }
        }

        [Fact]
        public void LastBelge_LinesComeBackAfterRestart()
        {
            lib.SaveLastBelge = true;
            Okut("8690001");
            using (frmMainSys ikinci = Yeniden())
            {
                Assert.Single(ikinci.dtFisDetay.Rows);
                Assert.Equal(10, lib.FieldToFloat(ikinci.drBaslik["TOTAL"]), 2);
            }
        }
    }

    /// <summary>
    /// The start on a new terminal whose local database was never filled from the server.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void FirstStart_CreatesWhatASaleNeeds_AndWithoutLoginTheUserIsAdmin()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ilk" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "SYSTEM.json"), "{\"COMPANYID\":\"1\",\"VSUBEKODU\":\"3\",\"TERMINALNO\":\"7\"}");
            trexLib lib = Program.SrvLibHazirla(dir);
            Assert.Equal(0, lib.Cperiodid);
            Program.IlkKurulum(lib);
            Program.IlkKurulum(lib);
            Assert.Equal(2, lib.Cperiodid);
            DataTable sube = lib.CeGetDataTable("SELECT S.DEPOTID, S.CASHID, A.ACTNAME, P.STOCKPRICETYPEID FROM SUBE S JOIN ACT A ON A.ACTID = S.ACTID JOIN STOCKPRICETYPE P ON P.STOCKPRICETYPEID = S.STOCKPRICETYPEID WHERE S.COMPANYID = 1 AND S.SUBEID = 3");
            Assert.Single(sube.Rows);
            Assert.Single(lib.CeGetDataTable("SELECT * FROM ELTERMINALI WHERE ELTERMINALINO = '7'").Rows);
            Assert.Single(lib.CeGetDataTable("SELECT * FROM STOCKUNIT").Rows);
            Assert.Single(lib.CeGetDataTable("SELECT * FROM STOCKDEPARTMAN WHERE VAT > 0").Rows);
            Assert.True(Program.Giris(lib));
            Assert.True(lib.UserAdminmi);
            // A slip's company block names the company; the label screen offers the price type.
            Directory.CreateDirectory(Path.Combine(dir, "Reports"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "SysFis.frx"), Path.Combine(dir, "Reports", "SysFis.frx"));
            lib.FastYazdir(null, null, null, "SysFis.frx", false, false, "", false, false);
            object rapor = typeof(trexLib).GetField("FReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lib);
            string metin = (string)rapor.GetType().GetProperty("PreparedText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rapor);
            Assert.Contains("Merkez", metin.Substring(metin.IndexOf("[Qcompany]")));
            string fiyat = null;
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is frmEtiket et) { fiyat = et.cbFiyat.Text; et.Close(); break; }
            };
            t.Start();
            lib.EtiketEkRanıAc(lib);
            t.Stop();
            // The label screen ends the program (Application.Exit): its quit message is taken here, so
            // that it does not close a later test's dialog on this thread.
            for (DateTime bitis = DateTime.Now.AddMilliseconds(200); DateTime.Now < bitis;) Application.DoEvents();
            Assert.Equal("Perakende", fiyat);
        }
    }
}
