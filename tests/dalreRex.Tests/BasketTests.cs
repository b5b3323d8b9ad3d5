using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>A parked basket read back from the shared folder, and a promotion applied at Ara Toplam.</summary>
    public class BasketTests : AnaPencereTesti
    {
        public BasketTests()
        {
            Baslat("");
        }

        [Fact]
        public void SepetBarkodu_ParkedBasketScannedBack_SellsAndDropsTheFile()
        {
            string ortak = Path.Combine(lib.ProgramPath, "ortak");
            Directory.CreateDirectory(ortak);
            lib.XmlDegerYaz("printerSettings.json", "DosyaYoluTerazi", ortak);
            frm.mainGetSystemIni();
            Okut("8690001");
            Ctl<Button>(frm, "btnbekletbarkodyaz").PerformClick();
            Assert.Empty(frm.dtFisDetay.Rows);
            using (frmMainSys kasa = Program.AnaPencere(lib))   // the till that sells it, started with the same folder
            {
                kasa.Show();
                kasa.ThreadDevam = false;
                Okut(Path.GetFileNameWithoutExtension(Directory.GetFiles(ortak, "SS*.xml").Single()), kasa);
                Assert.Single(kasa.dtFisDetay.Rows);
                kasa.btnPesin.PerformClick();
            }
            Assert.Equal(10, lib.FieldToFloat(lib.CeGetDataTable("SELECT TOTAL FROM INVOICE").Rows[0][0]), 2);
            Assert.Empty(Directory.GetFiles(ortak));
        }

        [Fact]
        public void AraToplam_PromotionFromTwoPieces_ShowsDiscountAndNewTotal()
        {
            lib.CeRunCommand("INSERT INTO PUANPROMOSYON (COMPANYID, CPERIODID, RECEIPTID, STATUS, PROMOSYONTYPE, STARTDATE, ENDDATE, CAMPDAYS, QTYORTOTAL, PROMOQTY, DISCORQTY, APPDISCOUNT, APPPRODUCTQTY) " +
                "VALUES (1, " + lib.Cperiodid + ", 1, 2, 3, '2000-01-01', '2100-01-01', '1;1;1;1;1;1;1', 0, 2, 1, 10, 0)");
            lib.CeRunCommand("INSERT INTO SUBECARDS (COMPANYID, SUBEID, ROOT, CARDID) VALUES (1, 1, 131, 1)");
            diyalog = f => { if (f is frmPromosyon) Ctl<Button>(f, "btnUygula").PerformClick(); };
            Okut("2*8690001");
            frm.btnAraToplam.PerformClick();
            Assert.Equal(10, lib.FieldToFloat(frm.dgSatis.Rows[0].Cells["ISK1"].Value), 2);
            Assert.Equal(18, lib.StrToFloat(Ctl<Label>(frm, "lblGnlToplam").Text), 2);
        }
    }
}
