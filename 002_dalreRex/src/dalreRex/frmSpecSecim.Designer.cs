namespace dalreRex
{
    partial class frmSpecSecim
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
            this.dgListe = new System.Windows.Forms.DataGridView();
            this.colRECEIPTID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGROUPCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDESCRIPTION2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTRANSDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButonlar = new System.Windows.Forms.Panel();
            this.btnSec = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgListe)).BeginInit();
            this.pnlButonlar.SuspendLayout();
            this.SuspendLayout();
            this.dgListe.AllowUserToAddRows = false;
            this.dgListe.AllowUserToDeleteRows = false;
            this.dgListe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colRECEIPTID, this.colGROUPCODE, this.colDESCRIPTION2, this.colTOTAL, this.colTRANSDATE });
            this.dgListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgListe.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dgListe.MultiSelect = false;
            this.dgListe.Name = "dgListe";
            this.dgListe.ReadOnly = true;
            this.dgListe.RowHeadersVisible = false;
            this.dgListe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgListe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgListe_CellDoubleClick);
            this.colRECEIPTID.DataPropertyName = "RECEIPTID";
            this.colRECEIPTID.HeaderText = "No";
            this.colRECEIPTID.Width = 80;
            this.colGROUPCODE.DataPropertyName = "GROUPCODE";
            this.colGROUPCODE.HeaderText = "Masa";
            this.colGROUPCODE.Width = 100;
            this.colDESCRIPTION2.DataPropertyName = "DESCRIPTION2";
            this.colDESCRIPTION2.HeaderText = "Açıklama";
            this.colDESCRIPTION2.Width = 250;
            this.colTOTAL.DataPropertyName = "TOTAL";
            this.colTOTAL.DefaultCellStyle.Format = "N2";
            this.colTOTAL.HeaderText = "Tutar";
            this.colTOTAL.Width = 110;
            this.colTRANSDATE.DataPropertyName = "TRANSDATE";
            this.colTRANSDATE.HeaderText = "Tarih";
            this.colTRANSDATE.Width = 160;
            this.pnlButonlar.Controls.Add(this.btnSec);
            this.pnlButonlar.Controls.Add(this.btnVazgec);
            this.pnlButonlar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButonlar.Name = "pnlButonlar";
            this.pnlButonlar.Size = new System.Drawing.Size(720, 55);
            this.btnSec.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnSec.Name = "btnSec";
            this.btnSec.Size = new System.Drawing.Size(150, 55);
            this.btnSec.Text = "Çağır";
            this.btnSec.Click += new System.EventHandler(this.btnSec_Click);
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVazgec.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(150, 55);
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.ClientSize = new System.Drawing.Size(720, 450);
            this.Controls.Add(this.dgListe);
            this.Controls.Add(this.pnlButonlar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSpecSecim";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmSpecSecim_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgListe)).EndInit();
            this.pnlButonlar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DataGridView dgListe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRECEIPTID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGROUPCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDESCRIPTION2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTRANSDATE;
        private System.Windows.Forms.Panel pnlButonlar;
        private System.Windows.Forms.Button btnSec;
        private System.Windows.Forms.Button btnVazgec;
    }
}
