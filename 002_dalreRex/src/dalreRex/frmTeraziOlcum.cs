using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Weight from the serial scale. The port ("COM3,9600,N,8,1"), the place of the weight in a
    /// scale line ("start,length") and the divisor are the printerSettings.json values that the
    /// main window loads into SrvLib (PortBilgiText, BilgiBasBitText, MiktarBolen). Each line the
    /// scale sends is turned into kilograms (minus the tare DaraKg) and shown in edtAgirlik; the
    /// caller reads edtAgirlik after OK, or straight away when the screen is not shown.
    /// </summary>
    public partial class frmTeraziOlcum : Form
    {
        public trexLib SrvLib;
        /// <summary>
        /// Receipt total before this item; the screen shows it with the item's amount added.
        /// </summary>
        public double ToplamSatis = 0;
        public double DaraKg = 0;
        private int BasIndex = 0;
        private int Uzunluk = 0;
        private double Bolen;
        // Text received from the scale that does not end a line yet.
        private string Tampon = "";
        private double HamAgirlik = 0;

        public frmTeraziOlcum()
        {
            InitializeComponent();
        }

        public void frmTeraziOlcum_Load(object sender, EventArgs e)
        {
            btnDara.Visible = SrvLib.TeraziDaraliKullan;
            string[] BasBit = SrvLib.BilgiBasBitText.Split(',');
            BasIndex = BasBit.Length > 1 ? SrvLib.StrToInt(BasBit[0]) : 0;
            Uzunluk = BasBit.Length > 1 ? SrvLib.StrToInt(BasBit[1]) : 0;
            Bolen = SrvLib.MiktarBolen;
            if (!spTerazi.IsOpen)
            {
                try
                {
                    // Port, baud, parity, data bits, stop bits; parity other than N or E and stop
                    // bits other than 1 keep the port's defaults.
                    string[] TeraziPort = SrvLib.PortBilgiText.Split(',');
                    if (TeraziPort.Length >= 5)
                    {
                        spTerazi.PortName = TeraziPort[0];
                        spTerazi.BaudRate = SrvLib.StrToInt(TeraziPort[1]);
                        if (TeraziPort[2] == "N") spTerazi.Parity = Parity.None;
                        else if (TeraziPort[2] == "E") spTerazi.Parity = Parity.Even;
                        spTerazi.DataBits = SrvLib.StrToInt(TeraziPort[3]);
                        if (TeraziPort[4] == "1") spTerazi.StopBits = StopBits.One;
                        SrvLib.PortAc(spTerazi);
                    }
                    else
                        SrvLib.WriteLog("frmTeraziOlcum: printerSettings.json edtTeraziPortu eksik", null);
                }
                catch (Exception ex)
                {
                    SrvLib.WriteLog("frmTeraziOlcum " + ex.Message, ex);
                }
            }
            tmrverial.Enabled = true;
        }

        /// <summary>
        /// Weight in kg of one scale line: the characters from start, length long (the whole line
        /// when no start/length is set), without the non-numeric ones, divided by the divisor.
        /// Returns -1 for a line that holds no weight at that place.
        /// </summary>
        public double AgirlikHesapla(string Satir)
        {
            if (Satir == null) return -1;
            string Deger = Satir;
            if (Uzunluk > 0)
            {
                if (Satir.Length < BasIndex + Uzunluk) return -1;
                Deger = Satir.Substring(BasIndex, Uzunluk);
            }
            string Sayi = "";
            foreach (char c in Deger)
                if (char.IsDigit(c) || c == '.' || c == ',' || c == '-') Sayi += c;
            double Agirlik;
            if (!double.TryParse(Sayi.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out Agirlik))
                return -1;
            return Agirlik / Bolen;
        }

        /// <summary>
        /// Reads what the scale sent since the last tick and shows the weight of the newest whole
        /// line that holds one; the amount and the receipt total follow the weight.
        /// </summary>
        private void tmrverial_Tick(object sender, EventArgs e)
        {
            if (spTerazi.IsOpen)
            {
                try
                {
                    // Scale model 1 answers only when asked ("W" + CRLF).
                    if (SrvLib.TeraziModel == "1")
                    {
                        byte[] zytWriteBuffer = { 87, 13, 10 };
                        spTerazi.Write(zytWriteBuffer, 0, zytWriteBuffer.Length);
                    }
                    Tampon += spTerazi.ReadExisting();
                    int Son = Tampon.LastIndexOf('\n');
                    if (Son >= 0)
                    {
                        string[] Satirlar = Tampon.Substring(0, Son).Split('\n');
                        Tampon = Tampon.Substring(Son + 1);
                        for (int i = Satirlar.Length - 1; i >= 0; i--)
                        {
                            double Agirlik = AgirlikHesapla(Satirlar[i].TrimEnd('\r'));
                            if (Agirlik < 0) continue;
                            HamAgirlik = Agirlik;
                            edtAgirlik.Text = string.Format("{0:0.000}", Math.Max(0, Agirlik - DaraKg));
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SrvLib.WriteLog("frmTeraziOlcum " + ex.Message, ex);
                }
            }
            double Tutar = SrvLib.StrToFloatWithDesSep(edtAgirlik.Text) * SrvLib.StrToFloatWithDesSep(edtFiyat.Text);
            lblTutar.Text = string.Format("{0:0.00}", Tutar);
            lblToplam.Text = string.Format("{0:0.00}", ToplamSatis + Tutar);
        }

        private void btnDara_Click(object sender, EventArgs e)
        {
            DaraKg = HamAgirlik;
            edtAgirlik.Text = "0.000";
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            tmrverial_Tick(sender, e);
            if (SrvLib.StrToFloatWithDesSep(edtAgirlik.Text) <= 0) return;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
