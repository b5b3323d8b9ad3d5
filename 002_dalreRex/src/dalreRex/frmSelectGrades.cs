using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Grade (variant) choice of a product. The caller puts one check button per grade into
    /// pnlGrades and wires it to Chk_CheckStateChanged; each checked grade is listed in lsnotes,
    /// which the caller joins into the line's notes on OK.
    /// </summary>
    public partial class frmSelectGrades : Form
    {
        public frmSelectGrades()
        {
            InitializeComponent();
        }

        public void Chk_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
            {
                if (!lsnotes.Items.Contains(chk.Text)) lsnotes.Items.Add(chk.Text);
            }
            else
                lsnotes.Items.Remove(chk.Text);
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
