using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Shows the picture of a product line; the caller sets pbstockimage.Image and the title. A
    /// click closes it.
    /// </summary>
    public partial class frmImage : Form
    {
        public frmImage()
        {
            InitializeComponent();
        }

        private void pbstockimage_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
