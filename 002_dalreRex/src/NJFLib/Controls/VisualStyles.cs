/*
 * Named visual styles available to controls in NJFLib.Controls.
 */
namespace NJFLib.Controls
{
    public enum VisualStyles
    {
        Mozilla,
        XP,
        Win9x,
        DoubleDots,
        Lines
    }
}
