using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Lists the receipts parked in the shared folder (filled by the caller into lv1); OK returns
    /// with the chosen item selected.
    /// </summary>
    public partial class frmbekleyenfisler : Form
    {
        public frmbekleyenfisler()
        {
            InitializeComponent();
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            // The caller reads lv1.SelectedItems[0], so nothing is returned without a selection.
            if (lv1.SelectedItems.Count == 0) return;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
