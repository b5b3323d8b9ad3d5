using System.IO;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>On the main window: a recalled employee receipt once sold, and the points of a dropped receipt.</summary>
    public class AfterSaleTests : AnaPencereTesti
    {
        string OrtakKlasor()
        {
            string ortak = Path.Combine(lib.ProgramPath, "terazi");
            Directory.CreateDirectory(ortak);
            lib.XmlDegerYaz("printerSettings.json", "DosyaYoluTerazi", ortak);
            frm.mainGetSystemIni();
            return ortak;
        }

        [Fact]
        public void Cagir_SoldEmployeeReceiptIsGone_AndCannotBeRecalled()
        {
            Baslat("", "INSERT INTO EMPLOYEE (COMPANYID, EMPLOYEEID, EMPLOYEENAME, PASS) VALUES (1, 4, 'AHMET', '')");
            string ortak = OrtakKlasor();
            diyalog = f => { if (f is frmPersonelSecimi) Ctl<Button>(f, "btnPersonel4").PerformClick(); };
            Okut("8690001");
            Tikla("btndbeklet");
            Assert.True(File.Exists(Path.Combine(ortak, "4.xml")));
            Tikla("btndcagir");
            Assert.Single(frm.dtFisDetay.Rows);
            frm.btnPesin.PerformClick();
            Assert.False(File.Exists(Path.Combine(ortak, "4.xml")));
            Tikla("btndcagir");
            Assert.Empty(frm.dtFisDetay.Rows);
        }

        [Fact]
        public void Beklet_AfterRecallingAnother_AddsToTheChosenEmployeesFile()
        {
            Baslat("", "INSERT INTO EMPLOYEE (COMPANYID, EMPLOYEEID, EMPLOYEENAME, PASS) VALUES (1, 4, 'AHMET', '')",
                "INSERT INTO EMPLOYEE (COMPANYID, EMPLOYEEID, EMPLOYEENAME, PASS) VALUES (1, 5, 'VELİ', '')");
            OrtakKlasor();
            string personel = "5";
            diyalog = f => { if (f is frmPersonelSecimi) Ctl<Button>(f, "btnPersonel" + personel).PerformClick(); };
            Okut("8690001");
            Tikla("btndbeklet");
            personel = "4";
            Okut("2*8690001");
            Tikla("btndbeklet");
            Tikla("btndcagir");
            personel = "5";
            Tikla("btndbeklet");
            Tikla("btndcagir");
            Assert.Equal(2, frm.dtFisDetay.Rows.Count);
        }

        [Fact]
        public void FisIptal_AfterAraToplam_LeavesNoPointsForTheNextSale()
        {
            Baslat("", "INSERT INTO ACT (COMPANYID, ACTID, ACTNO, ACTNAME, CURRCODE, STATUS) VALUES (1, 2, 'K2', 'ALİ', 'TL', 1)",
                "INSERT INTO PUANPROMOSYON (COMPANYID, CPERIODID, RECEIPTID, STATUS, PROMOSYONTYPE, STARTDATE, ENDDATE, CAMPDAYS, PUANSCOREZONE, PUANLIMIT, PUANLIMITCASH) VALUES (1, 2, 7, 2, 2, '2000-01-01', '2100-01-01', '1;1;1;1;1;1;1', 10, 1, 0.1)",
                "INSERT INTO SUBECARDS (COMPANYID, SUBEID, ROOT, CARDID) VALUES (1, 1, 131, 7)");
            Ctl<TextBox>(frm, "edtCariNo").Text = "K2";
            frm.SetAct("ACTNO");
            Okut("3*8690001");
            Tikla("btnAraToplam");
            Assert.Single(lib.CeGetDataTable("SELECT * FROM PUANPROMOSYONTRANS").Rows);
            Tikla("btnVazgec");
            Assert.Empty(lib.CeGetDataTable("SELECT * FROM PUANPROMOSYONTRANS WHERE ACTID = 2").Rows);
        }
    }
}
