namespace dalreRex
{
    partial class frmPersonelPass
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlinfo = new System.Windows.Forms.Label();
            this.edtpass = new System.Windows.Forms.TextBox();
            this.btnTamam = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.pnlinfo.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.pnlinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlinfo.Font = new System.Drawing.Font("Tahoma", 12F);
            this.pnlinfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.pnlinfo.Name = "pnlinfo";
            this.pnlinfo.Size = new System.Drawing.Size(400, 50);
            this.pnlinfo.Text = "Şifre Giriniz";
            this.pnlinfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.edtpass.Font = new System.Drawing.Font("Tahoma", 20F);
            this.edtpass.Location = new System.Drawing.Point(50, 70);
            this.edtpass.Name = "edtpass";
            this.edtpass.PasswordChar = '*';
            this.edtpass.Size = new System.Drawing.Size(300, 40);
            this.edtpass.TabIndex = 0;
            this.edtpass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtpass_KeyDown);
            this.btnTamam.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnTamam.Location = new System.Drawing.Point(210, 130);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(140, 50);
            this.btnTamam.TabIndex = 1;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Location = new System.Drawing.Point(50, 130);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(140, 50);
            this.btnVazgec.TabIndex = 2;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.btnVazgec);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.edtpass);
            this.Controls.Add(this.pnlinfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmPersonelPass";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Şifre";
            this.Load += new System.EventHandler(this.frmPersonelPass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label pnlinfo;
        public System.Windows.Forms.TextBox edtpass;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnVazgec;
    }
}
