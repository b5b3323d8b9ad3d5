/*
 * Horizontal text alignment choices: Left, Center or Right.
 */
namespace POS.Controls
{
    public enum TextAlign
    {
        Left,
        Center,
        Right
    }
}
