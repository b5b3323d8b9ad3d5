/*
 * Full-screen expense entry form. On load it reads the user's document type for form 803 and that
 * type's cash register, and closes itself if either is missing; otherwise it fills the left panel
 * with one button per expense card. Clicking a card stores its id and copies its name into the
 * description box, and the amount box filters keystrokes. Saving writes one EXPREVRECEIPT header
 * row and one EXPREVRECEIPTITEM row, plus the CeCariHareketOlustur call, inside a single
 * transaction, then sets DialogResult to OK; Kapat sets Cancel. SrvLib must be assigned before the
 * form loads, since every query, message and transaction goes through it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using POS.Controls;

namespace dalreRex
{
    public class frmGider : Form
    {
        /// <summary>
        /// Shared service object used for every query, transaction, message and keyboard call in
        /// this form; frmGider_Load uses it immediately, so the caller must set it before showing
        /// the form.
        /// </summary>
        public trexLib SrvLib;
        /// <summary>
        /// This field has the same name as the inherited Form.ActiveControl property and hides it.
        /// Assigning it only records which text box is passed to SetTusTakimi; it does not move
        /// focus.
        /// </summary>
        private TextBox ActiveControl;
        /// <summary>
        /// Cash register taken from the DOCUMENTTYPE row of ReceiptType. If it is still 0 after
        /// load, the form closes without showing the card list.
        /// </summary>
        private int CashId;
        private Panel panel1;
        private Panel panel3;
        private OptimizedIconButton btnVazgec;
        private Panel panel2;
        private Panel panGiderler;
        public TextBox edtTutar;
        private Label label2;
        private TextBox edtCariAdi;
        private Label label1;
        private Label lollipopLabel1;
        public OptimizedIconButton btnKaydet;
        public OptimizedIconButton btnKlavye;
        public OptimizedIconButton btnkeybtutar;
        private TBLayoutDoubleBuffer tableLayoutPanel1;
        /// <summary>
        /// Set by an expense button click and written to the item's EXPREVID. It stays 0 if the
        /// user types a description without clicking a card.
        /// </summary>
        private int selectedGiderId = 0;
        /// <summary>
        /// DOCUMENTTYPEID read from USERDEFAULT on load; it becomes the header's RECEIPTTYPE and is
        /// used to look up CashId.
        /// </summary>
        private int ReceiptType = 0;
        /// <summary>
        /// Transaction type written to the header's TRANSTYPE and passed to CeCariHareketOlustur.
        /// </summary>
        private int Root = 803;
        /// <summary>
        /// Header table name; the item table name is built by appending "ITEM", giving
        /// EXPREVRECEIPTITEM.
        /// </summary>
        private string MasterTableName = "EXPREVRECEIPT";
        private IContainer components = null;

        public frmGider()
        {
            InitializeComponent();
            edtCariAdi.Enter += new EventHandler(edtCariAdi_GotFocus);
            edtTutar.Enter += new EventHandler(edtCariAdi_GotFocus);
        }

        /// <summary>
        /// Runs only while the panel is empty, so calling it again does not duplicate buttons. It
        /// lists EXPREV cards of type 801 for the current company, narrowed by the extra clause
        /// from GetSubeVarmiSQLEkle. Each card's EXPREVID is kept as a string in the button's Tag.
        /// </summary>
        private void GiderListesiOlustur()
        {
            if (panGiderler.Controls.Count == 0)
            {
                panGiderler.Controls.Clear();
                DataTable dataTable = null;
                dataTable = SrvLib.CeGetDataTable("SELECT EXPREVID,EXPREVNO,EXPREVNAME FROM EXPREV WHERE COMPANYID = " + (object)SrvLib.Companyid + " AND EXPREVTYPE = 801 " + SrvLib.GetSubeVarmiSQLEkle(801, "EXPREVID", ""));
                if (dataTable.Rows.Count > 0)
                {
                    int num = 0;
                    foreach (DataRow row in (InternalDataCollectionBase)dataTable.Rows)
                    {
                        OptimizedIconButton optimizedIconButton = new OptimizedIconButton();
                        optimizedIconButton.Parent = (Control)panGiderler;
                        optimizedIconButton.Name = "btnGider" + row["EXPREVID"].ToString();
                        optimizedIconButton.Text = row["EXPREVNAME"].ToString();
                        optimizedIconButton.Tag = (object)row["EXPREVID"].ToString();
                        // Each button is as tall as the amount box and 30 pixels narrower than the
                        // panel.
                        optimizedIconButton.Width = panGiderler.Width - 30;
                        optimizedIconButton.Height = edtTutar.Height;
                        optimizedIconButton.Style = OptimizedIconButton.ButtonStyle.Normal;
                        optimizedIconButton.BackColor = optimizedIconButton.BackgroundColor;
                        optimizedIconButton.IconChar = FontAwesome.Sharp.IconChar.MoneyBill;
                        optimizedIconButton.Font = new Font("Tahoma", 12f, FontStyle.Regular);
                        optimizedIconButton.Left = 2;
                        // Buttons are stacked with a 3-pixel gap. For example, with a height of 46
                        // the buttons sit at tops 0, 49 and 98.
                        optimizedIconButton.Top = (optimizedIconButton.Height + 3) * num;
                        optimizedIconButton.Click += new EventHandler(btnGider_Click);
                        ++num;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the Tag back into the card id and replaces whatever was typed in the description
        /// box with the card name.
        /// </summary>
        private void btnGider_Click(object sender, EventArgs e)
        {
            this.selectedGiderId = this.SrvLib.StrToInt((sender as OptimizedIconButton).Tag.ToString());
            this.edtCariAdi.Text = (sender as OptimizedIconButton).Text.ToString();
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Writes one header row and one item row in a single transaction. Any exception inside
        /// rolls both back and shows the message. Returns whether the expense was saved.
        /// </summary>
        private bool GiderKaydet()
        {
            try
            {
                // The single amount used for the header TOTAL and CASHTOTAL and for the item's
                // CURRPRICE, CURRTOTAL and TOTAL.
                double num1 = this.SrvLib.StrToFloat(this.edtTutar.Text);
                // The always-false condition returns no rows, only the table schema, so NewRow
                // yields rows with every column of the real tables.
                DataTable dataTable1 = this.SrvLib.CeGetDataTable("SELECT * FROM EXPREVRECEIPT WHERE 0 = 1");
                DataTable dataTable2 = this.SrvLib.CeGetDataTable("SELECT * FROM EXPREVRECEIPTITEM WHERE 0 = 1");
                DataRow row1 = dataTable1.NewRow();
                DataRow row2 = dataTable2.NewRow();
                ArrayList values = new ArrayList();
                try
                {
                    // Everything from here to the commit runs inside one transaction. Any
                    // exception jumps to the inner catch, which rolls back both inserts.
                    this.SrvLib.CeBeginTransaction();
                    row1["COMPANYID"] = this.SrvLib.Companyid;
                    row1["CPERIODID"] = this.SrvLib.Cperiodid;
                    // The same RECEIPTID is reused as RECEIPTNO and DOCUMENTNO, and it is shown as
                    // "Ref No" after a successful save.
                    row1["RECEIPTID"] = this.SrvLib.CeGetTableMaxValue(this.MasterTableName, "RECEIPTID");
                    row1["RECEIPTTYPE"] = this.ReceiptType;
                    row1["ACTID"] = 0;
                    row1["DEPOTID"] = 0;
                    row1["TRANSTYPE"] = this.Root;
                    row1["TRANSTYPE"] = 803;
                    row1["PAYMENTTYPE"] = 5001;
                    row1["SALESTYPE"] = 1;
                    row1["TOTAL"] = num1;
                    row1["PAYMENTTYPE"] = 5001;
                    row1["CASHID"] = this.CashId;
                    row1["CASHTOTAL"] = num1;
                    row1["TRANSDATE"] = this.SrvLib.GetDate();
                    row1["CURRDATE"] = this.SrvLib.GetDate();
                    row1["CURREXC"] = 1;
                    row1["SID"] = this.SrvLib.SubeId;
                    row1["CURRCODE"] = this.SrvLib.SystemDoviz;
                    // The exchange rate is 1 in the system currency, so the currency total simply
                    // mirrors TOTAL.
                    row1["CURRTOTAL"] = row1["TOTAL"];
                    row1["DUEDATE"] = this.SrvLib.GetDate();
                    row1["RECEIPTNO"] = row1["RECEIPTID"].ToString();
                    row1["DESCRIPTION"] = (object)(this.SrvLib.Deviceid + " Nolu Term.");
                    row1["DESCRIPTION1"] = (object)this.edtCariAdi.Text;
                    row1["DOCUMENTNO"] = row1["RECEIPTID"].ToString();
                    row1["INSERTDATE"] = this.SrvLib.GetDateTime();
                    row1["INSERTUSERID"] = this.SrvLib.UserId;
                    row1["EDITUSERID"] = this.SrvLib.UserId;
                    row1["EMPLOYEEID"] = this.SrvLib.EmployeeId;
                    row1["STATUS"] = 2;
                    // The item row is tied to the header through the same company, period and
                    // receipt id.
                    DataRow row3 = dataTable2.NewRow();
                    row3["COMPANYID"] = row1["COMPANYID"];
                    row3["CPERIODID"] = row1["CPERIODID"];
                    row3["RECEIPTID"] = row1["RECEIPTID"];
                    // DESCRIPTION starts as the typed text and is overwritten by the card's
                    // EXPREVNAME when the card exists; DESCRIPTION2 always keeps the typed text.
                    row3["DESCRIPTION"] = (object)this.edtCariAdi.Text;
                    row3["DESCRIPTION2"] = (object)this.edtCariAdi.Text;
                    // The item table is still empty at this point, so ITEMNO is always 1.
                    row3["ITEMNO"] = (object)(dataTable2.Rows.Count + 1);
                    row3["EXPREVID"] = this.selectedGiderId;
                    using (DataTable dataTable3 = this.SrvLib.CeGetDataTable("SELECT EXPREVNAME FROM EXPREV WHERE " + this.SrvLib.CompanyWhere() + " AND EXPREVID = " + this.selectedGiderId.ToString()))
                    {
                        if (this.SrvLib.KayitVarmi(dataTable3))
                            row3["DESCRIPTION"] = (object)dataTable3.Rows[0]["EXPREVNAME"].ToString();
                    }
                    row3["QUANTITY"] = 1;
                    row3["PRICE"] = 1;
                    row3["CURRCODE"] = this.SrvLib.SystemDoviz;
                    row3["CURREXC"] = 1;
                    row3["CURRDATE"] = this.SrvLib.GetDate();
                    row3["CURRPRICE"] = num1;
                    row3["CURRTOTAL"] = num1;
                    row3["TOTAL"] = num1;
                    row3["STATUS"] = 2;
                    dataTable2.Rows.Add(row3);
                    this.SrvLib.tblAcceptChanges(dataTable2);
                    // The header row goes to BaslikHesapla together with the item table before it
                    // is added to its own table and inserted.
                    this.SrvLib.BaslikHesapla(ref row1, ref dataTable2);
                    dataTable1.Rows.Add(row1);
                    this.SrvLib.tblAcceptChanges(dataTable1);
                    values.Clear();
                    // Builds the insert parameters from every column whose value renders as
                    // non-empty. DBNull converts to an empty string, so columns never assigned are
                    // left out of the INSERT.
                    for (int index = 0; index < dataTable1.Rows.Count; ++index)
                    {
                        values.Clear();
                        for (int columnIndex = 0; columnIndex < dataTable1.Columns.Count; ++columnIndex)
                        {
                            if (dataTable1.Rows[index][dataTable1.Columns[columnIndex].ColumnName].ToString() != "")
                                this.SrvLib.CeAddParams(values, dataTable1.Columns[columnIndex].ColumnName, dataTable1.Rows[index][dataTable1.Columns[columnIndex].ColumnName]);
                        }
                        this.SrvLib.CeInsertTable(this.MasterTableName, values);
                        // Creates the account movement for the header, using Root and the header
                        // TOTAL, within the same transaction.
                        this.SrvLib.CeCariHareketOlustur(row1, this.Root, this.SrvLib.FieldToFloat(row1["TOTAL"]));
                    }
                    values.Clear();
                    // Index of the last item row; with a single item this is 0.
                    int index1 = dataTable2.Rows.Count - 1;
                    for (int columnIndex = 0; columnIndex < dataTable2.Columns.Count; ++columnIndex)
                    {
                        if (dataTable2.Rows[index1][dataTable2.Columns[columnIndex].ColumnName].ToString() != "")
                            this.SrvLib.CeAddParams(values, dataTable2.Columns[columnIndex].ColumnName, dataTable2.Rows[index1][dataTable2.Columns[columnIndex].ColumnName]);
                    }
                    DataTable dataTable4 = this.SrvLib.CeGetDataTable("SELECT * FROM " + this.MasterTableName + "ITEM WHERE " + this.SrvLib.CompPeriodWhere() + " AND RECEIPTID=" + (row1["RECEIPTID"] ?? (object)"").ToString() + " AND ITEMNO = " + (dataTable2.Rows[index1]["ITEMNO"] ?? (object)"").ToString());
                    this.SrvLib.CeInsertTable(this.MasterTableName + "ITEM", values);
                    // Commits only after both the header and the item insert have succeeded.
                    this.SrvLib.CeCommitTransaction();
                    this.SrvLib.ShowMesaj((Form)this, this.SrvLib.msg.msg_Islembasarili + "\n\nRef No: " + row1["RECEIPTID"].ToString(), Color.Red, true, POS.Controls.POSLoader.LoaderTheme.Default);
                    return true;
                }
                catch (Exception ex)
                {
                    // Undoes both inserts and the account movement, then shows the error text.
                    this.SrvLib.CeRollBackTransaction();
                    this.SrvLib.MsgUyar(this.SrvLib.msg.msg_hataolustu + ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Catches failures before the transaction begins, such as parsing the amount or
                // loading the schemas, so there is nothing to roll back here.
                this.SrvLib.MsgUyar(this.SrvLib.msg.msg_hataolustu + ex.Message);
            }
            return false;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // An empty amount or an empty description makes the click do nothing, with no message.
            if (this.edtTutar.Text == "" || this.edtCariAdi.Text == "")
                return;
            // A negative amount shows a warning and keeps the form open, unsaved; otherwise the
            // form closes with OK once the expense is saved.
            if ((double)this.SrvLib.StrToFloat(this.edtTutar.Text) < 0.0)
                this.SrvLib.MsgUyar(this.SrvLib.msg.msg_eksirakamgirilmez);
            else if (this.GiderKaydet())
                this.DialogResult = DialogResult.OK;
        }

        private void edtTutar_GotFocus(object sender, EventArgs e) => this.ActiveControl = sender as TextBox;

        private void edtTutar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control keys, digits and the separator character returned by
            // SrvLib.GetSeparatorChar, and blocks everything else. Only keystrokes are checked,
            // not pasted text.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != this.SrvLib.GetSeparatorChar();
            // A separator is blocked when the box already contains one. For example, with "12" +
            // separator + "5" in the box, typing another separator is rejected.
            if (e.KeyChar != this.SrvLib.GetSeparatorChar() || (sender as TextBox).Text.IndexOf(this.SrvLib.GetSeparatorChar()) <= -1)
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Points the keyboard target at the amount box and passes the form and that box to
        /// SetTusTakimi.
        /// </summary>
        private void btnkeybtutar_Click(object sender, EventArgs e)
        {
            this.ActiveControl = this.edtTutar;
            this.SrvLib.SetTusTakimi((Form)this, (object)this.ActiveControl);
        }

        /// <summary>
        /// Same as the amount keyboard button, but targets the description box.
        /// </summary>
        private void btnKlavye_Click(object sender, EventArgs e)
        {
            this.ActiveControl = this.edtCariAdi;
            this.SrvLib.SetTusTakimi((Form)this, (object)this.ActiveControl);
        }

        /// <summary>
        /// Pins the form to the top-left corner, then resolves ReceiptType and CashId. A missing
        /// USERDEFAULT row warns and closes immediately. A missing DOCUMENTTYPE row leaves CashId
        /// at 0, which leads to the second warning and close.
        /// </summary>
        private void frmGider_Load(object sender, EventArgs e)
        {
            this.Left = 0;
            this.Top = 0;
            DataTable dataTable = this.SrvLib.CeGetDataTable("SELECT DOCUMENTTYPEID  FROM USERDEFAULT WHERE COMPANYID = " + (object)this.SrvLib.Companyid + " AND USERID = " + (object)this.SrvLib.UserId + " AND FORMID = 803 AND DOCUMENTTYPEID<>0");
            if (this.SrvLib.KayitVarmi(dataTable))
            {
                this.ReceiptType = this.SrvLib.FieldToInt(dataTable.Rows[0]["DOCUMENTTYPEID"]);
                dataTable = this.SrvLib.CeGetDataTable("SELECT CASHID FROM DOCUMENTTYPE  WHERE COMPANYID = " + (object)this.SrvLib.Companyid + " AND DOCUMENTTYPEID = " + this.ReceiptType.ToString());
                if (this.SrvLib.KayitVarmi(dataTable))
                    this.CashId = this.SrvLib.FieldToInt(dataTable.Rows[0]["CASHID"]);
            }
            else
            {
                this.SrvLib.MsgUyar("Bu Kullanıcı için Gider Evrak Türü Tanımlı Değil , Önce Tanım Yapınız.");
                this.Close();
                return;
            }
            if (this.CashId > 0)
            {
                // Screen updates are locked while the card buttons are built and the language file
                // is applied, then unlocked.
                this.SrvLib.LockScreen(this.Handle);
                this.GiderListesiOlustur();
                this.edtTutar.Focus();
                this.SrvLib.loadLangFile(this.SrvLib.langid, (Form)this);
                this.SrvLib.UnLockScreen();
            }
            else
            {
                this.SrvLib.MsgUyar(string.Format("{0} id Gider Evrak Türünde Kasa Tanımı Yok , Önce Tanım Yapınız.", (object)this.ReceiptType));
                this.Close();
            }
        }

        private void edtCariAdi_GotFocus(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The left panel holds a caption and the scrolling card panel. The right
        /// panel holds the Tamam/Kapat bar and a two-row table: description label, box and keyboard
        /// button on top; amount label, box and keyboard button below. Event handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new POS.Controls.TBLayoutDoubleBuffer();
            this.label1 = new Label();
            this.edtTutar = new TextBox();
            this.btnkeybtutar = new POS.Controls.OptimizedIconButton();
            this.label2 = new Label();
            this.edtCariAdi = new TextBox();
            this.btnKlavye = new POS.Controls.OptimizedIconButton();
            this.panel3 = new Panel();
            this.btnKaydet = new POS.Controls.OptimizedIconButton();
            this.btnVazgec = new POS.Controls.OptimizedIconButton();
            this.panel2 = new Panel();
            this.panGiderler = new Panel();
            this.lollipopLabel1 = new Label();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add((Control)this.tableLayoutPanel1);
            this.panel1.Controls.Add((Control)this.panel3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(272, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(749, 762);
            this.panel1.TabIndex = 0;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69f));
            this.tableLayoutPanel1.Controls.Add((Control)this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.edtTutar, 1, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.btnkeybtutar, 2, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.edtCariAdi, 1, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.btnKlavye, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.DrawVerticalLines = true;
            this.tableLayoutPanel1.FormBorderColor = System.Drawing.Color.FromArgb(50, 30, 41, 59);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 78);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Size = new Size(747, 134);
            this.tableLayoutPanel1.TabIndex = 126;
            this.tableLayoutPanel1.UseDarkTheme = false;
            this.label1.AccessibleDescription = "x";
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Tahoma", 24f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(333, 67);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gider Açıklaması";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.edtTutar.BorderStyle = BorderStyle.FixedSingle;
            this.edtTutar.Dock = DockStyle.Left;
            this.edtTutar.Font = new Font("Tahoma", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            this.edtTutar.Location = new System.Drawing.Point(342, 70);
            this.edtTutar.Name = "edtTutar";
            this.edtTutar.Size = new Size(333, 46);
            this.edtTutar.TabIndex = 116;
            this.edtTutar.TextAlign = HorizontalAlignment.Right;
            this.edtTutar.GotFocus += new EventHandler(this.edtTutar_GotFocus);
            this.edtTutar.KeyPress += new KeyPressEventHandler(this.edtTutar_KeyPress);
            this.btnkeybtutar.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnkeybtutar.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnkeybtutar.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnkeybtutar.BorderRadius = 6;
            this.btnkeybtutar.BorderSize = 1;
            this.btnkeybtutar.Cursor = Cursors.Hand;
            this.btnkeybtutar.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            this.btnkeybtutar.ForeColor = System.Drawing.Color.White;
            this.btnkeybtutar.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnkeybtutar.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnkeybtutar.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnkeybtutar.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnkeybtutar.Dock = DockStyle.Fill;
            this.btnkeybtutar.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            this.btnkeybtutar.IconSize = 24;
            this.btnkeybtutar.IconSpacing = 8;
            this.btnkeybtutar.Location = new System.Drawing.Point(681, 70);
            this.btnkeybtutar.Name = "btnkeybtutar";
            this.btnkeybtutar.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnkeybtutar.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnkeybtutar.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnkeybtutar.Size = new Size(63, 61);
            this.btnkeybtutar.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnkeybtutar.IconChar = FontAwesome.Sharp.IconChar.Keyboard;
            this.btnkeybtutar.IconColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.btnkeybtutar.TabIndex = 125;
            this.btnkeybtutar.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnkeybtutar.Click += new EventHandler(this.btnkeybtutar_Click);
            this.label2.AccessibleDescription = "x";
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("Tahoma", 24f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.label2.Location = new System.Drawing.Point(3, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(333, 67);
            this.label2.TabIndex = 123;
            this.label2.Text = "TUTAR";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.edtCariAdi.BorderStyle = BorderStyle.FixedSingle;
            this.edtCariAdi.Dock = DockStyle.Fill;
            this.edtCariAdi.Font = new Font("Tahoma", 25f);
            this.edtCariAdi.Location = new System.Drawing.Point(342, 3);
            this.edtCariAdi.Name = "edtCariAdi";
            this.edtCariAdi.Size = new Size(333, 48);
            this.edtCariAdi.TabIndex = 122;
            this.edtCariAdi.Tag = (object)"A";
            this.edtCariAdi.GotFocus += new EventHandler(this.edtCariAdi_GotFocus);
            this.btnKlavye.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKlavye.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKlavye.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnKlavye.BorderRadius = 6;
            this.btnKlavye.BorderSize = 1;
            this.btnKlavye.Cursor = Cursors.Hand;
            this.btnKlavye.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            this.btnKlavye.ForeColor = System.Drawing.Color.White;
            this.btnKlavye.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnKlavye.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnKlavye.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKlavye.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKlavye.Dock = DockStyle.Fill;
            this.btnKlavye.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            this.btnKlavye.IconSize = 24;
            this.btnKlavye.IconSpacing = 8;
            this.btnKlavye.Location = new System.Drawing.Point(681, 3);
            this.btnKlavye.Name = "btnKlavye";
            this.btnKlavye.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnKlavye.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnKlavye.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnKlavye.Size = new Size(63, 61);
            this.btnKlavye.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnKlavye.IconChar = FontAwesome.Sharp.IconChar.Keyboard;
            this.btnKlavye.IconColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.btnKlavye.TabIndex = 118;
            this.btnKlavye.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnKlavye.Click += new EventHandler(this.btnKlavye_Click);
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add((Control)this.btnKaydet);
            this.panel3.Controls.Add((Control)this.btnVazgec);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(747, 78);
            this.panel3.TabIndex = 124;
            this.btnKaydet.AccessibleDescription = "x";
            this.btnKaydet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnKaydet.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKaydet.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKaydet.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnKaydet.BorderRadius = 6;
            this.btnKaydet.BorderSize = 1;
            this.btnKaydet.Cursor = Cursors.Hand;
            this.btnKaydet.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            this.btnKaydet.ForeColor = System.Drawing.Color.Black;
            this.btnKaydet.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnKaydet.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnKaydet.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKaydet.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKaydet.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnKaydet.IconSize = 24;
            this.btnKaydet.IconSpacing = 8;
            this.btnKaydet.Location = new System.Drawing.Point(452, 3);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnKaydet.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnKaydet.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnKaydet.Size = new Size(142, 70);
            this.btnKaydet.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnKaydet.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.btnKaydet.IconColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnKaydet.TabIndex = 18;
            this.btnKaydet.Text = "Tamam [F5]";
            this.btnKaydet.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            this.btnVazgec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnVazgec.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnVazgec.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnVazgec.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnVazgec.BorderRadius = 6;
            this.btnVazgec.BorderSize = 1;
            this.btnVazgec.Cursor = Cursors.Hand;
            this.btnVazgec.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            this.btnVazgec.ForeColor = System.Drawing.Color.Black;
            this.btnVazgec.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnVazgec.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnVazgec.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnVazgec.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnVazgec.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnVazgec.IconSize = 24;
            this.btnVazgec.IconSpacing = 8;
            this.btnVazgec.Location = new System.Drawing.Point(600, 3);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnVazgec.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnVazgec.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnVazgec.Size = new Size(142, 70);
            this.btnVazgec.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnVazgec.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            this.btnVazgec.IconColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnVazgec.TabIndex = 19;
            this.btnVazgec.Text = "Kapat";
            this.btnVazgec.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnVazgec.Click += new EventHandler(this.btnVazgec_Click);
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add((Control)this.panGiderler);
            this.panel2.Controls.Add((Control)this.lollipopLabel1);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(269, 762);
            this.panel2.TabIndex = 1;
            this.panGiderler.AutoScroll = true;
            this.panGiderler.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panGiderler.BorderStyle = BorderStyle.FixedSingle;
            this.panGiderler.Dock = DockStyle.Fill;
            this.panGiderler.Location = new System.Drawing.Point(0, 30);
            this.panGiderler.Name = "panGiderler";
            this.panGiderler.Size = new Size(267, 730);
            this.panGiderler.TabIndex = 0;
            this.lollipopLabel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lollipopLabel1.Dock = DockStyle.Top;
            this.lollipopLabel1.Font = new Font("Tahoma", 15f);
            this.lollipopLabel1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lollipopLabel1.Location = new System.Drawing.Point(0, 0);
            this.lollipopLabel1.Name = "lollipopLabel1";
            this.lollipopLabel1.Size = new Size(267, 30);
            this.lollipopLabel1.TabIndex = 36;
            this.lollipopLabel1.Text = "GİDER KARTLARI";
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add((Control)this.panel1);
            this.Controls.Add((Control)this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmGider";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmGider";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmGider_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
