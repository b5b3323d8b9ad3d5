using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmreportv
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

        private DataGridViewTextBoxColumn Kolon(string name, string header, int width, string format)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = name;
            col.DefaultCellStyle.Format = format;
            col.HeaderText = header;
            col.Name = name;
            col.Width = width;
            return col;
        }

        private void InitializeComponent()
        {
            lblVardiya = new Label();
            dgRapor = new DataGridView();
            btnVardiyaKapat = new Button();
            btnKapat = new Button();
            ((System.ComponentModel.ISupportInitialize)dgRapor).BeginInit();
            SuspendLayout();
            // 
            // lblVardiya
            // 
            lblVardiya.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            lblVardiya.Location = new Point(12, 12);
            lblVardiya.Name = "lblVardiya";
            lblVardiya.Size = new Size(556, 30);
            // 
            // dgRapor
            // 
            dgRapor.AllowUserToAddRows = false;
            dgRapor.AllowUserToDeleteRows = false;
            dgRapor.AutoGenerateColumns = false;
            dgRapor.Columns.AddRange(new DataGridViewColumn[] {
                Kolon("BELGE", "Belge", 110, ""), Kolon("ADET", "Adet", 70, "0"), Kolon("NAKIT", "Nakit", 120, "0.00"),
                Kolon("KART", "Kart", 120, "0.00"), Kolon("TOPLAM", "Toplam", 120, "0.00") });
            dgRapor.Location = new Point(12, 50);
            dgRapor.Name = "dgRapor";
            dgRapor.ReadOnly = true;
            dgRapor.RowHeadersVisible = false;
            dgRapor.Size = new Size(556, 250);
            // 
            // btnVardiyaKapat
            // 
            btnVardiyaKapat.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnVardiyaKapat.Location = new Point(12, 308);
            btnVardiyaKapat.Name = "btnVardiyaKapat";
            btnVardiyaKapat.Size = new Size(272, 52);
            btnVardiyaKapat.Text = "VARDİYA KAPAT";
            btnVardiyaKapat.Click += btnVardiyaKapat_Click;
            // 
            // btnKapat
            // 
            btnKapat.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnKapat.Location = new Point(296, 308);
            btnKapat.Name = "btnKapat";
            btnKapat.Size = new Size(272, 52);
            btnKapat.Text = "KAPAT";
            btnKapat.Click += btnKapat_Click;
            // 
            // frmreportv
            // 
            CancelButton = btnKapat;
            ClientSize = new Size(580, 372);
            Controls.Add(lblVardiya);
            Controls.Add(dgRapor);
            Controls.Add(btnVardiyaKapat);
            Controls.Add(btnKapat);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmreportv";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Vardiya Raporu";
            Load += frmreportv_Load;
            ((System.ComponentModel.ISupportInitialize)dgRapor).EndInit();
            ResumeLayout(false);
        }

        #endregion

        public Label lblVardiya;
        public DataGridView dgRapor;
        public Button btnVardiyaKapat;
        private Button btnKapat;
    }
}
