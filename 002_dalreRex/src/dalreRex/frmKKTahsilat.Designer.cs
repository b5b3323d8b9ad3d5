namespace dalreRex
{
    partial class frmKKTahsilat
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKKTahsilat));
            this.edtTutar = new System.Windows.Forms.TextBox();
            this.lblBankaCurr = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnKaydet = new POS.Controls.OptimizedIconButton();
            this.btnVazgec = new POS.Controls.OptimizedIconButton();
            this.btnklavye1 = new PopCalc.Library.CalculatorButton();
            this.panTakislet = new System.Windows.Forms.Panel();
            this.edttaksit = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.edtSirketDovizTutar = new System.Windows.Forms.TextBox();
            this.lblSirketDovizTutar = new System.Windows.Forms.Label();
            this.lblDovizKur = new System.Windows.Forms.Label();
            this.edtKur = new System.Windows.Forms.TextBox();
            this.pnlinfo = new POS.Controls.OptimizedIconButton();
            this.dobuleBufferTableTayoutPanel1 = new dalreRex.Controls.DobuleBufferTableTayoutPanel();
            this.dobuleBufferTableTayoutPanel2 = new dalreRex.Controls.DobuleBufferTableTayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlBankalar = new System.Windows.Forms.FlowLayoutPanel();
            this.chkYemekCekiIskonto = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edttaksit)).BeginInit();
            this.dobuleBufferTableTayoutPanel1.SuspendLayout();
            this.dobuleBufferTableTayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtTutar
            // 
            this.edtTutar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.edtTutar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtTutar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtTutar.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtTutar.ForeColor = System.Drawing.Color.DimGray;
            this.edtTutar.Location = new System.Drawing.Point(194, 2);
            this.edtTutar.Margin = new System.Windows.Forms.Padding(2);
            this.edtTutar.Name = "edtTutar";
            this.edtTutar.Size = new System.Drawing.Size(153, 36);
            this.edtTutar.TabIndex = 56;
            this.edtTutar.TextChanged += new System.EventHandler(this.edtTutar_TextChanged);
            this.edtTutar.Enter += new System.EventHandler(this.EdtTutar_Enter);
            this.edtTutar.GotFocus += new System.EventHandler(this.edtTutar_GotFocus);
            this.edtTutar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtTutar_KeyPress);
            // 
            // lblBankaCurr
            // 
            this.lblBankaCurr.BackColor = System.Drawing.Color.Gray;
            this.lblBankaCurr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankaCurr.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblBankaCurr.ForeColor = System.Drawing.Color.Black;
            this.lblBankaCurr.Location = new System.Drawing.Point(0, 0);
            this.lblBankaCurr.Margin = new System.Windows.Forms.Padding(0);
            this.lblBankaCurr.Name = "lblBankaCurr";
            this.lblBankaCurr.Size = new System.Drawing.Size(192, 41);
            this.lblBankaCurr.TabIndex = 116;
            this.lblBankaCurr.Text = "KART TUTAR";
            this.lblBankaCurr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.btnVazgec);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(630, 59);
            this.panel1.TabIndex = 115;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(398, 59);
            this.label1.TabIndex = 117;
            this.label1.Text = "Kredi Kartı Tahsilat İşlemleri";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKaydet.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKaydet.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnKaydet.BorderRadius = 6;
            this.btnKaydet.BorderSize = 1;
            this.btnKaydet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKaydet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.ForeColor = System.Drawing.Color.Black;
            this.btnKaydet.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnKaydet.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnKaydet.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKaydet.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKaydet.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.btnKaydet.IconColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnKaydet.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnKaydet.IconSize = 24;
            this.btnKaydet.IconSpacing = 8;
            this.btnKaydet.Location = new System.Drawing.Point(398, 0);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnKaydet.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnKaydet.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnKaydet.Size = new System.Drawing.Size(108, 59);
            this.btnKaydet.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnKaydet.TabIndex = 59;
            this.btnKaydet.Text = "Tamam \n[F5]";
            this.btnKaydet.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click_1);
            // 
            // btnVazgec
            // 
            this.btnVazgec.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnVazgec.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnVazgec.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnVazgec.BorderRadius = 6;
            this.btnVazgec.BorderSize = 1;
            this.btnVazgec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnVazgec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnVazgec.ForeColor = System.Drawing.Color.Black;
            this.btnVazgec.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnVazgec.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnVazgec.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnVazgec.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnVazgec.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            this.btnVazgec.IconColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnVazgec.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnVazgec.IconSize = 24;
            this.btnVazgec.IconSpacing = 8;
            this.btnVazgec.Location = new System.Drawing.Point(506, 0);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnVazgec.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnVazgec.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnVazgec.Size = new System.Drawing.Size(124, 59);
            this.btnVazgec.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnVazgec.TabIndex = 60;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click_1);
            // 
            // btnklavye1
            // 
            this.btnklavye1.BackColor = System.Drawing.Color.WhiteSmoke;
            // The keypad icon is not in the repository: a blank placeholder stands in for it.
            this.btnklavye1.ButtonImage = new System.Drawing.Bitmap(16, 16);
            this.btnklavye1.CalculatorBorderColor = System.Drawing.Color.FromArgb(112, 133, 139);
            this.btnklavye1.CalculatorNumberColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.btnklavye1.CalculatorOperatorColor = System.Drawing.Color.FromArgb(112, 133, 139);
            this.btnklavye1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnklavye1.ImageOffset = new System.Drawing.Point(14, 12);
            this.btnklavye1.Location = new System.Drawing.Point(352, 3);
            this.btnklavye1.Name = "btnklavye1";
            this.btnklavye1.ResultControl = this.edtTutar;
            this.btnklavye1.Size = new System.Drawing.Size(44, 35);
            this.btnklavye1.TabIndex = 130;
            this.btnklavye1.Click += new System.EventHandler(this.Btnklavye1_Click);
            // 
            // panTakislet
            // 
            this.panTakislet.AutoScroll = true;
            this.panTakislet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panTakislet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTakislet.Location = new System.Drawing.Point(3, 43);
            this.panTakislet.Name = "panTakislet";
            this.panTakislet.Size = new System.Drawing.Size(225, 365);
            this.panTakislet.TabIndex = 119;
            // 
            // edttaksit
            // 
            this.edttaksit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.edttaksit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edttaksit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edttaksit.Enabled = false;
            this.edttaksit.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edttaksit.ForeColor = System.Drawing.Color.Red;
            this.edttaksit.Location = new System.Drawing.Point(194, 43);
            this.edttaksit.Margin = new System.Windows.Forms.Padding(2);
            this.edttaksit.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.edttaksit.Name = "edttaksit";
            this.edttaksit.Size = new System.Drawing.Size(153, 36);
            this.edttaksit.TabIndex = 123;
            this.edttaksit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Silver;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(0, 41);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 41);
            this.label3.TabIndex = 124;
            this.label3.Text = "TAKSİT SAYISI";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtSirketDovizTutar
            // 
            this.edtSirketDovizTutar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.edtSirketDovizTutar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtSirketDovizTutar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSirketDovizTutar.Enabled = false;
            this.edtSirketDovizTutar.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtSirketDovizTutar.ForeColor = System.Drawing.Color.DimGray;
            this.edtSirketDovizTutar.Location = new System.Drawing.Point(194, 84);
            this.edtSirketDovizTutar.Margin = new System.Windows.Forms.Padding(2);
            this.edtSirketDovizTutar.Name = "edtSirketDovizTutar";
            this.edtSirketDovizTutar.Size = new System.Drawing.Size(153, 36);
            this.edtSirketDovizTutar.TabIndex = 125;
            this.edtSirketDovizTutar.Visible = false;
            this.edtSirketDovizTutar.TextChanged += new System.EventHandler(this.edtSirketDovizTutar_TextChanged);
            // 
            // lblSirketDovizTutar
            // 
            this.lblSirketDovizTutar.BackColor = System.Drawing.Color.Gray;
            this.lblSirketDovizTutar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSirketDovizTutar.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSirketDovizTutar.ForeColor = System.Drawing.Color.Black;
            this.lblSirketDovizTutar.Location = new System.Drawing.Point(0, 82);
            this.lblSirketDovizTutar.Margin = new System.Windows.Forms.Padding(0);
            this.lblSirketDovizTutar.Name = "lblSirketDovizTutar";
            this.lblSirketDovizTutar.Size = new System.Drawing.Size(192, 41);
            this.lblSirketDovizTutar.TabIndex = 126;
            this.lblSirketDovizTutar.Text = "KART TUTAR";
            this.lblSirketDovizTutar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSirketDovizTutar.Visible = false;
            // 
            // lblDovizKur
            // 
            this.lblDovizKur.BackColor = System.Drawing.Color.Silver;
            this.lblDovizKur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDovizKur.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDovizKur.ForeColor = System.Drawing.Color.Black;
            this.lblDovizKur.Location = new System.Drawing.Point(0, 123);
            this.lblDovizKur.Margin = new System.Windows.Forms.Padding(0);
            this.lblDovizKur.Name = "lblDovizKur";
            this.lblDovizKur.Size = new System.Drawing.Size(192, 41);
            this.lblDovizKur.TabIndex = 128;
            this.lblDovizKur.Text = "DÖVİZ KUR";
            this.lblDovizKur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDovizKur.Visible = false;
            // 
            // edtKur
            // 
            this.edtKur.BackColor = System.Drawing.Color.WhiteSmoke;
            this.edtKur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtKur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtKur.Enabled = false;
            this.edtKur.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtKur.ForeColor = System.Drawing.Color.DimGray;
            this.edtKur.Location = new System.Drawing.Point(194, 125);
            this.edtKur.Margin = new System.Windows.Forms.Padding(2);
            this.edtKur.Name = "edtKur";
            this.edtKur.Size = new System.Drawing.Size(153, 36);
            this.edtKur.TabIndex = 127;
            this.edtKur.Visible = false;
            // 
            // pnlinfo
            // 
            this.pnlinfo.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlinfo.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlinfo.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pnlinfo.BorderRadius = 6;
            this.pnlinfo.BorderSize = 1;
            this.pnlinfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlinfo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.pnlinfo.ForeColor = System.Drawing.Color.White;
            this.pnlinfo.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.pnlinfo.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnlinfo.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.pnlinfo.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.pnlinfo.IconChar = FontAwesome.Sharp.IconChar.None;
            this.pnlinfo.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.pnlinfo.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            this.pnlinfo.IconSize = 24;
            this.pnlinfo.IconSpacing = 8;
            this.pnlinfo.Location = new System.Drawing.Point(0, 0);
            this.pnlinfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlinfo.Name = "pnlinfo";
            this.pnlinfo.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.pnlinfo.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.pnlinfo.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.pnlinfo.Size = new System.Drawing.Size(231, 40);
            this.pnlinfo.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.pnlinfo.TabIndex = 120;
            this.pnlinfo.Text = "Taksit Seçenekleri";
            this.pnlinfo.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            // 
            // dobuleBufferTableTayoutPanel1
            // 
            this.dobuleBufferTableTayoutPanel1.ColumnCount = 3;
            this.dobuleBufferTableTayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.32089F));
            this.dobuleBufferTableTayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.36567F));
            this.dobuleBufferTableTayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.31343F));
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.edtKur, 1, 3);
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.lblDovizKur, 0, 3);
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.lblSirketDovizTutar, 0, 2);
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.edtSirketDovizTutar, 1, 2);
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.btnklavye1, 2, 0);
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.lblBankaCurr, 0, 0);
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.edttaksit, 1, 1);
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.dobuleBufferTableTayoutPanel1.Controls.Add(this.edtTutar, 1, 0);
            this.dobuleBufferTableTayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dobuleBufferTableTayoutPanel1.Location = new System.Drawing.Point(0, 59);
            this.dobuleBufferTableTayoutPanel1.Name = "dobuleBufferTableTayoutPanel1";
            this.dobuleBufferTableTayoutPanel1.RowCount = 4;
            this.dobuleBufferTableTayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.dobuleBufferTableTayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.dobuleBufferTableTayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.dobuleBufferTableTayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.dobuleBufferTableTayoutPanel1.Size = new System.Drawing.Size(399, 164);
            this.dobuleBufferTableTayoutPanel1.TabIndex = 130;
            // 
            // dobuleBufferTableTayoutPanel2
            // 
            this.dobuleBufferTableTayoutPanel2.ColumnCount = 1;
            this.dobuleBufferTableTayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dobuleBufferTableTayoutPanel2.Controls.Add(this.panTakislet, 0, 1);
            this.dobuleBufferTableTayoutPanel2.Controls.Add(this.pnlinfo, 0, 0);
            this.dobuleBufferTableTayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dobuleBufferTableTayoutPanel2.Location = new System.Drawing.Point(399, 59);
            this.dobuleBufferTableTayoutPanel2.Name = "dobuleBufferTableTayoutPanel2";
            this.dobuleBufferTableTayoutPanel2.RowCount = 2;
            this.dobuleBufferTableTayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.dobuleBufferTableTayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dobuleBufferTableTayoutPanel2.Size = new System.Drawing.Size(231, 411);
            this.dobuleBufferTableTayoutPanel2.TabIndex = 131;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.pnlBankalar);
            this.panel2.Controls.Add(this.chkYemekCekiIskonto);
            this.panel2.Controls.Add(this.dobuleBufferTableTayoutPanel1);
            this.panel2.Controls.Add(this.dobuleBufferTableTayoutPanel2);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(630, 470);
            this.panel2.TabIndex = 132;
            // 
            // pnlBankalar
            // 
            this.pnlBankalar.AutoScroll = true;
            this.pnlBankalar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBankalar.Name = "pnlBankalar";
            // 
            // chkYemekCekiIskonto
            // 
            this.chkYemekCekiIskonto.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkYemekCekiIskonto.Font = new System.Drawing.Font("Tahoma", 12F);
            this.chkYemekCekiIskonto.Name = "chkYemekCekiIskonto";
            this.chkYemekCekiIskonto.Size = new System.Drawing.Size(399, 35);
            this.chkYemekCekiIskonto.Text = "İskontolu Yemek Çeki";
            this.chkYemekCekiIskonto.Visible = false;
            // 
            // frmMainSysPosTahsilat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(8, 42, 61);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmMainSysPosTahsilat";
            this.Opacity = 0.98D;
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainSysPosTahsilat";
            this.Activated += new System.EventHandler(this.frmMainSysPosTahsilat_Activated);
            this.Load += new System.EventHandler(this.frmMainSysPosTahsilat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainSysPosTahsilat_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edttaksit)).EndInit();
            this.dobuleBufferTableTayoutPanel1.ResumeLayout(false);
            this.dobuleBufferTableTayoutPanel1.PerformLayout();
            this.dobuleBufferTableTayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblBankaCurr;
        private POS.Controls.OptimizedIconButton btnVazgec;
        public System.Windows.Forms.TextBox edtTutar;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panTakislet;
        public POS.Controls.OptimizedIconButton pnlinfo;
        public System.Windows.Forms.NumericUpDown edttaksit;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox edtSirketDovizTutar;
        private System.Windows.Forms.Label lblSirketDovizTutar;
        private System.Windows.Forms.Label lblDovizKur;
        public System.Windows.Forms.TextBox edtKur;
        public POS.Controls.OptimizedIconButton btnKaydet;
        private PopCalc.Library.CalculatorButton btnklavye1;
        private dalreRex.Controls.DobuleBufferTableTayoutPanel dobuleBufferTableTayoutPanel1;
        private dalreRex.Controls.DobuleBufferTableTayoutPanel dobuleBufferTableTayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.FlowLayoutPanel pnlBankalar;
        public System.Windows.Forms.CheckBox chkYemekCekiIskonto;
    }
}
