using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SQLToLiteDb;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>Found by the plug-in list (frmPlugin) because it is loaded in the test domain.</summary>
    public class DenemeEklenti : IPluginInterface
    {
    }

    /// <summary>
    /// The lookup, device, report, sync and question forms on a fresh local database with
    /// customers, items, price types, serials, alternatives and menu parts; any message box that
    /// opens is closed.
    /// </summary>
    public class OtherFormTests : IDisposable
    {
        readonly string dir;
        readonly trexLib lib;
        readonly Timer kapatici = new Timer { Interval = 150 };
        frmMainSys ana;

        public OtherFormTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "diger" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Data"));
            File.WriteAllText(Path.Combine(dir, "SYSTEM.json"), "{\"COMPANYID\":\"1\",\"VSUBEKODU\":\"1\",\"TERMINALNO\":\"1\",\"YAZARKASAMODEL\":\"0\"}");
            File.WriteAllText(Path.Combine(dir, "printerSettings.json"), "{}");
            lib = Program.SrvLibHazirla(dir);
            foreach (string sql in new[] {
                "INSERT INTO COMPANY (COMPANYID, PARENTID, CURRCODE, COMPANYTYPE) VALUES (1, 0, 'TL', 1)",
                "INSERT INTO COMPANY (COMPANYID, PARENTID, CURRCODE, COMPANYTYPE) VALUES (2, 1, 'TL', 2)",
                "INSERT INTO SUBE (COMPANYID, SUBEID, DEPOTID, CASHID, ACTID, STOCKPRICETYPEID) VALUES (1, 1, 1, 1, 1, 1)",
                "INSERT INTO ACT (COMPANYID, ACTID, ACTNO, ACTNAME, CURRCODE, STATUS) VALUES (1, 1, 'P', 'PERAKENDE', 'TL', 2)",
                "INSERT INTO ACT (COMPANYID, ACTID, ACTNO, ACTNAME, CURRCODE, STATUS, INVOICEITEMDISCRATE1, GSM, REMTOTAL, REMTYPENAME, DEBITRISK)" +
                " VALUES (1, 5, 'K5', 'ALİ VELİ', 'TL', 2, 7.5, '0532 111 22 33', 50, 'A', 30)",
                "INSERT INTO STOCKUNIT (COMPANYID, UNITID, UNITNAME) VALUES (1, 1, 'ADET')",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 1, 'S1', 'ÇAY', 1, 10, 1)",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 2, 'S2', 'KAHVE', 1, 10, 1)",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 3, 'S3', 'MENÜ', 1, 10, 1)",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE, UNITID) VALUES (1, 1, '8690001', 1, 1)",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 1, 1, 0, 10, 'TL')",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 2, 1, 0, 25, 'TL')",
                "INSERT INTO STOCKPRICETYPE (COMPANYID, STOCKPRICETYPEID, STOCKPRICETYPENAME) VALUES (1, 1, 'PERAKENDE')",
                "INSERT INTO STOCKPRICETYPE (COMPANYID, STOCKPRICETYPEID, STOCKPRICETYPENAME) VALUES (1, 2, 'TOPTAN')",
                "INSERT INTO STOCKALTER (COMPANYID, STOCKID, ALTERSTOCKID) VALUES (1, 1, 2)",
                "INSERT INTO STOCKMIXEDPACKAGE (COMPANYID, STOCKID, STOCKIDOTHER, QUANTITY) VALUES (1, 3, 2, 1)",
                "INSERT INTO STOCKSERIES (COMPANYID, STOCKID, STOCKSERIESID, SERIALNO, STATUS) VALUES (1, 1, 1, 'SN1', 2)",
                "INSERT INTO STOCKSERIES (COMPANYID, STOCKID, STOCKSERIESID, SERIALNO, STATUS) VALUES (1, 1, 2, 'SN2', 3)" })
                lib.CeRunCommand(sql);
            lib.Cperiodid = 0;
            lib.SetCePeriodID();
            // No central server is configured: Connectdb answers false at once.
            lib.ServerName = null;
            // Message boxes of the lib (MsgUyar) are closed; the dialogs a test drives are not modal.
            kapatici.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && f.Modal) { f.Close(); break; }
            };
            kapatici.Start();
        }

        public void Dispose()
        {
            kapatici.Stop();
            if (ana != null)
            {
                ana.ThreadDevam = false;
                ana.Close();
                ana.Dispose();
            }
            lib.CeClosedb();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        frmMainSys Ana()
        {
            ana = Program.AnaPencere(lib);
            ana.Show();
            Application.DoEvents();
            return ana;
        }

        static void Enter(Form f, string handler, Control kutu)
        {
            f.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .Invoke(f, new object[] { kutu, new KeyEventArgs(Keys.Return) });
        }

        static T Goster<T>(T f) where T : Form
        {
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void ActMain_FoundCustomerAndDiscount_CarriedBackToSale()
        {
            frmMainSys frm = Ana();
            using frmActMain a = new frmActMain { FRMMainSys = frm, SrvLib = lib, DtDetayGec = frm.dtFisDetay, Root = frm.Root };
            a.edtCariAdi.Text = "K5";
            a.edtactno_KeyDown(a.edtCariAdi, new KeyEventArgs(Keys.Return));
            a.btnDevam_Click(null, null);
            Assert.Equal(5, frm.ActId);
            Assert.Equal("ALİ VELİ", frm.edtCariAdi.Text);
            Assert.Equal(7.5, lib.StrToFloatWithDesSep(frm.edtIsk1.Text));
            Assert.False(frm.ThreadPause);
        }

        [Fact]
        public void ActMain_DeliveryNoteChoice_StartsDeliveryAndKeepsLines()
        {
            frmMainSys frm = Ana();
            TextBox barkod = (TextBox)frm.Controls.Find("edtBarkod", true)[0];
            barkod.Text = "8690001";
            frm.edtBarkod_KeyDown(barkod, new KeyEventArgs(Keys.Enter));
            using frmActMain a = Goster(new frmActMain { FRMMainSys = frm, SrvLib = lib, DtDetayGec = frm.dtFisDetay, Root = frm.Root });
            a.edtCariAdi.Text = "ALİ VELİ";
            a.edtactno_KeyDown(a.edtCariAdi, new KeyEventArgs(Keys.Return));
            a.btnirsaliye.PerformClick();
            a.btnDevam_Click(null, null);
            Assert.Equal(102, frm.Root);
            Assert.Equal("DELIVERY", frm.MasterTableName);
            Assert.Single(frm.dtFisDetay.Rows);
            Assert.Equal(10, lib.FieldToFloat(frm.drBaslik["TOTAL"]), 2);
            Assert.Equal(5, frm.ActId);
        }

        [Fact]
        public void Fiyat_PriceCheckSellsScannedItem_AndPriceTypeChoice()
        {
            frmMainSys frm = Ana();
            using (frmFiyat f = Goster(new frmFiyat { SrvLib = lib, FRMMAIN = frm }))
            {
                f.VeriHazirla(false);
                f.edtBarkod.Text = "8690001";
                Enter(f, "edtBarkod_KeyDown", f.edtBarkod);
                Assert.Equal("ÇAY", f.lblStokAdi.Text);
                Assert.StartsWith(string.Format("{0:0.00}", 10.0), f.lblFiyat.Text);
                f.btnDegistir.PerformClick();
                Assert.Equal("S", f.btnDegistir.Tag);
                Assert.Equal("8690001", f.barkodno);

                f.VeriHazirla(true);
                f.lsFiyatTipi.SelectedIndex = 1;
                f.btnDegistir.PerformClick();
                Assert.Equal(2, f.FiyatTipId);
            }
        }

        [Fact]
        public void Terazi_LineParsedByStartLengthAndDivisor()
        {
            // The values the main window loads from printerSettings.json.
            lib.BilgiBasBitText = "4,6";
            lib.MiktarBolen = 1000;
            using (frmTeraziOlcum f = new frmTeraziOlcum { SrvLib = lib })
            {
                f.frmTeraziOlcum_Load(null, null);
                Assert.Equal(1.25, f.AgirlikHesapla("ST,+001250kg"), 3);
                Assert.Equal(-1, f.AgirlikHesapla("ST,+0"));
                lib.BilgiBasBitText = "";
                lib.MiktarBolen = 1;
                f.frmTeraziOlcum_Load(null, null);
                Assert.Equal(0.75, f.AgirlikHesapla(" 0.750 kg\r"), 3);
            }
        }

        [Fact]
        public void Terazi_WeightTimesPrice_OkOnlyWithWeight()
        {
            using (frmTeraziOlcum f = Goster(new frmTeraziOlcum { SrvLib = lib, ToplamSatis = 5 }))
            {
                f.edtFiyat.Text = "10";
                f.edtAgirlik.Text = "0";
                UiTests.Click(f, "btnTamam");
                Assert.Equal(DialogResult.None, f.DialogResult);
                f.edtAgirlik.Text = "1.5";
                UiTests.Click(f, "btnTamam");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(15, lib.StrToFloatWithDesSep(f.lblTutar.Text), 2);
                Assert.Equal(20, lib.StrToFloatWithDesSep(f.lblToplam.Text), 2);
            }
        }

        [Fact]
        public void SeriOkut_OnlyUnsoldSerialsAndScannedOneIsChosen()
        {
            using (frmSeriOkut f = Goster(new frmSeriOkut { SrvLib = lib, SecilenStockId = 1 }))
            {
                Assert.Equal(1, f.dgSeri.Rows.Count);
                f.edtSeriNo.Text = "SN2";
                Enter(f, "edtSeriNo_KeyDown", f.edtSeriNo);
                Assert.Equal(DialogResult.None, f.DialogResult);
                f.edtSeriNo.Text = "sn1";
                Enter(f, "edtSeriNo_KeyDown", f.edtSeriNo);
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal("SN1", f.UrunSeriNo);
                Assert.Equal(1, f.UrunSeriId);
            }
        }

        [Fact]
        public void UrunDegis_ProductAndItsAlternative_PickedOneHandedBack()
        {
            using (frmurundegis f = Goster(new frmurundegis { SrvLib = lib, StockPriceTypeId = 1, stockidalter = 1 }))
            {
                Assert.Equal(2, f.pnlUrun.Controls.Count);
                ((Button)f.pnlUrun.Controls.Cast<Control>().First(c => c.Text.StartsWith("KAHVE"))).PerformClick();
                Assert.Equal(2, f.stockid);
            }
        }

        [Fact]
        public void MenuDegis_MenuParts_PickedOneHandedBack()
        {
            using (frmmenudegis f = Goster(new frmmenudegis { SrvLib = lib }))
            {
                Assert.Single(f.pnlUrun.Controls);
                ((Button)f.pnlUrun.Controls[0]).PerformClick();
                Assert.Equal(2, f.stockid);
                Assert.Equal("KAHVE", f.stockname);
            }
        }

        [Fact]
        public void SelectGrades_CheckedGradesListedAndUncheckedRemoved()
        {
            using (frmSelectGrades f = Goster(new frmSelectGrades()))
            {
                foreach (string ad in new[] { "AZ ŞEKERLİ", "SADE" })
                {
                    CheckBox chk = new CheckBox { Text = ad };
                    chk.CheckStateChanged += f.Chk_CheckStateChanged;
                    f.pnlGrades.Controls.Add(chk);
                    chk.CheckState = CheckState.Checked;
                }
                ((CheckBox)f.pnlGrades.Controls[0]).CheckState = CheckState.Unchecked;
                Assert.Equal(new object[] { "SADE" }, f.lsnotes.Items.Cast<object>().ToArray());
            }
        }

        [Fact]
        public void Menu_ChosenItemNameIsAnswered()
        {
            kapatici.Stop();
            using (frmmenu f = new frmmenu { SrvLib = lib })
            {
                DialogResult r = UiTests.ShowAndDo(f, () => UiTests.Click(f, "miAyarlar"));
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal("miAyarlar", f.iname);
            }
        }

        [Fact]
        public void Caller_NumberMatchedOnLastTenDigits()
        {
            using (frmCaller f = new frmCaller { SrvLib = lib })
            {
                f.CariBul("+90 532 111 2233");
                Assert.Equal("ALİ VELİ", f.edtactname.Text);
                f.CariBul("05559998877");
                Assert.Equal("", f.edtactname.Text);
            }
        }

        [Fact]
        public void QrOkut_TextHandedBack_EmptyIsCancel()
        {
            using (frmQrOkut f = Goster(new frmQrOkut { SrvLib = lib }))
            {
                UiTests.Click(f, "btnTamam");
                Assert.Equal(DialogResult.Cancel, f.DialogResult);
                f.edtQr.Text = "8690001\r\n8690002";
                UiTests.Click(f, "btnTamam");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal("8690001\r\n8690002", f.barkodno);
            }
        }

        [Fact]
        public void KartOkut_SetsCustomerBalanceLimitAndTodaysSpending()
        {
            frmMainSys frm = Ana();
            ArrayList p = new ArrayList();
            lib.CeAddParams(p, "D", DateTime.Now);
            lib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TRANSTYPE, STATUS, ACTID, TOTAL, TRANSDATE) VALUES (1, 2, 1, 101, 2, 5, 12, @D)", p);
            lib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TRANSTYPE, STATUS, ACTID, TOTAL, TRANSDATE) VALUES (1, 2, 2, 104, 2, 5, 2, @D)", p);
            using (frmkartokut f = new frmkartokut { SrvLib = lib, FRMMainSys = frm })
            {
                Assert.False(f.KartOku("K9"));
                Assert.True(f.KartOku("K5"));
            }
            Assert.Equal(5, frm.ActId);
            Assert.Equal(50, frm.bakiye, 2);
            Assert.Equal(30, frm.gunlimit, 2);
            Assert.Equal(10, frm.gunharcama, 2);
        }

        [Fact]
        public void MusteriEkrani_ShowsReceiptLines()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "DESCRIPTION", "QUANTITY", "PRICE", "DISCOUNT1", "TOTAL", "VAT" }) dt.Columns.Add(c);
            dt.Rows.Add("8690001\nÇAY", "2", "10", "0", "20", "10");
            using (frmMusteriEkrani f = Goster(new frmMusteriEkrani()))
            {
                f.dtFisDetay = dt;
                f.dgSatis.DataSource = f.dtFisDetay;
                // Without an advert folder the main window's tick collapses the lines' panel, then the
                // advert's: as on .NET, the lines come back and fill the display.
                f.splitContainer1.Panel2Collapsed = true;
                f.splitContainer1.Panel1Collapsed = true;
                Application.DoEvents();
                Assert.False(f.splitContainer1.Panel2Collapsed);
                Assert.True(f.dgSatis.Visible);
                Assert.Equal("8690001\nÇAY", f.dgSatis.Rows[0].Cells["DESCRIPTION"].Value);
                Assert.Equal("20", f.dgSatis.Rows[0].Cells["TOTAL"].Value);
                // Mono draws no text in a cell whose lines do not fit: the barcode and the name both fit.
                Assert.True(f.dgSatis.Rows[0].Height >= 2 * f.dgSatis.DefaultCellStyle.Font.Height);
                // Beside the slide show on an 800x600 display, a line typed with a quantity (2*barcode) fits on one line.
                f.Bounds = new System.Drawing.Rectangle(0, 0, 800, 600);
                f.splitContainer1.Panel1Collapsed = false;
                Application.DoEvents();
                Assert.True(f.dgSatis.Columns["DESCRIPTION"].Width >= TextRenderer.MeasureText("2*8692222222224", f.dgSatis.DefaultCellStyle.Font).Width);
            }
        }

        [Fact]
        public void ReportV_ShiftTotalsSinceStart_AndCloseShift()
        {
            ArrayList p = new ArrayList();
            lib.CeAddParams(p, "S", DateTime.Now.AddHours(-1));
            lib.CeAddParams(p, "E", DateTime.Now.AddHours(-2));
            lib.CeAddParams(p, "D", DateTime.Now);
            lib.CeRunCommand("INSERT INTO EMPLOYEELOGINOUT (COMPANYID, LOGID, TERMINALNO, EMPLOYEEID, STARTDATE) VALUES (1, 1, '" + lib.Deviceid + "', 1, @S)", p);
            lib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TRANSTYPE, STATUS, TOTAL, CASHTOTAL, BANKTOTAL, INSERTDATE) VALUES (1, 2, 1, 101, 2, 30, 10, 20, @D)", p);
            lib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TRANSTYPE, STATUS, TOTAL, CASHTOTAL, BANKTOTAL, INSERTDATE) VALUES (1, 2, 2, 101, 2, 5, 5, 0, @D)", p);
            lib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TRANSTYPE, STATUS, TOTAL, CASHTOTAL, BANKTOTAL, INSERTDATE) VALUES (1, 2, 3, 101, 2, 99, 99, 0, @E)", p);
            using (frmreportv f = Goster(new frmreportv { SrvLib = lib }))
            {
                DataTable dt = (DataTable)f.dgRapor.DataSource;
                Assert.Single(dt.Rows);
                Assert.Equal(2, lib.FieldToInt(dt.Rows[0]["ADET"]));
                Assert.Equal(35, lib.FieldToFloat(dt.Rows[0]["TOPLAM"]), 2);
                Assert.Equal(20, lib.FieldToFloat(dt.Rows[0]["KART"]), 2);
                f.btnVardiyaKapat.PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            Assert.False(lib.AddEmployeeLogAcikmi());
        }

        [Fact]
        public void UrunSorgula_NoServer_SaysSoAndListsNothing()
        {
            using (frmUrunSorgula f = Goster(new frmUrunSorgula { SrvLib = lib }))
            {
                f.edtAra.Text = "8690001";
                f.btnSorgula.PerformClick();
                Assert.Null(f.dgStok.DataSource);
            }
        }

        [Fact]
        public void Plugin_ListsLoadedPlugins()
        {
            using (frmPlugin f = Goster(new frmPlugin()))
                Assert.Contains(f.lvPlugin.Items.Cast<ListViewItem>(), i => i.Text == typeof(DenemeEklenti).FullName);
        }

        [Fact]
        public void Senkronizasyon_NoServer_SaysServerCannotBeReached()
        {
            using (frmSenkronizasyon f = Goster(new frmSenkronizasyon { SrvLib = lib }))
            {
                Assert.Equal(lib.msg.msg_sunucubaglantisiyok, f.lblDurum.Text);
                Assert.True(f.btnKapat.Enabled);
            }
        }

        [Fact]
        public void Converter_ServerDown_FailsWithoutTouchingLocalFile()
        {
            string db = Path.Combine(dir, "Kopya", "yerel.db");
            int hata = -1;
            SqliteDataConverter.OperationCompleteHandler h = (t, ok, err, sure) => hata = err;
            SqliteDataConverter.OnOperationComplete += h;
            try
            {
                var cfg = new SqliteDataConverter.IncrementalSyncConfig { CompanyId = 1, IncludeTables = new List<string> { "STOCK", "ACT" } };
                bool sonuc = SqliteDataConverter.SynchronizeDatabaseAsync("Data Source=127.0.0.1,1;Initial Catalog=x;User Id=sa;Password=x;Connect Timeout=2", db, cfg).Result;
                Assert.False(sonuc);
                Assert.Equal(2, hata);
                Assert.False(File.Exists(db));
                Assert.False(SqliteDataConverter.IsRunning);
            }
            finally
            {
                SqliteDataConverter.OnOperationComplete -= h;
            }
        }

        [Fact]
        public void Uyari_QuestionBoxYesAndNo()
        {
            string Sor(string dugme)
            {
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    if (lib.FRMUyari.Visible) { t.Stop(); UiTests.Click(lib.FRMUyari, dugme); }
                };
                t.Start();
                string cevap = lib.MsgSecim("Devam edilsin mi?", "EVET", "HAYIR");
                t.Dispose();
                return cevap;
            }
            kapatici.Stop();
            Assert.Equal("EVET", Sor("btnEvet"));
            Assert.Equal("HAYIR", Sor("btnHayir"));
        }

        [Fact]
        public void Uyari_InputBoxReturnsTypedValueOrDefault()
        {
            kapatici.Stop();
            string Sor(bool tamam)
            {
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    trexPosCe.frmUyari f = Application.OpenForms.OfType<trexPosCe.frmUyari>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    t.Stop();
                    f.edtIlaveAdet.Text = "7";
                    UiTests.Click(f, tamam ? "btnEvet" : "btnHayir");
                };
                t.Start();
                string cevap = lib.InputBox("Miktar", "Adet", "1");
                t.Dispose();
                return cevap;
            }
            Assert.Equal("7", Sor(true));
            Assert.Equal("1", Sor(false));
        }

        [Fact]
        public void DgDesign_UntickedColumnIsHidden()
        {
            kapatici.Stop();
            using (DataGridView grid = new DataGridView())
            {
                grid.Columns.Add("STOCKNAME", "Stok Adı");
                grid.Columns.Add("PRICE", "Fiyat");
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    frmdgdesign f = Application.OpenForms.OfType<frmdgdesign>().FirstOrDefault();
                    if (f == null) return;
                    t.Stop();
                    f.FieldList.Items[1].Checked = false;
                    UiTests.Click(f, "btnTamam");
                };
                t.Start();
                lib.gridDesigner(grid, lib);
                t.Dispose();
                Assert.True(grid.Columns["STOCKNAME"].Visible);
                Assert.False(grid.Columns["PRICE"].Visible);
            }
        }

        [Fact]
        public void Etiket_ScannedItemWithPriceOfChosenType()
        {
            using (frmEtiket f = new frmEtiket { SrvLib = lib, OnlyPrint = true })
            {
                f.cbFiyat.DisplayMember = "STOCKPRICETYPENAME";
                f.cbFiyat.ValueMember = "STOCKPRICETYPEID";
                f.cbFiyat.DataSource = lib.CeGetDataTable("SELECT STOCKPRICETYPEID, STOCKPRICETYPENAME FROM STOCKPRICETYPE");
                Goster(f);
                f.edtBarkod.Text = "8690001";
                Enter(f, "edtBarkod_KeyDown", f.edtBarkod);
                Assert.Equal("ÇAY  " + string.Format("{0:0.00}", 10.0), f.lblStokAdi.Text);
                Assert.False(f.Controls.Find("btnTasarla", true)[0].Visible);
            }
        }

        [Fact]
        public void Notification_ShownThenClosesAfterItsTime()
        {
            lib.ShowNotification("Bilgi", "Veri alındı", 1);
            Application.DoEvents();
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is ToastNotifications.Notification && f.Visible);
            DateTime son = DateTime.Now.AddSeconds(3);
            while (DateTime.Now < son && Application.OpenForms.OfType<ToastNotifications.Notification>().Any())
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.Empty(Application.OpenForms.OfType<ToastNotifications.Notification>());
        }
    }
}
