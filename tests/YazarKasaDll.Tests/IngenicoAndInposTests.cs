using System.Collections;
using Xunit;
using YazarKasaDll;
using static YazarKasaDll.YazarKasa;

/// <summary>Jobs on the Ingenico driver (its register is static) and the ones only INPOS handles.</summary>
public class IngenicoAndInposTests
{
    static YazarKasa Ingenico()
    {
        var yk = new YazarKasa();
        yk.SetKasa(YazarKasaModel.Ingenico);
        Assert.Equal(HataKod.Calisiyor, yk.YazarKasaBaglan("127.0.0.1", 0, "SICIL", ""));
        return yk;
    }

    static YazarKasa Inpos()
    {
        var yk = new YazarKasa();
        yk.SetKasa(YazarKasaModel.InterINPOS, "127.0.0.1");
        Assert.Equal(HataKod.Calisiyor, yk.YazarKasaBaglan("", 5000, "SICIL", "AHMET"));
        Assert.Equal(0, yk.YazarKasaKasiyerGiris(0, "", "AHMET"));
        return yk;
    }

    [Fact]
    public void Ingenico_Receipt_TotalsInKurus_CountsReceiptsUp()
    {
        var yk = Ingenico();
        string[] no = yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()).Split('|');
        Assert.Equal("2500", yk.YazarKasaSatis(new YazarKasaSatisParam { UrunAdi = "ÇAY", Departman = 1, Fiyat = 12.50m, Miktar = 2 }));
        Assert.Equal("", yk.YazarKasaFisSonuIndirimiYap(5));
        Assert.Equal("2000|0", yk.YazarKasaAraToplam());
        Assert.Equal("-1", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
        Assert.Equal("", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Nakit, Tutar = 20, FisSonuMesaji = "TEŞEKKÜRLER" }));
        Assert.Equal("", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
        Assert.Equal(no[0] + "|" + (int.Parse(no[1]) + 1), yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()));
        Assert.Equal("", yk.YazarKasaBelgeIptal());
    }

    [Fact]
    public void Ingenico_CardPayment_ThroughThePaymentApplication()
    {
        var yk = Ingenico();
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        yk.YazarKasaSatis(new YazarKasaSatisParam { UrunAdi = "ÇAY", Departman = 1, Fiyat = 15, Miktar = 1 });
        Assert.Equal("", yk.YazarKasaTahsilat(new YazarKasaTahsilatParam { OdemeTipi = OdemeTipi.Kredi, Tutar = 15 }));
        Assert.Equal("", yk.YazarKasaBelgeKapat(new YazarKasaBelgeKapatParam()));
    }

    [Fact]
    public void Ingenico_ZReportStartsReceiptsAgain_AndRemarkOrAbortAreNotTaken()
    {
        var yk = Ingenico();
        Assert.Equal(0, yk.YazarKasaXPrintEJReport(""));
        Assert.Equal(0, yk.YazarKasaZPrintEJReport(""));
        Assert.EndsWith("|1", yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo()));
        Assert.Equal("0", yk.YazarKasaCekmeceAc());
        Assert.Equal(-1, yk.YazarKasaAciklamaYaz("NOT"));
        Assert.Equal(-1, yk.YazarKasaIslemDurdur());
        Assert.Equal(0, yk.YazarKasaBaglantiKapat());
    }

    [Fact]
    public void Inpos_KeyLock()
    {
        var yk = Inpos();
        yk.BlockEcrKeys();
        Assert.True(yk.KeyBlockStatus());
        yk.UnblockEcrKeys();
        Assert.False(yk.KeyBlockStatus());
    }

    [Fact]
    public void Inpos_SaleStatus_CountsItemLines_AndAdvanceIsItsOwnDocument()
    {
        var yk = Inpos();
        Assert.Equal("1|1", yk.YazarKasaAvansTahsilat("1234567890", (int)OdemeTipi.Nakit, 100));
        yk.YazarKasaBelgeBaslat(BelgeTipi.Fis, new BelgeBaslatInfo());
        yk.YazarKasaSatis(new YazarKasaSatisParam { UrunAdi = "ÇAY", Fiyat = 5, Miktar = 1 });
        yk.YazarKasaSatis(new YazarKasaSatisParam { UrunAdi = "SİMİT", Fiyat = 7, Miktar = 1 });
        ArrayList status = yk.YazarKasaSatisDurum();
        Assert.Equal(2, status[4]);
        Assert.Equal("-1", yk.YazarKasaAvansTahsilat("1234567890", (int)OdemeTipi.Nakit, 100));
    }
}
