using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Parameters for an EJ receipt copy from the register: Z number + receipt number (+ EKU
    /// number), or, with the Z number left empty, the receipt's date and time.
    /// </summary>
    public partial class frmyKasaRapor : Form
    {
        public trexLib SrvLib;
        public string Zno = "";
        public string Fisno = "";
        public string EkuNo = "";
        public string FisDateTime = "";

        public frmyKasaRapor()
        {
            InitializeComponent();
        }

        private void frmyKasaRapor_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            Zno = edtZno.Text.Trim();
            Fisno = edtfisno.Text.Trim();
            EkuNo = edtEkuNo.Text.Trim();
            // The register drivers read the date back with Convert.ToDateTime, so the current
            // culture's format is used.
            FisDateTime = dtpTarih.Value.Date.Add(dtpSaat.Value.TimeOfDay).ToString();
            if (Zno != "" && (SrvLib.StrToInt(Zno) <= 0 || SrvLib.StrToInt(Fisno) <= 0))
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_gereklialanlar);
                return;
            }
            if (EkuNo == "") EkuNo = "1";
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
