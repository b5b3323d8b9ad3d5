using System;
using Hugin.POS.CompactPrinter.FP300;
using Xunit;
using YazarKasaDll;
using static YazarKasaDll.YazarKasa;

/// <summary>Jobs on the Hugin FP300 driver; its connection and printer are static, so one register serves all tests.</summary>
public class HuginTests
{
    static YazarKasa Connect()
    {
        var yk = new YazarKasa();
        yk.SetKasa(YazarKasaModel.HuginFt202);
        Assert.Equal(HataKod.Calisiyor, yk.YazarKasaBaglan("127.0.0.1", 4444, "FP12345678", ""));
        return yk;
    }

    static string Sell(YazarKasa yk, decimal price, decimal quantity = 1, double rate = 0)
    {
        return yk.YazarKasaSatis(new YazarKasaSatisParam { UrunAdi = "SİMİT", Departman = 1, Fiyat = price, Miktar = quantity, discountRate = rate });
    }

    [Theory]
    [InlineData("FP12345678", true)]
    [InlineData("FP0", false)]
    [InlineData("FP123456789", false)]
    [InlineData("FPABC", false)]
    [InlineData("F", false)]
    public void SetFiscalId_TakesTwoLettersAndANumberFrom1To99999999(string id, bool valid)
    {
        var ex = Record.Exception(() => HuginKasa.SetFiscalId(id));
        Assert.Equal(valid, ex == null);
        HuginKasa.SetFiscalId("FP12345678");
    }

    [Fact]
    public void Connect_OpensTheLink_AndDisconnectClosesIt()
    {
        var yk = Connect();
        Assert.True(yk.ConnectionIsOpen());
        Assert.Equal(0, yk.YazarKasaBaglantiKapat());
        Assert.Null(yk.HuginKasa.Connection);
        Assert.Equal(HataKod.Calisiyor, yk.YazarKasaBaglan("127.0.0.1", 4444, "FP12345678", ""));
        Assert.True(yk.ConnectionIsOpen());
    }

    [Fact]
    public void NoPaper_IsSeenByThePaperCheck_AndGivesMinus10()
    {
        var yk = Connect();
        var printer = (CompactPrinter)yk.HuginKasa.Printer;
        Assert.True(yk.YazarKasaKagitKontrol());
        printer.PaperOut = true;
        try
        {
            Assert.False(yk.YazarKasaKagitKontrol());
            Assert.Equal("-10", yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()));
        }
        finally { printer.PaperOut = false; }
    }

    [Theory]
    [InlineData(BelgeTipi.Fis)]
    [InlineData(BelgeTipi.Fatura)]
    [InlineData(BelgeTipi.eFatura)]
    [InlineData(BelgeTipi.eArsiv)]
    [InlineData(BelgeTipi.GPS)]
    [InlineData(BelgeTipi.YemeKCeki)]
    public void StartDocument_AnswersZAndReceiptNumber(BelgeTipi type)
    {
        var yk = Connect();
        string res = yk.YazarKasaBelgeBaslat(type, new BelgeBaslatInfo { tckno = "11111111111", invoiceno = "A000001", issueDate = DateTime.Today });
        Assert.Matches(@"^\d+\|\d+\|0$", res);
        Assert.Equal(res.Split('|')[0], yk.YazarKasaBelgeIptal());
    }

    [Fact]
    public void StartDocument_VoidsOneLeftUnpaid_AndClosesOneLeftPaid()
    {
        var yk = Connect();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        Sell(yk, 5);
        Assert.Equal("-1", yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()));
        string[] paid = yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()).Split('|');
        Sell(yk, 5);
        yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Nakit, Tutar = 5 });
        string[] next = yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()).Split('|');
        Assert.Equal(int.Parse(paid[1]) + 1, int.Parse(next[1]));
        yk.YazarKasaBelgeIptal();
    }

    [Fact]
    public void Sale_WithLineDiscount_ShowsInTheSubtotal()
    {
        var yk = Connect();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        Assert.Equal("0.00", Sell(yk, 12.50m, 2, 10));
        Assert.Equal("22.50|0.00", yk.YazarKasaAraToplam());
        Assert.Equal("0.00", yk.YazarKasaFisSonuIndirimiYap(2.50m));
        Assert.Equal("20.00|0.00", yk.YazarKasaAraToplam());
        yk.YazarKasaBelgeIptal();
    }

    [Fact]
    public void JsonBatch_IsBufferedAndPrintedInOneGo()
    {
        var yk = Connect();
        Assert.Equal("0|0", yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo { JsonPrint = true }));
        Assert.Equal("0", Sell(yk, 12.50m));
        Assert.Equal("0", Sell(yk, 10, 2, 10));
        Assert.Equal("-1", yk.YazarKasaAraToplam());
        Assert.NotEqual("-1", yk.YazarKasaJsonItemYazdir());
        Assert.Equal("30.50|0.00", yk.YazarKasaAraToplam());
        yk.YazarKasaBelgeIptal();
    }

    [Fact]
    public void CashAndChequePayment_ThenClose_IsFoundAsPrinted()
    {
        var yk = Connect();
        string[] no = yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()).Split('|');
        Sell(yk, 30);
        Assert.Equal("-1", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
        Assert.Equal("", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Nakit, Tutar = 20, Cek = 10 }));
        Assert.Equal("0.00|30.00", yk.YazarKasaAraToplam());
        Assert.Equal(0, yk.YazarKasaAciklamaYaz("KAMPANYA"));
        Assert.Equal(0, yk.YazarKasaBarkodYaz("8690000000001"));
        Assert.Equal(no[0], yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam { FisSonuMesaji = "TEŞEKKÜRLER\nYİNE BEKLERİZ" }));
        Assert.Equal(no[0] + "|" + no[1], yk.YazarKasaSonBelgeNoIste());
        Assert.True(yk.YazarKasaBelgeIste(no[0], no[1]));
        Assert.False(yk.YazarKasaBelgeIste(no[0], (int.Parse(no[1]) + 1).ToString()));
    }

    [Fact]
    public void CardPayment_GoesThroughEftAuthorisation()
    {
        var yk = Connect();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        Sell(yk, 40);
        Assert.Equal("1", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Kredi, Tutar = 40, KrediKartiNo = 1 }));
        Assert.NotEqual("-1", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
    }

    [Fact]
    public void CashInAndOut_AreRefusedWhileAReceiptIsOpen()
    {
        var yk = Connect();
        Assert.Equal(0, yk.YazarKasaParaAldi(50));
        Assert.Equal(0, yk.YazarKasaParaVerdi(20));
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        Assert.Equal(-1, yk.YazarKasaParaAldi(10));
        Assert.Equal(-1, yk.YazarKasaParaVerdi(10));
        yk.YazarKasaBelgeIptal();
    }

    [Fact]
    public void ZReport_IsRefusedWhileAReceiptIsOpen()
    {
        var yk = Connect();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        Assert.Equal(-1, yk.YazarKasaZPrintEJReport(""));
        yk.YazarKasaBelgeIptal();
        Assert.Equal(0, yk.YazarKasaZPrintEJReport(""));
    }

    [Fact]
    public void AbortAndDrawer_AnswerZero()
    {
        var yk = Connect();
        Assert.Equal(0, yk.YazarKasaIslemDurdur());
        Assert.Equal("0", yk.YazarKasaCekmeceAc());
    }
}
