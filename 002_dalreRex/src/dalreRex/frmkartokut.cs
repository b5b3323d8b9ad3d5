using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Canteen card: the card number (the reader types it like a keyboard) is the customer's
    /// ACTNO. The customer becomes the receipt's customer, and the main window gets the card's
    /// balance (credit in REMTOTAL, type "A", less the spending not yet sent to the server), the
    /// daily limit (DEBITRISK) and what was spent today, which its sale checks use.
    /// </summary>
    public partial class frmkartokut : Form
    {
        public trexLib SrvLib;
        public frmMainSys FRMMainSys;

        public frmkartokut()
        {
            InitializeComponent();
        }

        private void frmkartokut_Shown(object sender, EventArgs e)
        {
            edtKartNo.Focus();
        }

        private void edtKartNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || edtKartNo.Text.Trim() == "") return;
            if (KartOku(edtKartNo.Text.Trim()))
                DialogResult = DialogResult.OK;
            else
            {
                edtKartNo.Text = "";
                edtKartNo.Focus();
            }
        }

        public bool KartOku(string KartNo)
        {
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "ACTNO", KartNo);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT ACTID, ACTNAME, REMTOTAL, REMTYPENAME, DEBITRISK FROM ACT WHERE COMPANYID = @COMPANYID AND ACTNO = @ACTNO AND STATUS = 2", prm))
            {
                if (!SrvLib.KayitVarmi(dt))
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_caribuluanamadi);
                    return false;
                }
                int ActId = SrvLib.FieldToInt(dt.Rows[0]["ACTID"]);
                // REMTOTAL is the size of the balance and REMTYPENAME its side; "A" (alacak) is
                // credit loaded on the card.
                double Bakiye = SrvLib.FieldToFloat(dt.Rows[0]["REMTOTAL"]);
                if (dt.Rows[0]["REMTYPENAME"].ToString() != "A") Bakiye = -Bakiye;
                Bakiye -= SrvLib.CariDosyadanToplamAlTumu(ActId.ToString());

                prm = new ArrayList();
                SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(prm, "ACTID", ActId);
                SrvLib.CeAddParams(prm, "BUGUN", DateTime.Today);
                double Harcama = 0;
                using (DataTable dtH = SrvLib.CeGetDataTableForParams("SELECT TRANSTYPE, SUM(TOTAL) AS TOTAL FROM INVOICE WHERE COMPANYID = @COMPANYID AND ACTID = @ACTID AND STATUS = 2 AND TRANSDATE >= @BUGUN GROUP BY TRANSTYPE", prm))
                {
                    foreach (DataRow dr in dtH.Rows)
                    {
                        if (SrvLib.FieldToInt(dr["TRANSTYPE"]) == 101) Harcama += SrvLib.FieldToFloat(dr["TOTAL"]);
                        if (SrvLib.FieldToInt(dr["TRANSTYPE"]) == 104) Harcama -= SrvLib.FieldToFloat(dr["TOTAL"]);
                    }
                }

                FRMMainSys.ActId = ActId;
                FRMMainSys.SetAct("ACTID");
                FRMMainSys.bakiye = Bakiye;
                FRMMainSys.gunlimit = SrvLib.FieldToFloat(dt.Rows[0]["DEBITRISK"]);
                FRMMainSys.gunharcama = Harcama;
                lblCariAdi.Text = dt.Rows[0]["ACTNAME"].ToString();
                lblBakiye.Text = string.Format("{0:0.00}", Bakiye);
                return true;
            }
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
