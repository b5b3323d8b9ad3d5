using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmEtiket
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

        private Button Dugme(string name, string text, int x)
        {
            Button btn = new Button();
            btn.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btn.Location = new Point(x, 176);
            btn.Name = name;
            btn.Size = new Size(148, 48);
            btn.Text = text;
            Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            cbFiyat = new ComboBox();
            edtBarkod = new TextBox();
            edtAdet = new NumericUpDown();
            lblStokAdi = new Label();
            ((System.ComponentModel.ISupportInitialize)edtAdet).BeginInit();
            SuspendLayout();
            // 
            // cbFiyat
            // 
            cbFiyat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFiyat.Font = new Font("Tahoma", 12F);
            cbFiyat.Location = new Point(12, 12);
            cbFiyat.Name = "cbFiyat";
            cbFiyat.Size = new Size(456, 27);
            cbFiyat.SelectedIndexChanged += cbFiyat_SelectedIndexChanged;
            // 
            // edtBarkod
            // 
            edtBarkod.Font = new Font("Tahoma", 14F);
            edtBarkod.Location = new Point(12, 52);
            edtBarkod.Name = "edtBarkod";
            edtBarkod.Size = new Size(340, 30);
            edtBarkod.KeyDown += edtBarkod_KeyDown;
            // 
            // edtAdet
            // 
            edtAdet.Font = new Font("Tahoma", 14F);
            edtAdet.Location = new Point(360, 52);
            edtAdet.Maximum = 999;
            edtAdet.Minimum = 1;
            edtAdet.Name = "edtAdet";
            edtAdet.Size = new Size(108, 30);
            edtAdet.Value = 1;
            // 
            // lblStokAdi
            // 
            lblStokAdi.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            lblStokAdi.Location = new Point(12, 96);
            lblStokAdi.Name = "lblStokAdi";
            lblStokAdi.Size = new Size(456, 70);
            lblStokAdi.TextAlign = ContentAlignment.MiddleCenter;
            btnYazdir = Dugme("btnYazdir", "YAZDIR", 12);
            btnYazdir.Click += btnYazdir_Click;
            btnTasarla = Dugme("btnTasarla", "TASARLA", 166);
            btnTasarla.Click += btnTasarla_Click;
            btnKapat = Dugme("btnKapat", "KAPAT", 320);
            btnKapat.Click += btnKapat_Click;
            // 
            // frmEtiket
            // 
            CancelButton = btnKapat;
            ClientSize = new Size(480, 236);
            Controls.Add(cbFiyat);
            Controls.Add(edtBarkod);
            Controls.Add(edtAdet);
            Controls.Add(lblStokAdi);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEtiket";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Etiket";
            Load += frmEtiket_Load;
            ((System.ComponentModel.ISupportInitialize)edtAdet).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public ComboBox cbFiyat;
        public TextBox edtBarkod;
        public NumericUpDown edtAdet;
        public Label lblStokAdi;
        private Button btnYazdir;
        private Button btnTasarla;
        private Button btnKapat;
    }
}
