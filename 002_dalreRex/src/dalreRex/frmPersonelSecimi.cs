using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Salesperson choice: one button per EMPLOYEE row of the company; the chosen id is returned
    /// in EmployeeId with OK.
    /// </summary>
    public partial class frmPersonelSecimi : Form
    {
        public trexLib SrvLib;
        public int EmployeeId = 0;

        public frmPersonelSecimi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the buttons and returns how many salespeople there are; 0 means there is nothing to
        /// choose.
        /// </summary>
        public int PersonelSirala()
        {
            EmployeeId = 0;
            pnlPersonel.Controls.Clear();
            ArrayList prms = new ArrayList();
            SrvLib.CeAddParams(prms, "COMPANYID", SrvLib.Companyid);
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT EMPLOYEEID, EMPLOYEENAME FROM EMPLOYEE WHERE COMPANYID = @COMPANYID ORDER BY EMPLOYEENAME", prms))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Button btn = new Button();
                    btn.Name = "btnPersonel" + dr["EMPLOYEEID"].ToString();
                    btn.Text = dr["EMPLOYEENAME"].ToString();
                    btn.Tag = SrvLib.FieldToInt(dr["EMPLOYEEID"]);
                    btn.Font = new System.Drawing.Font("Tahoma", 12F);
                    btn.Size = new System.Drawing.Size(170, 70);
                    btn.Click += btnPersonel_Click;
                    pnlPersonel.Controls.Add(btn);
                }
                return dt.Rows.Count;
            }
        }

        private void btnPersonel_Click(object sender, EventArgs e)
        {
            EmployeeId = (int)((Control)sender).Tag;
            DialogResult = DialogResult.OK;
        }

        private void frmPersonelSecimi_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            EmployeeId = 0;
            DialogResult = DialogResult.Cancel;
        }
    }
}
