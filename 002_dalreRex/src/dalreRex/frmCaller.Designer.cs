using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmCaller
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
            lblgsm = new Label();
            edtgsm = new TextBox();
            lblactname = new Label();
            edtactname = new TextBox();
            dgCari = new DataGridView();
            btnSec = new Button();
            btnVazgec = new Button();
            ((System.ComponentModel.ISupportInitialize)dgCari).BeginInit();
            SuspendLayout();
            // 
            // lblgsm
            // 
            lblgsm.Font = new Font("Tahoma", 12F);
            lblgsm.Location = new Point(12, 14);
            lblgsm.Name = "lblgsm";
            lblgsm.Size = new Size(120, 24);
            lblgsm.Text = "Telefon";
            // 
            // edtgsm
            // 
            edtgsm.Font = new Font("Tahoma", 14F);
            edtgsm.Location = new Point(138, 10);
            edtgsm.Name = "edtgsm";
            edtgsm.ReadOnly = true;
            edtgsm.Size = new Size(430, 30);
            // 
            // lblactname
            // 
            lblactname.Font = new Font("Tahoma", 12F);
            lblactname.Location = new Point(12, 52);
            lblactname.Name = "lblactname";
            lblactname.Size = new Size(120, 24);
            lblactname.Text = "Müşteri";
            // 
            // edtactname
            // 
            edtactname.Font = new Font("Tahoma", 14F);
            edtactname.Location = new Point(138, 48);
            edtactname.Name = "edtactname";
            edtactname.ReadOnly = true;
            edtactname.Size = new Size(430, 30);
            // 
            // dgCari
            // 
            dgCari.AllowUserToAddRows = false;
            dgCari.AllowUserToDeleteRows = false;
            dgCari.Location = new Point(12, 86);
            dgCari.MultiSelect = false;
            dgCari.Name = "dgCari";
            dgCari.ReadOnly = true;
            dgCari.RowHeadersVisible = false;
            dgCari.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgCari.Size = new Size(556, 200);
            dgCari.CellClick += dgCari_CellClick;
            // 
            // btnSec
            // 
            btnSec.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnSec.Location = new Point(12, 294);
            btnSec.Name = "btnSec";
            btnSec.Size = new Size(272, 48);
            btnSec.Text = "SEÇ";
            btnSec.Click += btnSec_Click;
            // 
            // btnVazgec
            // 
            btnVazgec.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnVazgec.Location = new Point(296, 294);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Size = new Size(272, 48);
            btnVazgec.Text = "VAZGEÇ";
            btnVazgec.Click += btnVazgec_Click;
            // 
            // frmCaller
            // 
            CancelButton = btnVazgec;
            ClientSize = new Size(580, 354);
            Controls.Add(lblgsm);
            Controls.Add(edtgsm);
            Controls.Add(lblactname);
            Controls.Add(edtactname);
            Controls.Add(dgCari);
            Controls.Add(btnSec);
            Controls.Add(btnVazgec);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCaller";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Arayan Müşteri";
            ((System.ComponentModel.ISupportInitialize)dgCari).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblgsm;
        public TextBox edtgsm;
        private Label lblactname;
        public TextBox edtactname;
        public DataGridView dgCari;
        private Button btnSec;
        private Button btnVazgec;
    }
}
