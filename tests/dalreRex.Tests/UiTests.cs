using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dalreRex;
using POS.Controls;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// The small dialogs and the rules of the program's own controls that the forms read back.
    /// </summary>
    public class UiTests
    {
        /// <summary>
        /// Every few seconds closes a visible form that opened since and is not the expected one (a
        /// message box the code raised) and reports it, so that no test waits on it for ever.
        /// </summary>
        internal static System.Windows.Forms.Timer Guard(Func<Form, bool> expected, Action<Exception> fail)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 4000 };
            guard.Tick += (s, e) =>
            {
                Form[] others = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !expected(f) && !before.Contains(f)).ToArray();
                if (others.Length == 0) return;
                fail(new Exception("unexpected dialog: " + string.Join(" | ", others.Select(f => f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))))));
                foreach (Form f in others) f.Close();
            };
            guard.Start();
            return guard;
        }

        /// <summary>
        /// Shows the dialog modally and runs the action on it from a WinForms timer; the dialog is
        /// closed afterwards if the action left it open. Exceptions of the action are rethrown.
        /// </summary>
        internal static DialogResult ShowAndDo(Form dialog, Action act)
        {
            Exception failure = null;
            using (Guard(f => f == dialog, ex => failure = failure ?? ex))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    if (!dialog.Visible) return;   // a loaded machine may tick before the dialog shows
                    timer.Stop();
                    try { act(); }
                    catch (Exception ex) { failure = failure ?? ex; }
                    if (dialog.Visible) dialog.Close();
                };
                timer.Start();
                DialogResult result = dialog.ShowDialog();
                if (failure != null) throw new Exception("dialog action failed", failure);
                return result;
            }
        }

        /// <summary>
        /// Runs the action on the first open form of type T once some code has opened it modally,
        /// then closes it. Dispose the result when the code has returned.
        /// </summary>
        internal static IDisposable WhenOpen<T>(Action<T> act, Action<Exception> fail) where T : Form
        {
            System.Windows.Forms.Timer guard = Guard(f => f is T, fail);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                try { act(form); }
                catch (Exception ex) { fail(ex); }
                if (form.Visible) form.Close();
            };
            timer.Start();
            return new Both(timer, guard);
        }

        private sealed class Both : IDisposable
        {
            private readonly IDisposable a, b;
            public Both(IDisposable a, IDisposable b) { this.a = a; this.b = b; }
            public void Dispose() { a.Dispose(); b.Dispose(); }
        }

        /// <summary>A lib on a fresh local database (the schema is created by CeConnectdb), company 1, price type 1.</summary>
        internal static trexLib YerelLib(params string[] seed)
        {
            string dir = Path.Combine(Path.GetTempPath(), "uitests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            trexLib lib = new trexLib();
            lib.ProgramPath = dir + Path.DirectorySeparatorChar;
            lib.SetCeLib();
            Assert.True(lib.CeConnectdb());
            lib.Companyid = 1;
            lib.DefaultStockPriceTypeId = 1;
            foreach (string sql in seed) Assert.Equal("", lib.CeRunCommand(sql));
            return lib;
        }

        internal static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        [Fact]
        public void StokFiyat_KeypadPrice_ReturnsTypedPriceWithoutGrouping()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                using (frmStokFiyat f = new frmStokFiyat { SrvLib = new trexLib() })
                {
                    f.edtFiyat.Tag = "Price";
                    DialogResult r = ShowAndDo(f, () =>
                    {
                        foreach (string key in new[] { "ed1", "ed2", "ed3", "ed4" }) Click(f, key);
                        Click(f, "btnKaydet");
                    });
                    Assert.Equal(DialogResult.OK, r);
                    Assert.Equal("1234,00", f.edtFiyat.Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void StokFiyat_ClearKeyEmptiesAndCancelReturnsCancel()
        {
            using (frmStokFiyat f = new frmStokFiyat { SrvLib = new trexLib() })
            {
                string afterClear = null;
                DialogResult r = ShowAndDo(f, () =>
                {
                    Click(f, "ed7");
                    Click(f, "trxGradientObject1");
                    afterClear = f.edtFiyat.Text;
                    Click(f, "btnVazgec");
                });
                Assert.Equal("", afterClear);
                Assert.Equal(DialogResult.Cancel, r);
            }
        }

        [Fact]
        public void AlanAra_Stock_SearchesLocalDbAndReturnsPickedStockId()
        {
            trexLib lib = YerelLib(
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, QREM, UNITNAME) VALUES (1, 10, 'S10', 'Ekmek Tam', 5, 'ADET'), (1, 11, 'S11', 'Ekmek Kepek', 3, 'ADET'), (1, 12, 'S12', 'Süt', 2, 'LT')",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE) VALUES (1, 10, '8690001'), (1, 11, '8690002'), (1, 12, '8690003')",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 10, 1, 0, 10, 'TL'), (1, 11, 1, 0, 12.5, 'TL'), (1, 12, 1, 0, 20, 'TL')");
            Exception failure = null;
            int rows = -1;
            string shownName = null, shownId = null;
            using (WhenOpen<frmArama>(f =>
            {
                rows = f.dgArama.Rows.Count;
                f.dgArama.CurrentCell = f.dgArama.Rows[1].Cells["STOCKNAME"];
                shownName = f.dgArama.Rows[1].Cells["STOCKNAME"].Value.ToString();
                shownId = f.dgArama.Rows[1].Cells["STOCKID"].Value.ToString();
                Click(f, "btnGiris");
            }, ex => failure = failure ?? ex))
            {
                string result = lib.AlanAra("STOCK", "STOCKNO;STOCKNAME;PRICE;CURRCODE;QREM;UNITNAME;STOCKID;SPECCODE7;SPECCODE8", "STOCKID",
                    "180;350;70;50;60;60,50;100;100;100", "Stok No;Stok Adı;Fiyat;Döviz;Bakiye;Birim;StokId;Özel7;Özel8", "STOCKNAME", "ekmek", false);
                Assert.Null(failure);
                Assert.Equal(2, rows);
                Assert.StartsWith("Ekmek", shownName);
                Assert.Equal(shownId, result);
            }
        }

        [Fact]
        public void StokKartiAc_SavesStockBarcodeAndEveryPriceType()
        {
            trexLib lib = YerelLib(
                "INSERT INTO STOCKDEPARTMAN (COMPANYID, POSDEPARTMAN, DESCRIPTION, VAT) VALUES (1, 3, 'Gıda', 10)",
                "INSERT INTO STOCKUNIT (COMPANYID, UNITID, UNITNAME) VALUES (1, 1, 'ADET')",
                "INSERT INTO DEPOT (COMPANYID, DEPOTID, DEPOTNAME) VALUES (1, 1, 'Merkez')",
                "INSERT INTO STOCKPRICETYPE (COMPANYID, STOCKPRICETYPEID, STOCKPRICETYPENAME) VALUES (1, 1, 'Perakende'), (1, 2, 'Toptan')",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME) VALUES (1, 7, 'S7', 'Eski')",
                "CREATE TRIGGER FIYATRED BEFORE INSERT ON STOCKPRICE BEGIN SELECT RAISE(ABORT, 'RED'); END");
            using (frmStokKartiAc f = new frmStokKartiAc { SrvLib = lib })
            using (System.Windows.Forms.Timer kapatici = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // Closes the error message of the first save, which the price table refuses.
                kapatici.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m != f && m.Visible && m.Modal).ToArray()) m.Close(); };
                kapatici.Start();
                DialogResult r = ShowAndDo(f, () =>
                {
                    // Leaving the barcode box checks that the barcode is new and enables saving.
                    f.edtBarkod.Focus();
                    f.edtBarkod.Text = "8690000000012";
                    f.edtStokAdi.Focus();
                    f.edtStokAdi.Text = "Su 0,5 L";
                    f.edtFiyat.Text = "7,5";
                    Click(f, "btnKaydet");
                    // Nothing of the refused save stays, so saving again works.
                    lib.CeRunCommand("DROP TRIGGER FIYATRED");
                    Click(f, "btnKaydet");
                });
                Assert.Equal(DialogResult.OK, r);
            }
            DataTable stock = lib.CeGetDataTable("SELECT STOCKID, STOCKNAME, STOCKTYPE, VATSALES, POSDEPARTMAN FROM STOCK WHERE STOCKNO = '8690000000012'");
            Assert.Single(stock.Rows.Cast<DataRow>());
            int id = Convert.ToInt32(stock.Rows[0]["STOCKID"]);
            Assert.NotEqual(7, id);
            Assert.Equal("Su 0,5 L", stock.Rows[0]["STOCKNAME"].ToString());
            Assert.Equal(900, Convert.ToInt32(stock.Rows[0]["STOCKTYPE"]));
            Assert.Equal(10.0, Convert.ToDouble(stock.Rows[0]["VATSALES"]));
            Assert.Equal(2, Convert.ToInt32(lib.CeGetDataTable("SELECT BARCODETYPE FROM STOCKBARCODES WHERE STOCKID = " + id).Rows[0][0]));
            DataTable prices = lib.CeGetDataTable("SELECT PRICE FROM STOCKPRICE WHERE STOCKID = " + id);
            Assert.Equal(2, prices.Rows.Count);
            Assert.All(prices.Rows.Cast<DataRow>(), row => Assert.Equal(7.5, Convert.ToDouble(row["PRICE"])));
        }

        [Fact]
        public void YKasaStatus_DevamContinues()
        {
            using (frmYKasaStatus f = new frmYKasaStatus { SrvLib = new trexLib() })
            {
                f.lblAlinan.Text = "50,00";
                f.lblkalan.Text = "25,00";
                Assert.Equal(DialogResult.OK, ShowAndDo(f, () => Click(f, "btnDevam")));
            }
        }

        [Fact]
        public void yMaliRapor_ReturnsBothDatesAsDayMonthYear()
        {
            using (frmyMaliRapor f = new frmyMaliRapor { SrvLib = new trexLib() })
            {
                DialogResult r = ShowAndDo(f, () =>
                {
                    ((DateTimePicker)f.Controls.Find("stdate", true)[0]).Value = new DateTime(2026, 3, 5);
                    ((DateTimePicker)f.Controls.Find("enddate", true)[0]).Value = new DateTime(2026, 12, 14);
                    Click(f, "btnTarihsaat");
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal("05.03.2026", f.sdate);
                Assert.Equal("14.12.2026", f.edate);
            }
        }

        [Fact]
        public void LibProgressWindow_ShowsInsideTheFormThatRunsTheJob()
        {
            trexLib lib = new trexLib();
            using (Form owner = new Form { Width = 800, Height = 600 })
            {
                owner.Show();
                lib.FRMProgress.Parent = owner;
                lib.FRMProgress.ShowMe();
                Application.DoEvents();
                Assert.True(lib.FRMProgress.Visible);
                Assert.Same(owner, lib.FRMProgress.Parent);
                lib.FRMProgress.Hide();
                Assert.False(lib.FRMProgress.Visible);
            }
        }

        [Fact]
        public void ToggleSwitch_StateText_IsWhatTheSettingsStore()
        {
            using (CustomToggleSwitch sw = new CustomToggleSwitch())
            {
                Assert.Equal("unChecked", sw.GetCheckState());
                sw.Checked = true;
                Assert.Equal("Checked", sw.GetCheckState());
            }
        }

        [Fact]
        public void ProductCard_Click_RaisesProductClickedWithTheCard()
        {
            using (ProductCard card = new ProductCard { Tag = "125KG" })
            {
                object sender = null;
                card.ProductClicked += (s, e) => sender = s;
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(card, new object[] { EventArgs.Empty });
                Assert.Same(card, sender);
            }
        }
    }
}
