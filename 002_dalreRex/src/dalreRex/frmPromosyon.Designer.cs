namespace dalreRex
{
    partial class frmPromosyon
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
            this.pnlBaslik = new System.Windows.Forms.Panel();
            this.lblOdeme = new System.Windows.Forms.Label();
            this.lblIndirim = new System.Windows.Forms.Label();
            this.dgPromoList = new System.Windows.Forms.DataGridView();
            this.colPromoNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPromoAdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgPromoDetay = new System.Windows.Forms.DataGridView();
            this.colUrun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMiktar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFiyat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIskonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButonlar = new System.Windows.Forms.Panel();
            this.btnUygula = new System.Windows.Forms.Button();
            this.btnUygulama = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.pnlBaslik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromoList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromoDetay)).BeginInit();
            this.pnlButonlar.SuspendLayout();
            this.SuspendLayout();
            this.pnlBaslik.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.pnlBaslik.Controls.Add(this.lblIndirim);
            this.pnlBaslik.Controls.Add(this.lblOdeme);
            this.pnlBaslik.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBaslik.Name = "pnlBaslik";
            this.pnlBaslik.Size = new System.Drawing.Size(760, 45);
            this.lblOdeme.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOdeme.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblOdeme.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOdeme.Name = "lblOdeme";
            this.lblOdeme.Size = new System.Drawing.Size(300, 45);
            this.lblOdeme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIndirim.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblIndirim.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblIndirim.ForeColor = System.Drawing.Color.Gold;
            this.lblIndirim.Name = "lblIndirim";
            this.lblIndirim.Size = new System.Drawing.Size(250, 45);
            this.lblIndirim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dgPromoList.AllowUserToAddRows = false;
            this.dgPromoList.AllowUserToDeleteRows = false;
            this.dgPromoList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colPromoNo, this.colPromoAdi });
            this.dgPromoList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgPromoList.Font = new System.Drawing.Font("Tahoma", 11F);
            this.dgPromoList.Name = "dgPromoList";
            this.dgPromoList.ReadOnly = true;
            this.dgPromoList.RowHeadersVisible = false;
            this.dgPromoList.Size = new System.Drawing.Size(760, 150);
            this.colPromoNo.DataPropertyName = "RECEIPTID";
            this.colPromoNo.HeaderText = "No";
            this.colPromoNo.Width = 80;
            this.colPromoAdi.DataPropertyName = "PROMOSYONDESC";
            this.colPromoAdi.HeaderText = "Promosyon";
            this.colPromoAdi.Width = 640;
            this.dgPromoDetay.AllowUserToAddRows = false;
            this.dgPromoDetay.AllowUserToDeleteRows = false;
            this.dgPromoDetay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colUrun, this.colMiktar, this.colFiyat, this.colIskonto });
            this.dgPromoDetay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPromoDetay.Font = new System.Drawing.Font("Tahoma", 11F);
            this.dgPromoDetay.Name = "dgPromoDetay";
            this.dgPromoDetay.ReadOnly = true;
            this.dgPromoDetay.RowHeadersVisible = false;
            this.colUrun.DataPropertyName = "DESCRIPTION";
            this.colUrun.HeaderText = "Ürün";
            this.colUrun.Width = 400;
            this.colMiktar.DataPropertyName = "QUANTITY";
            this.colMiktar.HeaderText = "Miktar";
            this.colMiktar.Width = 90;
            this.colFiyat.DataPropertyName = "PRICE";
            this.colFiyat.DefaultCellStyle.Format = "N2";
            this.colFiyat.HeaderText = "Fiyat";
            this.colFiyat.Width = 110;
            this.colIskonto.DataPropertyName = "DISCOUNT1";
            this.colIskonto.HeaderText = "İsk. %";
            this.colIskonto.Width = 90;
            this.pnlButonlar.Controls.Add(this.btnUygula);
            this.pnlButonlar.Controls.Add(this.btnUygulama);
            this.pnlButonlar.Controls.Add(this.btnVazgec);
            this.pnlButonlar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButonlar.Name = "pnlButonlar";
            this.pnlButonlar.Size = new System.Drawing.Size(760, 55);
            this.btnUygula.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUygula.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnUygula.Name = "btnUygula";
            this.btnUygula.Size = new System.Drawing.Size(180, 55);
            this.btnUygula.Text = "Uygula";
            this.btnUygula.Click += new System.EventHandler(this.btnUygula_Click);
            this.btnUygulama.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUygulama.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnUygulama.Name = "btnUygulama";
            this.btnUygulama.Size = new System.Drawing.Size(180, 55);
            this.btnUygulama.Text = "Uygulamadan Geç";
            this.btnUygulama.Click += new System.EventHandler(this.btnUygulama_Click);
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(150, 55);
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.dgPromoDetay);
            this.Controls.Add(this.dgPromoList);
            this.Controls.Add(this.pnlButonlar);
            this.Controls.Add(this.pnlBaslik);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmPromosyon";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Promosyonlar";
            this.Load += new System.EventHandler(this.frmPromosyon_Load);
            this.pnlBaslik.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPromoList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromoDetay)).EndInit();
            this.pnlButonlar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBaslik;
        public System.Windows.Forms.Label lblOdeme;
        public System.Windows.Forms.Label lblIndirim;
        public System.Windows.Forms.DataGridView dgPromoList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPromoNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPromoAdi;
        public System.Windows.Forms.DataGridView dgPromoDetay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrun;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMiktar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFiyat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIskonto;
        private System.Windows.Forms.Panel pnlButonlar;
        private System.Windows.Forms.Button btnUygula;
        private System.Windows.Forms.Button btnUygulama;
        private System.Windows.Forms.Button btnVazgec;
    }
}
