using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Column chooser of a grid (the lib's gridDesigner): FieldList holds one checked item per
    /// column (header text, column name in the second sub-item); Tamam hands the ticks back.
    /// </summary>
    public partial class frmdgdesign : Form
    {
        public trexLib SrvLib;

        public frmdgdesign()
        {
            InitializeComponent();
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
