using System.Drawing;
using System.Windows.Forms;

namespace trexPosCe
{
    partial class frmUyari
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
            lblSorUyar = new Label();
            lblIlaveAdet = new Label();
            edtIlaveAdet = new TextBox();
            btnKlavye = new Button();
            lblgucenlicik = new Label();
            cbguvenlicik = new CheckBox();
            btnEvet = new Button();
            btnHayir = new Button();
            SuspendLayout();
            // 
            // lblSorUyar
            // 
            lblSorUyar.Font = new Font("Tahoma", 14F);
            lblSorUyar.Location = new Point(12, 12);
            lblSorUyar.Name = "lblSorUyar";
            lblSorUyar.Size = new Size(456, 110);
            lblSorUyar.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblIlaveAdet
            // 
            lblIlaveAdet.Font = new Font("Tahoma", 11F);
            lblIlaveAdet.Location = new Point(12, 132);
            lblIlaveAdet.Name = "lblIlaveAdet";
            lblIlaveAdet.Size = new Size(150, 28);
            lblIlaveAdet.Visible = false;
            // 
            // edtIlaveAdet
            // 
            edtIlaveAdet.Font = new Font("Tahoma", 14F);
            edtIlaveAdet.Location = new Point(168, 130);
            edtIlaveAdet.Name = "edtIlaveAdet";
            edtIlaveAdet.Size = new Size(220, 30);
            edtIlaveAdet.Visible = false;
            edtIlaveAdet.KeyDown += edtIlaveAdet_KeyDown;
            // 
            // btnKlavye
            // 
            btnKlavye.Location = new Point(394, 128);
            btnKlavye.Name = "btnKlavye";
            btnKlavye.Size = new Size(74, 34);
            btnKlavye.Text = "Klavye";
            btnKlavye.Visible = false;
            btnKlavye.Click += btnKlavye_Click;
            // 
            // lblgucenlicik
            // 
            lblgucenlicik.Location = new Point(12, 172);
            lblgucenlicik.Name = "lblgucenlicik";
            lblgucenlicik.Size = new Size(150, 24);
            lblgucenlicik.Text = "Güvenli Çıkış";
            lblgucenlicik.Visible = false;
            // 
            // cbguvenlicik
            // 
            cbguvenlicik.Location = new Point(168, 172);
            cbguvenlicik.Name = "cbguvenlicik";
            cbguvenlicik.Size = new Size(24, 24);
            cbguvenlicik.Visible = false;
            // 
            // btnEvet
            // 
            btnEvet.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            btnEvet.Location = new Point(12, 204);
            btnEvet.Name = "btnEvet";
            btnEvet.Size = new Size(222, 56);
            btnEvet.Text = "EVET";
            btnEvet.Click += btnEvet_Click;
            // 
            // btnHayir
            // 
            btnHayir.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            btnHayir.Location = new Point(246, 204);
            btnHayir.Name = "btnHayir";
            btnHayir.Size = new Size(222, 56);
            btnHayir.Text = "HAYIR";
            btnHayir.Click += btnHayir_Click;
            // 
            // frmUyari
            // 
            ClientSize = new Size(480, 272);
            Controls.Add(lblSorUyar);
            Controls.Add(lblIlaveAdet);
            Controls.Add(edtIlaveAdet);
            Controls.Add(btnKlavye);
            Controls.Add(lblgucenlicik);
            Controls.Add(cbguvenlicik);
            Controls.Add(btnEvet);
            Controls.Add(btnHayir);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUyari";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Uyarı";
            TopMost = true;
            Shown += frmUyari_Shown;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public Label lblSorUyar;
        public Label lblIlaveAdet;
        public TextBox edtIlaveAdet;
        public Button btnKlavye;
        public Label lblgucenlicik;
        public CheckBox cbguvenlicik;
        public Button btnEvet;
        public Button btnHayir;
    }
}
