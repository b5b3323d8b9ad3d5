using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmkartokut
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
            edtKartNo = new TextBox();
            lblCariAdi = new Label();
            lblBakiye = new Label();
            btnVazgec = new Button();
            SuspendLayout();
            // 
            // lblBilgi
            // 
            lblBilgi.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            lblBilgi.Location = new Point(12, 12);
            lblBilgi.Name = "lblBilgi";
            lblBilgi.Size = new Size(456, 36);
            lblBilgi.Text = "Kartınızı Okutunuz";
            lblBilgi.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // edtKartNo
            // 
            edtKartNo.Font = new Font("Tahoma", 16F);
            edtKartNo.Location = new Point(12, 56);
            edtKartNo.Name = "edtKartNo";
            edtKartNo.PasswordChar = '*';
            edtKartNo.Size = new Size(456, 34);
            edtKartNo.KeyDown += edtKartNo_KeyDown;
            // 
            // lblCariAdi
            // 
            lblCariAdi.Font = new Font("Tahoma", 14F);
            lblCariAdi.Location = new Point(12, 100);
            lblCariAdi.Name = "lblCariAdi";
            lblCariAdi.Size = new Size(456, 30);
            lblCariAdi.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblBakiye
            // 
            lblBakiye.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            lblBakiye.Location = new Point(12, 134);
            lblBakiye.Name = "lblBakiye";
            lblBakiye.Size = new Size(456, 30);
            lblBakiye.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnVazgec
            // 
            btnVazgec.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            btnVazgec.Location = new Point(12, 176);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Size = new Size(456, 52);
            btnVazgec.Text = "VAZGEÇ";
            btnVazgec.Click += btnVazgec_Click;
            // 
            // frmkartokut
            // 
            CancelButton = btnVazgec;
            ClientSize = new Size(480, 240);
            Controls.Add(lblBilgi);
            Controls.Add(edtKartNo);
            Controls.Add(lblCariAdi);
            Controls.Add(lblBakiye);
            Controls.Add(btnVazgec);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmkartokut";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Kart Okut";
            Shown += frmkartokut_Shown;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblBilgi;
        public TextBox edtKartNo;
        public Label lblCariAdi;
        public Label lblBakiye;
        private Button btnVazgec;
    }
}
