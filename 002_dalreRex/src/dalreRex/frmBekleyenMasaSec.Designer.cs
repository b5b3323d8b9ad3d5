namespace dalreRex
{
    partial class frmBekleyenMasaSec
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
            this.lblAciklama = new System.Windows.Forms.Label();
            this.txtAciklama = new System.Windows.Forms.TextBox();
            this.pnlMasalar = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlButonlar = new System.Windows.Forms.Panel();
            this.btnMasasiz = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.pnlButonlar.SuspendLayout();
            this.SuspendLayout();
            this.lblAciklama.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAciklama.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblAciklama.Name = "lblAciklama";
            this.lblAciklama.Size = new System.Drawing.Size(720, 28);
            this.lblAciklama.Text = "Açıklama";
            this.txtAciklama.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAciklama.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.txtAciklama.MaxLength = 100;
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.TabIndex = 0;
            this.pnlMasalar.AutoScroll = true;
            this.pnlMasalar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMasalar.Name = "pnlMasalar";
            this.pnlButonlar.Controls.Add(this.btnMasasiz);
            this.pnlButonlar.Controls.Add(this.btnVazgec);
            this.pnlButonlar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButonlar.Name = "pnlButonlar";
            this.pnlButonlar.Size = new System.Drawing.Size(720, 55);
            this.btnMasasiz.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMasasiz.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnMasasiz.Name = "btnMasasiz";
            this.btnMasasiz.Size = new System.Drawing.Size(150, 55);
            this.btnMasasiz.Text = "Masasız";
            this.btnMasasiz.Click += new System.EventHandler(this.btnMasasiz_Click);
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(150, 55);
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(720, 480);
            this.Controls.Add(this.pnlMasalar);
            this.Controls.Add(this.pnlButonlar);
            this.Controls.Add(this.txtAciklama);
            this.Controls.Add(this.lblAciklama);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmBekleyenMasaSec";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Masa Seçimi";
            this.Load += new System.EventHandler(this.frmBekleyenMasaSec_Load);
            this.pnlButonlar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAciklama;
        public System.Windows.Forms.TextBox txtAciklama;
        public System.Windows.Forms.FlowLayoutPanel pnlMasalar;
        private System.Windows.Forms.Panel pnlButonlar;
        private System.Windows.Forms.Button btnMasasiz;
        private System.Windows.Forms.Button btnVazgec;
    }
}
