namespace dalreRex
{
    partial class frmPersonelSecimi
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
            this.lblBaslik = new System.Windows.Forms.Label();
            this.pnlPersonel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblBaslik.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.lblBaslik.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBaslik.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblBaslik.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblBaslik.Name = "lblBaslik";
            this.lblBaslik.Size = new System.Drawing.Size(720, 45);
            this.lblBaslik.Text = "Personel Seçimi";
            this.lblBaslik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlPersonel.AutoScroll = true;
            this.pnlPersonel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonel.Name = "pnlPersonel";
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(720, 55);
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(720, 450);
            this.Controls.Add(this.pnlPersonel);
            this.Controls.Add(this.btnVazgec);
            this.Controls.Add(this.lblBaslik);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmPersonelSecimi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Personel Seçimi";
            this.Load += new System.EventHandler(this.frmPersonelSecimi_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblBaslik;
        public System.Windows.Forms.FlowLayoutPanel pnlPersonel;
        private System.Windows.Forms.Button btnVazgec;
    }
}
