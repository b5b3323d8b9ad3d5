using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Customer search and selection of the sales screen. A name or customer number followed by
    /// Enter lists the matching customers; the one picked, its line discount
    /// (INVOICEITEMDISCRATE1) and the document type (sale 101, delivery note 102, order 103) are
    /// handed back to the main window by Devam. The window is kept and only hidden.
    /// </summary>
    public partial class frmActMain : Form
    {
        public frmMainSys FRMMainSys;
        public trexLib SrvLib;
        /// <summary>
        /// Lines of the open receipt; they go over to the new document when the type changes.
        /// </summary>
        public DataTable DtDetayGec;
        public int Root = 0;
        public int actid = 0;

        public frmActMain()
        {
            InitializeComponent();
        }

        public void edtactno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            string Ara = ((Control)sender).Text.Trim();
            if (Ara == "") return;
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "ARA", Ara);
            SrvLib.CeAddParams(prm, "ARAAD", "%" + Ara + "%");
            DataTable dt = SrvLib.CeGetDataTableForParams("SELECT ACTID, ACTNO, ACTNAME, INVOICEITEMDISCRATE1, REMTOTAL FROM ACT WHERE COMPANYID = @COMPANYID" +
                " AND (ACTNO = @ARA OR ACTNAME LIKE @ARAAD) ORDER BY ACTNAME", prm);
            dgCari.DataSource = dt;
            if (dt.Rows.Count == 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_caribuluanamadi);
                return;
            }
            // One match, or an exact number or name among several, is picked at once.
            foreach (DataRow dr in dt.Rows)
                if (dt.Rows.Count == 1 || dr["ACTNO"].ToString() == Ara || dr["ACTNAME"].ToString() == Ara)
                {
                    CariSec(dr);
                    return;
                }
        }

        private void CariSec(DataRow dr)
        {
            actid = SrvLib.FieldToInt(dr["ACTID"]);
            edtCariNo.Text = dr["ACTNO"].ToString();
            edtCariAdi.Text = dr["ACTNAME"].ToString();
            edtindirimorani.Text = dr["INVOICEITEMDISCRATE1"].ToString();
        }

        private void dgCari_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                CariSec(((DataRowView)dgCari.Rows[e.RowIndex].DataBoundItem).Row);
        }

        private void BelgeTipiSec(int VRoot, Button btn)
        {
            Root = VRoot;
            foreach (Button b in new[] { btnSatis, btnirsaliye, btnsiparis })
                b.BackColor = b == btn ? Color.LightGreen : SystemColors.Control;
        }

        public void btnSatis_Click(object sender, EventArgs e)
        {
            BelgeTipiSec(101, btnSatis);
        }

        private void btnirsaliye_Click(object sender, EventArgs e)
        {
            BelgeTipiSec(102, btnirsaliye);
        }

        private void btnsiparis_Click(object sender, EventArgs e)
        {
            BelgeTipiSec(103, btnsiparis);
        }

        public void btnClear_Click(object sender, EventArgs e)
        {
            actid = 0;
            edtCariAdi.Text = "";
            edtCariNo.Text = "";
            edtindirimorani.Text = "";
            dgCari.DataSource = null;
        }

        /// <summary>
        /// A new document type starts a new document for the customer and carries the open lines
        /// over; the customer's line discount is put in the main window's discount box.
        /// </summary>
        public void btnDevam_Click(object sender, EventArgs e)
        {
            if (actid <= 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_caribuluanamadi);
                return;
            }
            if (Root > 0 && Root != FRMMainSys.Root)
            {
                DataTable Gec = DtDetayGec == null ? null : DtDetayGec.Copy();
                FRMMainSys.Root = Root;
                FRMMainSys.AcilisDataSetleriniOlustur(actid);
                if (Gec != null)
                    foreach (DataRow dr in Gec.Rows)
                    {
                        DataRow Yeni = FRMMainSys.dtFisDetay.NewRow();
                        SrvLib.KarsilikliAlanYaz(dr, Yeni);
                        FRMMainSys.dtFisDetay.Rows.Add(Yeni);
                    }
                FRMMainSys.dtFisDetay.AcceptChanges();
                FRMMainSys.ToplamlariHesapla();
            }
            FRMMainSys.ActId = actid;
            FRMMainSys.SetAct("ACTID");
            FRMMainSys.edtIsk1.Text = edtindirimorani.Text;
            Kapat();
        }

        private void Kapat()
        {
            if (FRMMainSys != null) FRMMainSys.ThreadPause = false;
            Hide();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Kapat();
        }

        private void frmActMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Kapat();
            }
        }
    }
}
