using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmTeraziOlcum
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (spTerazi.IsOpen) spTerazi.Close();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private Label Baslik(string text, int y)
        {
            Label lbl = new Label();
            lbl.Font = new Font("Tahoma", 12F);
            lbl.Location = new Point(12, y);
            lbl.Size = new Size(130, 28);
            lbl.Text = text;
            Controls.Add(lbl);
            return lbl;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            spTerazi = new System.IO.Ports.SerialPort(components);
            tmrverial = new Timer(components);
            edtUrunAdi = new TextBox();
            edtFiyat = new TextBox();
            edtAgirlik = new TextBox();
            lblTutar = new Label();
            lblToplam = new Label();
            btnDara = new Button();
            btnTamam = new Button();
            btnVazgec = new Button();
            SuspendLayout();
            Baslik("Ürün", 16);
            Baslik("Fiyat", 56);
            Baslik("Ağırlık (Kg)", 96);
            Baslik("Tutar", 146);
            Baslik("Fiş Toplamı", 186);
            // 
            // spTerazi
            // 
            spTerazi.ReadTimeout = 500;
            // 
            // tmrverial
            // 
            tmrverial.Interval = 300;
            tmrverial.Tick += tmrverial_Tick;
            // 
            // edtUrunAdi
            // 
            edtUrunAdi.Font = new Font("Tahoma", 12F);
            edtUrunAdi.Location = new Point(148, 12);
            edtUrunAdi.Name = "edtUrunAdi";
            edtUrunAdi.ReadOnly = true;
            edtUrunAdi.Size = new Size(320, 27);
            // 
            // edtFiyat
            // 
            edtFiyat.Font = new Font("Tahoma", 12F);
            edtFiyat.Location = new Point(148, 52);
            edtFiyat.Name = "edtFiyat";
            edtFiyat.ReadOnly = true;
            edtFiyat.Size = new Size(160, 27);
            // 
            // edtAgirlik
            // 
            edtAgirlik.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            edtAgirlik.Location = new Point(148, 90);
            edtAgirlik.Name = "edtAgirlik";
            edtAgirlik.ReadOnly = true;
            edtAgirlik.Size = new Size(200, 40);
            // 
            // lblTutar
            // 
            lblTutar.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            lblTutar.Location = new Point(148, 142);
            lblTutar.Name = "lblTutar";
            lblTutar.Size = new Size(200, 30);
            // 
            // lblToplam
            // 
            lblToplam.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            lblToplam.Location = new Point(148, 182);
            lblToplam.Name = "lblToplam";
            lblToplam.Size = new Size(200, 30);
            // 
            // btnDara
            // 
            btnDara.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnDara.Location = new Point(356, 90);
            btnDara.Name = "btnDara";
            btnDara.Size = new Size(112, 40);
            btnDara.Text = "DARA";
            btnDara.Visible = false;
            btnDara.Click += btnDara_Click;
            // 
            // btnTamam
            // 
            btnTamam.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            btnTamam.Location = new Point(12, 228);
            btnTamam.Name = "btnTamam";
            btnTamam.Size = new Size(222, 52);
            btnTamam.Text = "TAMAM";
            btnTamam.Click += btnTamam_Click;
            // 
            // btnVazgec
            // 
            btnVazgec.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            btnVazgec.Location = new Point(246, 228);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Size = new Size(222, 52);
            btnVazgec.Text = "VAZGEÇ";
            btnVazgec.Click += btnVazgec_Click;
            // 
            // frmTeraziOlcum
            // 
            AcceptButton = btnTamam;
            CancelButton = btnVazgec;
            ClientSize = new Size(480, 292);
            Controls.Add(edtUrunAdi);
            Controls.Add(edtFiyat);
            Controls.Add(edtAgirlik);
            Controls.Add(lblTutar);
            Controls.Add(lblToplam);
            Controls.Add(btnDara);
            Controls.Add(btnTamam);
            Controls.Add(btnVazgec);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTeraziOlcum";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Terazi";
            Load += frmTeraziOlcum_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.IO.Ports.SerialPort spTerazi;
        public Timer tmrverial;
        public TextBox edtUrunAdi;
        public TextBox edtFiyat;
        public TextBox edtAgirlik;
        public Label lblTutar;
        public Label lblToplam;
        private Button btnDara;
        private Button btnTamam;
        private Button btnVazgec;
    }
}
