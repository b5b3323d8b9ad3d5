using POS.Controls;

namespace dalreRex
{
    public partial class frmStokFiyat
    {
        private OptimizedIconButton btnKaydet;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private OptimizedIconButton trxGradientObject1;
        private OptimizedIconButton ed8;
        private OptimizedIconButton btnGiris;
        private OptimizedIconButton ed0;
        private OptimizedIconButton ed1;
        private OptimizedIconButton edclear;
        private OptimizedIconButton ed2;
        private OptimizedIconButton ed9;
        private OptimizedIconButton ed3;
        private OptimizedIconButton ed4;
        private OptimizedIconButton ed7;
        private OptimizedIconButton ed5;
        private OptimizedIconButton ed6;
        private OptimizedIconButton btnVazgec;
        public System.Windows.Forms.Label lblFiyat;
        public System.Windows.Forms.Label lblStokAdi;
        public System.Windows.Forms.TextBox edtFiyat;
        public System.Windows.Forms.Label lbcaption;
        public System.Windows.Forms.TextBox edtDiscountPrice;
        public System.Windows.Forms.Label lblDiscounPrice;
        public System.Windows.Forms.Label lblRateCalc;
        public System.Windows.Forms.TextBox edtSalesPrice;
        public System.Windows.Forms.Label label1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            panel1 = new System.Windows.Forms.Panel();
            lblStokAdi = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            lblFiyat = new System.Windows.Forms.Label();
            edtFiyat = new System.Windows.Forms.TextBox();
            lbcaption = new System.Windows.Forms.Label();
            edtDiscountPrice = new System.Windows.Forms.TextBox();
            lblDiscounPrice = new System.Windows.Forms.Label();
            lblRateCalc = new System.Windows.Forms.Label();
            edtSalesPrice = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            trxGradientObject1 = new POS.Controls.OptimizedIconButton();
            ed8 = new POS.Controls.OptimizedIconButton();
            btnGiris = new POS.Controls.OptimizedIconButton();
            ed0 = new POS.Controls.OptimizedIconButton();
            ed1 = new POS.Controls.OptimizedIconButton();
            edclear = new POS.Controls.OptimizedIconButton();
            ed2 = new POS.Controls.OptimizedIconButton();
            ed9 = new POS.Controls.OptimizedIconButton();
            ed3 = new POS.Controls.OptimizedIconButton();
            ed4 = new POS.Controls.OptimizedIconButton();
            ed7 = new POS.Controls.OptimizedIconButton();
            ed5 = new POS.Controls.OptimizedIconButton();
            ed6 = new POS.Controls.OptimizedIconButton();
            btnVazgec = new POS.Controls.OptimizedIconButton();
            btnKaydet = new POS.Controls.OptimizedIconButton();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            panel1.Controls.Add(lblStokAdi);
            panel1.Controls.Add(btnVazgec);
            panel1.Controls.Add(btnKaydet);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(2);
            panel1.Size = new System.Drawing.Size(479, 54);
            panel1.TabIndex = 122;
            // 
            // lblStokAdi
            // 
            lblStokAdi.BackColor = System.Drawing.Color.FromArgb(101, 112, 130);
            lblStokAdi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblStokAdi.Dock = System.Windows.Forms.DockStyle.Fill;
            lblStokAdi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            lblStokAdi.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblStokAdi.Location = new System.Drawing.Point(113, 2);
            lblStokAdi.Name = "lblStokAdi";
            lblStokAdi.Size = new System.Drawing.Size(253, 50);
            lblStokAdi.TabIndex = 129;
            lblStokAdi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            panel2.Controls.Add(edtSalesPrice);
            panel2.Controls.Add(trxGradientObject1);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(ed8);
            panel2.Controls.Add(lblRateCalc);
            panel2.Controls.Add(btnGiris);
            panel2.Controls.Add(edtDiscountPrice);
            panel2.Controls.Add(ed0);
            panel2.Controls.Add(lblDiscounPrice);
            panel2.Controls.Add(ed1);
            panel2.Controls.Add(lblFiyat);
            panel2.Controls.Add(edclear);
            panel2.Controls.Add(edtFiyat);
            panel2.Controls.Add(ed2);
            panel2.Controls.Add(lbcaption);
            panel2.Controls.Add(ed9);
            panel2.Controls.Add(ed3);
            panel2.Controls.Add(ed4);
            panel2.Controls.Add(ed7);
            panel2.Controls.Add(ed5);
            panel2.Controls.Add(ed6);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(3, 57);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(479, 307);
            panel2.TabIndex = 126;
            panel2.Tag = "2";
            // 
            // lblFiyat
            // 
            lblFiyat.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            lblFiyat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblFiyat.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            lblFiyat.ForeColor = System.Drawing.Color.Black;
            lblFiyat.Location = new System.Drawing.Point(291, 72);
            lblFiyat.Name = "lblFiyat";
            lblFiyat.Size = new System.Drawing.Size(176, 27);
            lblFiyat.TabIndex = 130;
            lblFiyat.Text = "0.00";
            lblFiyat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtFiyat
            // 
            edtFiyat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            edtFiyat.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            edtFiyat.Location = new System.Drawing.Point(291, 35);
            edtFiyat.Name = "edtFiyat";
            edtFiyat.Size = new System.Drawing.Size(176, 35);
            edtFiyat.TabIndex = 0;
            edtFiyat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edtFiyat.TextChanged += edtFiyat_TextChanged;
            edtFiyat.Enter += edtFiyat_Enter;
            edtFiyat.KeyDown += edtFiyat_KeyDown;
            edtFiyat.Leave += edtFiyat_Leave;
            // 
            // lbcaption
            // 
            lbcaption.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            lbcaption.ForeColor = System.Drawing.Color.Gray;
            lbcaption.Location = new System.Drawing.Point(291, 6);
            lbcaption.Name = "lbcaption";
            lbcaption.Size = new System.Drawing.Size(175, 27);
            lbcaption.TabIndex = 128;
            lbcaption.Text = "Yeni Fiyat";
            lbcaption.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // edtDiscountPrice
            // 
            edtDiscountPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            edtDiscountPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            edtDiscountPrice.Location = new System.Drawing.Point(291, 130);
            edtDiscountPrice.Name = "edtDiscountPrice";
            edtDiscountPrice.Size = new System.Drawing.Size(176, 35);
            edtDiscountPrice.TabIndex = 131;
            edtDiscountPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edtDiscountPrice.TextChanged += edtDiscountPrice_TextChanged;
            edtDiscountPrice.Enter += edtDiscountPrice_Enter;
            // 
            // lblDiscounPrice
            // 
            lblDiscounPrice.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            lblDiscounPrice.ForeColor = System.Drawing.Color.Gray;
            lblDiscounPrice.Location = new System.Drawing.Point(291, 101);
            lblDiscounPrice.Name = "lblDiscounPrice";
            lblDiscounPrice.Size = new System.Drawing.Size(175, 27);
            lblDiscounPrice.TabIndex = 132;
            lblDiscounPrice.Text = "İndirilecek Fiyat";
            lblDiscounPrice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblRateCalc
            // 
            lblRateCalc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblRateCalc.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            lblRateCalc.ForeColor = System.Drawing.Color.Gray;
            lblRateCalc.Location = new System.Drawing.Point(291, 167);
            lblRateCalc.Name = "lblRateCalc";
            lblRateCalc.Size = new System.Drawing.Size(175, 27);
            lblRateCalc.TabIndex = 133;
            lblRateCalc.Text = "0";
            lblRateCalc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // edtSalesPrice
            // 
            edtSalesPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            edtSalesPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            edtSalesPrice.Location = new System.Drawing.Point(291, 225);
            edtSalesPrice.Name = "edtSalesPrice";
            edtSalesPrice.Size = new System.Drawing.Size(176, 35);
            edtSalesPrice.TabIndex = 134;
            edtSalesPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edtSalesPrice.TextChanged += edtSalesPrice_TextChanged;
            edtSalesPrice.Enter += edtSalesPrice_Enter;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(291, 196);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(175, 27);
            label1.TabIndex = 135;
            label1.Text = "Yeni Satış Fiyatı";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // trxGradientObject1
            // 
            trxGradientObject1.BackColor = System.Drawing.Color.WhiteSmoke;
            trxGradientObject1.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            trxGradientObject1.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            trxGradientObject1.BorderRadius = 6;
            trxGradientObject1.BorderSize = 1;
            trxGradientObject1.Cursor = System.Windows.Forms.Cursors.Hand;
            trxGradientObject1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            trxGradientObject1.ForeColor = System.Drawing.Color.White;
            trxGradientObject1.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            trxGradientObject1.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            trxGradientObject1.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            trxGradientObject1.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            trxGradientObject1.IconChar = FontAwesome.Sharp.IconChar.Trash;
            trxGradientObject1.IconColor = System.Drawing.Color.Red;
            trxGradientObject1.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            trxGradientObject1.IconSize = 24;
            trxGradientObject1.IconSpacing = 8;
            trxGradientObject1.Location = new System.Drawing.Point(7, 260);
            trxGradientObject1.Name = "trxGradientObject1";
            trxGradientObject1.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            trxGradientObject1.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            trxGradientObject1.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            trxGradientObject1.Size = new System.Drawing.Size(258, 35);
            trxGradientObject1.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            trxGradientObject1.TabIndex = 36;
            trxGradientObject1.Tag = "clear";
            trxGradientObject1.Text = "Temizle";
            trxGradientObject1.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            trxGradientObject1.Click += ed1_Click;
            // 
            // ed8
            // 
            ed8.BackColor = System.Drawing.Color.WhiteSmoke;
            ed8.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed8.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed8.BorderRadius = 6;
            ed8.BorderSize = 1;
            ed8.Cursor = System.Windows.Forms.Cursors.Hand;
            ed8.Font = new System.Drawing.Font("Arial", 18F);
            ed8.ForeColor = System.Drawing.Color.White;
            ed8.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed8.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed8.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed8.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed8.IconChar = FontAwesome.Sharp.IconChar.None;
            ed8.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed8.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed8.IconSize = 24;
            ed8.IconSpacing = 8;
            ed8.Location = new System.Drawing.Point(95, 134);
            ed8.Name = "ed8";
            ed8.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed8.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed8.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed8.Size = new System.Drawing.Size(82, 58);
            ed8.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed8.TabIndex = 32;
            ed8.Tag = "8";
            ed8.Text = "8";
            ed8.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed8.Click += ed1_Click;
            // 
            // btnGiris
            // 
            btnGiris.BackColor = System.Drawing.Color.WhiteSmoke;
            btnGiris.BackgroundColor = System.Drawing.Color.FromArgb(92, 184, 92);
            btnGiris.BorderColor = System.Drawing.Color.FromArgb(76, 174, 76);
            btnGiris.BorderRadius = 6;
            btnGiris.BorderSize = 1;
            btnGiris.Cursor = System.Windows.Forms.Cursors.Hand;
            btnGiris.Font = new System.Drawing.Font("Arial", 8F);
            btnGiris.ForeColor = System.Drawing.Color.White;
            btnGiris.HoverBackColor = System.Drawing.Color.FromArgb(68, 157, 68);
            btnGiris.HoverBorderColor = System.Drawing.Color.FromArgb(57, 132, 57);
            btnGiris.HoverIconColor = System.Drawing.Color.White;
            btnGiris.HoverTextColor = System.Drawing.Color.White;
            btnGiris.IconChar = FontAwesome.Sharp.IconChar.Check;
            btnGiris.IconColor = System.Drawing.Color.White;
            btnGiris.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            btnGiris.IconSize = 36;
            btnGiris.IconSpacing = 8;
            btnGiris.Location = new System.Drawing.Point(183, 196);
            btnGiris.Name = "btnGiris";
            btnGiris.PressedBackColor = System.Drawing.Color.FromArgb(57, 132, 57);
            btnGiris.PressedBorderColor = System.Drawing.Color.FromArgb(48, 113, 48);
            btnGiris.PressedTextColor = System.Drawing.Color.White;
            btnGiris.Size = new System.Drawing.Size(82, 58);
            btnGiris.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Success;
            btnGiris.TabIndex = 12;
            btnGiris.TextColor = System.Drawing.Color.White;
            btnGiris.Click += btnGiris_Click;
            // 
            // ed0
            // 
            ed0.BackColor = System.Drawing.Color.WhiteSmoke;
            ed0.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed0.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed0.BorderRadius = 6;
            ed0.BorderSize = 1;
            ed0.Cursor = System.Windows.Forms.Cursors.Hand;
            ed0.Font = new System.Drawing.Font("Arial", 18F);
            ed0.ForeColor = System.Drawing.Color.White;
            ed0.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed0.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed0.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed0.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed0.IconChar = FontAwesome.Sharp.IconChar.None;
            ed0.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed0.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed0.IconSize = 24;
            ed0.IconSpacing = 8;
            ed0.Location = new System.Drawing.Point(95, 196);
            ed0.Name = "ed0";
            ed0.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed0.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed0.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed0.Size = new System.Drawing.Size(82, 58);
            ed0.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed0.TabIndex = 35;
            ed0.Tag = "0";
            ed0.Text = "0";
            ed0.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed0.Click += ed1_Click;
            // 
            // ed1
            // 
            ed1.BackColor = System.Drawing.Color.WhiteSmoke;
            ed1.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed1.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed1.BorderRadius = 6;
            ed1.BorderSize = 1;
            ed1.Cursor = System.Windows.Forms.Cursors.Hand;
            ed1.Font = new System.Drawing.Font("Arial", 18F);
            ed1.ForeColor = System.Drawing.Color.White;
            ed1.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed1.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed1.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed1.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed1.IconChar = FontAwesome.Sharp.IconChar.None;
            ed1.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed1.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed1.IconSize = 24;
            ed1.IconSpacing = 8;
            ed1.Location = new System.Drawing.Point(8, 6);
            ed1.Name = "ed1";
            ed1.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed1.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed1.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed1.Size = new System.Drawing.Size(82, 58);
            ed1.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed1.TabIndex = 25;
            ed1.Tag = "1";
            ed1.Text = "1";
            ed1.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed1.Click += ed1_Click;
            // 
            // edclear
            // 
            edclear.BackColor = System.Drawing.Color.WhiteSmoke;
            edclear.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            edclear.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            edclear.BorderRadius = 6;
            edclear.BorderSize = 1;
            edclear.Cursor = System.Windows.Forms.Cursors.Hand;
            edclear.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            edclear.ForeColor = System.Drawing.Color.White;
            edclear.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            edclear.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            edclear.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            edclear.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            edclear.IconChar = FontAwesome.Sharp.IconChar.None;
            edclear.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            edclear.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            edclear.IconSize = 24;
            edclear.IconSpacing = 8;
            edclear.Location = new System.Drawing.Point(7, 196);
            edclear.Name = "edclear";
            edclear.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            edclear.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            edclear.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            edclear.Size = new System.Drawing.Size(82, 58);
            edclear.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            edclear.TabIndex = 34;
            edclear.Tag = ".";
            edclear.Text = ".";
            edclear.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            edclear.Click += ed1_Click;
            // 
            // ed2
            // 
            ed2.BackColor = System.Drawing.Color.WhiteSmoke;
            ed2.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed2.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed2.BorderRadius = 6;
            ed2.BorderSize = 1;
            ed2.Cursor = System.Windows.Forms.Cursors.Hand;
            ed2.Font = new System.Drawing.Font("Arial", 18F);
            ed2.ForeColor = System.Drawing.Color.White;
            ed2.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed2.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed2.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed2.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed2.IconChar = FontAwesome.Sharp.IconChar.None;
            ed2.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed2.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed2.IconSize = 24;
            ed2.IconSpacing = 8;
            ed2.Location = new System.Drawing.Point(95, 6);
            ed2.Name = "ed2";
            ed2.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed2.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed2.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed2.Size = new System.Drawing.Size(82, 58);
            ed2.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed2.TabIndex = 26;
            ed2.Tag = "2";
            ed2.Text = "2";
            ed2.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed2.Click += ed1_Click;
            // 
            // ed9
            // 
            ed9.BackColor = System.Drawing.Color.WhiteSmoke;
            ed9.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed9.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed9.BorderRadius = 6;
            ed9.BorderSize = 1;
            ed9.Cursor = System.Windows.Forms.Cursors.Hand;
            ed9.Font = new System.Drawing.Font("Arial", 18F);
            ed9.ForeColor = System.Drawing.Color.White;
            ed9.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed9.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed9.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed9.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed9.IconChar = FontAwesome.Sharp.IconChar.None;
            ed9.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed9.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed9.IconSize = 24;
            ed9.IconSpacing = 8;
            ed9.Location = new System.Drawing.Point(183, 132);
            ed9.Name = "ed9";
            ed9.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed9.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed9.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed9.Size = new System.Drawing.Size(82, 58);
            ed9.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed9.TabIndex = 33;
            ed9.Tag = "9";
            ed9.Text = "9";
            ed9.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed9.Click += ed1_Click;
            // 
            // ed3
            // 
            ed3.BackColor = System.Drawing.Color.WhiteSmoke;
            ed3.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed3.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed3.BorderRadius = 6;
            ed3.BorderSize = 1;
            ed3.Cursor = System.Windows.Forms.Cursors.Hand;
            ed3.Font = new System.Drawing.Font("Arial", 18F);
            ed3.ForeColor = System.Drawing.Color.White;
            ed3.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed3.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed3.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed3.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed3.IconChar = FontAwesome.Sharp.IconChar.None;
            ed3.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed3.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed3.IconSize = 24;
            ed3.IconSpacing = 8;
            ed3.Location = new System.Drawing.Point(183, 6);
            ed3.Name = "ed3";
            ed3.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed3.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed3.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed3.Size = new System.Drawing.Size(82, 58);
            ed3.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed3.TabIndex = 27;
            ed3.Tag = "3";
            ed3.Text = "3";
            ed3.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed3.Click += ed1_Click;
            // 
            // ed4
            // 
            ed4.BackColor = System.Drawing.Color.WhiteSmoke;
            ed4.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed4.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed4.BorderRadius = 6;
            ed4.BorderSize = 1;
            ed4.Cursor = System.Windows.Forms.Cursors.Hand;
            ed4.Font = new System.Drawing.Font("Arial", 18F);
            ed4.ForeColor = System.Drawing.Color.White;
            ed4.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed4.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed4.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed4.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed4.IconChar = FontAwesome.Sharp.IconChar.None;
            ed4.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed4.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed4.IconSize = 24;
            ed4.IconSpacing = 8;
            ed4.Location = new System.Drawing.Point(7, 70);
            ed4.Name = "ed4";
            ed4.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed4.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed4.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed4.Size = new System.Drawing.Size(82, 58);
            ed4.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed4.TabIndex = 28;
            ed4.Tag = "4";
            ed4.Text = "4";
            ed4.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed4.Click += ed1_Click;
            // 
            // ed7
            // 
            ed7.BackColor = System.Drawing.Color.WhiteSmoke;
            ed7.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed7.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed7.BorderRadius = 6;
            ed7.BorderSize = 1;
            ed7.Cursor = System.Windows.Forms.Cursors.Hand;
            ed7.Font = new System.Drawing.Font("Arial", 18F);
            ed7.ForeColor = System.Drawing.Color.White;
            ed7.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed7.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed7.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed7.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed7.IconChar = FontAwesome.Sharp.IconChar.None;
            ed7.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed7.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed7.IconSize = 24;
            ed7.IconSpacing = 8;
            ed7.Location = new System.Drawing.Point(7, 134);
            ed7.Name = "ed7";
            ed7.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed7.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed7.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed7.Size = new System.Drawing.Size(82, 58);
            ed7.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed7.TabIndex = 31;
            ed7.Tag = "7";
            ed7.Text = "7";
            ed7.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed7.Click += ed1_Click;
            // 
            // ed5
            // 
            ed5.BackColor = System.Drawing.Color.WhiteSmoke;
            ed5.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed5.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed5.BorderRadius = 6;
            ed5.BorderSize = 1;
            ed5.Cursor = System.Windows.Forms.Cursors.Hand;
            ed5.Font = new System.Drawing.Font("Arial", 18F);
            ed5.ForeColor = System.Drawing.Color.White;
            ed5.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed5.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed5.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed5.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed5.IconChar = FontAwesome.Sharp.IconChar.None;
            ed5.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed5.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed5.IconSize = 24;
            ed5.IconSpacing = 8;
            ed5.Location = new System.Drawing.Point(95, 70);
            ed5.Name = "ed5";
            ed5.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed5.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed5.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed5.Size = new System.Drawing.Size(82, 58);
            ed5.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed5.TabIndex = 29;
            ed5.Tag = "5";
            ed5.Text = "5";
            ed5.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed5.Click += ed1_Click;
            // 
            // ed6
            // 
            ed6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            ed6.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ed6.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            ed6.BorderRadius = 6;
            ed6.BorderSize = 1;
            ed6.Cursor = System.Windows.Forms.Cursors.Hand;
            ed6.Font = new System.Drawing.Font("Arial", 18F);
            ed6.ForeColor = System.Drawing.Color.White;
            ed6.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            ed6.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            ed6.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed6.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            ed6.IconChar = FontAwesome.Sharp.IconChar.None;
            ed6.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed6.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            ed6.IconSize = 24;
            ed6.IconSpacing = 8;
            ed6.Location = new System.Drawing.Point(183, 70);
            ed6.Name = "ed6";
            ed6.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ed6.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            ed6.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ed6.Size = new System.Drawing.Size(82, 58);
            ed6.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            ed6.TabIndex = 30;
            ed6.Tag = "6";
            ed6.Text = "6";
            ed6.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ed6.Click += ed1_Click;
            // 
            // btnVazgec
            // 
            btnVazgec.BackColor = System.Drawing.Color.WhiteSmoke;
            btnVazgec.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            btnVazgec.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            btnVazgec.BorderRadius = 6;
            btnVazgec.BorderSize = 1;
            btnVazgec.Cursor = System.Windows.Forms.Cursors.Hand;
            btnVazgec.Dock = System.Windows.Forms.DockStyle.Right;
            btnVazgec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            btnVazgec.ForeColor = System.Drawing.Color.Black;
            btnVazgec.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            btnVazgec.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            btnVazgec.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            btnVazgec.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            btnVazgec.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            btnVazgec.IconColor = System.Drawing.Color.FromArgb(255, 128, 128);
            btnVazgec.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            btnVazgec.IconSize = 24;
            btnVazgec.IconSpacing = 8;
            btnVazgec.Location = new System.Drawing.Point(366, 2);
            btnVazgec.Name = "btnVazgec";
            btnVazgec.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            btnVazgec.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            btnVazgec.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            btnVazgec.Size = new System.Drawing.Size(111, 50);
            btnVazgec.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            btnVazgec.TabIndex = 60;
            btnVazgec.TabStop = false;
            btnVazgec.Text = "Vazgeç";
            btnVazgec.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            btnVazgec.Click += btnVazgec_Click;
            // 
            // btnKaydet
            // 
            btnKaydet.BackColor = System.Drawing.Color.WhiteSmoke;
            btnKaydet.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            btnKaydet.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            btnKaydet.BorderRadius = 6;
            btnKaydet.BorderSize = 1;
            btnKaydet.Cursor = System.Windows.Forms.Cursors.Hand;
            btnKaydet.Dock = System.Windows.Forms.DockStyle.Left;
            btnKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            btnKaydet.ForeColor = System.Drawing.Color.Black;
            btnKaydet.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            btnKaydet.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            btnKaydet.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            btnKaydet.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            btnKaydet.IconChar = FontAwesome.Sharp.IconChar.Check;
            btnKaydet.IconColor = System.Drawing.Color.FromArgb(0, 192, 0);
            btnKaydet.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            btnKaydet.IconSize = 24;
            btnKaydet.IconSpacing = 8;
            btnKaydet.Location = new System.Drawing.Point(2, 2);
            btnKaydet.Name = "btnKaydet";
            btnKaydet.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            btnKaydet.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            btnKaydet.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            btnKaydet.Size = new System.Drawing.Size(111, 50);
            btnKaydet.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            btnKaydet.TabIndex = 59;
            btnKaydet.TabStop = false;
            btnKaydet.Text = "Tamam";
            btnKaydet.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            btnKaydet.Click += btnKaydet_Click;
            // 
            // frmStokFiyat
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LightGray;
            ClientSize = new System.Drawing.Size(485, 367);
            ControlBox = false;
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmStokFiyat";
            Padding = new System.Windows.Forms.Padding(3);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "frmStokFiyat";
            Load += frmStokFiyat_Load;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
