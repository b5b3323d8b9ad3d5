namespace dalreRex
{
    partial class frmSorVeresiyeAlacak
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
            this.btnAlacakKarti = new System.Windows.Forms.Button();
            this.btnSadeceIade = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblinfo.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.lblinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblinfo.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblinfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(480, 60);
            this.lblinfo.Text = "İade Tutarı Satıştan Fazla. Fark Alacak Kartına mı Yazılsın?";
            this.lblinfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlacakKarti.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnAlacakKarti.Location = new System.Drawing.Point(20, 80);
            this.btnAlacakKarti.Name = "btnAlacakKarti";
            this.btnAlacakKarti.Size = new System.Drawing.Size(140, 60);
            this.btnAlacakKarti.TabIndex = 0;
            this.btnAlacakKarti.Text = "Alacak Kartı";
            this.btnAlacakKarti.Click += new System.EventHandler(this.btnAlacakKarti_Click);
            this.btnSadeceIade.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnSadeceIade.Location = new System.Drawing.Point(170, 80);
            this.btnSadeceIade.Name = "btnSadeceIade";
            this.btnSadeceIade.Size = new System.Drawing.Size(140, 60);
            this.btnSadeceIade.TabIndex = 1;
            this.btnSadeceIade.Text = "Sadece İade";
            this.btnSadeceIade.Click += new System.EventHandler(this.btnSadeceIade_Click);
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Location = new System.Drawing.Point(320, 80);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(140, 60);
            this.btnVazgec.TabIndex = 2;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(480, 160);
            this.Controls.Add(this.btnVazgec);
            this.Controls.Add(this.btnSadeceIade);
            this.Controls.Add(this.btnAlacakKarti);
            this.Controls.Add(this.lblinfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSorVeresiyeAlacak";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alacak Kartı";
            this.Load += new System.EventHandler(this.frmSorVeresiyeAlacak_Load);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblinfo;
        public System.Windows.Forms.Button btnAlacakKarti;
        public System.Windows.Forms.Button btnSadeceIade;
        private System.Windows.Forms.Button btnVazgec;
    }
}
