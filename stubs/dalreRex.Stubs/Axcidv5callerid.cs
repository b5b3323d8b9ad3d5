// Stand-in for the CIDv5 caller-ID device's ActiveX control (AxImp wrapper Axcidv5callerid).
// No device is attached: while the control lives, its own timer reads CallerID.txt beside the exe
// twice a second, empties it and raises one event for each line, on the UI thread:
//   CALL <number> <line>       OnCallerID(number, line), e.g. CALL 05321112233 1
//   LEVEL <level1> <level2>    OnSignalA(level1, level2), e.g. LEVEL 40 75
// Other lines are skipped. Only the control, its two events and their argument types, as the
// main window uses them.
using System;
using System.ComponentModel;
using System.IO;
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

        readonly Timer okuyucu = new Timer { Interval = 500 };

        public AxCIDv5()
        {
            okuyucu.Tick += (s, e) => Oku();
            okuyucu.Start();
        }

        void Oku()
        {
            string dosya = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CallerID.txt");
            if (!File.Exists(dosya)) return;
            string metin;
            try
            {
                // Read and emptied under one lock, so a line written meanwhile waits for the next tick.
                using (var fs = new FileStream(dosya, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    metin = new StreamReader(fs).ReadToEnd();
                    fs.SetLength(0);
                }
            }
            catch (IOException) { return; }
            foreach (string satir in metin.Split('\n'))
            {
                string[] p = satir.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length < 2) continue;
                if (p[0].ToUpperInvariant() == "CALL")
                    OnCallerID?.Invoke(this, new ICIDv5Events_OnCallerIDEvent(p[1], p.Length > 2 ? p[2] : ""));
                else if (p[0].ToUpperInvariant() == "LEVEL" && p.Length > 2)
                    OnSignalA?.Invoke(this, new ICIDv5Events_OnSignalAEvent(p[1], p[2]));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                okuyucu.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
