using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmdgdesign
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
            FieldList = new ListView();
            pnlAlt = new FlowLayoutPanel();
            btnTamam = new Button();
            btnVazgec = new Button();
            SuspendLayout();
            // 
            // FieldList
            // 
            FieldList.CheckBoxes = true;
            FieldList.Columns.Add("Kolon", 260);
            FieldList.Columns.Add("Alan", 160);
            FieldList.Dock = DockStyle.Fill;
            FieldList.FullRowSelect = true;
            FieldList.Name = "FieldList";
            FieldList.View = View.Details;
            // 
            // btnTamam
            // 
            btnTamam.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnTamam.Name = "btnTamam";
            btnTamam.Size = new Size(200, 44);
            btnTamam.Text = "TAMAM";
            btnTamam.Click += btnTamam_Click;
            // 
            // btnVazgec
            // 
            btnVazgec.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Size = new Size(200, 44);
            btnVazgec.Text = "VAZGEÇ";
            btnVazgec.Click += btnVazgec_Click;
            // 
            // pnlAlt
            // 
            pnlAlt.Controls.Add(btnTamam);
            pnlAlt.Controls.Add(btnVazgec);
            pnlAlt.Dock = DockStyle.Bottom;
            pnlAlt.Name = "pnlAlt";
            pnlAlt.Size = new Size(440, 52);
            // 
            // frmdgdesign
            // 
            CancelButton = btnVazgec;
            ClientSize = new Size(440, 420);
            Controls.Add(FieldList);
            Controls.Add(pnlAlt);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmdgdesign";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Kolon Ayarları";
            ResumeLayout(false);
        }

        #endregion

        public ListView FieldList;
        private FlowLayoutPanel pnlAlt;
        private Button btnTamam;
        private Button btnVazgec;
    }
}
