// Stand-in for the CIDv5 caller-ID device's ActiveX control (AxImp wrapper Axcidv5callerid).
// No device is attached: the control never raises its events. Only the control, its two events
// and their argument types, as the main window uses them.
using System.ComponentModel;
using System.Windows.Forms;

namespace Axcidv5callerid
{
    public class ICIDv5Events_OnCallerIDEvent
    {
        public string phoneNumber;
        public string line;

        public ICIDv5Events_OnCallerIDEvent(string phoneNumber, string line)
        {
            this.phoneNumber = phoneNumber;
            this.line = line;
        }
    }

    public class ICIDv5Events_OnSignalAEvent
    {
        public string level1;
        public string level2;

        public ICIDv5Events_OnSignalAEvent(string level1, string level2)
        {
            this.level1 = level1;
            this.level2 = level2;
        }
    }

    public delegate void ICIDv5Events_OnCallerIDEventHandler(object sender, ICIDv5Events_OnCallerIDEvent e);

    public delegate void ICIDv5Events_OnSignalAEventHandler(object sender, ICIDv5Events_OnSignalAEvent e);

    public class AxCIDv5 : Control, ISupportInitialize
    {
        public event ICIDv5Events_OnCallerIDEventHandler OnCallerID;

        public event ICIDv5Events_OnSignalAEventHandler OnSignalA;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
