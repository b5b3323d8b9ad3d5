/*
 * Selects whether a mouse-move gesture acts as a move or a wheel.
 */
namespace Cybele.Thinfinity
{
    public enum MouseMoveGestureAction
    {
        MM_ACTION_MOVE,
        MM_ACTION_WHEEL
    }
}
