using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmActMain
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

        private Label Baslik(string text, int y)
        {
            Label lbl = new Label();
            lbl.Font = new Font("Tahoma", 12F);
            lbl.Location = new Point(12, y);
            lbl.Size = new Size(120, 28);
            lbl.Text = text;
            Controls.Add(lbl);
            return lbl;
        }

        private Button Dugme(string name, string text, int x, int y)
        {
            Button btn = new Button();
            btn.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btn.Location = new Point(x, y);
            btn.Name = name;
            btn.Size = new Size(150, 48);
            btn.Text = text;
            Controls.Add(btn);
            return btn;
        }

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
            edtCariAdi = new TextBox();
            edtCariNo = new TextBox();
            edtindirimorani = new TextBox();
            dgCari = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dgCari).BeginInit();
            SuspendLayout();
            Baslik("Cari Adı", 16);
            Baslik("Cari No", 54);
            Baslik("İndirim %", 92);
            // 
            // edtCariAdi
            // 
            edtCariAdi.Font = new Font("Tahoma", 14F);
            edtCariAdi.Location = new Point(138, 12);
            edtCariAdi.Name = "edtCariAdi";
            edtCariAdi.Size = new Size(470, 30);
            edtCariAdi.KeyDown += edtactno_KeyDown;
            // 
            // edtCariNo
            // 
            edtCariNo.Font = new Font("Tahoma", 14F);
            edtCariNo.Location = new Point(138, 50);
            edtCariNo.Name = "edtCariNo";
            edtCariNo.Size = new Size(220, 30);
            edtCariNo.KeyDown += edtactno_KeyDown;
            // 
            // edtindirimorani
            // 
            edtindirimorani.Font = new Font("Tahoma", 14F);
            edtindirimorani.Location = new Point(138, 88);
            edtindirimorani.Name = "edtindirimorani";
            edtindirimorani.Size = new Size(100, 30);
            // 
            // dgCari
            // 
            dgCari.AllowUserToAddRows = false;
            dgCari.AllowUserToDeleteRows = false;
            dgCari.AutoGenerateColumns = false;
            dgCari.Columns.AddRange(new DataGridViewColumn[] {
                Kolon("ACTNO", "Cari No", 120), Kolon("ACTNAME", "Cari Adı", 320), Kolon("REMTOTAL", "Bakiye", 110) });
            dgCari.Location = new Point(12, 128);
            dgCari.MultiSelect = false;
            dgCari.Name = "dgCari";
            dgCari.ReadOnly = true;
            dgCari.RowHeadersVisible = false;
            dgCari.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgCari.Size = new Size(596, 240);
            dgCari.CellClick += dgCari_CellClick;
            btnSatis = Dugme("btnSatis", "SATIŞ", 12, 376);
            btnSatis.Click += btnSatis_Click;
            btnirsaliye = Dugme("btnirsaliye", "İRSALİYE", 170, 376);
            btnirsaliye.Click += btnirsaliye_Click;
            btnsiparis = Dugme("btnsiparis", "SİPARİŞ", 328, 376);
            btnsiparis.Click += btnsiparis_Click;
            btnClear = Dugme("btnClear", "TEMİZLE", 12, 432);
            btnClear.Click += btnClear_Click;
            btnDevam = Dugme("btnDevam", "DEVAM", 300, 432);
            btnDevam.Click += btnDevam_Click;
            btnKapat = Dugme("btnKapat", "KAPAT", 458, 432);
            btnKapat.Click += btnKapat_Click;
            // 
            // frmActMain
            // 
            ClientSize = new Size(620, 492);
            Controls.Add(edtCariAdi);
            Controls.Add(edtCariNo);
            Controls.Add(edtindirimorani);
            Controls.Add(dgCari);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmActMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Müşteri Seçimi";
            FormClosing += frmActMain_FormClosing;
            ((System.ComponentModel.ISupportInitialize)dgCari).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public TextBox edtCariAdi;
        public TextBox edtCariNo;
        public TextBox edtindirimorani;
        public DataGridView dgCari;
        public Button btnSatis;
        public Button btnirsaliye;
        public Button btnsiparis;
        public Button btnClear;
        public Button btnDevam;
        private Button btnKapat;
    }
}
