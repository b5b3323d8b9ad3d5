/*
 * A dialog whose button closes it with OK. SrvLib must be assigned before the dialog is shown,
 * because Load passes the form to its loadLangFile.
 */
using System;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmYKasaStatus : Form
    {
        public trexLib SrvLib;
        public frmYKasaStatus()
        {
            InitializeComponent();
        }

        private void btnDevam_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void frmYKasaStatus_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
        }
    }
}
