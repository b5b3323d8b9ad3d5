using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmQrOkut
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lblBilgi = new Label();
            edtQr = new TextBox();
            btnTamam = new Button();
            btnVazgec = new Button();
            SuspendLayout();
            // 
            // lblBilgi
            // 
            lblBilgi.Font = new Font("Tahoma", 12F);
            lblBilgi.Location = new Point(12, 9);
            lblBilgi.Name = "lblBilgi";
            lblBilgi.Size = new Size(456, 24);
            lblBilgi.Text = "QR Kodu Okutunuz";
            // 
            // edtQr
            // 
            edtQr.AcceptsReturn = true;
            edtQr.Font = new Font("Tahoma", 12F);
            edtQr.Location = new Point(12, 38);
            edtQr.Multiline = true;
            edtQr.Name = "edtQr";
            edtQr.ScrollBars = ScrollBars.Vertical;
            edtQr.Size = new Size(456, 220);
            // 
            // btnTamam
            // 
            btnTamam.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnTamam.Location = new Point(12, 266);
            btnTamam.Name = "btnTamam";
            btnTamam.Size = new Size(222, 48);
            btnTamam.Text = "TAMAM";
            btnTamam.Click += btnTamam_Click;
            // 
            // btnVazgec
            // 
            btnVazgec.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnVazgec.Location = new Point(246, 266);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Size = new Size(222, 48);
            btnVazgec.Text = "VAZGEÇ";
            btnVazgec.Click += btnVazgec_Click;
            // 
            // frmQrOkut
            // 
            CancelButton = btnVazgec;
            ClientSize = new Size(480, 326);
            Controls.Add(lblBilgi);
            Controls.Add(edtQr);
            Controls.Add(btnTamam);
            Controls.Add(btnVazgec);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmQrOkut";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "QR Okut";
            Shown += frmQrOkut_Shown;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblBilgi;
        public TextBox edtQr;
        private Button btnTamam;
        private Button btnVazgec;
    }
}
