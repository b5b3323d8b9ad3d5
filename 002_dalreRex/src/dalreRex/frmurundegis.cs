using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Alternative product choice: the product stockidalter and its alternatives in STOCKALTER
    /// (ALTERSTOCKID) are shown with their price of StockPriceTypeId. The product picked is
    /// handed back in stockid.
    /// </summary>
    public partial class frmurundegis : Form
    {
        public trexLib SrvLib;
        public int StockPriceTypeId = 0;
        public int stockidalter = 0;
        public int stockid = 0;

        public frmurundegis()
        {
            InitializeComponent();
        }

        private void frmurundegis_Load(object sender, EventArgs e)
        {
            ArrayList prm = new ArrayList();
            SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(prm, "STOCKID", stockidalter);
            SrvLib.CeAddParams(prm, "STOCKPRICETYPEID", StockPriceTypeId);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT A.STOCKID, A.STOCKNAME, B.PRICE FROM STOCK A" +
                " LEFT OUTER JOIN STOCKPRICE B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND B.GRADEID = 0 AND B.STOCKPRICETYPEID = @STOCKPRICETYPEID" +
                " WHERE A.COMPANYID = @COMPANYID AND (A.STOCKID = @STOCKID OR A.STOCKID IN (SELECT ALTERSTOCKID FROM STOCKALTER WHERE COMPANYID = @COMPANYID AND STOCKID = @STOCKID))" +
                " ORDER BY A.STOCKNAME", prm))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Button btn = new Button();
                    btn.Size = new Size(180, 90);
                    btn.Font = new Font("Tahoma", 11F, FontStyle.Bold);
                    btn.Text = dr["STOCKNAME"].ToString() + "\n" + string.Format("{0:0.00}", SrvLib.FieldToFloat(dr["PRICE"]));
                    btn.Tag = SrvLib.FieldToInt(dr["STOCKID"]);
                    btn.Click += Urun_Click;
                    pnlUrun.Controls.Add(btn);
                }
            }
        }

        private void Urun_Click(object sender, EventArgs e)
        {
            stockid = (int)((Control)sender).Tag;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
