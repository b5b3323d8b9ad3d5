using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Register models a sale can be recorded on. Each member's number is set explicitly, so
        /// reordering or inserting members keeps every existing model's value unchanged.
        /// </summary>
        public enum YazarKasaModelEnum
        {
            /// <summary>
            /// Yok is 0, the default for any unset field of this enum, so a setting never assigned
            /// selects no register device.
            /// </summary>
            Yok = 0,
            HuginFt202 = 1,
            InterINPOS = 2,
            OlivettiPBT990 = 3,
            OlivettiMx975 = 4,
            Profilo = 5,
            IngenicoIDE280 = 6,
            // Other names the code uses for "no register"; all of them mean Yok.
            YKNone = Yok,
            YazarKasaYok = Yok,
            YOK = Yok,
            NoSelection = Yok,
            Ozellestirilmemis = Yok,
        }
    }
}
