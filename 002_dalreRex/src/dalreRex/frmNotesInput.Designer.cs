namespace dalreRex
{
    partial class frmNotesInput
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
            this.edtNotes = new System.Windows.Forms.TextBox();
            this.pnlButonlar = new System.Windows.Forms.Panel();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.pnlButonlar.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblinfo
            // 
            this.lblinfo.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.lblinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblinfo.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblinfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(600, 45);
            this.lblinfo.Text = "Belge İçin Açıklama Giriniz..";
            this.lblinfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edtNotes
            // 
            this.edtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtNotes.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.edtNotes.Multiline = true;
            this.edtNotes.Name = "edtNotes";
            this.edtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edtNotes.TabIndex = 0;
            // 
            // pnlButonlar
            // 
            this.pnlButonlar.Controls.Add(this.btnKaydet);
            this.pnlButonlar.Controls.Add(this.btnVazgec);
            this.pnlButonlar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButonlar.Name = "pnlButonlar";
            this.pnlButonlar.Size = new System.Drawing.Size(600, 55);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKaydet.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(150, 55);
            this.btnKaydet.TabIndex = 1;
            this.btnKaydet.Text = "Tamam";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(150, 55);
            this.btnVazgec.TabIndex = 2;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // frmNotesInput
            // 
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.edtNotes);
            this.Controls.Add(this.pnlButonlar);
            this.Controls.Add(this.lblinfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmNotesInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Açıklama";
            this.Load += new System.EventHandler(this.frmNotesInput_Load);
            this.pnlButonlar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lblinfo;
        public System.Windows.Forms.TextBox edtNotes;
        private System.Windows.Forms.Panel pnlButonlar;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Button btnVazgec;
    }
}
