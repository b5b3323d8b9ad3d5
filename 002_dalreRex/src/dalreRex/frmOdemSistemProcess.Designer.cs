namespace dalreRex
{
    partial class frmOdemSistemProcess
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
            this.pnlUst = new System.Windows.Forms.Panel();
            this.lblSira = new System.Windows.Forms.Label();
            this.edtSira = new System.Windows.Forms.TextBox();
            this.lblKullanici = new System.Windows.Forms.Label();
            this.edtKullanici = new System.Windows.Forms.TextBox();
            this.edtSifre = new System.Windows.Forms.TextBox();
            this.btnGiris = new System.Windows.Forms.Button();
            this.btnCikis = new System.Windows.Forms.Button();
            this.btnRapor = new System.Windows.Forms.Button();
            this.btnSatisSonucu = new System.Windows.Forms.Button();
            this.txtSonuc = new System.Windows.Forms.TextBox();
            this.btnKapat = new System.Windows.Forms.Button();
            this.pnlUst.SuspendLayout();
            this.SuspendLayout();
            this.pnlUst.Controls.Add(this.lblSira);
            this.pnlUst.Controls.Add(this.edtSira);
            this.pnlUst.Controls.Add(this.lblKullanici);
            this.pnlUst.Controls.Add(this.edtKullanici);
            this.pnlUst.Controls.Add(this.edtSifre);
            this.pnlUst.Controls.Add(this.btnGiris);
            this.pnlUst.Controls.Add(this.btnCikis);
            this.pnlUst.Controls.Add(this.btnRapor);
            this.pnlUst.Controls.Add(this.btnSatisSonucu);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(620, 155);
            this.lblSira.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblSira.Location = new System.Drawing.Point(10, 12);
            this.lblSira.Name = "lblSira";
            this.lblSira.Size = new System.Drawing.Size(160, 27);
            this.lblSira.Text = "İşlem Sıra No";
            this.edtSira.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edtSira.Location = new System.Drawing.Point(180, 10);
            this.edtSira.Name = "edtSira";
            this.edtSira.Size = new System.Drawing.Size(120, 27);
            this.lblKullanici.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblKullanici.Location = new System.Drawing.Point(10, 52);
            this.lblKullanici.Name = "lblKullanici";
            this.lblKullanici.Size = new System.Drawing.Size(160, 27);
            this.lblKullanici.Text = "Kullanıcı / Şifre";
            this.edtKullanici.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edtKullanici.Location = new System.Drawing.Point(180, 50);
            this.edtKullanici.Name = "edtKullanici";
            this.edtKullanici.Size = new System.Drawing.Size(200, 27);
            this.edtSifre.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edtSifre.Location = new System.Drawing.Point(390, 50);
            this.edtSifre.Name = "edtSifre";
            this.edtSifre.PasswordChar = '*';
            this.edtSifre.Size = new System.Drawing.Size(200, 27);
            this.btnGiris.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnGiris.Location = new System.Drawing.Point(10, 95);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.Size = new System.Drawing.Size(140, 50);
            this.btnGiris.Text = "Giriş";
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            this.btnCikis.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnCikis.Location = new System.Drawing.Point(160, 95);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(140, 50);
            this.btnCikis.Text = "Çıkış";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            this.btnRapor.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnRapor.Location = new System.Drawing.Point(310, 95);
            this.btnRapor.Name = "btnRapor";
            this.btnRapor.Size = new System.Drawing.Size(140, 50);
            this.btnRapor.Text = "Rapor";
            this.btnRapor.Click += new System.EventHandler(this.btnRapor_Click);
            this.btnSatisSonucu.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnSatisSonucu.Location = new System.Drawing.Point(460, 95);
            this.btnSatisSonucu.Name = "btnSatisSonucu";
            this.btnSatisSonucu.Size = new System.Drawing.Size(140, 50);
            this.btnSatisSonucu.Text = "Satış Sonucu";
            this.btnSatisSonucu.Click += new System.EventHandler(this.btnSatisSonucu_Click);
            this.txtSonuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSonuc.Font = new System.Drawing.Font("Courier New", 10F);
            this.txtSonuc.Multiline = true;
            this.txtSonuc.Name = "txtSonuc";
            this.txtSonuc.ReadOnly = true;
            this.txtSonuc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.btnKapat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnKapat.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(620, 50);
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            this.ClientSize = new System.Drawing.Size(620, 480);
            this.Controls.Add(this.txtSonuc);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.pnlUst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmOdemSistemProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ödeme Sistemi İşlemleri";
            this.Load += new System.EventHandler(this.frmOdemSistemProcess_Load);
            this.pnlUst.ResumeLayout(false);
            this.pnlUst.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlUst;
        private System.Windows.Forms.Label lblSira;
        public System.Windows.Forms.TextBox edtSira;
        private System.Windows.Forms.Label lblKullanici;
        public System.Windows.Forms.TextBox edtKullanici;
        public System.Windows.Forms.TextBox edtSifre;
        private System.Windows.Forms.Button btnGiris;
        private System.Windows.Forms.Button btnCikis;
        private System.Windows.Forms.Button btnRapor;
        private System.Windows.Forms.Button btnSatisSonucu;
        public System.Windows.Forms.TextBox txtSonuc;
        private System.Windows.Forms.Button btnKapat;
    }
}
