using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dalreRex.PaymentSystems.OdeAl;
using PaymentServers;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// Line totals net of VAT, one cash row per payment and the Mx975 over the network, through
    /// the main window on a fresh local database; the payment systems are stand-ins on 127.0.0.1.
    /// </summary>
    public class TotalsTests : AnaPencereTesti
    {
        JsonSunucu sunucu;

        void OdemeSistemi(int cihazTipi, JsonSunucu s, params string[] ekSatirlar)
        {
            sunucu = s;
            s.Baslat();
            typeof(OdeAlProcess).GetField("BearerToken", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
            OdeAlProcess.baseUrl = "http://127.0.0.1:1";
            Baslat(",\"USEODEAL\":\"Checked\",\"ODEALCIHAZTIPI\":\"" + cihazTipi + "\",\"ODEALBASEURL\":\"" + s.Adres
                + "\",\"ODEALCIHAZSICILNO\":\"PAV1\",\"ODEALEMAIL\":\"kasa@magaza.com\",\"ODEALPASSWORD\":\"gizli\",\"ODEALVKN\":\"1234567890\"", ekSatirlar);
        }

        public override void Dispose()
        {
            base.Dispose();
            sunucu?.Dispose();
        }

        [Fact]
        public void VatInclusiveLines_OdealItemsAddUpToBasket_AndReportBasePlusVatIsWhatWasPaid()
        {
            OdealSunucu odeal = new OdealSunucu("kasa@magaza.com", "gizli", "1234567890", "1");
            OdemeSistemi(2, odeal,
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 2, 'S2', 'SU', 1, 20, 1)",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE, UNITID) VALUES (1, 2, '8690002', 1, 1)",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 2, 1, 0, 12.5, 'TL')",
                "UPDATE STOCK SET VATSALES = 20 WHERE STOCKID = 1",
                "UPDATE STOCKPRICE SET PRICE = 15 WHERE STOCKID = 1");
            Okut("8690001");
            Okut("2*8690002");
            frm.btnPesin.PerformClick();
            var sepet = odeal.Sepetler.Values.Single();
            Assert.Equal(40, sepet.price.grossPrice, 2);
            Assert.Equal(40, sepet.items.Sum(i => i.quantity * i.product.price.grossPrice), 2);
            using (frmRaporlar f = new frmRaporlar { SrvLib = lib })
            {
                f.Show();
                Application.DoEvents();
                Ctl<ComboBox>(f, "cbKasiyer").SelectedIndex = 0;
                f.btnSorgula_Click(null, EventArgs.Empty);
                DataRow kdv = ((DataTable)Ctl<DataGridView>(f, "dgkdvdokum").DataSource).Rows.Cast<DataRow>().Single();
                Assert.Equal(40 / 1.2, lib.FieldToFloat(kdv["NETTOTAL"]), 2);
                Assert.Equal(40, lib.FieldToFloat(kdv["TOTAL"]), 2);
                f.Close();
            }
        }

        [Fact]
        public void Nakit_RetriedAfterDeviceError_SendsAndSavesTheCashOnce()
        {
            PavoSunucu pavo = new PavoSunucu("BASKA");
            OdemeSistemi(1, pavo);
            Okut("3*8690001");
            diyalog = f =>
            {
                if (!(f is frmMainSysNakit n)) return;
                n.edtAlinan.Text = "50";
                n.btnKaydet_Click(null, null);
            };
            frm.btnNakit.PerformClick();
            Assert.Contains("Seri numarası bu cihaza ait değil", mesaj);
            Assert.Empty(lib.CeGetDataTable("SELECT * FROM INVOICE").Rows);
            pavo.SeriNo = "PAV1";
            frm.btnNakit.PerformClick();
            var nakit = pavo.Satislar.Values.Single().Data.AddedPayments.Single();
            Assert.Equal(30, nakit.PaymentAmount, 2);
            Assert.Equal(50, nakit.CashPayment.GivenAmount, 2);
            Assert.Equal(50, lib.FieldToFloat(lib.CeGetDataTable("SELECT CASHTOTAL FROM INVOICE").Rows[0][0]), 2);
        }

        [Fact]
        public void Mx975_OverTcpWithoutSerialSwitch_SaleSavedWithRegistersReceiptNumber()
        {
            Baslat("");
            foreach (var ayar in new[] { "YAZARKASAMODEL|4", "YAZARKASAHUGINFT202IP|127.0.0.1", "YAZARKASAHUGINFT202PORT|9100", "YAZARKASAHUGINSERIPORTKULLAN|unChecked" })
                lib.XmlDegerYaz("SYSTEM.json", ayar.Split('|')[0], ayar.Split('|')[1]);
            using (frmMainSys kasali = Program.AnaPencere(lib))
            {
                kasali.Show();
                Application.DoEvents();
                kasali.ThreadDevam = false;
                Okut("8690001", kasali);
                kasali.btnPesin.PerformClick();
                var durum = new PCPOSOKC.Members();
                kasali.YAZARKASA.OlivettiMx975.EI.SendCmd2ECR(PCPOSOKC.Tags.T_ECR_STATUS, new PCPOSOKC.Members(), ref durum);
                Assert.Equal("000001", durum.ReceiptNum);
                Assert.Equal(durum.ReceiptNum, lib.CeGetDataTable("SELECT YKFISNO FROM INVOICE").Rows[0][0].ToString());
            }
        }
    }
}
