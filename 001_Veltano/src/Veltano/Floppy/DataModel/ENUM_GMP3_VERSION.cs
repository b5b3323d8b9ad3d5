/*
 * Version codes for GMP3: VERSION2 is 0x02 and VERSION3 is 0x03.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_GMP3_VERSION
    {
        VERSION2 = 0x02,
        VERSION3 = 0x03
    }
}
