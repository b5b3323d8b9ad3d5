using POS.Controls;

namespace dalreRex.Controls
{
    /// <summary>
    /// The double-buffered TableLayoutPanel under the name the payment and register dialogs use.
    /// </summary>
    public class DobuleBufferTableTayoutPanel : TBLayoutDoubleBuffer
    {
    }
}
