/*
 * Style choices for a card control: Normal, three colours and Dark.
 */
namespace POS.Controls
{
    public enum CardStyle
    {
        Normal,
        Green,
        Red,
        Blue,
        Dark
    }
}
