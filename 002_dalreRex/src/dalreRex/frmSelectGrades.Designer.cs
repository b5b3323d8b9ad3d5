using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmSelectGrades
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
            pnlGrades = new FlowLayoutPanel();
            lsnotes = new ListBox();
            btnTamam = new Button();
            btnVazgec = new Button();
            SuspendLayout();
            // 
            // pnlGrades
            // 
            pnlGrades.AutoScroll = true;
            pnlGrades.Location = new Point(12, 12);
            pnlGrades.Name = "pnlGrades";
            pnlGrades.Size = new Size(500, 460);
            // 
            // lsnotes
            // 
            lsnotes.Font = new Font("Tahoma", 12F);
            lsnotes.Location = new Point(524, 12);
            lsnotes.Name = "lsnotes";
            lsnotes.Size = new Size(240, 404);
            // 
            // btnTamam
            // 
            btnTamam.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnTamam.Location = new Point(524, 424);
            btnTamam.Name = "btnTamam";
            btnTamam.Size = new Size(116, 48);
            btnTamam.Text = "TAMAM";
            btnTamam.Click += btnTamam_Click;
            // 
            // btnVazgec
            // 
            btnVazgec.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnVazgec.Location = new Point(648, 424);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Size = new Size(116, 48);
            btnVazgec.Text = "VAZGEÇ";
            btnVazgec.Click += btnVazgec_Click;
            // 
            // frmSelectGrades
            // 
            CancelButton = btnVazgec;
            ClientSize = new Size(776, 484);
            Controls.Add(pnlGrades);
            Controls.Add(lsnotes);
            Controls.Add(btnTamam);
            Controls.Add(btnVazgec);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectGrades";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Seçenekler";
            ResumeLayout(false);
        }

        #endregion

        public FlowLayoutPanel pnlGrades;
        public ListBox lsnotes;
        private Button btnTamam;
        private Button btnVazgec;
    }
}
