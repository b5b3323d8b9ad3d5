using System.Windows.Forms;

namespace TrxControls
{
    /// <summary>
    /// On-screen number keypad; _ActiveControl is the input box its keys type into.
    /// </summary>
    public class trxButtonSetNumber : UserControl
    {
        public Control _ActiveControl;
    }
}
