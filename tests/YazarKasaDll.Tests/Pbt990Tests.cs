using System;
using Xunit;
using YazarKasaDll;
using static YazarKasaDll.YazarKasa;

/// <summary>Jobs on the Olivetti PBT990 driver; the front-office stand-in keeps one register for all tests.</summary>
public class Pbt990Tests
{
    static YazarKasa Connect()
    {
        var yk = new YazarKasa();
        yk.SetKasa(YazarKasaModel.OlivettiPBT990);
        Assert.Equal(HataKod.Calisiyor, yk.YazarKasaBaglan("", 0, "SICIL", ""));
        return yk;
    }

    static string Start(YazarKasa yk) { return yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()); }

    static string Sell(YazarKasa yk, decimal price, decimal quantity = 1)
    {
        return yk.YazarKasaSatis(new YazarKasaSatisParam { UrunAdi = "ÇAY", Departman = 1, PluNo = 1, Fiyat = price, Miktar = quantity });
    }

    /// <summary>Sells one item, pays it in cash, closes it; returns "Z |No" of the receipt.</summary>
    static string Receipt(YazarKasa yk)
    {
        Assert.NotEqual("-1", Start(yk));
        Assert.Equal("0", Sell(yk, 10));
        Assert.Equal("0", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Nakit, Tutar = 10 }));
        Assert.Equal("0", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam { FisSonuMesaji = "TEŞEKKÜRLER" }));
        return yk.YazarKasaSonBelgeNoIste();
    }

    [Fact]
    public void Connect_CancelsAReceiptLeftOpen()
    {
        Assert.NotEqual("-1", Start(Connect()));
        var yk = Connect();
        Assert.NotEqual("-1", Start(yk));
        yk.YazarKasaBelgeIptal();
    }

    [Fact]
    public void Receipt_NumberIsParsedFromTheRegister_CountsUp_AndIsReportedLast()
    {
        var yk = Connect();
        Assert.Equal(0, yk.YazarKasaKasiyerGiris(1, "0000"));
        string first = Start(yk);
        Assert.Matches(@"^00000\|\d{5}$", first);
        Assert.Equal("0", Sell(yk, 12.50m, 2));
        Assert.Equal("0", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Nakit, Tutar = 25 }));
        Assert.Equal("0", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam { FisSonuMesaji = "TEŞEKKÜRLER\r\nYİNE BEKLERİZ" }));
        int no = int.Parse(first.Split('|')[1]);
        Assert.EndsWith(" |" + no.ToString("00000"), yk.YazarKasaSonBelgeNoIste());
        Assert.Equal("00000|" + (no + 1).ToString("00000"), Start(yk));
        yk.YazarKasaBelgeIptal();
    }

    [Fact]
    public void Close_PaysWhatIsStillOpenInCash()
    {
        var yk = Connect();
        Start(yk);
        Assert.Equal("0", Sell(yk, 7.25m));
        Assert.Equal("0", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
        Assert.Empty(PBTFrontOfficeProject.FPUFuctions.Instance.CheckOpenOperations());
    }

    [Fact]
    public void Void_ReturnsTheReceiptNumber_AndFailsWithNothingOpen()
    {
        var yk = Connect();
        string no = Start(yk);
        Assert.Equal("0", Sell(yk, 5));
        Assert.Equal(no, yk.YazarKasaBelgeIptal());
        Assert.Equal("-1", yk.YazarKasaBelgeIptal());
    }

    [Fact]
    public void CashInAndOut_AreRefusedWhileAReceiptIsOpen_AndTheLastMessageSaysWhy()
    {
        var yk = Connect();
        Assert.Equal(0, yk.YazarKasaParaAldi(100));
        Assert.Equal(0, yk.YazarKasaParaVerdi(40));
        Start(yk);
        Assert.Equal(-1, yk.YazarKasaParaAldi(100));
        Assert.Contains("RECEIPT OPEN", yk.YazarKasaGetSonMesaj());
        yk.YazarKasaBelgeIptal();
    }

    [Fact]
    public void XReport_ThenZReport_CountsZUpAndStartsReceiptsAgain()
    {
        var yk = Connect();
        string before = Receipt(yk);
        Assert.Equal(0, yk.YazarKasaXPrintEJReport(""));
        Assert.Equal(0, yk.YazarKasaZPrintEJReport(""));
        Assert.Equal("00000|00001", Start(yk));
        yk.YazarKasaBelgeIptal();
        string after = Receipt(yk);
        Assert.Equal(int.Parse(before.Split('|')[0]) + 1, int.Parse(after.Split('|')[0]));
    }

    [Fact]
    public void FiscalMemoryReportByDates_AfterAZReport()
    {
        var yk = Connect();
        Assert.Equal(0, yk.YazarKasaZPrintEJReport(""));
        Assert.Equal("0", yk.YazarKasaMaliTarihAralikli("01.01.2026", "31.12.2026"));
    }

    [Fact]
    public void EjCopies_FindClosedReceiptsOnly()
    {
        var yk = Connect();
        string[] last = Receipt(yk).Split('|');
        int z = int.Parse(last[0]), no = int.Parse(last[1]);
        Assert.Equal("0", yk.YazarKasaBelgeKopyaYazdirZNoFisNo(z, no));
        Assert.Equal("-1", yk.YazarKasaBelgeKopyaYazdirZNoFisNo(z, 99999));
        Assert.Equal("0", yk.YazarKasaBelgeKopyaYazdirTarihFisno(DateTime.Today.ToString("yyyy-MM-dd"), no));
        Assert.Equal("-1", yk.YazarKasaBelgeKopyaYazdirTarihFisno(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), no));
    }

    [Fact]
    public void ExpenseSlip_IsItsOwnDocument()
    {
        var yk = Connect();
        var slip = new YazarKasaTahsilatParam { Tutar = 50, KDVToplam = 9, NakitTahsilat = 50 };
        Assert.Equal("0", yk.YazarKasaGiderPusulasi(slip));
        Start(yk);
        Assert.Equal("-1", yk.YazarKasaGiderPusulasi(slip));
        yk.YazarKasaBelgeIptal();
    }

    [Fact]
    public void FrontOfficeAppAndCustomerDisplay_Run()
    {
        var yk = Connect();
        yk.AppStart();
        yk.YazarKasaEkranaBilgiYaz("ÇAY", "12,50");
        Assert.Equal("0", yk.YazarKasaCekmeceAc());
    }
}
