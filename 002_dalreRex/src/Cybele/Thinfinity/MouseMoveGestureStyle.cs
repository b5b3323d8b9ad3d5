/*
 * Selects the relative or absolute style for mouse-move gestures.
 */
namespace Cybele.Thinfinity
{
    public enum MouseMoveGestureStyle
    {
        MM_STYLE_RELATIVE,
        MM_STYLE_ABSOLUTE
    }
}
