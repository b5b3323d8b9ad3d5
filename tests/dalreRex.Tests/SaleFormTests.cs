using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dalreRex;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// The sale, payment and document dialogs of the main window, each opened as the main window
    /// opens it on a fresh local database and answered from a timer.
    /// </summary>
    public class SaleFormTests
    {
        static trexLib Lib(params string[] veri)
        {
            string dir = Path.Combine(Path.GetTempPath(), "saleforms" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Data"));
            File.WriteAllText(Path.Combine(dir, "SYSTEM.json"), "{\"COMPANYID\":\"1\",\"VSUBEKODU\":\"1\",\"TERMINALNO\":\"1\",\"MAXISKORAN\":\"50\"}");
            trexLib lib = Program.SrvLibHazirla(dir);
            lib.Companyid = 1;
            lib.Cperiodid = 1;
            lib.SubeId = 1;
            foreach (string sql in veri)
                lib.CeRunCommand(sql);
            return lib;
        }

        /// <summary>
        /// Shows the dialog modally and runs the action once from a timer; message boxes the
        /// action opens are closed (answered No), and the dialog is closed afterwards if the
        /// action left it open.
        /// </summary>
        static DialogResult Goster(Form dlg, Action act)
        {
            Exception hata = null;
            // Two timers: a WinForms timer does not tick again while its own handler waits in a
            // message box, so the closer runs on its own.
            using (Timer t = new Timer { Interval = 150 })
            using (Timer kapatici = new Timer { Interval = 100 })
            {
                kapatici.Tick += (s, e) =>
                {
                    Form diger = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dlg && f.Visible && f.Modal);
                    if (diger != null) diger.Close();
                };
                t.Tick += (s, e) =>
                {
                    t.Stop();
                    try { act(); } catch (Exception ex) { hata = ex; }
                    if (dlg.Visible && dlg.DialogResult == DialogResult.None) dlg.Close();
                };
                t.Start();
                kapatici.Start();
                DialogResult sonuc = dlg.ShowDialog();
                if (hata != null) throw new Exception("dialog action failed", hata);
                return sonuc;
            }
        }

        static void Tikla(Control frm, string ad)
        {
            ((Button)frm.Controls.Find(ad, true)[0]).PerformClick();
        }

        static DataTable Tahsilat()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "CASHID", "BANKID", "TOTAL", "PARTCOUNT" }) dt.Columns.Add(c, typeof(double));
            return dt;
        }

        [Fact]
        public void Nakit_CashWithChange_SavesCashRowForMainWindow()
        {
            trexLib lib = Lib();
            DataTable dtTahsilat = Tahsilat();
            using (frmMainSysNakit frm = new frmMainSysNakit { SrvLib = lib, dtTahsilat = dtTahsilat, CashId = 3, FisToplami = 100 })
            {
                frm.lblKartAlinan.Text = "0.00";
                frm.Sifirla();
                frm.edtAlinan.Text = "100.00";
                DialogResult r = Goster(frm, () =>
                {
                    frm.edtAlinan.Text = "150";
                    Assert.Equal(50, frm.ParaUstu, 2);
                    frm.btnKaydet_Click(null, EventArgs.Empty);
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal(50, frm.ParaUstu, 2);
            }
            // The 150 handed over (the change is kept apart, as CASHRETURNTOTAL).
            DataRow dr = Assert.Single(dtTahsilat.Rows.Cast<DataRow>());
            Assert.Equal(3, Convert.ToInt32(dr["CASHID"]));
            Assert.Equal(0, Convert.ToInt32(dr["BANKID"]));
            Assert.Equal(150, Convert.ToDouble(dr["TOTAL"]), 2);
        }

        [Fact]
        public void Nakit_TooLittleCash_IsRefusedAndDialogStaysOpen()
        {
            trexLib lib = Lib();
            DataTable dtTahsilat = Tahsilat();
            using (frmMainSysNakit frm = new frmMainSysNakit { SrvLib = lib, dtTahsilat = dtTahsilat, CashId = 3, FisToplami = 100 })
            {
                frm.lblKartAlinan.Text = "30.00";
                frm.Sifirla();
                DialogResult r = Goster(frm, () =>
                {
                    // 30 already taken by card leaves 70 to pay in cash.
                    frm.edtAlinan.Text = "60";
                    frm.btnKaydet_Click(null, EventArgs.Empty);
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                    frm.edtAlinan.Text = "70";
                    frm.btnKaydet_Click(null, EventArgs.Empty);
                });
                Assert.Equal(DialogResult.OK, r);
            }
            Assert.Equal(70, Convert.ToDouble(dtTahsilat.Rows[0]["TOTAL"]), 2);
        }

        [Fact]
        public void Nakit_ForeignCurrency_RateFromGlbcurrAndChangeInBothCurrencies()
        {
            trexLib lib = Lib("INSERT INTO GLBCURR (CURRCODE) VALUES ('USD')");
            ArrayList p = new ArrayList();
            lib.CeAddParams(p, "CURRDATE", DateTime.Today);
            lib.CeRunCommand("INSERT INTO GLBCURRTRANS (CURRCODE, CURRDATE, CURRBUY, CURRSELL) VALUES ('USD', @CURRDATE, 30, 31)", p);
            using (frmMainSysNakit frm = new frmMainSysNakit { SrvLib = lib, dtTahsilat = Tahsilat(), FisToplami = 100 })
            {
                frm.lblKartAlinan.Text = "0.00";
                frm.Sifirla();
                lib.CeComboDoldur(frm.cbDoviz, "SELECT '' AS CURRCODE UNION ALL SELECT CURRCODE FROM GLBCURR ", "CURRCODE", "CURRCODE");
                Goster(frm, () =>
                {
                    frm.cbDoviz.SelectedValue = "USD";
                    Assert.Equal(30, lib.StrToFloat(frm.edtDovizKur.Text), 4);
                    frm.edtDovizAlinan.Text = "5";
                });
                // 5 USD at 30 is 150 given for 100 due: 50 change, 1.67 in USD.
                Assert.Equal(150, lib.StrToFloat(frm.edtAlinan.Text), 2);
                Assert.Equal(50, frm.ParaUstu, 2);
                Assert.Equal(1.67, lib.StrToFloat(frm.lblDovizParaUstu.Text), 2);
            }
        }

        [Fact]
        public void Nakit_DiscountRateAndAmountFollowEachOther_AndWholeReceiptIsRefused()
        {
            trexLib lib = Lib();
            using (frmMainSysNakit frm = new frmMainSysNakit { SrvLib = lib, dtTahsilat = Tahsilat(), FisToplami = 250 })
            {
                frm.lblKartAlinan.Text = "0.00";
                frm.Sifirla();
                Goster(frm, () =>
                {
                    frm.edtIskontoYuzde.Text = "10";
                    Assert.Equal(25, lib.StrToFloat(frm.edtIskonto.Text), 2);
                    Assert.Equal(225, frm.Odenecek(), 2);
                    frm.edtIskonto.Text = "50";
                    Assert.Equal(20, lib.StrToFloat(frm.edtIskontoYuzde.Text), 2);
                    // Above MAXISKORAN (50 %) the discount goes back to 0.
                    frm.edtIskontoYuzde.Text = "60";
                    Assert.Equal(0, lib.StrToFloat(frm.edtIskonto.Text), 2);
                    frm.edtIskonto.Text = "250";
                    Assert.Equal(0, lib.StrToFloat(frm.edtIskonto.Text), 2);
                });
            }
        }

        [Fact]
        public void Nakit_CreditVoucher_UsesItsBalanceUpToTheAmountDue()
        {
            trexLib lib = Lib("INSERT INTO PUBLICRECEIPT (COMPANYID, CPERIODID, RECEIPTID, DOCUMENTNO, STATUS, DEBIT, CREDIT) VALUES (1, 1, 1, 'KART1', 2, 0, 80)",
                              "INSERT INTO PUBLICRECEIPT (COMPANYID, CPERIODID, RECEIPTID, DOCUMENTNO, STATUS, DEBIT, CREDIT) VALUES (1, 1, 2, 'KART1', 2, 30, 0)");
            using (frmMainSysNakit frm = new frmMainSysNakit { SrvLib = lib, dtTahsilat = Tahsilat(), FisToplami = 100 })
            {
                frm.lblKartAlinan.Text = "0.00";
                frm.Sifirla();
                Goster(frm, () =>
                {
                    frm.edtAlacakKarti.Text = "YOK";
                    Assert.False(frm.AlacakKartiBul());
                    frm.edtAlacakKarti.Text = "KART1";
                    Assert.True(frm.AlacakKartiBul());
                });
                // 80 credited less 30 used leaves 50 on the card.
                Assert.Equal(50, frm.AlacakKartiTutari, 2);
                Assert.Equal(50, frm.Odenecek(), 2);
            }
        }

        [Fact]
        public void KKTahsilat_BankAndInstalments_AmountAboveReceiptRefused()
        {
            trexLib lib = Lib("INSERT INTO BANK (COMPANYID, BANKID, BANKNAME, CURRCODE) VALUES (1, 7, 'BANKA', 'TL')",
                              "INSERT INTO BANKPOSINFO (COMPANYID, BANKID, MONTH, DESCRIPTION) VALUES (1, 7, 3, 'TAKSIT')");
            using (frmKKTahsilat frm = new frmKKTahsilat { SrvLib = lib, YemekCekimi = false, KartTutar = 120 })
            {
                frm.edtTaksitSayisi.Text = "1";
                DialogResult r = Goster(frm, () =>
                {
                    frm.btnKaydet_Click_1(null, EventArgs.Empty);
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                    Tikla(frm, "btnKart7");
                    Assert.Equal(7, frm.selectedBankId);
                    Assert.Equal(1, frm.panTakislet.Controls.Count);
                    frm.edttaksit.Value = 3;
                    frm.edtTutar.Text = "150";
                    frm.btnKaydet_Click_1(null, EventArgs.Empty);
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                    frm.edtTutar.Text = "120";
                    frm.btnKaydet_Click_1(null, EventArgs.Empty);
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal(3, frm.TaksitBanka);
                Assert.Equal(120, frm.KartTutar, 2);
            }
        }

        [Fact]
        public void Promosyon_ShowsDiscountOfPromotedLines_AndApplies()
        {
            trexLib lib = Lib();
            DataTable satir = new DataTable();
            satir.Columns.Add("DESCRIPTION"); satir.Columns.Add("QUANTITY", typeof(double));
            satir.Columns.Add("PRICE", typeof(double)); satir.Columns.Add("DISCOUNT1", typeof(double));
            satir.Rows.Add("ÇAY", 2, 50, 10);
            using (frmPromosyon frm = new frmPromosyon { SrvLib = lib, NeredenGeldi = frmPromosyon.GY.KKarti, dtPromoDetayFilter = satir })
            {
                DialogResult r = Goster(frm, () =>
                {
                    Assert.Equal(10, lib.StrToFloat(frm.lblIndirim.Text), 2);
                    Tikla(frm, "btnUygula");
                });
                Assert.Equal(DialogResult.OK, r);
            }
        }

        [Fact]
        public void YKasaEvrakSec_EInvoiceNeedsTaxOrIdNumber()
        {
            trexLib lib = Lib();
            using (frmYKasaEvrakSec frm = new frmYKasaEvrakSec { SrvLib = lib })
            {
                DialogResult r = Goster(frm, () =>
                {
                    Tikla(frm, "btnEFatura");
                    frm.edttaxnotcno.Text = "123";
                    Tikla(frm, "btnTamam");
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                    frm.edttaxnotcno.Text = "1234567890";
                    Tikla(frm, "btnTamam");
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal(4, frm.BelgeTipi);
                Assert.Equal("1234567890", frm.vkno);
            }
        }

        [Fact]
        public void Numarator_KeypadNumber_AndTodaysNumbersListed()
        {
            trexLib lib = Lib();
            ArrayList p = new ArrayList();
            lib.CeAddParams(p, "TRANSDATE", DateTime.Now);
            lib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, STATUS, NAME1, TOTAL, TRANSDATE) VALUES (1, 1, 1, 2, '7', 10, @TRANSDATE)", p);
            using (frmNumarator frm = new frmNumarator { SrvLib = lib })
            {
                DialogResult r = Goster(frm, () =>
                {
                    Assert.Contains("7", frm.lbKullanilan.Items.Cast<object>().Select(o => o.ToString()));
                    Tikla(frm, "btn1");
                    Tikla(frm, "btn2");
                    Tikla(frm, "btnTamam");
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal("12", frm.LastSelectedText);
            }
        }

        [Fact]
        public void IadeFisi_ScannedBarcodesBuildReturnLinesAtBranchPrice()
        {
            trexLib lib = Lib("INSERT INTO SUBE (COMPANYID, SUBEID, DEPOTID, CASHID, ACTID, STOCKPRICETYPEID) VALUES (1, 1, 1, 1, 1, 2)",
                              "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES) VALUES (1, 5, 'S5', 'PEYNİR', 1, 10)",
                              "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE, UNITID) VALUES (1, 5, '869005', 1, 1)",
                              "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 5, 1, 0, 99, 'TL')",
                              "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 5, 2, 0, 12.5, 'TL')");
            using (frmIadeFisi frm = new frmIadeFisi { SrvLib = lib })
            {
                frm.dtIadeFisDetay = lib.CeGetDataTable("SELECT * FROM INVOICEITEM WHERE 0 = 1");
                frm.dtIadeFisDetay.Columns.Add("_temp_STOCKNO", typeof(string));
                frm.CalcToplam();
                DialogResult r = Goster(frm, () =>
                {
                    Assert.True(frm.IadeSatirEkle("869005", 1));
                    Assert.True(frm.IadeSatirEkle("869005", 1));
                    Assert.False(frm.IadeSatirEkle("000", 1));
                    frm.edtİadeNedeni.Text = "BOZUK";
                    Tikla(frm, "btnKaydet");
                });
                Assert.Equal(DialogResult.OK, r);
                DataRow dr = Assert.Single(frm.dtIadeFisDetay.Rows.Cast<DataRow>());
                Assert.Equal(2, Convert.ToDouble(dr["QUANTITY"]), 3);
                Assert.Equal(25, Convert.ToDouble(dr["TOTAL"]), 2);
                Assert.Equal(25, frm.CalcToplam(), 2);
                Assert.True(frm.IadeMi);
            }
        }

        [Fact]
        public void SmallDialogs_ReturnWhatTheMainWindowReadsBack()
        {
            trexLib lib = Lib();
            using (frmSorVeresiyeAlacak frm = new frmSorVeresiyeAlacak { SrvLib = lib })
            {
                Assert.Equal(DialogResult.OK, Goster(frm, () => Tikla(frm, "btnAlacakKarti")));
                Assert.Equal(0, frm.IslemTip);
            }
            using (frmAlacakKartiUret frm = new frmAlacakKartiUret { SrvLib = lib })
                Assert.Equal(DialogResult.OK, Goster(frm, () => { frm.edtTutar.Value = 50; frm.edtAdet.Value = 3; Tikla(frm, "btnKaydet"); }));
            using (frmKasaAvansveOdeme frm = new frmKasaAvansveOdeme { SrvLib = lib })
            {
                DialogResult r = Goster(frm, () =>
                {
                    frm.edtTutar.Text = "0";
                    Tikla(frm, "btnKaydet");
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                    frm.edtTutar.Text = "250";
                    Tikla(frm, "btnKaydet");
                });
                Assert.Equal(DialogResult.OK, r);
            }
            using (frmyKasaRapor frm = new frmyKasaRapor { SrvLib = lib })
            {
                Assert.Equal(DialogResult.OK, Goster(frm, () => { frm.edtZno.Text = "12"; frm.edtfisno.Text = "34"; Tikla(frm, "btnKaydet"); }));
                Assert.Equal("12", frm.Zno);
                Assert.Equal("34", frm.Fisno);
                Assert.Equal("1", frm.EkuNo);
            }
            using (frmNotesInput frm = new frmNotesInput { SrvLib = lib })
            {
                frm.edtNotes.MaxLength = 5;
                frm.edtNotes.Text = "UZUN BİR NOT";
                Assert.Equal(DialogResult.OK, Goster(frm, () => Tikla(frm, "btnKaydet")));
                Assert.Equal("UZUN ", frm.edtNotes.Text);
            }
            using (frmbekleyenfisler frm = new frmbekleyenfisler())
            {
                frm.lv1.Columns.Add("Fiş", 200);
                frm.lv1.Items.Add("SS0001");
                Assert.Equal(DialogResult.OK, Goster(frm, () => { frm.lv1.Items[0].Selected = true; Tikla(frm, "btnTamam"); }));
            }
        }

        [Fact]
        public void SuspendToTable_AndRecallFromSuspendedList()
        {
            trexLib lib = Lib("INSERT INTO GLBSPECDEF (COMPANYID, ROOT, ROOTFIELD, CODE, DESCRIPTION) VALUES (1, 'VE_INVOICE', 'GROUPCODE', 'M1', 'MASA 1')",
                              "INSERT INTO GLBSPECDEF (COMPANYID, ROOT, ROOTFIELD, CODE, DESCRIPTION) VALUES (1, 'VE_INVOICE', 'GROUPCODE', 'M2', 'MASA 2')",
                              "INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, STATUS, GROUPCODE, DESCRIPTION2, TOTAL) VALUES (1, 1, 41, 5, 'M1', 'AHMET', 30)",
                              "INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, STATUS, GROUPCODE, DESCRIPTION2, TOTAL) VALUES (1, 1, 42, 2, 'M2', '', 10)");
            using (frmBekleyenMasaSec frm = new frmBekleyenMasaSec { SrvLib = lib })
            {
                Assert.Equal(2, frm.MasaSirala());
                // M1 holds suspended sale 41; sale 42 on M2 is closed.
                Assert.NotEqual(frm.pnlMasalar.Controls["btnMasaM1"].BackColor, frm.pnlMasalar.Controls["btnMasaM2"].BackColor);
                DialogResult r = Goster(frm, () => { frm.txtAciklama.Text = "CAM KENARI"; Tikla(frm, "btnMasaM2"); });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal("M2", frm.SecilenMasa);
                Assert.Equal("CAM KENARI", frm.YazilanAciklamaMasa);
            }
            using (frmSpecSecim frm = new frmSpecSecim { SrvLib = lib })
            {
                frm.SetListe("Askilar");
                frm.bekleyeneSirala();
                Assert.NotEqual("", frm.Text);
                DialogResult r = Goster(frm, () =>
                {
                    Assert.Equal(1, frm.dgListe.Rows.Count);
                    frm.dgListe.CurrentCell = frm.dgListe.Rows[0].Cells[0];
                    Tikla(frm, "btnSec");
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal(41, frm.SecilenRef);
            }
        }

        [Fact]
        public void EvrakSorgulama_ReprintsChosenDocument_RegisterCopyOnlyWhenNotPrinted()
        {
            trexLib lib = Lib();
            DataTable dt = new DataTable();
            dt.Columns.Add("RECEIPTID", typeof(int)); dt.Columns.Add("RECEIPTNO"); dt.Columns.Add("DOCUMENTNO");
            dt.Columns.Add("TRANSDATE", typeof(DateTime)); dt.Columns.Add("TOTAL", typeof(double)); dt.Columns.Add("BANKTOTAL", typeof(double)); dt.Columns.Add("YKFISNO");
            dt.Rows.Add(11, "A11", "", DateTime.Today, 10, 0, "15");
            dt.Rows.Add(12, "A12", "", DateTime.Today, 20, 0, "");
            using (frmEvrakSorgulama frm = new frmEvrakSorgulama { SrvLib = lib })
            {
                DialogResult r = Goster(frm, () =>
                {
                    frm.EvrakGoster(dt);
                    frm.dgEvrak.CurrentCell = frm.dgEvrak.Rows[0].Cells[0];
                    frm.btnYKasayaYaz.PerformClick();
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                    frm.btnYazdir.PerformClick();
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal(11, frm.Selectreceiptid);
                Assert.False(frm.YazdirmaYK);
            }
            using (frmEvrakSorgulama frm = new frmEvrakSorgulama { SrvLib = lib })
            {
                Goster(frm, () =>
                {
                    frm.EvrakGoster(dt);
                    frm.dgEvrak.CurrentCell = frm.dgEvrak.Rows[1].Cells[0];
                    frm.btnYKasayaYaz.PerformClick();
                });
                Assert.Equal(12, frm.Selectreceiptid);
                Assert.True(frm.YazdirmaYK);
            }
        }

        [Fact]
        public void Personel_PickSalesperson_AndWrongPasswordIsRefused()
        {
            trexLib lib = Lib("INSERT INTO EMPLOYEE (COMPANYID, EMPLOYEEID, EMPLOYEENAME, PASS) VALUES (1, 4, 'AYŞE', '1234')",
                              "INSERT INTO EMPLOYEE (COMPANYID, EMPLOYEEID, EMPLOYEENAME, PASS) VALUES (1, 5, 'MEHMET', '')",
                              "INSERT INTO EMPLOYEE (COMPANYID, EMPLOYEEID, EMPLOYEENAME, PASS) VALUES (2, 6, 'BAŞKA ŞİRKET', '9999')");
            using (frmPersonelSecimi frm = new frmPersonelSecimi { SrvLib = lib })
            {
                Assert.Equal(2, frm.PersonelSirala());
                Assert.Equal(DialogResult.OK, Goster(frm, () => Tikla(frm, "btnPersonel5")));
                Assert.Equal(5, frm.EmployeeId);
            }
            foreach (string sifre in new[] { "1111", "", "9999" })
                using (frmPersonelPass frm = new frmPersonelPass { SrvLib = lib, SatisSifreSor = true })
                    Assert.Equal(DialogResult.Abort, Goster(frm, () => { frm.edtpass.Text = sifre; Tikla(frm, "btnTamam"); }));
            using (frmPersonelPass frm = new frmPersonelPass { SrvLib = lib, SatisSifreSor = true })
            {
                Assert.Equal(DialogResult.OK, Goster(frm, () => { frm.edtpass.Text = "1234"; Tikla(frm, "btnTamam"); }));
                Assert.Equal(4, frm.EmployeeId);
            }
        }

        [Fact]
        public void OdemSistemProcess_AsksDeviceForSaleResultOfTheSequence()
        {
            trexLib lib = Lib();
            using (PaymentServers.PavoSunucu cihaz = new PaymentServers.PavoSunucu("PAV1"))
            {
                cihaz.Baslat();
                lib.OdealApiBaseUrl = cihaz.Adres;
                lib.OdealCihazSicil = "PAV1";
                using (frmOdemSistemProcess frm = new frmOdemSistemProcess { SrvLib = lib, TransactionSequence = 42 })
                {
                    Goster(frm, () => Tikla(frm, "btnSatisSonucu"));
                    // The device answers for the sequence it was asked about (it has no sale under it).
                    Assert.Contains("satış yok: 42", frm.txtSonuc.Text);
                }
            }
        }
    }
}
