using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmmenu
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

        private Button MenuButton(string name, string text)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            btn.Size = new Size(300, 52);
            btn.Click += MenuItem_Click;
            pnlMenu.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            pnlMenu = new FlowLayoutPanel();
            SuspendLayout();
            pnlMenu.SuspendLayout();
            // 
            // pnlMenu
            // 
            pnlMenu.Dock = DockStyle.Fill;
            pnlMenu.FlowDirection = FlowDirection.TopDown;
            pnlMenu.Name = "pnlMenu";
            pnlMenu.Padding = new Padding(10);
            miIslemler = MenuButton("miIslemler", "İşlemler / Raporlar");
            miEntegre = MenuButton("miEntegre", "Veri Senkronizasyonu");
            miGider = MenuButton("miGider", "Gider Fişi");
            miTalepFisi = MenuButton("miTalepFisi", "Talep Fişi");
            miAyarlar = MenuButton("miAyarlar", "Ayarlar");
            milogout = MenuButton("milogout", "Ekranı Kilitle");
            miCikis = MenuButton("miCikis", "Çıkış");
            btnVazgec = new Button();
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Text = "Vazgeç";
            btnVazgec.Font = new Font("Tahoma", 14F);
            btnVazgec.Size = new Size(300, 52);
            btnVazgec.Click += btnVazgec_Click;
            pnlMenu.Controls.Add(btnVazgec);
            // 
            // frmmenu
            // 
            CancelButton = btnVazgec;
            ClientSize = new Size(324, 520);
            Controls.Add(pnlMenu);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmmenu";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Menü";
            pnlMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private FlowLayoutPanel pnlMenu;
        private Button miIslemler;
        private Button miEntegre;
        private Button miGider;
        private Button miTalepFisi;
        private Button miAyarlar;
        private Button milogout;
        private Button miCikis;
        private Button btnVazgec;
    }
}
