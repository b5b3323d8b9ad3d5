using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Belge notu / açıklama girişi. The caller sets edtNotes.MaxLength, lblinfo and the current
    /// text, and reads edtNotes.Text back on OK.
    /// </summary>
    public partial class frmNotesInput : Form
    {
        public trexLib SrvLib;

        public frmNotesInput()
        {
            InitializeComponent();
        }

        private void frmNotesInput_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            edtNotes.Focus();
            edtNotes.SelectionStart = edtNotes.Text.Length;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Text set by code is not cut by MaxLength, so the limit is applied here as well.
            if (edtNotes.MaxLength > 0 && edtNotes.Text.Length > edtNotes.MaxLength)
                edtNotes.Text = edtNotes.Text.Substring(0, edtNotes.MaxLength);
            DialogResult = DialogResult.OK;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
