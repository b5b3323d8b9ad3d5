using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmMusteriEkrani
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

        private DataGridViewTextBoxColumn Kolon(string name, string header, float weight, string format)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.DataPropertyName = name;
            col.DefaultCellStyle.Format = format;
            col.FillWeight = weight;
            col.HeaderText = header;
            col.Name = name;
            return col;
        }

        private void InitializeComponent()
        {
            splitContainer1 = new TekKapananSplitContainer();
            panel1 = new Panel();
            sysPosSliderShow1 = new POS.Controls.SysPosSliderShow();
            pboxInfo = new PictureBox();
            dgSatis = new DataGridView();
            panel2 = new Panel();
            panel3 = new Panel();
            pictureBox2 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pboxInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgSatis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            // 
            // sysPosSliderShow1
            // 
            sysPosSliderShow1.Dock = DockStyle.Fill;
            sysPosSliderShow1.Name = "sysPosSliderShow1";
            // 
            // pboxInfo
            // 
            pboxInfo.Dock = DockStyle.Fill;
            pboxInfo.Name = "pboxInfo";
            pboxInfo.SizeMode = PictureBoxSizeMode.Zoom;
            pboxInfo.Visible = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(pboxInfo);
            panel1.Controls.Add(sysPosSliderShow1);
            panel1.Dock = DockStyle.Fill;
            panel1.Name = "panel1";
            // 
            // dgSatis
            // 
            dgSatis.AllowUserToAddRows = false;
            dgSatis.AllowUserToDeleteRows = false;
            dgSatis.AutoGenerateColumns = false;
            dgSatis.BackgroundColor = Color.White;
            dgSatis.Columns.AddRange(new DataGridViewColumn[] {
                Kolon("DESCRIPTION", "Ürün", 34, ""), Kolon("QUANTITY", "Miktar", 14, "0.###"),
                Kolon("PRICE", "Fiyat", 18, "0.00"), Kolon("DISCOUNT1", "İnd. %", 14, "0.##"), Kolon("TOTAL", "Tutar", 20, "0.00") });
            dgSatis.DefaultCellStyle.Font = new Font("Tahoma", 14F);
            // A line is the barcode, a newline and the name: rows are two lines high, as mono draws no
            // text in a cell whose line does not fit.
            dgSatis.Columns["DESCRIPTION"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgSatis.RowTemplate.Height = 2 * dgSatis.DefaultCellStyle.Font.Height + 8;
            dgSatis.Dock = DockStyle.Fill;
            dgSatis.Name = "dgSatis";
            dgSatis.ReadOnly = true;
            dgSatis.RowHeadersVisible = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Dock = DockStyle.Fill;
            pictureBox2.Name = "pictureBox2";
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // panel3
            // 
            panel3.Controls.Add(pictureBox2);
            panel3.Dock = DockStyle.Fill;
            panel3.Name = "panel3";
            // 
            // panel2
            // 
            panel2.Controls.Add(panel3);
            panel2.Dock = DockStyle.Bottom;
            panel2.Name = "panel2";
            panel2.Size = new Size(400, 90);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(panel1);
            splitContainer1.Panel2.Controls.Add(dgSatis);
            splitContainer1.Size = new Size(1024, 678);
            // The slide show takes a quarter of the width, so that beside it a line's barcode fits on one line.
            splitContainer1.SplitterDistance = 256;
            // 
            // frmMusteriEkrani
            // 
            BackColor = Color.White;
            ClientSize = new Size(1024, 768);
            Controls.Add(splitContainer1);
            Controls.Add(panel2);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmMusteriEkrani";
            ShowInTaskbar = false;
            Text = "Müşteri Ekranı";
            Load += frmMusteriEkrani_Load;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pboxInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgSatis).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
        }

        #endregion

        public TekKapananSplitContainer splitContainer1;
        public Panel panel1;
        public POS.Controls.SysPosSliderShow sysPosSliderShow1;
        public PictureBox pboxInfo;
        public DataGridView dgSatis;
        public Panel panel2;
        public Panel panel3;
        public PictureBox pictureBox2;
    }
}
