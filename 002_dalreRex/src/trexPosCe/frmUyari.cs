using System;
using System.Windows.Forms;

namespace trexPosCe
{
    /// <summary>
    /// Question and message box of the lib (MsgSecim, InputBox). Evet closes with OK, Hayır with
    /// Cancel. With edtIlaveAdet shown it asks for a value.
    /// </summary>
    public partial class frmUyari : Form
    {
        public global::trexLib SrvLib;
        /// <summary>
        /// One key only: Hayır is hidden and the box is a plain notice.
        /// </summary>
        public bool TekTus = false;

        public frmUyari()
        {
            InitializeComponent();
        }

        private void frmUyari_Shown(object sender, EventArgs e)
        {
            btnHayir.Visible = !TekTus;
            lblIlaveAdet.Visible = edtIlaveAdet.Visible;
            if (edtIlaveAdet.Visible)
            {
                edtIlaveAdet.Focus();
                edtIlaveAdet.SelectAll();
            }
            else
                btnEvet.Focus();
        }

        private void btnEvet_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnHayir_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnKlavye_Click(object sender, EventArgs e)
        {
            SrvLib.SetTusTakimi(this, edtIlaveAdet);
        }

        private void edtIlaveAdet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btnEvet.PerformClick();
            if (e.KeyCode == Keys.Escape) btnHayir.PerformClick();
        }
    }
}
