/*
 * Lists the two browser orientation values, PORTRAIT and LANDSCAPE.
 */
namespace Cybele.Thinfinity
{
    public enum BrowserOrientation
    {
        PORTRAIT,
        LANDSCAPE
    }
}
