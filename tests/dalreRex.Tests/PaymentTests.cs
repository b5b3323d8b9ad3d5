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
    /// A sale closed through a payment system when no cash register is attached (USEODEAL): the
    /// Pavo device (ODEALCIHAZTIPI 1) or the Ödeal basket service (2), each a stand-in started on
    /// a free 127.0.0.1 port that ODEALBASEURL points at. Every dialog is closed, the text of a
    /// message box is kept.
    /// </summary>
    public class PaymentTests : AnaPencereTesti
    {
        JsonSunucu sunucu;

        void Ac(int cihazTipi, JsonSunucu s)
        {
            sunucu = s;
            s.Baslat();
            // The program asks for an Ödeal token once per process; each test has a new service.
            typeof(OdeAlProcess).GetField("BearerToken", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
            // Until the sale sets it from ODEALBASEURL, an address where nothing answers: never the
            // provider's hosts.
            OdeAlProcess.baseUrl = "http://127.0.0.1:1";
            Baslat(",\"USEODEAL\":\"Checked\",\"ODEALCIHAZTIPI\":\"" + cihazTipi + "\",\"ODEALBASEURL\":\"" + s.Adres
                + "\",\"ODEALCIHAZSICILNO\":\"PAV1\",\"ODEALEMAIL\":\"kasa@magaza.com\",\"ODEALPASSWORD\":\"gizli\",\"ODEALVKN\":\"1234567890\"");
        }

        public override void Dispose()
        {
            base.Dispose();
            sunucu?.Dispose();
        }

        DataTable Faturalar()
        {
            return lib.CeGetDataTable("SELECT * FROM INVOICE ORDER BY RECEIPTID");
        }

        [Fact]
        public void Pavo_PairsCompletesSalesAndFollowsTheDevicesSequence()
        {
            PavoSunucu pavo = new PavoSunucu("PAV1", 41);
            Ac(1, pavo);
            Okut("3*8690001");
            frm.btnPesin.PerformClick();
            // Paired at 41, the sale goes as 42.
            var satis = pavo.Satislar[42].Data;
            Assert.Equal(30, satis.TotalPrice, 2);
            DataRow inv = Faturalar().Rows[0];
            Assert.Equal(satis.SaleNumber, inv["YKFISNO"].ToString());
            Assert.Equal(satis.FinancialDocuments[0].InvoiceNo, inv["RECEIPTNO"].ToString());
            Assert.Equal(satis.FinancialDocuments[0].DocumentNo, inv["EARCHGUID"].ToString());
            Assert.Equal(satis.SaleInquieryLink, inv["DOCUMENTURL"].ToString());
            Assert.Equal(5, lib.FieldToInt(inv["SALESTYPE"]));
            // The next sale takes the next number; one the device used meanwhile is skipped.
            Okut("8690001");
            frm.btnPesin.PerformClick();
            Assert.True(pavo.Satislar.ContainsKey(43));
            pavo.SonSira = 50;
            Okut("8690001");
            frm.btnPesin.PerformClick();
            Assert.True(pavo.Satislar.ContainsKey(51));
            Assert.Equal(3, Faturalar().Rows.Count);
        }

        [Fact]
        public void Pavo_DeclinedCard_ShowsDevicesMessageAndSaleStaysOpen()
        {
            PavoSunucu pavo = new PavoSunucu("PAV1") { KartLimiti = 5 };
            Ac(1, pavo);
            Okut("8690001");
            diyalog = f => { if (f is frmKKTahsilat k) { k.KartSec(5); k.btnKaydet_Click_1(null, null); } };
            frm.btnKKarti.PerformClick();
            Assert.Contains("Hata Kodu:" + PavoSunucu.HataKart + " Hata Açıklama : Kart işlemi onaylanmadı", mesaj);
            Assert.Empty(Faturalar().Rows);
            Assert.Single(frm.dtFisDetay.Rows);
            pavo.KartLimiti = 100;
            frm.btnKKarti.PerformClick();
            Assert.Single(Faturalar().Rows);
        }

        [Fact]
        public void Odeal_SendsBasketAndStoresItsDocument()
        {
            OdealSunucu odeal = new OdealSunucu("kasa@magaza.com", "gizli", "1234567890", "1");
            Ac(2, odeal);
            Okut("3*8690001");
            frm.btnPesin.PerformClick();
            var sepet = odeal.Sepetler.Values.Single();
            Assert.Equal(30, sepet.price.grossPrice, 2);
            Assert.Equal(3, sepet.items.Single().quantity, 3);
            DataRow inv = Faturalar().Rows[0];
            Assert.Equal(sepet.number, inv["RECEIPTNO"].ToString());
            Assert.Equal(sepet.pdfUrl, inv["DOCUMENTURL"].ToString());
            Assert.EndsWith("kod=" + inv["EARCHGUID"], sepet.pdfUrl);
            Assert.Equal(5, lib.FieldToInt(inv["SALESTYPE"]));
        }

        [Fact]
        public void Odeal_RefusedBasket_ShowsServicesMessageAndSaleStaysOpen()
        {
            Ac(2, new OdealSunucu("kasa@magaza.com", "gizli", "1234567890", "2"));
            Okut("8690001");
            frm.btnPesin.PerformClick();
            Assert.Contains("Cihaz bu hesaba tanımlı değil: 1", mesaj);
            Assert.Empty(Faturalar().Rows);
            Assert.Single(frm.dtFisDetay.Rows);
        }
    }
}
