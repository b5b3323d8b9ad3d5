using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// The helper class every form works through (trexLib), on a fresh local database made from the
    /// shipped schema and the shipped settings files.
    /// </summary>
    public class LibTests
    {
        readonly trexLib lib = new trexLib();
        readonly string dir = Path.Combine(Path.GetTempPath(), "lib" + Guid.NewGuid().ToString("N"));

        public LibTests()
        {
            Directory.CreateDirectory(dir);
            foreach (string f in new[] { "SYSTEM.json", "printerSettings.json" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
            lib.SetCeLib();
            lib.ProgramPath = dir + Path.DirectorySeparatorChar;
            lib.GetSystemIni();
            Assert.True(lib.CeConnectdb());
            Sql("INSERT INTO COMPANY (COMPANYID, PARENTID, CURRCODE) VALUES (1, 0, 'TL')",
                "INSERT INTO COMPANY (COMPANYID, PARENTID, CURRCODE) VALUES (2, 1, 'TL')");
            lib.SetCePeriodID();
        }

        void Sql(params string[] komutlar)
        {
            foreach (string s in komutlar)
                Assert.Equal("", lib.CeRunCommand(s));
        }

        [Fact]
        public void AyarlarOkunurVeYazilir()
        {
            Assert.Equal("127.0.0.1", lib.ServerName);
            Assert.False(lib.OnlineCalis);
            Assert.Equal(1, lib.Companyid);
            Assert.Equal("0", lib.XmlDegerAl("SYSTEM.json", "TERAZIMODEL"));
            Assert.Equal("x", lib.XmlDegerAl("printerSettings.json", "edtFisPortu", "x"));
            lib.XmlDegerYaz("printerSettings.json", "edtFisPortu", "COM3");
            Assert.Equal("COM3", lib.XmlDegerAl("printerSettings.json", "edtFisPortu"));
        }

        [Fact]
        public void YerelVeritabaniSemadanKurulur()
        {
            Assert.True(File.Exists(Path.Combine(dir, "Data", "BellavexLite.db")));
            Assert.True(lib.CeTabloVarmi("INVOICEITEM"));
            Assert.True(lib.CeAlanVarmi("STOCK", "QREM"));
            Assert.Equal(2, lib.Cperiodid);
            Assert.Equal("TL", lib.SystemDoviz);
        }

        [Fact]
        public void BarkodlaStokBulunur()
        {
            Sql("INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, QREM) VALUES (1, 1, 'S1', 'ÇAY', 4)",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME) VALUES (1, 2, 'S2', 'PEYNİR')",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE) VALUES (1, 1, '8690001', 1)",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE) VALUES (1, 2, '2700123', 1)",
                "INSERT INTO STOCKDEPOTREM (COMPANYID, DEPOTID, STOCKID, BAKIYE) VALUES (1, 3, 2, 7.5)");
            DataTable dt = lib.GetStockData("3X8690001".Split('X')[1], "");
            Assert.Equal("ÇAY", dt.Rows[0]["STOCKNAME"]);
            Assert.Equal(4, lib.FieldToFloat(dt.Rows[0]["QREM"]));
            Assert.Equal(1, lib.FieldToInt(lib.GetStockData("S1", "").Rows[0]["STOCKID"]));
            // Weighed label: prefix 27, quantity in characters 8..12 divided by the prefix's divisor.
            lib.MikBarBas = "27";
            lib.MikBarBolen = "1000";
            string etiket = "2700123004500";
            Assert.Equal(0.45, lib.StrToFloat(etiket.Substring(7, 5)) / lib.GetBarkodBoleni(etiket.Substring(0, 2), lib.MikBarBolen), 6);
            dt = lib.GetStockData(etiket.Substring(0, 7), "3");
            Assert.Equal(2, lib.FieldToInt(dt.Rows[0]["STOCKID"]));
            Assert.Equal(7.5, lib.FieldToFloat(dt.Rows[0]["QREM"]));
            Assert.Empty(lib.GetStockData("999", "").Rows);
        }

        [Fact]
        public void MusteriVeBelgeTipineGoreFiyat()
        {
            Sql("INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, GROUPCODE) VALUES (1, 1, 'S1', 'ÇAY', 'G')",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE) VALUES (1, 1, 1, 0, 10)",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE) VALUES (1, 1, 2, 0, 12)",
                "INSERT INTO DOCUMENTTYPE (COMPANYID, DOCUMENTTYPEID, ROOT, STOCKPRICETYPE) VALUES (1, 5, 101, 2)",
                "INSERT INTO ACT (COMPANYID, ACTID, ACTNAME, GROUPCODE, INVOICEITEMDISCRATE1) VALUES (1, 7, 'A', 'X', 5)",
                "INSERT INTO ACT (COMPANYID, ACTID, ACTNAME) VALUES (1, 8, 'B')",
                "INSERT INTO ACTSTOCKCONT (COMPANYID, ACTID, STOCKID, GRADEID, STOCKPRICETYPEID, PRICE, CURRCODE) VALUES (1, 8, 1, 0, 0, 9, 'TL')");
            string i1 = "", i2 = "", i3 = "", i4 = "", i5 = "", i6 = "";
            Assert.Equal(12, lib.GetFiyat(7, 1, 101, 5, ref i1, ref i2, ref i3, ref i4, ref i5, ref i6));
            Assert.Equal(5, lib.StrToFloat(i1));
            // A contract price of the customer (ACTSTOCKCONT, read WITH (INDEX(..))) wins.
            Assert.Equal(9, lib.GetFiyat(8, 1, 101, 0, ref i1, ref i2, ref i3, ref i4, ref i5, ref i6));
        }

        void Fis(bool kdvDahil, double genelYuzde, double genelTutar, out DataRow baslik, out DataTable satirlar)
        {
            DataTable b = lib.CeGetDataTable("SELECT * FROM INVOICE WHERE 0 = 1");
            satirlar = lib.CeGetDataTable("SELECT * FROM INVOICEITEM WHERE 0 = 1");
            satirlar.Rows.Add(Satir(satirlar, 2, 50, 10, 20, kdvDahil));
            satirlar.Rows.Add(Satir(satirlar, 1, 100, 0, 10, kdvDahil));
            baslik = b.NewRow();
            baslik["DISCOUNT1"] = genelYuzde;
            baslik["DISCOUNTTOTAL1"] = genelTutar;
            lib.BaslikHesapla(ref baslik, ref satirlar);
        }

        static DataRow Satir(DataTable t, double miktar, double fiyat, double isk, double kdv, bool kdvDahil)
        {
            DataRow r = t.NewRow();
            r["QUANTITY"] = miktar; r["PRICE"] = fiyat; r["TOTAL"] = miktar * fiyat;
            r["DISCOUNT1"] = isk; r["VAT"] = kdv; r["VATINOUT"] = kdvDahil;
            return r;
        }

        [Fact]
        public void FisToplamlariHesaplanir()
        {
            // Lines 100 - 10 % = 90 and 100; general discount 19 shared 9 / 10.
            Fis(true, 0, 19, out DataRow b, out DataTable d);
            Assert.Equal(67.5, d.Rows[0]["NETTOTAL"]); // 90 less the 9 shared, less its VAT
            Assert.Equal(10.0, d.Rows[0]["DISCOUNTTOTAL"]);
            Assert.Equal(13.5, d.Rows[0]["VATTOTAL"]);
            Assert.Equal(171.0, b["TOTAL"]);
            Assert.Equal(29.0, b["DISCOUNTSUM"]);
            Assert.Equal(21.68, b["VATSUM"]);
            // VAT on top of the price.
            Fis(false, 0, 19, out b, out d);
            Assert.Equal(196.2, b["TOTAL"]);
            Assert.Equal(25.2, b["VATSUM"]);
            // The general discount as a percentage, and the amount winning when both are set.
            Fis(true, 10, 0, out b, out d);
            Assert.Equal(171.0, b["TOTAL"]);
            Fis(true, 10, 19, out b, out d);
            Assert.Equal(171.0, b["TOTAL"]);
        }

        [Fact]
        public void ParametreliEklemeGuncellemeSorgu()
        {
            ArrayList p = new ArrayList();
            lib.CeAddParams(p, "COMPANYID", 1);
            lib.CeAddParams(p, "ACTID", 3);
            lib.CeAddParams(p, "ACTNAME", "O'Neil Ş");
            lib.CeAddParams(p, "STATUS", 5);
            lib.CeAddParams(p, "STATUS", 2);
            Assert.Equal(4, p.Count);
            lib.CeInsertTable("ACT", p);
            p.Clear();
            lib.CeAddParams(p, "EDITDATE", new DateTime(2026, 3, 4, 10, 0, 0));
            lib.CeUpdateTable("ACT", p, lib.CompanyWhere() + " AND ACTID = 3");
            p.Clear();
            lib.CeAddParams(p, "ACTNAME", "O'Neil Ş");
            DataTable dt = lib.CeGetDataTableForParams("SELECT STATUS, EDITDATE FROM ACT WHERE ACTNAME = @ACTNAME", p);
            Assert.Equal(2, lib.FieldToInt(dt.Rows[0]["STATUS"]));
            Assert.Equal(new DateTime(2026, 3, 4, 10, 0, 0), lib.FieldToDateTime(dt.Rows[0]["EDITDATE"]));
            Assert.Contains("no such table", lib.CeRunCommand("UPDATE YOKTABLO SET A = 1"));
            Assert.ThrowsAny<Exception>(() => lib.CeInsertTable("YOKTABLO", p));
            // Server lists: a parameter of the same name only takes the new value.
            ArrayList sp = new ArrayList();
            lib.AddParams_(sp, "STATUS", 5);
            lib.AddParams_(sp, "STATUS", 2);
            Assert.Single(sp);
            Assert.Equal(2, ((SqlParameter)sp[0]).Value);
        }

        [Fact]
        public void YerelIslemlerTekTransaction()
        {
            lib.CeBeginTransaction();
            lib.CeBeginTransaction();
            Sql("INSERT INTO NOTES (COMPANYID, NOTESID) VALUES (1, -1)");
            lib.CeCommitTransaction();
            lib.CeCommitTransaction();
            lib.CeBeginTransaction();
            Sql("INSERT INTO NOTES (COMPANYID, NOTESID) VALUES (1, -2)");
            lib.CeRollBackTransaction();
            Assert.Equal(1, lib.CeGetDataTable("SELECT * FROM NOTES").Rows.Count);
        }

        [Fact]
        public void DonemVeSirketSuzgeci()
        {
            Sql("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TOTAL) VALUES (1, 2, 1, 10)",
                "INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TOTAL) VALUES (1, 3, 2, 20)",
                "INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TOTAL) VALUES (-1, 2, 3, 40)");
            Assert.Equal(10, lib.FieldToFloat(lib.CeGetDataTable("SELECT SUM(TOTAL) FROM INVOICE WHERE" + lib.CompPeriodWhere()).Rows[0][0]));
            Assert.Equal(30, lib.FieldToFloat(lib.CeGetDataTable("SELECT SUM(TOTAL) FROM INVOICE WHERE 1 = 1 AND" + lib.CompanyWhere()).Rows[0][0]));
        }

        [Fact]
        public void DovizKuru()
        {
            Sql("INSERT INTO UPSYSPARAM (COMPANYID, CPERIODID, UPSYSPARAMID, PARAMVALUE) VALUES (1, 2, 71, '9502')");
            foreach (var k in new[] { new { t = new DateTime(2026, 1, 1), a = 30.0, s = 31.0 }, new { t = new DateTime(2026, 2, 1), a = 32.0, s = 33.0 } })
            {
                ArrayList p = new ArrayList();
                lib.CeAddParams(p, "CURRCODE", "USD");
                lib.CeAddParams(p, "CURRDATE", k.t);
                lib.CeAddParams(p, "CURRBUY", k.a);
                lib.CeAddParams(p, "CURRSELL", k.s);
                lib.CeInsertTable("GLBCURRTRANS", p);
            }
            Assert.Equal(31, lib.DovizKur(new DateTime(2026, 1, 15), "USD"));
            Assert.Equal(1, lib.DovizKur(new DateTime(2025, 1, 15), "USD"));
        }

        [Fact]
        public void GunlugeYazilir()
        {
            lib.WriteLog("deneme kaydı", new InvalidOperationException("iç hata"));
            string log = File.ReadAllText(Path.Combine(dir, "LogFiles", "LogFile.txt"));
            Assert.Contains("deneme kaydı", log);
            Assert.Contains("iç hata", log);
        }

        [Fact]
        public void SunucuYokkenTemizceDuser()
        {
            Assert.False(lib.Connectdb());
            Assert.False(lib.Online);
            Assert.False(lib.ServerConnect);
        }

        [Fact]
        public void TSqlKaliplariSQLitedaCalisir()
        {
            Sql("INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNAME) VALUES (1, 1, 'ÇAY')",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNAME) VALUES (1, 2, 'SU')",
                "INSERT INTO INVOICE (COMPANYID, RECEIPTID, RECEIPTNO, TRANSDATE) VALUES (1, 1, 'A0099', '2026-06-01 10:00:00')");
            Assert.Single(lib.CeGetDataTable("SELECT TOP (1) STOCKNAME FROM STOCK WITH (NOLOCK) WHERE STOCKNAME LIKE N'%A%' ORDER BY STOCKID").Rows);
            Assert.Equal("SU", lib.CeGetDataTable("SELECT TOP 1 STOCKNAME FROM STOCK (NOLOCK) ORDER BY STOCKID DESC").Rows[0][0]);
            Assert.Single(lib.CeGetDataTable("SELECT RECEIPTID FROM INVOICE WHERE TRANSDATE < GETDATE() AND TRANSDATE BETWEEN " +
                "CONVERT(DATETIME, '01.06.2026', 104) AND CONVERT(DATETIME, '01.06.2026 23:59', 104) AND ISNULL(RECEIPTNO, '') <> ''").Rows);
            Assert.Equal("A0100", lib.GetTableMaxNo("INVOICE", "RECEIPTNO", ""));
            Assert.Equal("", lib.CeRunCommand("DELETE STOCK WHERE STOCKID = 2"));
            Assert.Single(lib.CeGetDataTable("SELECT * FROM STOCK").Rows);
        }

        [Fact]
        public void SayiTarihVeYuvarlamaKurallari()
        {
            Assert.Equal(12.5, lib.StrToFloat("12,5"));
            Assert.Equal(1234.56, lib.StrToFloat("1.234,56"));
            Assert.Equal(1234.56, lib.StrToFloat("1,234.56"));
            Assert.Equal(0, lib.StrToFloat(""));
            Assert.Equal(0, lib.StrToFloat("abc"));
            Assert.Equal(7.25, lib.StrToFloatWithDesSep("7.25"));
            Assert.Equal(0, lib.FieldToFloat(DBNull.Value));
            Assert.Equal(0, lib.FieldToInt(DBNull.Value));
            Assert.Equal(0, lib.StrToInt(""));
            Assert.Equal(12, lib.StrToInt("12"));
            Assert.True(lib.FieldToBoolean("True"));
            Assert.False(lib.FieldToBoolean(DBNull.Value));
            Assert.Equal(1900, lib.StrToDateTime("").Year);
            Assert.Equal(2.68, lib.MyRound(2.675));
            Assert.Equal(-2.68, lib.MyRound(-2.675));
            Assert.Equal(1.235, lib.RoundTo(1.2345, 3));
        }
    }
}
