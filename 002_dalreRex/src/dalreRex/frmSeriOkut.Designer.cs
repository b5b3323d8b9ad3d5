using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmSeriOkut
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
            lblSeriNo = new Label();
            edtSeriNo = new TextBox();
            dgSeri = new DataGridView();
            SERIALNO = new DataGridViewTextBoxColumn();
            btnTamam = new Button();
            btnVazgec = new Button();
            ((System.ComponentModel.ISupportInitialize)dgSeri).BeginInit();
            SuspendLayout();
            // 
            // lblSeriNo
            // 
            lblSeriNo.Font = new Font("Tahoma", 12F);
            lblSeriNo.Location = new Point(12, 14);
            lblSeriNo.Name = "lblSeriNo";
            lblSeriNo.Size = new Size(120, 24);
            lblSeriNo.Text = "Seri No";
            // 
            // edtSeriNo
            // 
            edtSeriNo.Font = new Font("Tahoma", 14F);
            edtSeriNo.Location = new Point(138, 10);
            edtSeriNo.Name = "edtSeriNo";
            edtSeriNo.Size = new Size(330, 30);
            edtSeriNo.KeyDown += edtSeriNo_KeyDown;
            // 
            // SERIALNO
            // 
            SERIALNO.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SERIALNO.DataPropertyName = "SERIALNO";
            SERIALNO.HeaderText = "Seri No";
            SERIALNO.Name = "SERIALNO";
            SERIALNO.ReadOnly = true;
            // 
            // dgSeri
            // 
            dgSeri.AllowUserToAddRows = false;
            dgSeri.AllowUserToDeleteRows = false;
            dgSeri.AutoGenerateColumns = false;
            dgSeri.Columns.Add(SERIALNO);
            dgSeri.Location = new Point(12, 48);
            dgSeri.MultiSelect = false;
            dgSeri.Name = "dgSeri";
            dgSeri.ReadOnly = true;
            dgSeri.RowHeadersVisible = false;
            dgSeri.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgSeri.Size = new Size(456, 260);
            dgSeri.CellDoubleClick += dgSeri_CellDoubleClick;
            // 
            // btnTamam
            // 
            btnTamam.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnTamam.Location = new Point(12, 316);
            btnTamam.Name = "btnTamam";
            btnTamam.Size = new Size(222, 48);
            btnTamam.Text = "TAMAM";
            btnTamam.Click += btnTamam_Click;
            // 
            // btnVazgec
            // 
            btnVazgec.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            btnVazgec.Location = new Point(246, 316);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.Size = new Size(222, 48);
            btnVazgec.Text = "VAZGEÇ";
            btnVazgec.Click += btnVazgec_Click;
            // 
            // frmSeriOkut
            // 
            CancelButton = btnVazgec;
            ClientSize = new Size(480, 376);
            Controls.Add(lblSeriNo);
            Controls.Add(edtSeriNo);
            Controls.Add(dgSeri);
            Controls.Add(btnTamam);
            Controls.Add(btnVazgec);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSeriOkut";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Seri No Seçimi";
            Load += frmSeriOkut_Load;
            Shown += frmSeriOkut_Shown;
            ((System.ComponentModel.ISupportInitialize)dgSeri).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblSeriNo;
        public TextBox edtSeriNo;
        public DataGridView dgSeri;
        private DataGridViewTextBoxColumn SERIALNO;
        private Button btnTamam;
        private Button btnVazgec;
    }
}
