using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmPlugin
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
            lvPlugin = new ListView();
            btnKapat = new Button();
            SuspendLayout();
            // 
            // lvPlugin
            // 
            lvPlugin.Columns.Add("Eklenti", 320);
            lvPlugin.Columns.Add("Dosya", 200);
            lvPlugin.Dock = DockStyle.Fill;
            lvPlugin.FullRowSelect = true;
            lvPlugin.Name = "lvPlugin";
            lvPlugin.View = View.Details;
            // 
            // btnKapat
            // 
            btnKapat.Dock = DockStyle.Bottom;
            btnKapat.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnKapat.Name = "btnKapat";
            btnKapat.Size = new Size(540, 48);
            btnKapat.Text = "KAPAT";
            btnKapat.Click += btnKapat_Click;
            // 
            // frmPlugin
            // 
            CancelButton = btnKapat;
            ClientSize = new Size(540, 360);
            Controls.Add(lvPlugin);
            Controls.Add(btnKapat);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPlugin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Eklentiler";
            Load += frmPlugin_Load;
            ResumeLayout(false);
        }

        #endregion

        public ListView lvPlugin;
        private Button btnKapat;
    }
}
