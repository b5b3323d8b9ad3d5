/*
 * Splitter states: two resting states and two transitional states between them.
 */
namespace NJFLib.Controls
{
    public enum SplitterState
    {
        Collapsed,
        Expanding,
        Expanded,
        Collapsing
    }
}
