namespace dalreRex
{
    partial class frmyKasaRapor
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
            this.lblZno = new System.Windows.Forms.Label();
            this.lblFisno = new System.Windows.Forms.Label();
            this.lblEkuNo = new System.Windows.Forms.Label();
            this.lblTarih = new System.Windows.Forms.Label();
            this.edtZno = new System.Windows.Forms.TextBox();
            this.edtfisno = new System.Windows.Forms.TextBox();
            this.edtEkuNo = new System.Windows.Forms.TextBox();
            this.dtpTarih = new System.Windows.Forms.DateTimePicker();
            this.dtpSaat = new System.Windows.Forms.DateTimePicker();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblZno.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblZno.Location = new System.Drawing.Point(20, 20);
            this.lblZno.Name = "lblZno";
            this.lblZno.Size = new System.Drawing.Size(150, 28);
            this.lblZno.Text = "Z No";
            this.lblFisno.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblFisno.Location = new System.Drawing.Point(20, 60);
            this.lblFisno.Name = "lblFisno";
            this.lblFisno.Size = new System.Drawing.Size(150, 28);
            this.lblFisno.Text = "Fiş No";
            this.lblEkuNo.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblEkuNo.Location = new System.Drawing.Point(20, 100);
            this.lblEkuNo.Name = "lblEkuNo";
            this.lblEkuNo.Size = new System.Drawing.Size(150, 28);
            this.lblEkuNo.Text = "EKÜ No";
            this.lblTarih.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblTarih.Location = new System.Drawing.Point(20, 140);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Size = new System.Drawing.Size(150, 28);
            this.lblTarih.Text = "Tarih / Saat";
            this.edtZno.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edtZno.Location = new System.Drawing.Point(180, 20);
            this.edtZno.Name = "edtZno";
            this.edtZno.Size = new System.Drawing.Size(200, 27);
            this.edtZno.TabIndex = 0;
            this.edtfisno.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edtfisno.Location = new System.Drawing.Point(180, 60);
            this.edtfisno.Name = "edtfisno";
            this.edtfisno.Size = new System.Drawing.Size(200, 27);
            this.edtfisno.TabIndex = 1;
            this.edtEkuNo.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edtEkuNo.Location = new System.Drawing.Point(180, 100);
            this.edtEkuNo.Name = "edtEkuNo";
            this.edtEkuNo.Size = new System.Drawing.Size(200, 27);
            this.edtEkuNo.TabIndex = 2;
            this.dtpTarih.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dtpTarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTarih.Location = new System.Drawing.Point(180, 140);
            this.dtpTarih.Name = "dtpTarih";
            this.dtpTarih.Size = new System.Drawing.Size(110, 27);
            this.dtpTarih.TabIndex = 3;
            this.dtpSaat.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dtpSaat.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpSaat.Location = new System.Drawing.Point(295, 140);
            this.dtpSaat.Name = "dtpSaat";
            this.dtpSaat.ShowUpDown = true;
            this.dtpSaat.Size = new System.Drawing.Size(85, 27);
            this.dtpSaat.TabIndex = 4;
            this.btnKaydet.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnKaydet.Location = new System.Drawing.Point(240, 190);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(140, 50);
            this.btnKaydet.TabIndex = 5;
            this.btnKaydet.Text = "Yazdır";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Location = new System.Drawing.Point(20, 190);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(140, 50);
            this.btnVazgec.TabIndex = 6;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.btnVazgec);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.dtpSaat);
            this.Controls.Add(this.dtpTarih);
            this.Controls.Add(this.edtEkuNo);
            this.Controls.Add(this.edtfisno);
            this.Controls.Add(this.edtZno);
            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.lblEkuNo);
            this.Controls.Add(this.lblFisno);
            this.Controls.Add(this.lblZno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmyKasaRapor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Belge Kopyası";
            this.Load += new System.EventHandler(this.frmyKasaRapor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblZno;
        private System.Windows.Forms.Label lblFisno;
        private System.Windows.Forms.Label lblEkuNo;
        private System.Windows.Forms.Label lblTarih;
        public System.Windows.Forms.TextBox edtZno;
        public System.Windows.Forms.TextBox edtfisno;
        public System.Windows.Forms.TextBox edtEkuNo;
        public System.Windows.Forms.DateTimePicker dtpTarih;
        public System.Windows.Forms.DateTimePicker dtpSaat;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Button btnVazgec;
    }
}
