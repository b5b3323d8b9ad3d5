using Xunit;
using YazarKasaDll;
using static YazarKasaDll.YazarKasa;

/// <summary>The facade's own rules: model selection and the answers for a model without a driver.</summary>
public class FacadeTests
{
    [Fact]
    public void SetKasa_CreatesTheDriver_AndIgnoresAModelWithoutOne()
    {
        var yk = new YazarKasa();
        yk.SetKasa(YazarKasaModel.OlivettiPBT990);
        Assert.NotNull(yk.OlivettiPBT990);
        yk.SetKasa(YazarKasaModel.YK_GPS);
        Assert.Equal(YazarKasaModel.OlivettiPBT990, yk.YKModel);
    }

    [Fact]
    public void ModelWithoutDriver_GetsTheFallbackAnswers()
    {
        var yk = new YazarKasa { YKModel = YazarKasaModel.EFT_VFD };
        Assert.Equal(HataKod.GenelHata, yk.YazarKasaBaglan("127.0.0.1", 1, "SICIL", ""));
        Assert.False(yk.ConnectionIsOpen());
        Assert.Equal("-1", yk.YazarKasaBelgeBaslat(BelgeTipi.PerakendeSatis, new BelgeBaslatInfo()));
        Assert.True(yk.YazarKasaKagitKontrol());
        Assert.Null(yk.YazarKasaSatisDurum());
    }
}
