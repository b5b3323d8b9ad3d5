

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dalreRex.Controls;

namespace dalreRex
{
    partial class frmYKasaStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dobuleBufferTableTayoutPanel1 = new DobuleBufferTableTayoutPanel();
            lblAlinan = new Label();
            btnDevam = new POS.Controls.OptimizedIconButton();
            lblkalan = new Label();
            dobuleBufferTableTayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // dobuleBufferTableTayoutPanel1
            // 
            dobuleBufferTableTayoutPanel1.BackColor = Color.White;
            dobuleBufferTableTayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            dobuleBufferTableTayoutPanel1.ColumnCount = 2;
            dobuleBufferTableTayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            dobuleBufferTableTayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            dobuleBufferTableTayoutPanel1.Controls.Add(lblAlinan, 1, 0);
            dobuleBufferTableTayoutPanel1.Controls.Add(btnDevam, 0, 1);
            dobuleBufferTableTayoutPanel1.Controls.Add(lblkalan, 0, 0);
            dobuleBufferTableTayoutPanel1.Dock = DockStyle.Fill;
            dobuleBufferTableTayoutPanel1.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            dobuleBufferTableTayoutPanel1.Location = new Point(3, 3);
            dobuleBufferTableTayoutPanel1.Name = "dobuleBufferTableTayoutPanel1";
            dobuleBufferTableTayoutPanel1.RowCount = 2;
            dobuleBufferTableTayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 68.34171F));
            dobuleBufferTableTayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 31.65829F));
            dobuleBufferTableTayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            dobuleBufferTableTayoutPanel1.Size = new Size(505, 193);
            dobuleBufferTableTayoutPanel1.TabIndex = 2;
            // 
            // lblAlinan
            // 
            lblAlinan.Dock = DockStyle.Fill;
            lblAlinan.Font = new Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            lblAlinan.Location = new Point(256, 1);
            lblAlinan.Name = "lblAlinan";
            lblAlinan.Size = new Size(245, 129);
            lblAlinan.TabIndex = 63;
            lblAlinan.Text = "lblAlinan";
            lblAlinan.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnDevam
            // 
            btnDevam.BackColor = Color.Transparent;
            dobuleBufferTableTayoutPanel1.SetColumnSpan(btnDevam, 2);
            btnDevam.Dock = DockStyle.Fill;
            btnDevam.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 162);
            btnDevam.ForeColor = Color.Black;
            btnDevam.Location = new Point(4, 134);
            btnDevam.Name = "btnDevam";
            btnDevam.Size = new Size(497, 55);
            btnDevam.TabIndex = 61;
            btnDevam.TabStop = false;
            btnDevam.Text = "Kalanı Nakit Kapat";
            btnDevam.Click += btnDevam_Click;
            // 
            // lblkalan
            // 
            lblkalan.BorderStyle = BorderStyle.Fixed3D;
            lblkalan.Dock = DockStyle.Fill;
            lblkalan.Font = new Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            lblkalan.Location = new Point(4, 1);
            lblkalan.Name = "lblkalan";
            lblkalan.Size = new Size(245, 129);
            lblkalan.TabIndex = 62;
            lblkalan.Text = "lblKalan";
            lblkalan.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmYKasaStatus
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Red;
            ClientSize = new Size(511, 199);
            ControlBox = false;
            Controls.Add(dobuleBufferTableTayoutPanel1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmYKasaStatus";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmYKasaStatus";
            Load += frmYKasaStatus_Load;
            dobuleBufferTableTayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        public Label lblAlinan;
        private POS.Controls.OptimizedIconButton btnDevam;
        private DobuleBufferTableTayoutPanel dobuleBufferTableTayoutPanel1;
        public Label lblkalan;
    }
}
