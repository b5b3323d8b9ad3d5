using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmFiyat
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

        private void InitializeComponent()
        {
            pnlFiyatGor = new Panel();
            edtBarkod = new TextBox();
            lblStokAdi = new Label();
            lblFiyat = new Label();
            pnlFiyatTipi = new Panel();
            lsFiyatTipi = new ListBox();
            btnDegistir = new Button();
            btnKapat = new Button();
            pnlFiyatGor.SuspendLayout();
            pnlFiyatTipi.SuspendLayout();
            SuspendLayout();
            // 
            // edtBarkod
            // 
            edtBarkod.Font = new Font("Tahoma", 16F);
            edtBarkod.Location = new Point(10, 10);
            edtBarkod.Name = "edtBarkod";
            edtBarkod.Size = new Size(500, 34);
            edtBarkod.KeyDown += edtBarkod_KeyDown;
            // 
            // lblStokAdi
            // 
            lblStokAdi.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            lblStokAdi.Location = new Point(10, 60);
            lblStokAdi.Name = "lblStokAdi";
            lblStokAdi.Size = new Size(500, 70);
            lblStokAdi.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFiyat
            // 
            lblFiyat.Font = new Font("Tahoma", 28F, FontStyle.Bold);
            lblFiyat.ForeColor = Color.DarkRed;
            lblFiyat.Location = new Point(10, 140);
            lblFiyat.Name = "lblFiyat";
            lblFiyat.Size = new Size(500, 80);
            lblFiyat.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlFiyatGor
            // 
            pnlFiyatGor.Controls.Add(edtBarkod);
            pnlFiyatGor.Controls.Add(lblStokAdi);
            pnlFiyatGor.Controls.Add(lblFiyat);
            pnlFiyatGor.Location = new Point(0, 0);
            pnlFiyatGor.Name = "pnlFiyatGor";
            pnlFiyatGor.Size = new Size(520, 240);
            // 
            // lsFiyatTipi
            // 
            lsFiyatTipi.Dock = DockStyle.Fill;
            lsFiyatTipi.Font = new Font("Tahoma", 14F);
            lsFiyatTipi.Name = "lsFiyatTipi";
            // 
            // pnlFiyatTipi
            // 
            pnlFiyatTipi.Controls.Add(lsFiyatTipi);
            pnlFiyatTipi.Location = new Point(0, 0);
            pnlFiyatTipi.Name = "pnlFiyatTipi";
            pnlFiyatTipi.Padding = new Padding(10);
            pnlFiyatTipi.Size = new Size(520, 240);
            pnlFiyatTipi.Visible = false;
            // 
            // btnDegistir
            // 
            btnDegistir.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            btnDegistir.Location = new Point(10, 248);
            btnDegistir.Name = "btnDegistir";
            btnDegistir.Size = new Size(244, 52);
            btnDegistir.Tag = "";
            btnDegistir.Text = "SAT";
            btnDegistir.Click += btnDegistir_Click;
            // 
            // btnKapat
            // 
            btnKapat.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            btnKapat.Location = new Point(266, 248);
            btnKapat.Name = "btnKapat";
            btnKapat.Size = new Size(244, 52);
            btnKapat.Text = "KAPAT";
            btnKapat.Click += btnKapat_Click;
            // 
            // frmFiyat
            // 
            CancelButton = btnKapat;
            ClientSize = new Size(520, 312);
            Controls.Add(pnlFiyatGor);
            Controls.Add(pnlFiyatTipi);
            Controls.Add(btnDegistir);
            Controls.Add(btnKapat);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFiyat";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Fiyat";
            Shown += frmFiyat_Shown;
            pnlFiyatGor.ResumeLayout(false);
            pnlFiyatGor.PerformLayout();
            pnlFiyatTipi.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel pnlFiyatGor;
        public TextBox edtBarkod;
        public Label lblStokAdi;
        public Label lblFiyat;
        private Panel pnlFiyatTipi;
        public ListBox lsFiyatTipi;
        public Button btnDegistir;
        private Button btnKapat;
    }
}
