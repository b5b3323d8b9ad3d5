using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmUrunSorgula
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private DataGridViewTextBoxColumn Kolon(string name, string header, int width)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = name;
            col.HeaderText = header;
            col.Name = name;
            col.Width = width;
            return col;
        }

        private void InitializeComponent()
        {
            edtAra = new TextBox();
            btnSorgula = new Button();
            dgStok = new DataGridView();
            btnKapat = new Button();
            ((System.ComponentModel.ISupportInitialize)dgStok).BeginInit();
            SuspendLayout();
            // 
            // edtAra
            // 
            edtAra.Font = new Font("Tahoma", 14F);
            edtAra.Location = new Point(12, 12);
            edtAra.Name = "edtAra";
            edtAra.Size = new Size(480, 30);
            edtAra.KeyDown += edtAra_KeyDown;
            // 
            // btnSorgula
            // 
            btnSorgula.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnSorgula.Location = new Point(500, 8);
            btnSorgula.Name = "btnSorgula";
            btnSorgula.Size = new Size(168, 38);
            btnSorgula.Text = "SORGULA";
            btnSorgula.Click += btnSorgula_Click;
            // 
            // dgStok
            // 
            dgStok.AllowUserToAddRows = false;
            dgStok.AllowUserToDeleteRows = false;
            dgStok.AutoGenerateColumns = false;
            dgStok.Columns.AddRange(new DataGridViewColumn[] {
                Kolon("STOCKNO", "Stok No", 120), Kolon("STOCKNAME", "Stok Adı", 300),
                Kolon("DEPOTID", "Depo", 80), Kolon("BAKIYE", "Bakiye", 100) });
            dgStok.Location = new Point(12, 54);
            dgStok.Name = "dgStok";
            dgStok.ReadOnly = true;
            dgStok.RowHeadersVisible = false;
            dgStok.Size = new Size(656, 330);
            // 
            // btnKapat
            // 
            btnKapat.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnKapat.Location = new Point(500, 392);
            btnKapat.Name = "btnKapat";
            btnKapat.Size = new Size(168, 44);
            btnKapat.Text = "KAPAT";
            btnKapat.Click += btnKapat_Click;
            // 
            // frmUrunSorgula
            // 
            CancelButton = btnKapat;
            ClientSize = new Size(680, 448);
            Controls.Add(edtAra);
            Controls.Add(btnSorgula);
            Controls.Add(dgStok);
            Controls.Add(btnKapat);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUrunSorgula";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ürün Sorgula";
            Shown += frmUrunSorgula_Shown;
            ((System.ComponentModel.ISupportInitialize)dgStok).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public TextBox edtAra;
        public Button btnSorgula;
        public DataGridView dgStok;
        private Button btnKapat;
    }
}
