using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmImage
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
            pbstockimage = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pbstockimage).BeginInit();
            SuspendLayout();
            // 
            // pbstockimage
            // 
            pbstockimage.BackColor = Color.White;
            pbstockimage.Dock = DockStyle.Fill;
            pbstockimage.Name = "pbstockimage";
            pbstockimage.SizeMode = PictureBoxSizeMode.Zoom;
            pbstockimage.Click += pbstockimage_Click;
            // 
            // frmImage
            // 
            ClientSize = new Size(640, 480);
            Controls.Add(pbstockimage);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmImage";
            StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)pbstockimage).EndInit();
            ResumeLayout(false);
        }

        #endregion

        public PictureBox pbstockimage;
    }
}
