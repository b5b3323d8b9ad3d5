using System;
using System.Windows.Forms;
using System.Drawing;
using POS.Controls;

namespace dalreRex {
    partial class frmArama {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.pnl1 = new Panel();
            this.edtAra = new TextBox();
            this.btnKlavye = new OptimizedIconButton();
            this.btnGeri = new OptimizedIconButton();
            this.btnAra = new OptimizedIconButton();
            this.lblAraField = new Label();
            this.btnGiris = new OptimizedIconButton();
            this.dgArama = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.pnl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgArama)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl1
            // 
            this.pnl1.AccessibleDescription = "x";
            this.pnl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl1.Controls.Add(this.edtAra);
            this.pnl1.Controls.Add(this.btnKlavye);
            this.pnl1.Controls.Add(this.btnGeri);
            this.pnl1.Controls.Add(this.btnAra);
            this.pnl1.Controls.Add(this.lblAraField);
            this.pnl1.Controls.Add(this.btnGiris);
            this.pnl1.Dock = DockStyle.Top;
            this.pnl1.Location = new System.Drawing.Point(3, 3);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(1018, 76);
            this.pnl1.TabIndex = 51;
            // 
            // edtAra
            // 
            this.edtAra.AccessibleDescription = "x";
            this.edtAra.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(112)))), ((int)(((byte)(130)))));
            this.edtAra.BorderStyle = BorderStyle.None;
            this.edtAra.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.edtAra.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.edtAra.Location = new System.Drawing.Point(8, 31);
            this.edtAra.Name = "edtAra";
            this.edtAra.Size = new System.Drawing.Size(390, 33);
            this.edtAra.TabIndex = 52;
            this.edtAra.Tag = "A";
            this.edtAra.Enter += new System.EventHandler(this.edtAra_Enter);
            this.edtAra.GotFocus += new System.EventHandler(this.edtAra_GotFocus);
            this.edtAra.KeyDown += new KeyEventHandler(this.edtAra_KeyDown);
            // 
            // btnKlavye
            // 
            this.btnKlavye.AccessibleDescription = "x";
            this.btnKlavye.BackColor = Color.WhiteSmoke;
            this.btnKlavye.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.btnKlavye.BorderColor = Color.FromArgb(204, 204, 204);
            this.btnKlavye.BorderRadius = 6;
            this.btnKlavye.BorderSize = 1;
            this.btnKlavye.Cursor = Cursors.Hand;
            this.btnKlavye.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnKlavye.ForeColor = Color.White;
            this.btnKlavye.HoverBackColor = Color.FromArgb(220, 220, 220);
            this.btnKlavye.HoverBorderColor = Color.FromArgb(180, 180, 180);
            this.btnKlavye.HoverIconColor = Color.FromArgb(68, 68, 68);
            this.btnKlavye.HoverTextColor = Color.FromArgb(68, 68, 68);
            this.btnKlavye.IconChar = FontAwesome.Sharp.IconChar.Keyboard;
            this.btnKlavye.IconColor = Color.FromArgb(128, 128, 255);
            this.btnKlavye.IconPosition = OptimizedIconButton.IconPositionEnum.Left;
            this.btnKlavye.IconSize = 36;
            this.btnKlavye.IconSpacing = 8;
            this.btnKlavye.Location = new Point(409, 3);
            this.btnKlavye.Name = "btnKlavye";
            this.btnKlavye.PressedBackColor = Color.FromArgb(200, 200, 200);
            this.btnKlavye.PressedBorderColor = Color.FromArgb(160, 160, 160);
            this.btnKlavye.PressedTextColor = Color.FromArgb(50, 50, 50);
            this.btnKlavye.Size = new Size(70, 70);
            this.btnKlavye.Style = OptimizedIconButton.ButtonStyle.Normal;
            this.btnKlavye.TabIndex = 60;
            this.btnKlavye.TextColor = Color.FromArgb(102, 102, 102);
            this.btnKlavye.Click += new EventHandler(this.pcKlavye_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.AccessibleDescription = "x";
            this.btnGeri.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGeri.BackColor = Color.WhiteSmoke;
            this.btnGeri.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.btnGeri.BorderColor = Color.FromArgb(204, 204, 204);
            this.btnGeri.BorderRadius = 6;
            this.btnGeri.BorderSize = 1;
            this.btnGeri.Cursor = Cursors.Hand;
            this.btnGeri.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnGeri.ForeColor = Color.White;
            this.btnGeri.HoverBackColor = Color.FromArgb(220, 220, 220);
            this.btnGeri.HoverBorderColor = Color.FromArgb(180, 180, 180);
            this.btnGeri.HoverIconColor = Color.FromArgb(68, 68, 68);
            this.btnGeri.HoverTextColor = Color.FromArgb(68, 68, 68);
            this.btnGeri.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            this.btnGeri.IconColor = Color.FromArgb(217, 83, 79);
            this.btnGeri.IconPosition = OptimizedIconButton.IconPositionEnum.Top;
            this.btnGeri.IconSize = 36;
            this.btnGeri.IconSpacing = 8;
            this.btnGeri.Location = new Point(917, 3);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.PressedBackColor = Color.FromArgb(200, 200, 200);
            this.btnGeri.PressedBorderColor = Color.FromArgb(160, 160, 160);
            this.btnGeri.PressedTextColor = Color.FromArgb(50, 50, 50);
            this.btnGeri.Size = new Size(98, 70);
            this.btnGeri.Style = OptimizedIconButton.ButtonStyle.Normal;
            this.btnGeri.TabIndex = 57;
            this.btnGeri.Text = "Vazgeç";
            this.btnGeri.TextColor = Color.FromArgb(102, 102, 102);
            this.btnGeri.Click += new EventHandler(this.btnGeri_Click);
            // 
            // btnAra
            // 
            this.btnAra.AccessibleDescription = "x";
            this.btnAra.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAra.BackColor = Color.WhiteSmoke;
            this.btnAra.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.btnAra.BorderColor = Color.FromArgb(204, 204, 204);
            this.btnAra.BorderRadius = 6;
            this.btnAra.BorderSize = 1;
            this.btnAra.Cursor = Cursors.Hand;
            this.btnAra.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnAra.ForeColor = Color.Black;
            this.btnAra.HoverBackColor = Color.FromArgb(220, 220, 220);
            this.btnAra.HoverBorderColor = Color.FromArgb(180, 180, 180);
            this.btnAra.HoverIconColor = Color.FromArgb(68, 68, 68);
            this.btnAra.HoverTextColor = Color.FromArgb(68, 68, 68);
            this.btnAra.IconChar = FontAwesome.Sharp.IconChar.Searchengin;
            this.btnAra.IconColor = Color.FromArgb(66, 139, 202);
            this.btnAra.IconPosition = OptimizedIconButton.IconPositionEnum.Top;
            this.btnAra.IconSize = 36;
            this.btnAra.IconSpacing = 8;
            this.btnAra.Location = new Point(482, 3);
            this.btnAra.Name = "btnAra";
            this.btnAra.PressedBackColor = Color.FromArgb(200, 200, 200);
            this.btnAra.PressedBorderColor = Color.FromArgb(160, 160, 160);
            this.btnAra.PressedTextColor = Color.FromArgb(50, 50, 50);
            this.btnAra.Size = new Size(70, 70);
            this.btnAra.Style = OptimizedIconButton.ButtonStyle.Normal;
            this.btnAra.TabIndex = 54;
            this.btnAra.Text = "Ara";
            this.btnAra.TextColor = Color.FromArgb(102, 102, 102);
            this.btnAra.Click += new EventHandler(this.btnAra_Click);
            // 
            // lblAraField
            // 
            this.lblAraField.AccessibleDescription = "x";
            this.lblAraField.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblAraField.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblAraField.Location = new System.Drawing.Point(4, 8);
            this.lblAraField.Name = "lblAraField";
            this.lblAraField.Size = new System.Drawing.Size(339, 18);
            this.lblAraField.TabIndex = 61;
            this.lblAraField.Text = "Aranacak Değeri Giriniz";
            // 
            // btnGiris
            // 
            this.btnGiris.AccessibleDescription = "x";
            this.btnGiris.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGiris.BackColor = Color.WhiteSmoke;
            this.btnGiris.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.btnGiris.BorderColor = Color.FromArgb(204, 204, 204);
            this.btnGiris.BorderRadius = 6;
            this.btnGiris.BorderSize = 1;
            this.btnGiris.Cursor = Cursors.Hand;
            this.btnGiris.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.btnGiris.ForeColor = Color.Black;
            this.btnGiris.HoverBackColor = Color.FromArgb(220, 220, 220);
            this.btnGiris.HoverBorderColor = Color.FromArgb(180, 180, 180);
            this.btnGiris.HoverIconColor = Color.FromArgb(68, 68, 68);
            this.btnGiris.HoverTextColor = Color.FromArgb(68, 68, 68);
            this.btnGiris.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.btnGiris.IconColor = Color.FromArgb(92, 184, 92);
            this.btnGiris.IconPosition = OptimizedIconButton.IconPositionEnum.Top;
            this.btnGiris.IconSize = 36;
            this.btnGiris.IconSpacing = 8;
            this.btnGiris.Location = new Point(819, 3);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.PressedBackColor = Color.FromArgb(200, 200, 200);
            this.btnGiris.PressedBorderColor = Color.FromArgb(160, 160, 160);
            this.btnGiris.PressedTextColor = Color.FromArgb(50, 50, 50);
            this.btnGiris.Size = new Size(98, 70);
            this.btnGiris.Style = OptimizedIconButton.ButtonStyle.Normal;
            this.btnGiris.TabIndex = 11;
            this.btnGiris.Text = "Giriş";
            this.btnGiris.TextColor = Color.FromArgb(102, 102, 102);
            this.btnGiris.Click += new EventHandler(this.btnGiris_Click);
            // 
            // dgArama
            // 
            this.dgArama.AccessibleDescription = "";
            this.dgArama.AllowUserToAddRows = false;
            this.dgArama.AllowUserToDeleteRows = false;
            this.dgArama.AllowUserToResizeColumns = false;
            this.dgArama.AllowUserToResizeRows = false;
            this.dgArama.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(101, 112, 130);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgArama.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgArama.ColumnHeadersHeight = 40;
            this.dgArama.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(101, 112, 130);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgArama.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgArama.Dock = DockStyle.Fill;
            this.dgArama.EnableHeadersVisualStyles = false;
            this.dgArama.Font = new System.Drawing.Font("Arial", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.dgArama.Location = new System.Drawing.Point(3, 79);
            this.dgArama.Name = "dgArama";
            this.dgArama.ReadOnly = true;
            this.dgArama.RowHeadersVisible = false;
            this.dgArama.RowTemplate.Height = 40;
            this.dgArama.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgArama.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgArama.Size = new System.Drawing.Size(1018, 686);
            this.dgArama.TabIndex = 50;
            this.dgArama.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgArama_ColumnWidthChanged);
            this.dgArama.CurrentCellChanged += new System.EventHandler(this.dgArama_CurrentCellChanged);
            this.dgArama.DoubleClick += new System.EventHandler(this.dgArama_DoubleClick);
            this.dgArama.KeyDown += new KeyEventHandler(this.dgArama_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 815;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 815;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Column3";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // frmArama
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.dgArama);
            this.Controls.Add(this.pnl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmArama";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmArama";
            this.TopMost = true;
            this.WindowState = FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmArama_Activated);
            this.FormClosing += new FormClosingEventHandler(this.frmArama_FormClosing);
            this.Load += new System.EventHandler(this.frmArama_Load);
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgArama)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnl1;
        public DataGridView dgArama;
        private Label lblAraField;
        private OptimizedIconButton btnAra;
        public OptimizedIconButton btnGiris;
        public TextBox edtAra;
        private OptimizedIconButton btnGeri;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private OptimizedIconButton btnKlavye;
    }
}
