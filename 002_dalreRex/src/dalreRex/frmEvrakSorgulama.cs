using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Finds a saved sales document on the central server (INVOICE) by date range and receipt or
    /// document number. "Yazdır" returns it for a reprint, "Yazar Kasaya Yaz" for sending to the
    /// register (YazdirmaYK); a document that already has a register receipt number is not sent
    /// again. The chosen id comes back in Selectreceiptid.
    /// </summary>
    public partial class frmEvrakSorgulama : Form
    {
        public trexLib SrvLib;
        public int Selectreceiptid = 0;
        public bool YazdirmaYK = false;
        public DataTable dtEvrak;

        public frmEvrakSorgulama()
        {
            InitializeComponent();
        }

        private void frmEvrakSorgulama_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            dtpBaslangic.Value = DateTime.Today;
            dtpBitis.Value = DateTime.Today;
        }

        private void btnAra_Click(object sender, EventArgs e)
        {
            if (!SrvLib.Connectdb())
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_sunucubaglantisiyok);
                return;
            }
            try
            {
                ArrayList prms = new ArrayList();
                SrvLib.AddParams_(prms, "COMPANYID", SrvLib.Companyid);
                SrvLib.AddParams_(prms, "CPERIODID", SrvLib.Cperiodid);
                SrvLib.AddParams_(prms, "TARIH1", dtpBaslangic.Value.Date);
                SrvLib.AddParams_(prms, "TARIH2", dtpBitis.Value.Date.AddDays(1));
                string sql = "SELECT RECEIPTID, RECEIPTNO, DOCUMENTNO, TRANSDATE, TOTAL, BANKTOTAL, YKFISNO FROM INVOICE WITH(NOLOCK) " +
                             " WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND TRANSDATE >= @TARIH1 AND TRANSDATE < @TARIH2 AND STATUS = 2";
                if (edtBelgeNo.Text.Trim() != "")
                {
                    SrvLib.AddParams_(prms, "BELGENO", edtBelgeNo.Text.Trim());
                    sql += " AND (RECEIPTNO = @BELGENO OR DOCUMENTNO = @BELGENO)";
                }
                EvrakGoster(SrvLib.GetDataTableForParams_(sql + " ORDER BY TRANSDATE DESC", prms));
                if (dtEvrak.Rows.Count == 0)
                    SrvLib.MsgUyar(SrvLib.msg.msg_fisbulunamadi);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("frmEvrakSorgulama.btnAra_Click " + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
        }

        public void EvrakGoster(DataTable dt)
        {
            dtEvrak = dt;
            dgEvrak.AutoGenerateColumns = false;
            dgEvrak.DataSource = dtEvrak;
        }

        private bool EvrakSec()
        {
            if (dgEvrak.CurrentRow == null || dgEvrak.CurrentRow.DataBoundItem == null)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_fisseciniz);
                return false;
            }
            Selectreceiptid = SrvLib.FieldToInt(((DataRowView)dgEvrak.CurrentRow.DataBoundItem)["RECEIPTID"]);
            return true;
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            if (!EvrakSec()) return;
            YazdirmaYK = false;
            DialogResult = DialogResult.OK;
        }

        private void btnYKasayaYaz_Click(object sender, EventArgs e)
        {
            if (!EvrakSec()) return;
            string ykFisNo = ((DataRowView)dgEvrak.CurrentRow.DataBoundItem)["YKFISNO"].ToString();
            if (ykFisNo != "" && ykFisNo != "0")
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_fisdahaonceyazdirilmis);
                return;
            }
            YazdirmaYK = true;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
