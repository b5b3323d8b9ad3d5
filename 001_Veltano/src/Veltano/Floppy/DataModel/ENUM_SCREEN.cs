/*
 * Screen selector with implicit values NONE=0 through GET=7, so inserting a name renumbers every
 * later one.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_SCREEN
    {
        NONE,
        SALES,
        Z,
        X,
        EJ,
        SERVICE,
        SET,
        GET
    }
}
