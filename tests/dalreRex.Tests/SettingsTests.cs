using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using dalreRex;
using POS.Controls;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// The settings screen, the reports, the expense receipt and the request slip on a fresh
    /// program folder and local database, built as Program builds them; every modal dialog that
    /// opens is closed.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        readonly string dir;
        readonly trexLib lib;
        readonly Timer kapatici = new Timer { Interval = 100 };

        public SettingsTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "ayar" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Data"));
            File.WriteAllText(Path.Combine(dir, "SYSTEM.json"), "{\"COMPANYID\":\"1\",\"VSUBEKODU\":\"1\",\"TERMINALNO\":\"1\",\"YAZARKASAMODEL\":\"0\",\"LANGID\":\"0\"}");
            File.WriteAllText(Path.Combine(dir, "printerSettings.json"), "{\"cbYazdirmaSecimi\":\"6\"}");
            lib = Program.SrvLibHazirla(dir);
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
        }

        static T Ctl<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>Raises a control's event the way a user action would.</summary>
        static void Olay(Control c, string metod, EventArgs e)
        {
            c.GetType().GetMethod(metod, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static void Enter(Control c)
        {
            Olay(c, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        frmBaglantiAyarlari AyarAc()
        {
            frmBaglantiAyarlari f = new frmBaglantiAyarlari();
            f.SrvLib = lib;
            f.Show();
            Application.DoEvents();
            return f;
        }

        string Ayar(string key)
        {
            return lib.XmlDegerAl("SYSTEM.json", key, "");
        }

        [Fact]
        public void Ayarlar_KaydedilinceSonrakiAcilistaGeriOkunur()
        {
            using (frmBaglantiAyarlari f = AyarAc())
            {
                Ctl<CustomToggleSwitch>(f, "chmmanuelprice").Checked = true;
                Ctl<CustomToggleSwitch>(f, "chkEfaturaKdvHaricKEs").Checked = true;
                Ctl<TextBox>(f, "edtFisPortu").Text = "COM7,9600,N,8,1";
                Ctl<TextBox>(f, "edtHuginFt202Ip").Text = "127.0.0.1";
                Ctl<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ctl<OptimizedIconButton>(f, "lollipopButton4").PerformClick();
                Assert.False(f.Visible);
            }
            Assert.Equal("Checked", Ayar("MANUELPRICE"));
            // The toggle means VAT excluded: it is stored inverted under the VAT-included key.
            Assert.Equal("unChecked", Ayar("EBELGEKDVDAHIL"));
            Assert.Equal("COM7,9600,N,8,1", lib.XmlDegerAl("printerSettings.json", "edtFisPortu", ""));
            using (frmBaglantiAyarlari f = AyarAc())
            {
                Assert.True(Ctl<CustomToggleSwitch>(f, "chmmanuelprice").Checked);
                Assert.True(Ctl<CustomToggleSwitch>(f, "chkEfaturaKdvHaricKEs").Checked);
                Assert.Equal("COM7,9600,N,8,1", Ctl<TextBox>(f, "edtFisPortu").Text);
                Assert.Equal("127.0.0.1", Ctl<TextBox>(f, "edtHuginFt202Ip").Text);
                f.Close();
            }
        }

        [Fact]
        public void OdemeSistemi_KaydedilinceGeriOkunurEntegratorTersYazilir()
        {
            using (frmBaglantiAyarlari f = AyarAc())
            {
                Ctl<CustomToggleSwitch>(f, "chkOdealUse").Checked = true;
                Ctl<ComboBox>(f, "cbGuvenliUygulama").SelectedIndex = 2;
                Ctl<TextBox>(f, "edtodealemail").Text = "kasa@ornek.com";
                Ctl<CustomToggleSwitch>(f, "chkEntegratorPAVO").Checked = true;
                Ctl<RJCodeAdvance.RJControls.RJRadioButton>(f, "rdVerifoneP400Serial").Checked = true;
                Ctl<TabControl>(f, "tabControl1").SelectedIndex = 4;
                Ctl<OptimizedIconButton>(f, "lollipopButton11").PerformClick();
                Assert.False(f.Visible);
            }
            Assert.Equal("Checked", Ayar("USEODEAL"));
            Assert.Equal("2", Ayar("ODEALCIHAZTIPI"));
            Assert.Equal("unChecked", Ayar("ODEALENTEGRATOR"));
            Assert.Equal("True", Ayar("VERIFONEP400SERIAL"));
            Assert.False(lib.UseEntegratorOdeAl);
            using (frmBaglantiAyarlari f = AyarAc())
            {
                Assert.True(Ctl<CustomToggleSwitch>(f, "chkOdealUse").Checked);
                Assert.Equal(2, Ctl<ComboBox>(f, "cbGuvenliUygulama").SelectedIndex);
                Assert.Equal("kasa@ornek.com", Ctl<TextBox>(f, "edtodealemail").Text);
                Assert.True(Ctl<CustomToggleSwitch>(f, "chkEntegratorPAVO").Checked);
                Assert.True(Ctl<RJCodeAdvance.RJControls.RJRadioButton>(f, "rdVerifoneP400Serial").Checked);
                f.Close();
            }
        }

        [Fact]
        public void TeraziSatiri_BaslangicVeUzunlukIleKesilir()
        {
            using (frmBaglantiAyarlari f = AyarAc())
            {
                MethodInfo gelen = typeof(frmBaglantiAyarlari).GetMethod("si_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string satir in new[] { "ST,GS, 0.0", "ST,GS,  1.250kg", "ST,GS,  1.250kg" })
                    gelen.Invoke(f, new object[] { satir });
                Ctl<TextBox>(f, "edtTeraziBilgiBasBit").Text = "8,5";
                Assert.Equal("1.250", Ctl<Label>(f, "lblTeraziGelen").Text);
                // Only the last 20 readings are kept.
                for (int i = 0; i < 25; i++)
                    gelen.Invoke(f, new object[] { "ST,GS,  " + i + ".000kg" });
                Assert.Equal(20, Ctl<ListBox>(f, "lbTeraziTest").Items.Count);
                f.Close();
            }
        }

        void Calistir(string sql)
        {
            lib.CeRunCommand(sql);
        }

        string Bugun(int saat)
        {
            return DateTime.Today.AddHours(saat).ToString("yyyy-MM-dd HH:mm:ss");
        }

        [Fact]
        public void Rapor_BilinenSatirlardanToplamlar()
        {
            string ortak = "COMPANYID, CPERIODID, RECEIPTID, RECEIPTNO, STATUS, TRANSCODE, SALESTYPE, YKDEVICENO, SID, INSERTUSERID, INSERTDATE, TRANSDATE";
            string deger = "1, " + lib.Cperiodid + ", {0}, '{0}', 2, 'Y.K.', 4, '" + lib.Deviceid + "', " + lib.SubeId + ", " + lib.UserId + ", '" + Bugun(10) + "', '" + Bugun(0) + "'";
            Calistir("INSERT INTO BANK (COMPANYID, BANKID, BANKNAME, CURRCODE) VALUES (1, 1, 'A BANK', 'TL')");
            Calistir("INSERT INTO BANK (COMPANYID, BANKID, BANKNAME, CURRCODE) VALUES (1, 2, 'B BANK', 'TL')");
            // Cash 100; card 50 on bank A; 80 split 30 cash, 40 bank A, 10 bank B; a cash return of 20; a cash payment out of 15.
            Calistir("INSERT INTO INVOICE (" + ortak + ", TRANSTYPE, PAYMENTTYPE, TOTAL, BANKTOTAL, BANKID) VALUES (" + string.Format(deger, 1) + ", 101, 5001, 100, 0, 0)");
            Calistir("INSERT INTO INVOICE (" + ortak + ", TRANSTYPE, PAYMENTTYPE, TOTAL, BANKTOTAL, BANKID) VALUES (" + string.Format(deger, 2) + ", 101, 5001, 50, 50, 1)");
            Calistir("INSERT INTO INVOICE (" + ortak + ", TRANSTYPE, PAYMENTTYPE, TOTAL, BANKTOTAL, BANKID) VALUES (" + string.Format(deger, 3) + ", 101, 5001, 80, 40, 1)");
            Calistir("INSERT INTO INVOICEPAYMENTBANK (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, BANKID, TOTAL) VALUES (1, " + lib.Cperiodid + ", 3, 2, 2, 10)");
            Calistir("INSERT INTO INVOICE (" + ortak + ", TRANSTYPE, PAYMENTTYPE, TOTAL, BANKTOTAL, BANKID) VALUES (" + string.Format(deger, 4) + ", 104, 5001, 20, 0, 0)");
            Calistir("INSERT INTO ACTRECEIPT (COMPANYID, CPERIODID, RECEIPTID, TRANSTYPE, TOTAL, STATUS, DESCRIPTION, INSERTUSERID, INSERTDATE, SID) VALUES (1, " + lib.Cperiodid + ", 1, 403, 15, 2, '" + lib.Deviceid + " Nolu Term.', " + lib.UserId + ", '" + Bugun(10) + "', " + lib.SubeId + ")");
            using (frmRaporlar f = new frmRaporlar())
            {
                f.SrvLib = lib;
                f.Show();
                Application.DoEvents();
                Ctl<ComboBox>(f, "cbKasiyer").SelectedIndex = 0;
                f.btnSorgula_Click(null, EventArgs.Empty);
                Assert.Equal(130.0.ToString("##0.00"), Ctl<TextBox>(f, "edtSatisNakit").Text);
                Assert.Equal(100.0.ToString("##0.00"), Ctl<TextBox>(f, "edtSatisKart").Text);
                Assert.Equal(20.0.ToString("##0.00"), Ctl<TextBox>(f, "edtSatisIadeNakit").Text);
                Assert.Equal(15.0.ToString("##0.00"), Ctl<TextBox>(f, "edtTediyeNakit").Text);
                Assert.Equal(195.0.ToString("##0.00"), Ctl<TextBox>(f, "edtToplamKasa").Text);
                DataTable kart = (DataTable)Ctl<DataGridView>(f, "dgKartSatislari").DataSource;
                Assert.Equal(2, kart.Rows.Count);
                Assert.Equal(90.0, Convert.ToDouble(kart.Rows[0]["SATIS"]));
                Assert.Equal(10.0, Convert.ToDouble(kart.Rows[1]["SATIS"]));
                f.Close();
            }
        }

        [Fact]
        public void Gider_KaydedilinceFisVeKalemYazilir()
        {
            Calistir("INSERT INTO USERDEFAULT (COMPANYID, USERID, FORMID, DOCUMENTTYPEID) VALUES (1, " + lib.UserId + ", 803, 7)");
            Calistir("INSERT INTO DOCUMENTTYPE (COMPANYID, DOCUMENTTYPEID, CASHID) VALUES (1, 7, 3)");
            Calistir("INSERT INTO EXPREV (COMPANYID, EXPREVID, EXPREVNO, EXPREVNAME, EXPREVTYPE) VALUES (1, 5, 'G1', 'KIRTASIYE', 801)");
            using (frmGider f = new frmGider())
            {
                f.SrvLib = lib;
                f.Show();
                Application.DoEvents();
                Ctl<OptimizedIconButton>(f, "btnGider5").PerformClick();
                // A negative amount, an item row that the database refuses, and an item table
                // that cannot be read save nothing and keep the form open.
                f.edtTutar.Text = "-15";
                f.btnKaydet.PerformClick();
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                f.edtTutar.Text = "15";
                Calistir("CREATE TRIGGER KALEMRED BEFORE INSERT ON EXPREVRECEIPTITEM BEGIN SELECT RAISE(ABORT, 'RED'); END");
                f.btnKaydet.PerformClick();
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                Calistir("DROP TRIGGER KALEMRED");
                Calistir("ALTER TABLE EXPREVRECEIPTITEM RENAME TO KALEMYOK");
                f.btnKaydet.PerformClick();
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                Calistir("ALTER TABLE KALEMYOK RENAME TO EXPREVRECEIPTITEM");
                f.btnKaydet.PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            using (DataTable dt = lib.CeGetDataTable("SELECT A.TRANSTYPE, A.CASHID, A.TOTAL, B.EXPREVID, B.TOTAL ITEMTOTAL FROM EXPREVRECEIPT A, EXPREVRECEIPTITEM B WHERE A.COMPANYID = B.COMPANYID AND A.RECEIPTID = B.RECEIPTID"))
            {
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal(803, Convert.ToInt32(dt.Rows[0]["TRANSTYPE"]));
                Assert.Equal(3, Convert.ToInt32(dt.Rows[0]["CASHID"]));
                Assert.Equal(5, Convert.ToInt32(dt.Rows[0]["EXPREVID"]));
                Assert.Equal(15.0, Convert.ToDouble(dt.Rows[0]["TOTAL"]));
                Assert.Equal(15.0, Convert.ToDouble(dt.Rows[0]["ITEMTOTAL"]));
            }
        }

        [Fact]
        public void TalepFisi_OkutulanMiktarlarBirlesipKaydedilir()
        {
            Calistir("INSERT INTO DEPOT (COMPANYID, DEPOTID, DEPOTNAME) VALUES (1, 1, 'MERKEZ')");
            Calistir("INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, STATUS) VALUES (1, 9, 'S9', 'UN', 1, 5)");
            Calistir("INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE, UNITID) VALUES (1, 9, '8690009', 1, 1)");
            using (frmTalepFisi f = new frmTalepFisi())
            {
                f.SrvLib = lib;
                f.Show();
                Application.DoEvents();
                Ctl<OptimizedIconButton>(f, "btnYeniTalep").PerformClick();
                // Single-scan mode (the default): each scan adds the quantity in the box.
                foreach (string miktar in new[] { "2", "1,5" })
                {
                    Ctl<TextBox>(f, "edtMiktar").Text = miktar;
                    Ctl<TextBox>(f, "edtBarkod").Text = "8690009";
                    Enter(Ctl<TextBox>(f, "edtBarkod"));
                }
                Assert.Equal(1, f.dtFisDetay.Rows.Count);
                Ctl<OptimizedIconButton>(f, "btnKaydet").PerformClick();
                f.Close();
            }
            using (DataTable dt = lib.CeGetDataTable("SELECT A.RECEIPTTYPE, A.DEPOTID, B.STOCKID, B.QUANTITY FROM STOCKREQ A, STOCKREQITEM B WHERE A.COMPANYID = B.COMPANYID AND A.RECEIPTID = B.RECEIPTID"))
            {
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal(254, Convert.ToInt32(dt.Rows[0]["RECEIPTTYPE"]));
                Assert.Equal(9, Convert.ToInt32(dt.Rows[0]["STOCKID"]));
                Assert.Equal(lib.StrToFloat("2") + lib.StrToFloat("1,5"), Convert.ToDouble(dt.Rows[0]["QUANTITY"]));
            }
        }
    }
}
