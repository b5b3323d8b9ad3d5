namespace dalreRex
{
    partial class frmKasaAvansveOdeme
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
            this.lblinfo = new System.Windows.Forms.Label();
            this.edtTutar = new System.Windows.Forms.TextBox();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblinfo.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.lblinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblinfo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblinfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(400, 45);
            this.lblinfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.edtTutar.Font = new System.Drawing.Font("Tahoma", 20F);
            this.edtTutar.Location = new System.Drawing.Point(50, 65);
            this.edtTutar.Name = "edtTutar";
            this.edtTutar.Size = new System.Drawing.Size(300, 40);
            this.edtTutar.TabIndex = 0;
            this.edtTutar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTutar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtTutar_KeyPress);
            this.btnKaydet.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnKaydet.Location = new System.Drawing.Point(210, 125);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(140, 50);
            this.btnKaydet.TabIndex = 1;
            this.btnKaydet.Text = "Tamam";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Location = new System.Drawing.Point(50, 125);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(140, 50);
            this.btnVazgec.TabIndex = 2;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(400, 195);
            this.Controls.Add(this.btnVazgec);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.edtTutar);
            this.Controls.Add(this.lblinfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmKasaAvansveOdeme";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kasa Avans / Ödeme";
            this.Load += new System.EventHandler(this.frmKasaAvansveOdeme_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lblinfo;
        public System.Windows.Forms.TextBox edtTutar;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Button btnVazgec;
    }
}
