namespace dalreRex
{
    partial class frmEvrakSorgulama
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
            this.pnlFiltre = new System.Windows.Forms.Panel();
            this.dtpBaslangic = new System.Windows.Forms.DateTimePicker();
            this.dtpBitis = new System.Windows.Forms.DateTimePicker();
            this.edtBelgeNo = new System.Windows.Forms.TextBox();
            this.btnAra = new System.Windows.Forms.Button();
            this.dgEvrak = new System.Windows.Forms.DataGridView();
            this.colRECEIPTNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDOCUMENTNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTRANSDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYKFISNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButonlar = new System.Windows.Forms.Panel();
            this.btnYazdir = new System.Windows.Forms.Button();
            this.btnYKasayaYaz = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.pnlFiltre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvrak)).BeginInit();
            this.pnlButonlar.SuspendLayout();
            this.SuspendLayout();
            this.pnlFiltre.Controls.Add(this.dtpBaslangic);
            this.pnlFiltre.Controls.Add(this.dtpBitis);
            this.pnlFiltre.Controls.Add(this.edtBelgeNo);
            this.pnlFiltre.Controls.Add(this.btnAra);
            this.pnlFiltre.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltre.Name = "pnlFiltre";
            this.pnlFiltre.Size = new System.Drawing.Size(780, 50);
            this.dtpBaslangic.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dtpBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBaslangic.Location = new System.Drawing.Point(10, 10);
            this.dtpBaslangic.Name = "dtpBaslangic";
            this.dtpBaslangic.Size = new System.Drawing.Size(130, 27);
            this.dtpBitis.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dtpBitis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBitis.Location = new System.Drawing.Point(150, 10);
            this.dtpBitis.Name = "dtpBitis";
            this.dtpBitis.Size = new System.Drawing.Size(130, 27);
            this.edtBelgeNo.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edtBelgeNo.Location = new System.Drawing.Point(290, 10);
            this.edtBelgeNo.Name = "edtBelgeNo";
            this.edtBelgeNo.Size = new System.Drawing.Size(250, 27);
            this.btnAra.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnAra.Location = new System.Drawing.Point(550, 6);
            this.btnAra.Name = "btnAra";
            this.btnAra.Size = new System.Drawing.Size(120, 36);
            this.btnAra.Text = "Ara";
            this.btnAra.Click += new System.EventHandler(this.btnAra_Click);
            this.dgEvrak.AllowUserToAddRows = false;
            this.dgEvrak.AllowUserToDeleteRows = false;
            this.dgEvrak.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colRECEIPTNO, this.colDOCUMENTNO, this.colTRANSDATE, this.colTOTAL, this.colYKFISNO });
            this.dgEvrak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEvrak.Font = new System.Drawing.Font("Tahoma", 11F);
            this.dgEvrak.MultiSelect = false;
            this.dgEvrak.Name = "dgEvrak";
            this.dgEvrak.ReadOnly = true;
            this.dgEvrak.RowHeadersVisible = false;
            this.dgEvrak.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.colRECEIPTNO.DataPropertyName = "RECEIPTNO";
            this.colRECEIPTNO.HeaderText = "Fiş No";
            this.colRECEIPTNO.Width = 140;
            this.colDOCUMENTNO.DataPropertyName = "DOCUMENTNO";
            this.colDOCUMENTNO.HeaderText = "Belge No";
            this.colDOCUMENTNO.Width = 160;
            this.colTRANSDATE.DataPropertyName = "TRANSDATE";
            this.colTRANSDATE.HeaderText = "Tarih";
            this.colTRANSDATE.Width = 160;
            this.colTOTAL.DataPropertyName = "TOTAL";
            this.colTOTAL.DefaultCellStyle.Format = "N2";
            this.colTOTAL.HeaderText = "Tutar";
            this.colTOTAL.Width = 120;
            this.colYKFISNO.DataPropertyName = "YKFISNO";
            this.colYKFISNO.HeaderText = "ÖKC Fiş No";
            this.colYKFISNO.Width = 120;
            this.pnlButonlar.Controls.Add(this.btnYazdir);
            this.pnlButonlar.Controls.Add(this.btnYKasayaYaz);
            this.pnlButonlar.Controls.Add(this.btnVazgec);
            this.pnlButonlar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButonlar.Name = "pnlButonlar";
            this.pnlButonlar.Size = new System.Drawing.Size(780, 55);
            this.btnYazdir.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnYazdir.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new System.Drawing.Size(150, 55);
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            this.btnYKasayaYaz.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnYKasayaYaz.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnYKasayaYaz.Name = "btnYKasayaYaz";
            this.btnYKasayaYaz.Size = new System.Drawing.Size(180, 55);
            this.btnYKasayaYaz.Text = "Yazar Kasaya Yaz";
            this.btnYKasayaYaz.Click += new System.EventHandler(this.btnYKasayaYaz_Click);
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(150, 55);
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(780, 480);
            this.Controls.Add(this.dgEvrak);
            this.Controls.Add(this.pnlButonlar);
            this.Controls.Add(this.pnlFiltre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmEvrakSorgulama";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evrak Sorgulama";
            this.Load += new System.EventHandler(this.frmEvrakSorgulama_Load);
            this.pnlFiltre.ResumeLayout(false);
            this.pnlFiltre.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvrak)).EndInit();
            this.pnlButonlar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFiltre;
        public System.Windows.Forms.DateTimePicker dtpBaslangic;
        public System.Windows.Forms.DateTimePicker dtpBitis;
        public System.Windows.Forms.TextBox edtBelgeNo;
        private System.Windows.Forms.Button btnAra;
        public System.Windows.Forms.DataGridView dgEvrak;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRECEIPTNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDOCUMENTNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTRANSDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYKFISNO;
        private System.Windows.Forms.Panel pnlButonlar;
        public System.Windows.Forms.Button btnYazdir;
        public System.Windows.Forms.Button btnYKasayaYaz;
        private System.Windows.Forms.Button btnVazgec;
    }
}
