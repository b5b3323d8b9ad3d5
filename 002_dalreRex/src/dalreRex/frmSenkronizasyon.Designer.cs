using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmSenkronizasyon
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
            btnKapat = new Button();
            SuspendLayout();
            // 
            // btnKapat
            // 
            btnKapat.Dock = DockStyle.Bottom;
            btnKapat.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnKapat.Name = "btnKapat";
            btnKapat.Size = new Size(520, 48);
            btnKapat.Text = "KAPAT";
            btnKapat.Click += btnKapat_Click;
            // 
            // frmSenkronizasyon
            // 
            Controls.Add(btnKapat);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSenkronizasyon";
            Text = "Veri Senkronizasyonu";
            Shown += frmSenkronizasyon_Shown;
            FormClosing += frmSenkronizasyon_FormClosing;
            ResumeLayout(false);
        }

        #endregion

        public Button btnKapat;
    }
}
