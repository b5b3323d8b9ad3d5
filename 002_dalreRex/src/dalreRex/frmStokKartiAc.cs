/*
 * A borderless Windows Forms dialog for creating a stock card. Loading fills the choice lists from
 * the database for the current company. Leaving the barcode box looks that barcode up, and the
 * save button is enabled only when no stock already uses it. Saving writes one STOCK row, one
 * STOCKBARCODES row and one STOCKPRICE row per price type inside a single transaction, then closes
 * the dialog with OK. Every database call goes through SrvLib, which must be set before the form
 * loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    public class frmStokKartiAc : Form
    {
        /// <summary>
        /// Must be assigned by the caller before the form is shown, because Load, save and the
        /// focus handler all call it.
        /// </summary>
        public trexLib SrvLib;
        /// <summary>
        /// Scratch table reused within a save, first for the department's VAT lookup and then for
        /// the list of price types.
        /// </summary>
        DataTable dsTemp;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private POS.Controls.OptimizedIconButton btnKaydet;
        private POS.Controls.OptimizedIconButton btnVazgec;
        private Label label7;
        public TextBox edtBarkod;
        public TextBox edtStokAdi;
        public ComboBox cbDepartman;
        public ComboBox cbBirim;
        public TextBox edtFiyat;
        public ComboBox cbDepo;
        private POS.Controls.OptimizedIconButton klavye;
        private Label pnlTop;
        private Panel panel2;
        public ComboBox cbgrupkodu;
        private Label label8;
        private POS.Controls.OptimizedIconButton btnyeni;
        public ComboBox cbspeccode10;
        private Label label9;
        private TableLayoutPanel pnlKart;
        private Panel pnlMain;

        public frmStokKartiAc()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Save runs only after edtBarkod_Leave has enabled the button, which starts disabled.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank barcode, name, department, unit, price or depot stops the save. Group code
                // and special code 10 may stay empty.
                if (edtBarkod.Text == "" | edtStokAdi.Text == "" | cbDepartman.Text == "" | cbBirim.Text == "" | edtFiyat.Text == "" | cbDepo.Text == "")
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_eksikbilgi);
                    return;
                }

                int _stokid;
                System.Collections.ArrayList _kayitlar = new System.Collections.ArrayList();

                // The new id is read and all inserts are made inside the transaction, so a failure
                // at any step can be rolled back as a whole.
                SrvLib.CeBeginTransaction();
                _stokid = SrvLib.CeGetTableMaxValue("STOCK", "STOCKID");

                SrvLib.CeAddParams(_kayitlar, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(_kayitlar, "STOCKID", _stokid);
                SrvLib.CeAddParams(_kayitlar, "STOCKNO", edtBarkod.Text);
                SrvLib.CeAddParams(_kayitlar, "STOCKNAME", edtStokAdi.Text);
                SrvLib.CeAddParams(_kayitlar, "POSDEPARTMAN", cbDepartman.SelectedValue);
                SrvLib.CeAddParams(_kayitlar, "UNITID", cbBirim.SelectedValue);
                SrvLib.CeAddParams(_kayitlar, "DEPOTID", cbDepo.SelectedValue);
                SrvLib.CeAddParams(_kayitlar, "STOCKTYPE", 900);
                SrvLib.CeAddParams(_kayitlar, "STATUS", 5);
                SrvLib.CeAddParams(_kayitlar, "CURRCODE", SrvLib.SystemDoviz);
                SrvLib.CeAddParams(_kayitlar, "GROUPCODE", cbgrupkodu.SelectedValue);
                SrvLib.CeAddParams(_kayitlar, "SPECCODE9", "");
                SrvLib.CeAddParams(_kayitlar, "SPECCODE10", cbspeccode10.SelectedValue);
                // VAT is looked up for the selected department. If that department has no row,
                // VATSALES and VATPURCHASE are left out of the insert.
                dsTemp = SrvLib.CeGetDataTable(@"SELECT VAT FROM STOCKDEPARTMAN WHERE COMPANYID = " + SrvLib.Companyid + " AND POSDEPARTMAN = " +cbDepartman.SelectedValue);
                if (dsTemp.Rows.Count > 0)
                {
                    SrvLib.CeAddParams(_kayitlar, "VATSALES", dsTemp.Rows[0]["VAT"].ToString());
                    SrvLib.CeAddParams(_kayitlar, "VATPURCHASE", dsTemp.Rows[0]["VAT"].ToString());
                }
                SrvLib.CeInsertTable("STOCK", _kayitlar);
                // The same parameter list is emptied and refilled for the barcode row.
                _kayitlar.Clear();

                SrvLib.CeAddParams(_kayitlar, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(_kayitlar, "STOCKID", _stokid);
                SrvLib.CeAddParams(_kayitlar, "BARCODE", edtBarkod.Text);
                SrvLib.CeAddParams(_kayitlar, "UNITID", cbBirim.SelectedValue);
             


                // Barcode type comes from the text length: "12345678" gives 1, a 13-character code
                // gives 2, and any other length gives 5.
                if (edtBarkod.Text.Length == 8)
                    SrvLib.CeAddParams(_kayitlar, "BARCODETYPE", 1);
                else if (edtBarkod.Text.Length == 13)
                    SrvLib.CeAddParams(_kayitlar, "BARCODETYPE", 2);
                else
                    SrvLib.CeAddParams(_kayitlar, "BARCODETYPE", 5);

                SrvLib.CeInsertTable("STOCKBARCODES", _kayitlar);

                dsTemp = SrvLib.CeGetDataTable(@"SELECT STOCKPRICETYPEID FROM STOCKPRICETYPE WHERE COMPANYID = " + SrvLib.Companyid);

                // Each company price type gets its own row with grade 0 and the same entered
                // price. With no price types, no price rows are written.
                for (int i = 0; i < dsTemp.Rows.Count; i++)
                {
                    _kayitlar.Clear();
                    SrvLib.CeAddParams(_kayitlar, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(_kayitlar, "STOCKID", _stokid);
                    SrvLib.CeAddParams(_kayitlar, "GRADEID", 0);
                    SrvLib.CeAddParams(_kayitlar, "STOCKPRICETYPEID", dsTemp.Rows[i]["STOCKPRICETYPEID"].ToString());
                    SrvLib.CeAddParams(_kayitlar, "PRICE", SrvLib.StrToFloat(edtFiyat.Text));
                    SrvLib.CeInsertTable("STOCKPRICE", _kayitlar);
                }
                SrvLib.CeCommitTransaction();
                // When the form is shown with ShowDialog, setting DialogResult closes it and
                // passes OK back to the caller.
                this.DialogResult = DialogResult.OK;
                
            }
            catch (System.Data.SQLite.SQLiteException sqlhata)
            {
                // Any failure undoes the partial inserts before the warning is shown. SQLite
                // errors get their details through GetErrors.
                SrvLib.CeRollBackTransaction();
                SrvLib.MsgUyar(SrvLib.msg.msg_hataolustu + SrvLib.GetErrors(sqlhata));
            }
            catch (Exception ex)
            {
                SrvLib.CeRollBackTransaction();
                SrvLib.MsgUyar(SrvLib.msg.msg_hataolustu + ex.Message);
            }
        }

        private void frmStokKartiAc_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            // The last two lists start with an empty row added by UNION ALL, so "no group" or "no
            // code" can be chosen.
            SrvLib.CeComboDoldur(cbDepartman, "SELECT POSDEPARTMAN, DESCRIPTION FROM STOCKDEPARTMAN WHERE COMPANYID=" + SrvLib.Companyid, "DESCRIPTION", "POSDEPARTMAN");
            SrvLib.CeComboDoldur(cbBirim, @"SELECT UNITID, UNITNAME FROM STOCKUNIT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY UNITNAME", "UNITNAME", "UNITID");
            SrvLib.CeComboDoldur(cbDepo, @"SELECT DEPOTID, DEPOTNAME FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY DEPOTNAME", "DEPOTNAME", "DEPOTID");
            SrvLib.CeComboDoldur(cbgrupkodu, "SELECT '' DESCRIPTION,'' CODE UNION ALL SELECT DESCRIPTION,CODE FROM GLBSPECDEF  WHERE ROOT = 'VE_STOCK' AND ROOTFIELD = 'GROUPCODE' AND COMPANYID =" + SrvLib.Companyid, "DESCRIPTION", "CODE");
            SrvLib.CeComboDoldur(cbspeccode10, "SELECT '' DESCRIPTION,'' CODE UNION ALL SELECT DESCRIPTION,CODE FROM GLBSPECDEF  WHERE ROOT = 'VE_STOCK' AND ROOTFIELD = 'SPECCODE10' AND COMPANYID =" + SrvLib.Companyid, "DESCRIPTION", "CODE");
            
            edtBarkod.Focus();
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void pcKlavye_Click_1(object sender, EventArgs e)
        {
            // SrvLib.ActiveControl is set by the GotFocus handler. The price box gets the short
            // call, and any other field is passed true, 0, 0.
            if(SrvLib.ActiveControl == edtFiyat)
                SrvLib.SetTusTakimi(this,SrvLib.ActiveControl);
            else
                SrvLib.SetTusTakimi(this,SrvLib.ActiveControl,true,0,0);
        }

        private void edtBarkod_GotFocus(object sender, EventArgs e)
        {
            // Wired only to the barcode, name and price text boxes, so the cast holds.
            SrvLib.ActiveControl = (TextBox)sender;

        }
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so the lists are filled before the card panel is centred
            // inside pnlMain and styled.
            base.OnLoad(e);
            SrvLib.CenterPanel(pnlKart, pnlMain);

            ControlPainter.SetRoundedShadowWithBorder(
            pnlKart,
            cornerRadius: 15,
            shadowRadius: 50,
            shadowColor: Color.FromArgb(120, Color.Black),
            borderColor: Color.Black,
            borderWidth: 2);
        }

        /// <summary>
        /// Only the three text boxes are cleared. The combo choices stay as they were, and focus
        /// returns to the barcode so leaving it runs the duplicate check again.
        /// </summary>
        private void btnyeni_Click(object sender, EventArgs e)
        {
            edtBarkod.Text = "";
            edtFiyat.Text = "";
            edtStokAdi.Text = "";
            edtBarkod.Focus();
        }

        private void edtBarkod_Leave(object sender, EventArgs e)
        {
            // Quotes are doubled because the barcode is placed inside SQL string literals. For
            // example, AB'C becomes AB''C.
            string _barkod = edtBarkod.Text.Replace("'", "''");
            DataTable dtbarkod = SrvLib.CeGetDataTable(@"SELECT A.STOCKNO, A.STOCKNAME, B.PRICE, C.UNITNAME,D.BARCODE  FROM STOCK A LEFT OUTER JOIN STOCKPRICE B ON A.COMPANYID = B.COMPANYID                               AND A.STOCKID = B.STOCKID               LEFT OUTER JOIN STOCKUNIT C ON A.COMPANYID = C.COMPANYID AND A.UNITID = C.UNITID              LEFT OUTER JOIN STOCKBARCODES D ON A.COMPANYID=D.COMPANYID AND A.STOCKID=D.STOCKID               WHERE A.COMPANYID = " + SrvLib.Companyid + " AND ((A.STOCKNO='" + _barkod + "') OR (D.BARCODE='"+ _barkod + "'))");
            // A match on either a stock number or any stored barcode counts as already in use.
            if (dtbarkod.Rows.Count > 0)
            {
                SrvLib.MsgUyar(String.Format(SrvLib.msg.msg_okutulanbarkodkullanilmis, edtBarkod.Text + "\n", dtbarkod.Rows[0]["STOCKNAME"].ToString()));
                // Keeping save disabled and putting focus back on the barcode blocks a duplicate
                // until a different barcode is entered and left.
                btnKaydet.Enabled = false;
                edtBarkod.Focus();
                return;
            }
            else
                btnKaydet.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 4×4 grid of label and input pairs in pnlKart, plus a top toolbar for New,
        /// Keyboard, Save and Close. Save starts disabled. GotFocus is wired on the barcode, name
        /// and price boxes, and Leave only on the barcode.
        /// </summary>
        private void InitializeComponent()
        {
            this.edtBarkod = new TextBox();
            this.label1 = new Label();
            this.edtStokAdi = new TextBox();
            this.label2 = new Label();
            this.cbDepartman = new ComboBox();
            this.label3 = new Label();
            this.cbBirim = new ComboBox();
            this.label4 = new Label();
            this.edtFiyat = new TextBox();
            this.label5 = new Label();
            this.cbDepo = new ComboBox();
            this.label7 = new Label();
            this.klavye = new POS.Controls.OptimizedIconButton();
            this.btnKaydet = new POS.Controls.OptimizedIconButton();
            this.btnVazgec = new POS.Controls.OptimizedIconButton();
            this.pnlTop = new Label();
            this.cbspeccode10 = new ComboBox();
            this.label9 = new Label();
            this.cbgrupkodu = new ComboBox();
            this.label8 = new Label();
            this.panel2 = new Panel();
            this.btnyeni = new POS.Controls.OptimizedIconButton();
            this.pnlKart = new TableLayoutPanel();
            this.pnlMain = new Panel();
            this.panel2.SuspendLayout();
            this.pnlKart.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtBarkod
            // 
            this.edtBarkod.BackColor = Color.White;
            this.edtBarkod.Dock = DockStyle.Fill;
            this.edtBarkod.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.edtBarkod.Location = new Point(127, 8);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new Size(287, 30);
            this.edtBarkod.TabIndex = 0;
            this.edtBarkod.GotFocus += new EventHandler(this.edtBarkod_GotFocus);
            this.edtBarkod.Leave += new EventHandler(this.edtBarkod_Leave);
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(8, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(113, 51);
            this.label1.TabIndex = 35;
            this.label1.Text = "Barkod";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // edtStokAdi
            // 
            this.edtStokAdi.BackColor = Color.White;
            this.edtStokAdi.Dock = DockStyle.Fill;
            this.edtStokAdi.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.edtStokAdi.Location = new Point(539, 8);
            this.edtStokAdi.Name = "edtStokAdi";
            this.edtStokAdi.Size = new Size(290, 30);
            this.edtStokAdi.TabIndex = 1;
            this.edtStokAdi.Tag = "A";
            this.edtStokAdi.GotFocus += new EventHandler(this.edtBarkod_GotFocus);
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(420, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(113, 51);
            this.label2.TabIndex = 34;
            this.label2.Text = "Stok Adı";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbDepartman
            // 
            this.cbDepartman.BackColor = Color.White;
            this.cbDepartman.Dock = DockStyle.Fill;
            this.cbDepartman.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.cbDepartman.Location = new Point(127, 59);
            this.cbDepartman.Name = "cbDepartman";
            this.cbDepartman.Size = new Size(287, 31);
            this.cbDepartman.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(8, 56);
            this.label3.Name = "label3";
            this.label3.Size = new Size(113, 51);
            this.label3.TabIndex = 33;
            this.label3.Text = "Departman";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbBirim
            // 
            this.cbBirim.BackColor = Color.White;
            this.cbBirim.Dock = DockStyle.Fill;
            this.cbBirim.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.cbBirim.Location = new Point(539, 59);
            this.cbBirim.Name = "cbBirim";
            this.cbBirim.Size = new Size(290, 31);
            this.cbBirim.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(420, 56);
            this.label4.Name = "label4";
            this.label4.Size = new Size(113, 51);
            this.label4.TabIndex = 32;
            this.label4.Text = "Birim";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // edtFiyat
            // 
            this.edtFiyat.BackColor = Color.White;
            this.edtFiyat.Dock = DockStyle.Fill;
            this.edtFiyat.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.edtFiyat.Location = new Point(127, 110);
            this.edtFiyat.Name = "edtFiyat";
            this.edtFiyat.Size = new Size(287, 30);
            this.edtFiyat.TabIndex = 4;
            this.edtFiyat.GotFocus += new EventHandler(this.edtBarkod_GotFocus);
            // 
            // label5
            // 
            this.label5.Dock = DockStyle.Fill;
            this.label5.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(8, 107);
            this.label5.Name = "label5";
            this.label5.Size = new Size(113, 51);
            this.label5.TabIndex = 31;
            this.label5.Text = "Fiyat";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbDepo
            // 
            this.cbDepo.BackColor = Color.White;
            this.cbDepo.Dock = DockStyle.Fill;
            this.cbDepo.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.cbDepo.Location = new Point(539, 110);
            this.cbDepo.Name = "cbDepo";
            this.cbDepo.Size = new Size(290, 31);
            this.cbDepo.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Dock = DockStyle.Fill;
            this.label7.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(420, 107);
            this.label7.Name = "label7";
            this.label7.Size = new Size(113, 51);
            this.label7.TabIndex = 30;
            this.label7.Text = "Depo";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // klavye
            // 
            this.klavye.BackColor = Color.FromArgb(230, 230, 230);
            this.klavye.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.klavye.BorderColor = Color.FromArgb(204, 204, 204);
            this.klavye.BorderRadius = 6;
            this.klavye.BorderSize = 1;
            this.klavye.Cursor = Cursors.Hand;
            this.klavye.Dock = DockStyle.Right;
            this.klavye.Font = new Font("Arial", 8F);
            this.klavye.ForeColor = Color.White;
            this.klavye.HoverBackColor = Color.FromArgb(220, 220, 220);
            this.klavye.HoverBorderColor = Color.FromArgb(180, 180, 180);
            this.klavye.HoverIconColor = Color.FromArgb(68, 68, 68);
            this.klavye.HoverTextColor = Color.FromArgb(68, 68, 68);
            this.klavye.IconChar = FontAwesome.Sharp.IconChar.Keyboard;
            this.klavye.IconColor = Color.FromArgb(128, 128, 255);
            this.klavye.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.klavye.IconSize = 24;
            this.klavye.IconSpacing = 8;
            this.klavye.Location = new Point(745, 3);
            this.klavye.Name = "klavye";
            this.klavye.PressedBackColor = Color.FromArgb(200, 200, 200);
            this.klavye.PressedBorderColor = Color.FromArgb(160, 160, 160);
            this.klavye.PressedTextColor = Color.FromArgb(50, 50, 50);
            this.klavye.Size = new Size(90, 52);
            this.klavye.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.klavye.TabIndex = 151;
            this.klavye.Text = "Klavye";
            this.klavye.TextColor = Color.FromArgb(102, 102, 102);
            this.klavye.Click += new EventHandler(this.pcKlavye_Click_1);
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = Color.FromArgb(230, 230, 230);
            this.btnKaydet.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.btnKaydet.BorderColor = Color.FromArgb(204, 204, 204);
            this.btnKaydet.BorderRadius = 6;
            this.btnKaydet.BorderSize = 1;
            this.btnKaydet.Cursor = Cursors.Hand;
            this.btnKaydet.Dock = DockStyle.Right;
            this.btnKaydet.Enabled = false;
            this.btnKaydet.Font = new Font("Arial", 8F);
            this.btnKaydet.ForeColor = Color.White;
            this.btnKaydet.HoverBackColor = Color.FromArgb(220, 220, 220);
            this.btnKaydet.HoverBorderColor = Color.FromArgb(180, 180, 180);
            this.btnKaydet.HoverIconColor = Color.FromArgb(68, 68, 68);
            this.btnKaydet.HoverTextColor = Color.FromArgb(68, 68, 68);
            this.btnKaydet.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            this.btnKaydet.IconColor = Color.Green;
            this.btnKaydet.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnKaydet.IconSize = 24;
            this.btnKaydet.IconSpacing = 8;
            this.btnKaydet.Location = new Point(835, 3);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.PressedBackColor = Color.FromArgb(200, 200, 200);
            this.btnKaydet.PressedBorderColor = Color.FromArgb(160, 160, 160);
            this.btnKaydet.PressedTextColor = Color.FromArgb(50, 50, 50);
            this.btnKaydet.Size = new Size(90, 52);
            this.btnKaydet.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnKaydet.TabIndex = 99;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextColor = Color.FromArgb(102, 102, 102);
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.BackColor = Color.FromArgb(230, 230, 230);
            this.btnVazgec.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.btnVazgec.BorderColor = Color.FromArgb(204, 204, 204);
            this.btnVazgec.BorderRadius = 6;
            this.btnVazgec.BorderSize = 1;
            this.btnVazgec.Cursor = Cursors.Hand;
            this.btnVazgec.Dock = DockStyle.Right;
            this.btnVazgec.Font = new Font("Arial", 8F);
            this.btnVazgec.ForeColor = Color.White;
            this.btnVazgec.HoverBackColor = Color.FromArgb(220, 220, 220);
            this.btnVazgec.HoverBorderColor = Color.FromArgb(180, 180, 180);
            this.btnVazgec.HoverIconColor = Color.FromArgb(68, 68, 68);
            this.btnVazgec.HoverTextColor = Color.FromArgb(68, 68, 68);
            this.btnVazgec.IconChar = FontAwesome.Sharp.IconChar.DoorOpen;
            this.btnVazgec.IconColor = Color.Maroon;
            this.btnVazgec.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnVazgec.IconSize = 24;
            this.btnVazgec.IconSpacing = 8;
            this.btnVazgec.Location = new Point(925, 3);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.PressedBackColor = Color.FromArgb(200, 200, 200);
            this.btnVazgec.PressedBorderColor = Color.FromArgb(160, 160, 160);
            this.btnVazgec.PressedTextColor = Color.FromArgb(50, 50, 50);
            this.btnVazgec.Size = new Size(90, 52);
            this.btnVazgec.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnVazgec.TabIndex = 100;
            this.btnVazgec.Text = "Kapat";
            this.btnVazgec.TextColor = Color.FromArgb(102, 102, 102);
            this.btnVazgec.Click += new EventHandler(this.btnVazgec_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.Gainsboro;
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.pnlTop.ForeColor = Color.Black;
            this.pnlTop.Location = new Point(3, 3);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1018, 54);
            this.pnlTop.TabIndex = 36;
            this.pnlTop.Text = "Yeni Stok Kartı Tanımlama";
            this.pnlTop.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbspeccode10
            // 
            this.cbspeccode10.BackColor = Color.White;
            this.cbspeccode10.Dock = DockStyle.Fill;
            this.cbspeccode10.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.cbspeccode10.Location = new Point(127, 161);
            this.cbspeccode10.Name = "cbspeccode10";
            this.cbspeccode10.Size = new Size(287, 31);
            this.cbspeccode10.TabIndex = 37;
            // 
            // label9
            // 
            this.label9.Dock = DockStyle.Fill;
            this.label9.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(8, 158);
            this.label9.Name = "label9";
            this.label9.Size = new Size(113, 52);
            this.label9.TabIndex = 38;
            this.label9.Text = "Özel Kod 10";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbgrupkodu
            // 
            this.cbgrupkodu.BackColor = Color.White;
            this.cbgrupkodu.Dock = DockStyle.Fill;
            this.cbgrupkodu.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.cbgrupkodu.Location = new Point(539, 161);
            this.cbgrupkodu.Name = "cbgrupkodu";
            this.cbgrupkodu.Size = new Size(290, 31);
            this.cbgrupkodu.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.Dock = DockStyle.Fill;
            this.label8.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(420, 158);
            this.label8.Name = "label8";
            this.label8.Size = new Size(113, 52);
            this.label8.TabIndex = 36;
            this.label8.Text = "Grup Kodu";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.WhiteSmoke;
            this.panel2.Controls.Add(this.klavye);
            this.panel2.Controls.Add(this.btnKaydet);
            this.panel2.Controls.Add(this.btnyeni);
            this.panel2.Controls.Add(this.btnVazgec);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(3, 57);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(3);
            this.panel2.Size = new Size(1018, 58);
            this.panel2.TabIndex = 38;
            // 
            // btnyeni
            // 
            this.btnyeni.BackColor = Color.FromArgb(230, 230, 230);
            this.btnyeni.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.btnyeni.BorderColor = Color.FromArgb(204, 204, 204);
            this.btnyeni.BorderRadius = 6;
            this.btnyeni.BorderSize = 1;
            this.btnyeni.Cursor = Cursors.Hand;
            this.btnyeni.Dock = DockStyle.Left;
            this.btnyeni.Font = new Font("Arial", 8F);
            this.btnyeni.ForeColor = Color.White;
            this.btnyeni.HoverBackColor = Color.FromArgb(220, 220, 220);
            this.btnyeni.HoverBorderColor = Color.FromArgb(180, 180, 180);
            this.btnyeni.HoverIconColor = Color.FromArgb(68, 68, 68);
            this.btnyeni.HoverTextColor = Color.FromArgb(68, 68, 68);
            this.btnyeni.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.btnyeni.IconColor = Color.Olive;
            this.btnyeni.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnyeni.IconSize = 24;
            this.btnyeni.IconSpacing = 8;
            this.btnyeni.Location = new Point(3, 3);
            this.btnyeni.Name = "btnyeni";
            this.btnyeni.PressedBackColor = Color.FromArgb(200, 200, 200);
            this.btnyeni.PressedBorderColor = Color.FromArgb(160, 160, 160);
            this.btnyeni.PressedTextColor = Color.FromArgb(50, 50, 50);
            this.btnyeni.Size = new Size(90, 52);
            this.btnyeni.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnyeni.TabIndex = 150;
            this.btnyeni.TabStop = false;
            this.btnyeni.Text = "Yeni";
            this.btnyeni.TextColor = Color.FromArgb(102, 102, 102);
            this.btnyeni.Click += new EventHandler(this.btnyeni_Click);
            // 
            // pnlKart
            // 
            this.pnlKart.BackColor = Color.WhiteSmoke;
            this.pnlKart.ColumnCount = 4;
            this.pnlKart.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.48864F));
            this.pnlKart.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35.51136F));
            this.pnlKart.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.48864F));
            this.pnlKart.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35.51136F));
            this.pnlKart.Controls.Add(this.label9, 0, 3);
            this.pnlKart.Controls.Add(this.cbspeccode10, 1, 3);
            this.pnlKart.Controls.Add(this.label1, 0, 0);
            this.pnlKart.Controls.Add(this.edtBarkod, 1, 0);
            this.pnlKart.Controls.Add(this.label8, 2, 3);
            this.pnlKart.Controls.Add(this.cbgrupkodu, 3, 3);
            this.pnlKart.Controls.Add(this.edtStokAdi, 3, 0);
            this.pnlKart.Controls.Add(this.label2, 2, 0);
            this.pnlKart.Controls.Add(this.label7, 2, 2);
            this.pnlKart.Controls.Add(this.cbDepo, 3, 2);
            this.pnlKart.Controls.Add(this.label3, 0, 1);
            this.pnlKart.Controls.Add(this.cbDepartman, 1, 1);
            this.pnlKart.Controls.Add(this.edtFiyat, 1, 2);
            this.pnlKart.Controls.Add(this.cbBirim, 3, 1);
            this.pnlKart.Controls.Add(this.label5, 0, 2);
            this.pnlKart.Controls.Add(this.label4, 2, 1);
            this.pnlKart.Location = new Point(16, 42);
            this.pnlKart.Name = "pnlKart";
            this.pnlKart.Padding = new Padding(5);
            this.pnlKart.RowCount = 4;
            this.pnlKart.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.pnlKart.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.pnlKart.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.pnlKart.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.pnlKart.Size = new Size(837, 215);
            this.pnlKart.TabIndex = 152;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlKart);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(3, 115);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1018, 650);
            this.pnlMain.TabIndex = 153;
            // 
            // frmStokKartiAc
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.LightGray;
            this.ClientSize = new Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmStokKartiAc";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "1";
            this.Text = "frmStokKartiAc";
            this.Load += new EventHandler(this.frmStokKartiAc_Load);
            this.panel2.ResumeLayout(false);
            this.pnlKart.ResumeLayout(false);
            this.pnlKart.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
