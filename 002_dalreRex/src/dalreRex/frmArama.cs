/*
 * A search-and-pick dialog over stock or account records. The caller fills the V* strings and
 * SrvLib, calls SetGridField to build grid columns from an empty schema query, then calls SetSql
 * (or lets the user type and press Enter or Ara) to load up to 500 matching rows into the same
 * DataView. Clicking a cell makes its column the search field. Giriş, double-click or Enter on the
 * grid ends with DialogResult.OK. Rows with a non-empty WEBPASS first require the password to be
 * typed. Grid layout settings are read on Load and written on closing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmArama : Form
    {
        /// <summary>
        /// Semicolon-separated header texts, matched by position to VShowFields; SetGridField reads
        /// one caption per field.
        /// </summary>
        public string VShowFieldsCaption;
        /// <summary>
        /// Column searched by the non-stock SetSql query and used by btnGiris_Click to choose its
        /// branch; dgArama_CurrentCellChanged overwrites it with the name of the clicked column.
        /// </summary>
        public string VLocateField;
        /// <summary>
        /// "STOCK" or "VE_STOCK" selects the stock code paths; when SrvLib.OnlineCalis is set,
        /// SetGridField and SetSql rewrite it to VE_STOCK or VE_ACT.
        /// </summary>
        public string VTableName = "";
        /// <summary>
        /// Semicolon-separated pixel widths by position; a missing or empty entry gives 200, so
        /// "150;;80" yields 150, 200 and 80.
        /// </summary>
        public string VFieldsWidth;
        /// <summary>
        /// Semicolon-separated column names, used both in SELECT lists (with ';' turned into ',')
        /// and as grid column names.
        /// </summary>
        public string VShowFields;
        public string VReturnField;
        public trexLib SrvLib;
        /// <summary>
        /// Holds the current result rows; SetGridField and SetSql each replace it with a new table.
        /// </summary>
        public System.Data.DataTable dsData = new System.Data.DataTable();
        /// <summary>
        /// The view bound to dgArama; SetSql swaps its Table instead of rebinding, so the columns
        /// built in SetGridField are kept.
        /// </summary>
        System.Data.DataView myDataView = new DataView();
        public bool onlineAra = false;
        public frmArama()
        {
            InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows double-buffer the form and all child controls,
                // which cuts flicker when the large grid repaints.
                Params.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED           
                return Params;
            }
        }
        public void Init()
        {
            edtAra.Text = "";
            SrvLib.loadLangFile(SrvLib.langid, this);
        }
        private void btnGiris_Click(object sender, EventArgs e)
        {
            if (dgArama.CurrentRow == null) return;
            // Guards the row lookup below, which indexes dsData by the grid row index.
            if (dsData.Rows.Count == dgArama.CurrentRow.Index) return;
            if (dsData.Rows.Count == 0) return;


            // Stock picks need no password check, but only while the search column is STOCKNAME or
            // STOCKNO; clicking another column sends a stock pick to the branches below.
            if (VLocateField == "STOCKNAME" || VLocateField == "STOCKNO")
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (dsData.Columns.IndexOf("WEBPASS") > -1)
            {
                // A non-empty WEBPASS with a search column other than ACTNAME or ACTNO falls
                // through both ifs, so the form stays open.
                if (dsData.Rows[dgArama.CurrentRow.Index]["WEBPASS"].ToString() != "")
                {
                    if (VLocateField == "ACTNAME" || VLocateField == "ACTNO")
                    {
                        // The expected password goes in pnlinfo.Tag and is compared with the typed
                        // edtpass text after the modal dialog closes; the dialog's own result is
                        // not checked.
                        frmPersonelPass pspass = new frmPersonelPass();
                        pspass.SrvLib = this.SrvLib;
                        pspass.pnlinfo.Text = dsData.Rows[dgArama.CurrentRow.Index]["ACTNAME"].ToString();
                        pspass.pnlinfo.Tag = dsData.Rows[dgArama.CurrentRow.Index]["WEBPASS"].ToString();
                        pspass.ShowDialog();
                        if (pspass.pnlinfo.Tag.ToString() == pspass.edtpass.Text.ToString())
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnGeri_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();

        }
        public void SetGridField()
        {
            try
            {
                // The fields are split before the STOCKID and CURRCODE names are qualified below,
                // so grid column names and DataPropertyName stay unqualified.
                string[] fields = VShowFields.Split(';');
                string[] widths = VFieldsWidth.Split(';');
                string[] captions = VShowFieldsCaption.Split(';');

                if (VTableName == "STOCK" || VTableName == "VE_STOCK")
                {
                    // The ";STOCKID" pattern matches only when STOCKID is not the first field;
                    // qualifying it avoids an ambiguous column with the STOCKPRICE join.
                    if (SrvLib.OnlineCalis)
                    {
                        VTableName = "VE_STOCK";
                        VShowFields = VShowFields.Replace(";STOCKID", ";VE_STOCK.STOCKID");
                    }
                    else
                    {
                        VShowFields = VShowFields.Replace(";STOCKID", ";STOCK.STOCKID");
                    }

                    VShowFields = VShowFields.Replace(";CURRCODE", ";STOCKPRICE.CURRCODE");
                    // WHERE 0 = 1 returns no rows, only the column schema, which the loop reads to
                    // pick number alignment.
                    dsData = SrvLib.CeGetDataTable("SELECT " + VShowFields.Replace(";", ",") + " FROM " + VTableName
                        + " LEFT OUTER JOIN STOCKPRICE ON STOCKPRICE.COMPANYID=" + VTableName + ".COMPANYID AND STOCKPRICE.STOCKID="
                        + VTableName + ".STOCKID WHERE 0 = 1 ");
                }
                else
                {
                    if (SrvLib.OnlineCalis) VTableName = "VE_ACT";

                    dsData = SrvLib.CeGetDataTable("SELECT " + VShowFields.Replace(";", ",") + " FROM " + VTableName + " WHERE 0 = 1 ");

                }

                dgArama.Columns.Clear();
                for (int i = 0; i < fields.Length; i++)
                {
                    int iw = 200;

                    if (widths.Length > i && widths[i] != "")
                        iw = SrvLib.StrToInt(widths[i]);

                    DataGridViewColumn dc;

                    // IndexOf gives -1 for a field missing from the schema, and Columns[-1]
                    // throws; the catch then shows the message and the grid stays partly built.
                    if (SrvLib.IsNumberField(dsData.Columns[dsData.Columns.IndexOf(fields[i])]))
                    {
                        dc = new DataGridViewTextBoxColumn();
                        dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                    {
                        dc = new DataGridViewTextBoxColumn();
                        dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }

                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dc.Name = fields[i];
                    dc.DataPropertyName = fields[i];
                    // captions must have at least as many entries as fields, or this throws into
                    // the catch.
                    dc.HeaderText = captions[i];
                    dc.Width = iw;
                    // Key and password columns stay bound for lookups but are hidden from the
                    // user.
                    if (fields[i] == "STOCKID" || fields[i] == "WEBPASS" || fields[i] == "ACTID")
                    {
                        dc.Visible = false;
                    }

                    if (fields[i] == "STOCKNAME" || fields[i] == "STOCKNO" || fields[i] == "ACTNAME" || fields[i] == "ACTNO")
                    {
                        dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    else
                        dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;



                    this.dgArama.Columns.Add(dc);
                }

                // BARCODE is not in the schema query, but SetSql's stock query returns it, so the
                // column fills once data arrives.
                if (VTableName == "STOCK" || VTableName == "VE_STOCK")
                {
                    DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn();
                    dc.Name = "BARCODE";
                    dc.DataPropertyName = "BARCODE";
                    dc.HeaderText = "Barkod";
                    dc.Width = 150;
                    dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    this.dgArama.Columns.Add(dc);
                }



                dgArama.AllowUserToOrderColumns = false;
                // Clearing DataSource first forces the grid to rebind to the new view over the
                // schema-only table.
                dgArama.DataSource = null;
                myDataView = new System.Data.DataView(dsData);
                dgArama.DataSource = myDataView;

                // Throws into the catch if STOCKNAME or ACTNAME is not among the fields.
                if (VTableName == "STOCK" || VTableName == "VE_STOCK")
                {
                    dgArama.Columns["STOCKNAME"].Selected = true;
                }
                else
                {
                    dgArama.Columns["ACTNAME"].Selected = true;
                }

            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar(ex.Message);
            }
        }

        /// <summary>
        /// Requires a prior SetGridField, since it casts dgArama.DataSource to the DataView that
        /// SetGridField created.
        /// </summary>
        public void SetSql(string VAraText)
        {
            try
            {

                if (VTableName == "STOCK" || VTableName == "VE_STOCK")
                {
                    if (SrvLib.OnlineCalis)
                        VTableName = "VE_STOCK";
                    // The stock branch searches edtAra.Text, so a non-empty argument is first
                    // copied into the box; an empty argument searches the text already typed.
                    if (VAraText != "")
                        edtAra.Text = VAraText;
                    // Doubling single quotes keeps the text inside the N'...' literal, e.g. O'Neil
                    // becomes O''Neil.
                    string araText = edtAra.Text.Replace("'", "''");
                    // The stock branch ignores VLocateField and matches name, barcode or stock
                    // number. A stock with several barcodes can appear on several rows, and
                    // TOP(500) limits the count.
                    dsData = SrvLib.CeGetDataTable("SELECT TOP(500) A.STOCKNO, " +
                        "A.STOCKNAME,A.QREM,A.UNITNAME,A.STOCKID, D.BARCODE,E.PRICE,E.CURRCODE,A.SPECCODE7,A.SPECCODE8 " +
                        " FROM " + VTableName + " A " +
                        " LEFT OUTER JOIN STOCKBARCODES D ON A.COMPANYID=D.COMPANYID AND A.STOCKID=D.STOCKID " +
                        " LEFT OUTER JOIN STOCKPRICE E ON A.COMPANYID=E.COMPANYID AND A.STOCKID=E.STOCKID " +
                        " WHERE A.COMPANYID = " + SrvLib.Companyid.ToString() + " AND ((A.STOCKNAME LIKE N'%" + araText + "%') OR (D.BARCODE LIKE N'%" + araText + "%') OR (A.STOCKNO LIKE N'%" + araText + "%')) "
                        + " AND E.STOCKPRICETYPEID=" + SrvLib.DefaultStockPriceTypeId.ToString() + " ");
                }
                else
                {
                    // Searches only the current VLocateField column, with null treated as empty,
                    // and sorts by that column.
                    dsData = SrvLib.CeGetDataTable("SELECT TOP(500) " + VShowFields.Replace(";", ",") + " FROM " + VTableName
                        + " WHERE " + VTableName + "." + VLocateField + " LIKE N'%" + (VAraText ?? "").Replace("'", "''") + "%' "
                        + " ORDER BY " + VLocateField + "");
                }

                ((System.Data.DataView)dgArama.DataSource).Table = dsData;


                this.dgArama.Refresh();
                edtAra.Focus();
            }

            catch (Exception ex)
            {
                SrvLib.MsgUyar(ex.Message);
            }
        }

        private void dgArama_DoubleClick(object sender, EventArgs e)
        {
            // Double-click and Enter on the grid both confirm through the same checks as the Giriş
            // button.
            btnGiris_Click(sender, e);
        }




        private void edtAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SetSql(edtAra.Text);
        }

        private void pcKlavye_Click(object sender, EventArgs e)
        {
            // Wired to the keyboard-icon button; passes the search box to SrvLib.SetTusTakimi.
            SrvLib.SetTusTakimi(this, edtAra, true, 0, 0);
        }

        private void btnAra_Click(object sender, EventArgs e)
        {
            SetSql(edtAra.Text);
        }

        private void dgArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btnGiris_Click(sender, e);
        }



        private void edtAra_Enter(object sender, EventArgs e)
        {

        }



        private void dgArama_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }

        private void frmArama_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the grid layout so that the ReadDataGridViewSetting call in frmArama_Load can
            // restore it next time.
            SrvLib.WriteGridViewSetting(dgArama);
        }

        private void frmArama_Load(object sender, EventArgs e)
        {
            SrvLib.AttachContextMenuToGrid(this.dgArama);



            // Rows exist here only if SetSql ran before the form was shown; the first row's name
            // cell is then made current, which sets VLocateField through
            // dgArama_CurrentCellChanged.
            if (dgArama.Rows.Count > 0)
            {
                if (dgArama.Columns.Contains("ACTNAME"))
                {
                    dgArama.CurrentCell = dgArama.Rows[0].Cells["ACTNAME"];
                    dgArama.Columns["ACTNAME"].Selected = true;
                }
                else
                {
                    dgArama.CurrentCell = dgArama.Rows[0].Cells["STOCKNAME"];
                    dgArama.Columns["STOCKNAME"].Selected = true;
                }


            }

            ControlPainter.SetRoundedShadowWithBorder(edtAra, 3, 5,
new System.Drawing.Color?(System.Drawing.Color.FromArgb(120, 30, 41, 59)),
new System.Drawing.Color?(System.Drawing.Color.DarkGray), 1f);



            edtAra.Text = "";

            SrvLib.ScaleControl(this);
            edtAra.Focus();
            // Init clears the search box again and applies the language file to the form's
            // controls.
            Init();

            // Read after the columns exist, so saved layout can be applied to them.
            SrvLib.ReadDataGridViewSetting(dgArama);
            dgArama.Refresh();
        }

        private void edtAra_GotFocus(object sender, EventArgs e)
        {
        }

        private void dgArama_CurrentCellChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).CurrentRow == null) return;
            if (((DataGridView)sender).CurrentRow.Index == -1) return;
            // The clicked column becomes the search column for later SetSql calls and for the
            // btnGiris_Click branch choice.
            VLocateField = ((DataGridView)sender).Columns[((DataGridView)sender).CurrentCell.ColumnIndex].Name;
            String cap = ((DataGridView)sender).Columns[((DataGridView)sender).CurrentCell.ColumnIndex].HeaderText;

            // Shows the prompt followed by the column's header in brackets.
            lblAraField.Text = SrvLib.msg.lbl_aranacakdegergir + " [" + cap + "]";
            ((DataGridView)sender).Rows[((DataGridView)sender).CurrentRow.Index].Selected = true;

        }

        private void btnKlavye_Click(object sender, EventArgs e)
        {

        }

        private void frmArama_Activated(object sender, EventArgs e)
        {
            // Returns focus to the search box each time the form is reactivated, e.g. after the
            // password dialog closes.
            edtAra.Focus();
        }
    }
}
