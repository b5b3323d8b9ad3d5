using System;
using System.Globalization;
using Xunit;
using YazarKasaDll;
using static YazarKasaDll.YazarKasa;

/// <summary>Jobs on the Olivetti Mx975 driver; each test gets a register of its own through YazarKasaSeriPortKullan.</summary>
public class Mx975Tests
{
    static YazarKasa Connect()
    {
        var yk = new YazarKasa();
        yk.SetKasa(YazarKasaModel.OlivettiMx975);
        yk.YazarKasaSeriPortKullan(YazarKasaModel.OlivettiMx975, "COM1", "SICIL", "9600", "127.0.0.1", 9100);
        Assert.Equal(HataKod.Calisiyor, yk.YazarKasaBaglan("127.0.0.1", 9100, "SICIL", ""));
        return yk;
    }

    static string Sell(YazarKasa yk, decimal price, decimal quantity = 1)
    {
        return yk.YazarKasaSatis(new YazarKasaSatisParam { UrunAdi = "SU", Departman = 1, Fiyat = price, Miktar = quantity });
    }

    static string EcrMode(YazarKasa yk)
    {
        var req = new PCPOSOKC.Members();
        var rsp = new PCPOSOKC.Members();
        yk.OlivettiMx975.EI.SendCmd2ECR(PCPOSOKC.Tags.T_ECR_STATUS, req, ref rsp);
        return rsp.EcrMode;
    }

    [Fact]
    public void Connect_NeedsTheLinkSettings_AndANewModelClosesTheOldLink()
    {
        var yk = new YazarKasa();
        yk.SetKasa(YazarKasaModel.OlivettiMx975);
        Assert.Equal(HataKod.GenelHata, yk.YazarKasaBaglan("127.0.0.1", 9100, "SICIL", ""));
        Assert.Throws<Exception>(() => yk.YazarKasaSeriPortKullan(YazarKasaModel.OlivettiMx975, "COM1", "SICIL", "9600", "", 0));
        yk = Connect();
        var old = yk.OlivettiMx975.EI;
        yk.SetKasa(YazarKasaModel.OlivettiMx975);
        var rsp = new PCPOSOKC.Members();
        Assert.NotEqual(0, old.SendCmd2ECR(PCPOSOKC.Tags.T_PING, new PCPOSOKC.Members(), ref rsp));
    }

    [Fact]
    public void AdminAndSalesMode_AreSetOnTheRegister()
    {
        var yk = Connect();
        yk.YazarKasaKasaAdminModaAl();
        Assert.Equal("03", EcrMode(yk));
        yk.YazarKasaSatisModunaAl();
        Assert.Equal("02", EcrMode(yk));
        Assert.Equal(0, yk.YazarKasaKasiyerGiris(0, ""));
    }

    [Fact]
    public void Receipt_WithEndDiscount_CashPayment_IsFoundAsPrinted()
    {
        var yk = Connect();
        string[] no = yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()).Split('|');
        Assert.Equal(new[] { "0001", "000001" }, no);
        Assert.Equal("0", Sell(yk, 12.50m, 2));
        Assert.Equal("0", yk.YazarKasaFisSonuIndirimiYap(5));
        Assert.Equal("20|0", yk.YazarKasaAraToplam());
        Assert.Equal("0", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Nakit, Tutar = 20 }));
        Assert.Equal("0", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam { FisSonuMesaji = "TEŞEKKÜRLER\r\nYİNE BEKLERİZ" }));
        Assert.True(yk.YazarKasaBelgeIste("1", "1"));
        Assert.False(yk.YazarKasaBelgeIste("1", "2"));
    }

    [Fact]
    public void Close_FailsWhileUnpaid_AndVoidEndsTheDocument()
    {
        var yk = Connect();
        string[] no = yk.YazarKasaBelgeBaslat(BelgeTipi.Irsaliye, new BelgeBaslatInfo()).Split('|');
        Sell(yk, 10);
        Assert.Equal("-1", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
        Assert.Equal(no[1], yk.YazarKasaBelgeIptal());
        Assert.Equal("0", yk.YazarKasaBelgeIptal());
    }

    [Fact]
    public void CardPayment_KeepsTheBankAnswer_AndARefundSendsItBack()
    {
        var yk = Connect();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        Sell(yk, 25);
        Assert.Equal("0", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Kredi, Tutar = 25, KrediKartiNo = 1, ZNo = "1", FisNo = "1" }));
        var bank = Newtonsoft.Json.JsonConvert.DeserializeObject<BankPayReturn>(BankPayReturnJson);
        Assert.Equal("000000002500", bank.AMOUNT);
        Assert.Equal("1", bank.RECEIPTNO);
        Assert.Equal("0", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));

        yk.YazarKasaBelgeBaslat(BelgeTipi.GPS, new BelgeBaslatInfo());
        Sell(yk, 25);
        // The refund sends the saved sale's 25, whatever total is passed; the slip closes only when paid.
        Assert.Equal("0", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Kredi, Tutar = 20, KrediKartiNo = 1, IadeMi = true }));
        Assert.Equal("0", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
    }

    [Fact]
    public void CashWithVoucher_AndMealVoucher_PayTheReceipt()
    {
        var yk = Connect();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        Sell(yk, 30);
        Assert.Equal("0", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Nakit, Tutar = 20, Cek = 5 }));
        Assert.Equal("10|0", yk.YazarKasaAraToplam());
        Assert.Equal("0", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.YemekCeki, Cek = 10 }));
        Assert.Equal("0", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
    }

    [Fact]
    public void JsonBatch_IsSentAtFortyItemsAndOnRequest()
    {
        var yk = Connect();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo { JsonPrint = true });
        for (int i = 0; i < 41; i++)
            Assert.Equal("0", Sell(yk, 1));
        Assert.Equal("0", yk.YazarKasaJsonItemYazdir());
        Assert.Equal("41|0", yk.YazarKasaAraToplam());
    }

    [Fact]
    public void ZReport_SucceedsWithTheNoSalesWarning_AndFailsWithADocumentOpen()
    {
        var yk = Connect();
        Assert.Equal(0, yk.YazarKasaXPrintEJReport("AHMET"));
        Assert.Equal(0, yk.YazarKasaZPrintEJReport("AHMET"));
        Assert.Equal("0002|000001", yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()));
        Assert.Equal(-1, yk.YazarKasaZPrintEJReport("AHMET"));
    }

    [Fact]
    public void Reports_ByDatesAndEjCopyByDateTime()
    {
        var yk = Connect();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        Sell(yk, 5);
        yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Nakit, Tutar = 5 });
        yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam());
        string from = DateTime.Now.AddMinutes(-1).ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);
        Assert.Equal("0", yk.YazarKasaBelgeKopyaYazdirTarihSaat(from));
        Assert.Equal("-1", yk.YazarKasaBelgeKopyaYazdirTarihSaat(DateTime.Now.AddDays(1).ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture)));
        Assert.Equal("0", yk.YazarKasaBelgeKopyaYazdirZNoFisNo(1, 1));
        Assert.Equal("0", yk.YazarKasaMaliTarihAralikli("01.01.2026", "31.12.2026"));
    }

    [Fact]
    public void CashInAndOut_AreDocumentsOfTheirOwn()
    {
        var yk = Connect();
        Assert.Equal(0, yk.YazarKasaParaAldi(100));
        Assert.Equal(0, yk.YazarKasaParaVerdi(30));
        Assert.Equal("0001|000003", yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()));
        Assert.Equal(-1, yk.YazarKasaParaAldi(100));
    }
}
