using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalreRex.PaymentSystems.Pavo;
using Newtonsoft.Json;

namespace dalreRex
{
    /// <summary>
    /// Payment-system (Pavo device) operations outside a sale: cashier login and logout, the
    /// device report, and the result of the sale with a given transaction sequence (the main
    /// window hands its current sequence in). Each reply is shown as text.
    /// </summary>
    public partial class frmOdemSistemProcess : Form
    {
        public trexLib SrvLib;
        public int TransactionSequence = 0;

        public frmOdemSistemProcess()
        {
            InitializeComponent();
        }

        private void frmOdemSistemProcess_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            edtSira.Text = TransactionSequence.ToString();
        }

        private PavoProcess Pavo()
        {
            PavoProcess.baseUrl = SrvLib.OdealApiBaseUrl;
            TransactionSequence = SrvLib.StrToInt(edtSira.Text);
            return new PavoProcess();
        }

        private void Sonuc(Func<Task<object>> islem)
        {
            try
            {
                object cevap = Task.Run(islem).GetAwaiter().GetResult();
                txtSonuc.Text = cevap == null ? "" : JsonConvert.SerializeObject(cevap, Formatting.Indented);
            }
            catch (Exception ex)
            {
                txtSonuc.Text = ex.Message;
                SrvLib.WriteLog("frmOdemSistemProcess " + ex.Message, ex);
            }
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            PavoProcess p = Pavo();
            var model = new PavoLoginModel.Login
            {
                TransactionHandle = new PavoLoginModel.TransactionHandle { SerialNumber = SrvLib.OdealCihazSicil, TransactionDate = SrvLib.GetDateTime(), TransactionSequence = TransactionSequence, Fingerprint = "SysPos" },
                LoginInfo = new PavoLoginModel.LoginInfo { UserName = edtKullanici.Text, Password = edtSifre.Text, EnabledOTPVerification = false }
            };
            Sonuc(async () => await p.PavoLogin(model));
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            PavoProcess p = Pavo();
            var model = new PavoLogoutModel.Logout
            {
                TransactionHandle = new PavoLogoutModel.TransactionHandle { SerialNumber = SrvLib.OdealCihazSicil, TransactionDate = SrvLib.GetDateTime(), TransactionSequence = TransactionSequence, Fingerprint = "SysPos" }
            };
            Sonuc(async () => await p.PavoLogout(model));
        }

        private void btnRapor_Click(object sender, EventArgs e)
        {
            PavoProcess p = Pavo();
            var model = new PavoReportModel.Report
            {
                TransactionHandle = new PavoReportModel.TransactionHandle { SerialNumber = SrvLib.OdealCihazSicil, TransactionDate = SrvLib.GetDateTime(), TransactionSequence = TransactionSequence, Fingerprint = "SysPos" }
            };
            Sonuc(async () => await p.PavoReport(model));
        }

        private void btnSatisSonucu_Click(object sender, EventArgs e)
        {
            PavoProcess p = Pavo();
            var model = new PavoGetSaleResultModel.SaleResult
            {
                TransactionHandle = new PavoGetSaleResultModel.TransactionHandle { SerialNumber = SrvLib.OdealCihazSicil, TransactionDate = SrvLib.GetDateTime(), TransactionSequence = TransactionSequence, Fingerprint = "SysPos" }
            };
            Sonuc(async () => await p.PavoGetSaleResult(model));
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
