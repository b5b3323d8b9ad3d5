using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmurundegis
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
            pnlUrun = new FlowLayoutPanel();
            btnVazgec = new Button();
            SuspendLayout();
            // 
            // pnlUrun
            // 
            pnlUrun.AutoScroll = true;
            pnlUrun.Dock = DockStyle.Fill;
            pnlUrun.Name = "pnlUrun";
            // 
            // btnVazgec
            // 
            btnVazgec.Dock = DockStyle.Bottom;
            btnVazgec.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Size = new Size(600, 48);
            btnVazgec.Text = "VAZGEÇ";
            btnVazgec.Click += btnVazgec_Click;
            // 
            // frmurundegis
            // 
            CancelButton = btnVazgec;
            ClientSize = new Size(600, 420);
            Controls.Add(pnlUrun);
            Controls.Add(btnVazgec);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmurundegis";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ürün Seçimi";
            Load += frmurundegis_Load;
            ResumeLayout(false);
        }

        #endregion

        public FlowLayoutPanel pnlUrun;
        private Button btnVazgec;
    }
}
