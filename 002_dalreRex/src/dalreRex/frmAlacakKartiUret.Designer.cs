namespace dalreRex
{
    partial class frmAlacakKartiUret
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
            this.lblTutar = new System.Windows.Forms.Label();
            this.lblAdet = new System.Windows.Forms.Label();
            this.edtTutar = new System.Windows.Forms.NumericUpDown();
            this.edtAdet = new System.Windows.Forms.NumericUpDown();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.edtTutar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAdet)).BeginInit();
            this.SuspendLayout();
            this.lblTutar.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblTutar.Location = new System.Drawing.Point(20, 20);
            this.lblTutar.Name = "lblTutar";
            this.lblTutar.Size = new System.Drawing.Size(160, 35);
            this.lblTutar.Text = "Kart Tutarı";
            this.lblAdet.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblAdet.Location = new System.Drawing.Point(20, 70);
            this.lblAdet.Name = "lblAdet";
            this.lblAdet.Size = new System.Drawing.Size(160, 35);
            this.lblAdet.Text = "Kart Adedi";
            this.edtTutar.DecimalPlaces = 2;
            this.edtTutar.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.edtTutar.Location = new System.Drawing.Point(190, 20);
            this.edtTutar.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.edtTutar.Name = "edtTutar";
            this.edtTutar.Size = new System.Drawing.Size(170, 30);
            this.edtTutar.TabIndex = 0;
            this.edtTutar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtAdet.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.edtAdet.Location = new System.Drawing.Point(190, 70);
            this.edtAdet.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.edtAdet.Name = "edtAdet";
            this.edtAdet.Size = new System.Drawing.Size(170, 30);
            this.edtAdet.TabIndex = 1;
            this.edtAdet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtAdet.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.btnKaydet.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnKaydet.Location = new System.Drawing.Point(220, 125);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(140, 50);
            this.btnKaydet.TabIndex = 2;
            this.btnKaydet.Text = "Tamam";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Location = new System.Drawing.Point(20, 125);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(140, 50);
            this.btnVazgec.TabIndex = 3;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(380, 195);
            this.Controls.Add(this.btnVazgec);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.edtAdet);
            this.Controls.Add(this.edtTutar);
            this.Controls.Add(this.lblAdet);
            this.Controls.Add(this.lblTutar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmAlacakKartiUret";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alacak Kartı Üret";
            this.Load += new System.EventHandler(this.frmAlacakKartiUret_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edtTutar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAdet)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTutar;
        private System.Windows.Forms.Label lblAdet;
        public System.Windows.Forms.NumericUpDown edtTutar;
        public System.Windows.Forms.NumericUpDown edtAdet;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Button btnVazgec;
    }
}
