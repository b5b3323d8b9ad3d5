using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Main menu of the sales screen. A chosen item closes the menu with OK and leaves its name in
    /// iname (miIslemler, miEntegre, miAyarlar, miGider, miTalepFisi, milogout, miCikis); the
    /// caller runs the matching job.
    /// </summary>
    public partial class frmmenu : Form
    {
        public trexLib SrvLib;
        public string iname = "";

        public frmmenu()
        {
            InitializeComponent();
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            iname = ((Control)sender).Name;
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            iname = "";
            DialogResult = DialogResult.Cancel;
        }
    }
}
