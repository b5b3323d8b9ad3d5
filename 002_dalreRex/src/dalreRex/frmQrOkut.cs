using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Takes the text of a QR code from the scanner (it types into edtQr like a keyboard, one
    /// barcode per line). Tamam leaves the text in barkodno; the caller splits it on CRLF.
    /// </summary>
    public partial class frmQrOkut : Form
    {
        public trexLib SrvLib;
        public string barkodno = "";

        public frmQrOkut()
        {
            InitializeComponent();
        }

        private void frmQrOkut_Shown(object sender, EventArgs e)
        {
            edtQr.Focus();
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            barkodno = edtQr.Text;
            DialogResult = barkodno.Trim().Length > 0 ? DialogResult.OK : DialogResult.Cancel;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
