using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Menu product change: the products that can go into a menu (the STOCKIDOTHER parts of
    /// STOCKMIXEDPACKAGE) are shown; the one picked is handed back in stockid and stockname. The
    /// caller keeps it for STOCKMIXEDPACKAGEADD and puts its name before the line.
    /// </summary>
    public partial class frmmenudegis : Form
    {
        public trexLib SrvLib;
        public int stockid = 0;
        public string stockname = "";

        public frmmenudegis()
        {
            InitializeComponent();
        }

        private void frmmenudegis_Load(object sender, EventArgs e)
        {
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT DISTINCT B.STOCKID, B.STOCKNAME FROM STOCKMIXEDPACKAGE A" +
                " INNER JOIN STOCK B ON A.COMPANYID = B.COMPANYID AND A.STOCKIDOTHER = B.STOCKID" +
                " WHERE A.COMPANYID = @COMPANYID ORDER BY B.STOCKNAME", prm))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Button btn = new Button();
                    btn.Size = new Size(180, 90);
                    btn.Font = new Font("Tahoma", 11F, FontStyle.Bold);
                    btn.Text = dr["STOCKNAME"].ToString();
                    btn.Tag = SrvLib.FieldToInt(dr["STOCKID"]);
                    btn.Click += Urun_Click;
                    pnlUrun.Controls.Add(btn);
                }
            }
        }

        private void Urun_Click(object sender, EventArgs e)
        {
            stockid = (int)((Control)sender).Tag;
            stockname = ((Control)sender).Text;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
