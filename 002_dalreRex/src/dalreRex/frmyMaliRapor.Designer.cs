

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    partial class frmyMaliRapor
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
            label5 = new Label();
            panel2 = new Panel();
            btnVazgeç = new POS.Controls.OptimizedIconButton();
            panel1 = new Panel();
            btnTarihsaat = new POS.Controls.OptimizedIconButton();
            stdate = new DateTimePicker();
            enddate = new DateTimePicker();
            label2 = new Label();
            label1 = new Label();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            label5.ForeColor = Color.White;
            label5.Location = new Point(9, 10);
            label5.Name = "label5";
            label5.Size = new Size(175, 25);
            label5.TabIndex = 0;
            label5.Text = "Mali Rapor Yazdır";
            // 
            // panel2
            // 
            panel2.BackColor = Color.DimGray;
            panel2.Controls.Add(btnVazgeç);
            panel2.Controls.Add(label5);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(5, 5);
            panel2.Name = "panel2";
            panel2.Size = new Size(476, 54);
            panel2.TabIndex = 13;
            // 
            // btnVazgeç
            // 
            btnVazgeç.BackColor = Color.Transparent;
            btnVazgeç.Font = new Font("Tahoma", 10F);
            btnVazgeç.Location = new Point(311, 3);
            btnVazgeç.Name = "btnVazgeç";
            btnVazgeç.Size = new Size(143, 41);
            btnVazgeç.TabIndex = 10;
            btnVazgeç.Text = "Vazgeç";
            btnVazgeç.Click += btnVazgeç_Click;
            // 
            // panel1
            // 
            panel1.BackColor = Color.WhiteSmoke;
            panel1.Controls.Add(btnTarihsaat);
            panel1.Controls.Add(stdate);
            panel1.Controls.Add(enddate);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(5, 5);
            panel1.Name = "panel1";
            panel1.Size = new Size(476, 141);
            panel1.TabIndex = 12;
            // 
            // btnTarihsaat
            // 
            btnTarihsaat.BackColor = Color.Transparent;
            btnTarihsaat.Font = new Font("Tahoma", 10F);
            btnTarihsaat.Location = new Point(311, 76);
            btnTarihsaat.Name = "btnTarihsaat";
            btnTarihsaat.Size = new Size(143, 41);
            btnTarihsaat.TabIndex = 2;
            btnTarihsaat.Text = "İki Tarih Arasında Mali Rapor Yazdır";
            btnTarihsaat.Click += btnTarihsaat_Click;
            // 
            // stdate
            // 
            stdate.CalendarFont = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            stdate.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            stdate.Format = DateTimePickerFormat.Short;
            stdate.Location = new Point(14, 90);
            stdate.Name = "stdate";
            stdate.ShowUpDown = true;
            stdate.Size = new Size(127, 27);
            stdate.TabIndex = 0;
            // 
            // enddate
            // 
            enddate.CalendarFont = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            enddate.CustomFormat = "";
            enddate.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            enddate.Format = DateTimePickerFormat.Short;
            enddate.Location = new Point(163, 90);
            enddate.Name = "enddate";
            enddate.ShowUpDown = true;
            enddate.Size = new Size(119, 27);
            enddate.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            label2.Location = new Point(173, 69);
            label2.Name = "label2";
            label2.Size = new Size(70, 18);
            label2.TabIndex = 6;
            label2.Text = "Son Tarih";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            label1.Location = new Point(26, 69);
            label1.Name = "label1";
            label1.Size = new Size(61, 18);
            label1.TabIndex = 5;
            label1.Text = "İlk Tarih";
            // 
            // frmyMaliRapor
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Tomato;
            ClientSize = new Size(486, 151);
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmyMaliRapor";
            Padding = new Padding(5);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmyMaliRapor";
            Load += frmyMaliRapor_Load;
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Label label5;
        private Panel panel2;
        public POS.Controls.OptimizedIconButton btnVazgeç;
        private Panel panel1;
        private POS.Controls.OptimizedIconButton btnTarihsaat;
        private DateTimePicker stdate;
        private DateTimePicker enddate;
        private Label label2;
        private Label label1;
    }
}
