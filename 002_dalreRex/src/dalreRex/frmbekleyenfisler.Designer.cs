namespace dalreRex
{
    partial class frmbekleyenfisler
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
            this.lv1 = new System.Windows.Forms.ListView();
            this.pnlButonlar = new System.Windows.Forms.Panel();
            this.btnTamam = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.pnlButonlar.SuspendLayout();
            this.SuspendLayout();
            this.lv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv1.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lv1.FullRowSelect = true;
            this.lv1.HideSelection = false;
            this.lv1.MultiSelect = false;
            this.lv1.Name = "lv1";
            this.lv1.TabIndex = 0;
            this.lv1.View = System.Windows.Forms.View.Details;
            this.lv1.DoubleClick += new System.EventHandler(this.btnTamam_Click);
            this.pnlButonlar.Controls.Add(this.btnTamam);
            this.pnlButonlar.Controls.Add(this.btnVazgec);
            this.pnlButonlar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButonlar.Name = "pnlButonlar";
            this.pnlButonlar.Size = new System.Drawing.Size(720, 55);
            this.btnTamam.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTamam.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(150, 55);
            this.btnTamam.TabIndex = 1;
            this.btnTamam.Text = "Çağır";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(150, 55);
            this.btnVazgec.TabIndex = 2;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(720, 450);
            this.Controls.Add(this.lv1);
            this.Controls.Add(this.pnlButonlar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmbekleyenfisler";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bekleyen Fişler";
            this.pnlButonlar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ListView lv1;
        private System.Windows.Forms.Panel pnlButonlar;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnVazgec;
    }
}
