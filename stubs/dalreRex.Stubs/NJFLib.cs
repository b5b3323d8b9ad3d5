// Stand-in for the NJFLib CollapsibleSplitter control (its enums SplitterState and VisualStyles
// are in 002_dalreRex/src/NJFLib). Only what the main window uses: a Splitter that raises Click.
using System.Windows.Forms;

namespace NJFLib.Controls
{
    public class CollapsibleSplitter : Splitter
    {
    }
}
