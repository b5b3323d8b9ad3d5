namespace dalreRex
{
    partial class frmYKasaEvrakSec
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnfis = new System.Windows.Forms.Button();
            this.btneFis = new System.Windows.Forms.Button();
            this.btnfatura = new System.Windows.Forms.Button();
            this.btnEFatura = new System.Windows.Forms.Button();
            this.btnEarsiv = new System.Windows.Forms.Button();
            this.lblVkno = new System.Windows.Forms.Label();
            this.edttaxnotcno = new System.Windows.Forms.TextBox();
            this.lblDocumentno = new System.Windows.Forms.Label();
            this.edtdocumentno = new System.Windows.Forms.TextBox();
            this.btnTamam = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblInfo.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(580, 45);
            this.lblInfo.Text = "Fiş";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnfis.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnfis.Location = new System.Drawing.Point(20, 60);
            this.btnfis.Name = "btnfis";
            this.btnfis.Size = new System.Drawing.Size(100, 60);
            this.btnfis.Text = "Fiş";
            this.btnfis.Click += new System.EventHandler(this.btnBelge_Click);
            this.btneFis.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btneFis.Location = new System.Drawing.Point(130, 60);
            this.btneFis.Name = "btneFis";
            this.btneFis.Size = new System.Drawing.Size(100, 60);
            this.btneFis.Text = "e-Fiş";
            this.btneFis.Click += new System.EventHandler(this.btnBelge_Click);
            this.btnfatura.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnfatura.Location = new System.Drawing.Point(240, 60);
            this.btnfatura.Name = "btnfatura";
            this.btnfatura.Size = new System.Drawing.Size(100, 60);
            this.btnfatura.Text = "Fatura";
            this.btnfatura.Click += new System.EventHandler(this.btnBelge_Click);
            this.btnEFatura.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnEFatura.Location = new System.Drawing.Point(350, 60);
            this.btnEFatura.Name = "btnEFatura";
            this.btnEFatura.Size = new System.Drawing.Size(100, 60);
            this.btnEFatura.Text = "e-Fatura";
            this.btnEFatura.Click += new System.EventHandler(this.btnBelge_Click);
            this.btnEarsiv.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnEarsiv.Location = new System.Drawing.Point(460, 60);
            this.btnEarsiv.Name = "btnEarsiv";
            this.btnEarsiv.Size = new System.Drawing.Size(100, 60);
            this.btnEarsiv.Text = "e-Arşiv";
            this.btnEarsiv.Click += new System.EventHandler(this.btnBelge_Click);
            this.lblVkno.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblVkno.Location = new System.Drawing.Point(20, 140);
            this.lblVkno.Name = "lblVkno";
            this.lblVkno.Size = new System.Drawing.Size(200, 28);
            this.lblVkno.Text = "Vergi No / TC No";
            this.edttaxnotcno.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edttaxnotcno.Location = new System.Drawing.Point(230, 140);
            this.edttaxnotcno.MaxLength = 11;
            this.edttaxnotcno.Name = "edttaxnotcno";
            this.edttaxnotcno.Size = new System.Drawing.Size(330, 27);
            this.lblDocumentno.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblDocumentno.Location = new System.Drawing.Point(20, 180);
            this.lblDocumentno.Name = "lblDocumentno";
            this.lblDocumentno.Size = new System.Drawing.Size(200, 28);
            this.lblDocumentno.Text = "Evrak No";
            this.edtdocumentno.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edtdocumentno.Location = new System.Drawing.Point(230, 180);
            this.edtdocumentno.MaxLength = 16;
            this.edtdocumentno.Name = "edtdocumentno";
            this.edtdocumentno.Size = new System.Drawing.Size(330, 27);
            this.btnTamam.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnTamam.Location = new System.Drawing.Point(420, 230);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(140, 50);
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Location = new System.Drawing.Point(20, 230);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(140, 50);
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(580, 300);
            this.Controls.Add(this.btnVazgec);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.edtdocumentno);
            this.Controls.Add(this.lblDocumentno);
            this.Controls.Add(this.edttaxnotcno);
            this.Controls.Add(this.lblVkno);
            this.Controls.Add(this.btnfis);
            this.Controls.Add(this.btneFis);
            this.Controls.Add(this.btnfatura);
            this.Controls.Add(this.btnEFatura);
            this.Controls.Add(this.btnEarsiv);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmYKasaEvrakSec";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Belge Tipi";
            this.Load += new System.EventHandler(this.frmYKasaEvrakSec_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lblInfo;
        public System.Windows.Forms.Button btnfis;
        public System.Windows.Forms.Button btneFis;
        public System.Windows.Forms.Button btnfatura;
        public System.Windows.Forms.Button btnEFatura;
        public System.Windows.Forms.Button btnEarsiv;
        private System.Windows.Forms.Label lblVkno;
        public System.Windows.Forms.TextBox edttaxnotcno;
        private System.Windows.Forms.Label lblDocumentno;
        public System.Windows.Forms.TextBox edtdocumentno;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnVazgec;
    }
}
