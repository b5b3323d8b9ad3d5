/*
 * Binds DataTables to WinForms DataGrid and ComboBox controls, runs SQL, and derives ids, sequence
 * numbers, dates and a server clock offset for the rest of trexLib. Queries take two routes:
 * Ce-prefixed members go through CeLib, while underscore-suffixed members fill a DataSet through
 * SqlDataAdapter on a command from CreateCommand. In CeGetTableMaxValue the OnlineCalis flag
 * chooses between the two. State shared with the rest of the class includes myDataView, dbGlobal,
 * the Lockx lock object and the ServerSnFarki, ServerZaman and ServerZamanAldi fields. Most
 * failures are logged through WriteLog and turned into return values such as -1, an empty string
 * or null, but GetDataTableForParams_ rethrows them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.IO;

    public partial class trexLib
    {
        /// <summary>
        /// Binds dtData to dgGrid through a new DataView stored in the shared myDataView field. On
        /// the first call for a grid it also builds that grid's single table style from the grid's
        /// Name. Each branch passes the style, a column name, a width scaled by RealFark and a
        /// caption string to KolonOlustur, KolonOlusturNumeric or KolonOlusturTarih. A grid whose
        /// Name matches no branch gets an empty style. Any exception is logged and the grid keeps
        /// whatever was set before it.
        /// </summary>
        public void SetDataGrid(DataGrid dgGrid, DataTable dtData)
        {
            try
            {
                // A null table returns at once, leaving both the grid and myDataView untouched.
                if (dtData == null) return;
                myDataView = new DataView(dtData);
                // Layout happens only while the grid has no table style. So the CurrentCellChanged
                // subscription and column setup run once per grid, and later calls only rebind
                // data.
                if (dgGrid.TableStyles.Count == 0)
                {
                    dgGrid.CurrentCellChanged += new EventHandler(dataGridCurrentCellChanged);
                    DataGridTableStyle ts1 = new DataGridTableStyle();
                    // A DataGrid applies a table style only when MappingName equals the bound
                    // table's TableName. Tables filled by a data adapter, as in
                    // GetDataTableForParams_, get the name Table.
                    ts1.MappingName = "Table";

                    dgGrid.TableStyles.Clear();
                    if (dgGrid.Name == "dgStokFiyat")
                    {
                        // Base widths assume a 480-pixel-wide grid and are scaled to the real
                        // width. For example, a 240-pixel grid gives RealFark 0.5, so the 150
                        // column becomes 75. The int cast truncates any fraction.
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "STOCKPRICETYPENAME", (int)(150 * RealFark), "Fiyat Tipi");
                        // PRICE is optional in this layout: its column style is added only when
                        // the table actually has that column.
                        if (dtData.Columns.IndexOf("PRICE") > -1)
                            KolonOlustur(ts1, "PRICE", (int)(150 * RealFark), "Fiyat");
                    }
                    else if (dgGrid.Name == "dgStokBazindaSatis")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "STOCKNAME", (int)(250 * RealFark), "Stok Adı");
                        KolonOlustur(ts1, "STOCKNO", (int)(150 * RealFark), "Stok No");
                        // Numeric columns also receive the grid and a format string. ###,##0.00
                        // always shows two decimals with group separators, e.g. 1234.5 as 1,234.50
                        // with comma grouping. ###,##0.## drops trailing zero decimals instead.
                        KolonOlusturNumeric(dgGrid, ts1, "IADE", (int)(60 * RealFark), "İade", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "SATIS", (int)(60 * RealFark), "Satış", "###,##0.00");
                    }
                    else if (dgGrid.Name == "dgKdv")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        // RealFark is computed here but not used, because the widths 40 and 60 are
                        // fixed and do not follow the grid width.
                        KolonOlustur(ts1, "Kdv", 40, "Kdv");
                        KolonOlusturNumeric(dgGrid, ts1, "Tutar", 60, "Tutar", "###,##0.00");
                    }
                    else if (dgGrid.Name == "dgCariEkstre")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlusturTarih(dgGrid, ts1, "TRANSDATE", (int)(70 * RealFark), "Tarih");
                        KolonOlustur(ts1, "KAYNAK", (int)(60 * RealFark), "Kaynak");
                        KolonOlustur(ts1, "ROOTRECEIPTNO", (int)(60 * RealFark), "Fiş No");
                        KolonOlusturNumeric(dgGrid, ts1, "DEBIT", (int)(70 * RealFark), "Borç", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "CREDIT", (int)(70 * RealFark), "Alacak", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "BAKIYE", (int)(70 * RealFark), "Bakiye", "###,##0.00");
                        KolonOlustur(ts1, "BAKIYEADI", (int)(40 * RealFark), "");
                    }
                    else if (dgGrid.Name == "dgStokHareket")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "STOCKNAME", (int)(100 * RealFark), "Stok Adı");
                        KolonOlusturNumeric(dgGrid, ts1, "QENTRY", (int)(40 * RealFark), "G.Mik.", "###,##0.##");
                        KolonOlusturNumeric(dgGrid, ts1, "QEXIT", (int)(40 * RealFark), "Ç.Mik.", "###,##0.##");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(40 * RealFark), "Fiyat", "###,##0.##");
                    }
                    else if (dgGrid.Name == "dgStokEkstre")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlusturTarih(dgGrid, ts1, "TRANSDATE", (int)(70 * RealFark), "Tarih");
                        KolonOlustur(ts1, "ACTNAME", (int)(60 * RealFark), "Cari");
                        KolonOlustur(ts1, "KAYNAK", (int)(60 * RealFark), "Kaynak");
                        KolonOlustur(ts1, "ROOTRECEIPTNO", (int)(60 * RealFark), "Fiş No");
                        KolonOlusturNumeric(dgGrid, ts1, "QENTRY", (int)(40 * RealFark), "G.Mik.", "###,##0.##");
                        KolonOlusturNumeric(dgGrid, ts1, "QEXIT", (int)(40 * RealFark), "Ç.Mik.", "###,##0.##");
                        KolonOlustur(ts1, "DEPOTNO", (int)(60 * RealFark), "Depo");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(50 * RealFark), "Fiyat", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(50 * RealFark), "Toplam", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "BAKIYE", (int)(50 * RealFark), "Bakiye", "###,##0.00");
                    }
                    else if (dgGrid.Name == "dgKartSatislari")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "BANKNAME", (int)(300 * RealFark), "Bankası");
                        KolonOlusturNumeric(dgGrid, ts1, "SATIS", (int)(100 * RealFark), "Tutar", "###,##0.00");
                    }
                    else if (dgGrid.Name == "dggiderdetay")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "EXPREVNAME", (int)(300 * RealFark), "Gider");
                        KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(100 * RealFark), "Tutar", "###,##0.00");
                    }
                    else if (dgGrid.Name == "dgSatisFisBaslik")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "DURUM", (int)(40 * RealFark), "Durum");
                        KolonOlustur(ts1, "RECEIPTNO", (int)(30 * RealFark), "Fiş No");
                        KolonOlustur(ts1, "INSERTDATE", (int)(80 * RealFark), "Tarih");
                        KolonOlustur(ts1, "ACTNAME", (int)(150 * RealFark), "Cari");
                        KolonOlustur(ts1, "EMPLOYEENAME", (int)(120 * RealFark), "Personel");
                        // ###,###.##### has no required digit, so a zero quantity formats as an
                        // empty cell; up to five decimals are shown.
                        KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(40 * RealFark), "Mik.", "###,###.#####");
                        KolonOlusturNumeric(dgGrid, ts1, "CASHTOTAL", (int)(40 * RealFark), "Nakit", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "BANKTOTAL", (int)(40 * RealFark), "Kart", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(40 * RealFark), "Toplam", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "DISCOUNTTOTAL1", (int)(40 * RealFark), "İndirim", "###,##0.00");
                    }
                    else if (dgGrid.Name == "dgSatisFisDetay")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "DURUM", (int)(40 * RealFark), "Durum");
                        KolonOlustur(ts1, "RECEIPTNO", (int)(30 * RealFark), "Fiş No");
                        KolonOlustur(ts1, "ITEMNO", (int)(25 * RealFark), "Sıra No");
                        KolonOlustur(ts1, "TRANSDATE", (int)(50 * RealFark), "Tarih");
                        KolonOlustur(ts1, "ACTNAME", (int)(150 * RealFark), "Cari");
                        KolonOlustur(ts1, "EMPLOYEENAME", (int)(80 * RealFark), "Personel");
                        KolonOlustur(ts1, "STOCKNAME", (int)(100 * RealFark), "StokAd");
                        KolonOlustur(ts1, "STOCKNO", (int)(100 * RealFark), "StokNo");
                        KolonOlustur(ts1, "QUANTITY", (int)(40 * RealFark), "Mik.");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(40 * RealFark), "Fiyat", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(40 * RealFark), "Tutar", "###,##0.00");
                    }
                    else if (dgGrid.Name == "grdStokHarFisDetay")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "DESCRIPTION", (int)(95 * RealFark), "Stok Adı");
                        KolonOlustur(ts1, "QUANTITY", (int)(40 * RealFark), "Mik.");
                        KolonOlustur(ts1, "PRICE", (int)(40 * RealFark), "Fiyat");
                        KolonOlustur(ts1, "TOTAL", (int)(45 * RealFark), "Tutar");
                    }
                    else if (dgGrid.Name == "dgSecimList")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        // Columns are picked by position, so the bound table needs at least three
                        // columns. With fewer, the indexer throws, the catch logs it, and no table
                        // style is added for this grid.
                        KolonOlustur(ts1, dtData.Columns[0].ColumnName, (int)(80 * RealFark), dtData.Columns[0].Caption);
                        KolonOlustur(ts1, dtData.Columns[1].ColumnName, (int)(200 * RealFark), dtData.Columns[1].Caption);
                        KolonOlustur(ts1, dtData.Columns[2].ColumnName, (int)(120 * RealFark), dtData.Columns[2].Caption);
                    }
                    else if (dgGrid.Name == "dgFisDetay")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "BARCODE", (int)(130 * RealFark), "Barkod");
                        KolonOlustur(ts1, "DESCRIPTION", (int)(250 * RealFark), "Stok Adı");
                        KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(50 * RealFark), "Mik.", "###,###.#####");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(60 * RealFark), "Fiyat", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(90 * RealFark), "Tutar", "###,##0.00");
                    }
                    else if (dgGrid.Name == "grdDepodakiLotlar" | dgGrid.Name == "grdSecilenLotlar")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "LOTNO", (int)(165 * RealFark), "Lot No");
                        KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(55 * RealFark), "Miktar", "###,###.#####");
                    }
                    else if (dgGrid.Name == "grdEtiket")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "BARCODE", (int)(70 * RealFark), "Barkod");
                        KolonOlustur(ts1, "STOCKNAME", (int)(155 * RealFark), "Ürün Adı");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(40 * RealFark), "Fiyat", "###,##0.00");
                    }
                    else if (dgGrid.Name == "grdSayimFisleri")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "STOCKCOUNTID", (int)(50 * RealFark), "Fiş Ref.");
                        KolonOlustur(ts1, "TRANSDATE", (int)(100 * RealFark), "Tarih");
                        KolonOlustur(ts1, "DESCRIPTION", (int)(150 * RealFark), "Açıklama");
                    }
                    else if (dgGrid.Name == "grdTalepFisleri")
                    {
                        // This grid and grdTalep scale from a 300-pixel base instead of 480, so
                        // each nominal width comes out 1.6 times wider than in the other layouts.
                        float RealFark = (float)(dgGrid.Width / 300.0f);
                        KolonOlustur(ts1, "RECEIPTID", (int)(50 * RealFark), "Fiş Ref.");
                        KolonOlustur(ts1, "TRANSDATE", (int)(80 * RealFark), "Tarih");
                        KolonOlustur(ts1, "DESCRIPTION", (int)(150 * RealFark), "Açıklama");
                    }
                    else if (dgGrid.Name == "grdSayim")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "STOCKNAME", (int)(180 * RealFark), "Ürün");
                        // The quantity width is fixed at 100 while the product name column beside
                        // it scales with the grid.
                        KolonOlusturNumeric(dgGrid, ts1, "QUANTITYCOUNT", 100, "Miktar", "###,###.#####");
                    }
                    else if (dgGrid.Name == "grdTalep")
                    {
                        float RealFark = (float)(dgGrid.Width / 300.0f);
                        KolonOlustur(ts1, "STOCKNAME", (int)(180 * RealFark), "Ürün");
                        KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(50 * RealFark), "Miktar", "###,###.#####");
                    }
                    else if (dgGrid.Name == "grdSayimOnline")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "STOCKNAME", (int)(190 * RealFark), "Ürün");
                        // Format # shows the lot reference as a whole number with no group
                        // separators, and shows 0 as an empty cell.
                        KolonOlusturNumeric(dgGrid, ts1, "STOCKLOTSID", (int)(140 * RealFark), "LotRef", "#");
                        KolonOlusturNumeric(dgGrid, ts1, "QUANTITYCOUNT", (int)(100 * RealFark), "Miktar", "###,###.#####");
                    }
                    else if (dgGrid.Name == "dgArama")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "ACTNAME", (int)(150 * RealFark), "Cari Adı");
                    }
                    else if (dgGrid.Name == "gdTransFisler")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "RECEIPTID", (int)(150 * RealFark), "Fiş Ref.");
                        KolonOlustur(ts1, "TRANSDATE", (int)(180 * RealFark), "Tarih");
                        KolonOlustur(ts1, "DESCRIPTION", (int)(1355 * RealFark), "Açıklama");
                    }
                    else if (dgGrid.Name == "gdTransFisDetay")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "STOCKNAME", (int)(150 * RealFark), "Stok Adı");
                        KolonOlustur(ts1, "QUANTITY", (int)(50 * RealFark), "Mik.");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(50 * RealFark), "Fiyat", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(70 * RealFark), "Tutar", "###,##0.00");
                    }
                    else if (dgGrid.Name == "gdTransFisDetay_") //stok üzerinden
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "SEND", (int)(110 * RealFark), "");
                        KolonOlustur(ts1, "STOCKNAME", (int)(1100 * RealFark), "Stok Adı");
                        KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(50 * RealFark), "Mik.", "###,###.#####");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(50 * RealFark), "Fiyat", "###,##0.00");
                        KolonOlusturNumeric(dgGrid, ts1, "TOTAL", (int)(70 * RealFark), "Tutar", "###,##0.00");
                    }
                    else if (dgGrid.Name == "grdSecilenTemp")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);
                        KolonOlustur(ts1, "STOCKNO", (int)(80 * RealFark), "Stok No");
                        KolonOlustur(ts1, "STOCKNAME", (int)(100 * RealFark), "Stok Adı");
                        KolonOlusturNumeric(dgGrid, ts1, "QUANTITY", (int)(40 * RealFark), "Mik.", "###,###.#####");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(40 * RealFark), "Fiyat", "###,###.#####");
                    }
                    else if (dgGrid.Name == "grdUrunList")
                    {
                        float RealFark = (float)(dgGrid.Width / 480.0f);

                        KolonOlustur(ts1, "STOCKNO", (int)(140 * RealFark), "Stok No");
                        KolonOlustur(ts1, "STOCKNAME", (int)(300 * RealFark), "Stok Adı");
                        KolonOlusturNumeric(dgGrid, ts1, "PRICE", (int)(170 * RealFark), "Fiyat", "###,##0.00");

                        KolonOlustur(ts1, "UNITNAME", (int)(170 * RealFark), "Birim");
                        KolonOlustur(ts1, "BARCODE", (int)(150 * RealFark), "BarkodNo");
                    }
                    // The style is added only after its branch finishes. If a branch throws, the
                    // grid still has no styles, so the next call repeats the whole layout.
                    dgGrid.TableStyles.Add(ts1);
                }
                else
                    SetDataGridEditControlHide(dgGrid);
                // Reached on every call. On later calls the else branch above has first hidden the
                // hosted edit controls of custom columns, and only then is the new view bound.
                dgGrid.DataSource = myDataView;
                // CurrentRowIndex is -1 when no row is current, as on the first bind, so row 0 is
                // selected. Otherwise GridRowSelect keeps the previous position.
                if (dgGrid.CurrentRowIndex == -1)
                    GridRowSelect(dgGrid, 0);
                else
                    GridRowSelect(dgGrid, dgGrid.CurrentRowIndex);
                // Read-only mode, hidden caption and hidden row headers are reapplied on every
                // call, not only when the style is first built.
                dgGrid.ReadOnly = true;
                dgGrid.CaptionVisible = false;
                dgGrid.RowHeaderWidth = 70;
                dgGrid.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                WriteLog("SetDataGrid Hata : " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Hides the HostedControl of each column style in the first table style that derives from
        /// TrxControls.trxDataGridCustomColumnBase; other column styles are left alone. A grid
        /// without styles returns at once, and any exception is swallowed, so this call never fails
        /// its caller.
        /// </summary>
        public void SetDataGridEditControlHide(DataGrid dgGrid)
        {
            try
            {
                if (dgGrid.TableStyles.Count == 0)
                    return;
                for (int i = 0; i < dgGrid.TableStyles[0].GridColumnStyles.Count; i++)
                    if (dgGrid.TableStyles[0].GridColumnStyles[i] is TrxControls.trxDataGridCustomColumnBase)
                        ((dgGrid.TableStyles[0].GridColumnStyles[i] as TrxControls.trxDataGridCustomColumnBase)).HostedControl.Hide();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills cbCombo with the result of CeGetDataTable(VSql). DataSource is cleared first
        /// because Items cannot be changed while the combo is data-bound. DisplayMember and
        /// ValueMember are set before the new DataSource so the binding uses them immediately.
        /// </summary>
        public void CeComboDoldur(ComboBox cbCombo, string VSql, string DisplayMember, string ValueMember)
        {
            cbCombo.DataSource = null;
            cbCombo.Items.Clear();
            DataTable dtC = new DataTable();
            dtC = CeGetDataTable(VSql);
            cbCombo.DisplayMember = DisplayMember;
            cbCombo.ValueMember = ValueMember;
            cbCombo.DataSource = dtC;
        }
        /// <summary>
        /// Binds the server-route result of GetDataTable_ only when Connectdb() returns true.
        /// Otherwise the combo is left with no data source at all. A query error rethrown by
        /// GetDataTableForParams_ reaches the caller.
        /// </summary>
        public void ComboDoldur_(ComboBox cbCombo, string VSql, string DisplayMember, string ValueMember)
        {
            cbCombo.DataSource = null;
            if (Connectdb())
            {
                DataTable dtC = GetDataTable_(VSql);
                cbCombo.DisplayMember = DisplayMember;
                cbCombo.ValueMember = ValueMember;
                cbCombo.DataSource = dtC;
            }
        }

        /// <summary>
        /// Reads the whole file at sPath into one byte array, sized from FileInfo.Length. The int
        /// cast limits this to files below int.MaxValue bytes. A missing file throws from
        /// FileInfo.Length before any stream is opened.
        /// </summary>
        byte[] ReadFile(string sPath)
        {
            //Initialize byte array with a null value initially.
            byte[] data = null;

            //Use FileInfo object to get file size.
            FileInfo fInfo = new FileInfo(sPath);
            long numBytes = fInfo.Length;

            //Open FileStream to read file
            FileStream fStream = new FileStream(sPath, FileMode.Open, FileAccess.Read);

            //Use BinaryReader to read file stream into byte array.
            BinaryReader br = new BinaryReader(fStream);

            //When you use BinaryReader, you need to supply number of bytes to read from file.
            //In this case we want to read entire file. So supplying total number of bytes.
            data = br.ReadBytes((int)numBytes);
            // Closing the BinaryReader also closes its stream, so the extra Close and Dispose
            // calls on fStream have no further effect.
            fStream.Close();
            br.Close();
            fStream.Dispose();

            return data;
        }

        /// <summary>
        /// Replaces private_fonts with a new, empty PrivateFontCollection when the current one has
        /// no families. Any exception, including one from a null private_fonts, is swallowed.
        /// </summary>
        public void LoadFont()
        {
            try
            {
                if (private_fonts.Families.Length == 0)
                {
                    private_fonts = new System.Drawing.Text.PrivateFontCollection();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Centers a child within a parent control.  Puts this code in the parent control's ReSize event.
        /// </summary>
        /// <param name="child"></param>
        /// <param name="parent"></param>        
        public void CenterPanel(Control child, Control parent)
        {
            // Integer division centers with at most one pixel of bias toward the top-left; e.g.
            // parent 240 and child 200 give Left 20. A child larger than its parent gets a
            // negative offset and overhangs both sides evenly.
            child.Left = (parent.Width - child.Width) / 2;

            child.Top = (parent.Height - child.Height) / 2;
        }

        #region Connection ve Helper metodlar

        /// <summary>
        /// Delegates unchanged to CeLib. CeGetDataTable reaches CeLib through here with a null
        /// parameter list.
        /// </summary>
        public DataTable CeGetDataTableForParams(string sqlCommand, ArrayList SqlParams)
        {
            return CeLib.CeGetDataTableForParams(sqlCommand, SqlParams);
        }

        /// <summary>
        /// The call is synchronous and returns CeLib's bool result directly.
        /// </summary>
        public bool CeColumnExistsAsync(string tableName, string columnName)
        {
            return CeLib.CeColumnExistsAsync(tableName, columnName);
        }
        /// <summary>
        /// Copies each SQLiteParameter into a new SqlParameter, keeping only ParameterName and
        /// Value. Type, size and direction fall back to SqlParameter defaults, which infer the type
        /// from Value. A null list is returned as null. An element that is not a SQLiteParameter
        /// throws InvalidCastException from the foreach.
        /// </summary>
        public ArrayList ConvertSqliteParamToSqlParam(ArrayList sqliteParams)
        {
            if(sqliteParams == null)
                return sqliteParams;
            ArrayList retVal = new ArrayList();
            foreach (System.Data.SQLite.SQLiteParameter sqlp in sqliteParams)
            {
                System.Data.SqlClient.SqlParameter newParam = new System.Data.SqlClient.SqlParameter();
                newParam.ParameterName = sqlp.ParameterName;
                newParam.Value = sqlp.Value;
                retVal.Add(newParam);
            }
            
            return retVal;
        }
        /// <summary>
        /// Performs the same copy as ConvertSqliteParamToSqlParam, and it also casts every element
        /// to SQLiteParameter.
        /// </summary>
        public ArrayList ConvertSqlCeParamToSqlParam(ArrayList SqlCeParams)
        {
            if(SqlCeParams == null)
                return SqlCeParams;
            ArrayList retVal = new ArrayList();
            foreach (System.Data.SQLite.SQLiteParameter sqlp in SqlCeParams)
            {
                System.Data.SqlClient.SqlParameter newParam = new System.Data.SqlClient.SqlParameter();
                newParam.ParameterName = sqlp.ParameterName;
                newParam.Value = sqlp.Value;
                retVal.Add(newParam);
            }
            
            return retVal;
        }
        /// <summary>
        /// Runs sqlCommand with SqlParams through CreateCommand and returns the first table of the
        /// filled DataSet. Failures are logged together with the SQL text, then rethrown as a plain
        /// Exception carrying only the message, so callers cannot catch SqlException from here. A
        /// command that returns no result set makes Tables[0] throw, which goes down the generic
        /// path.
        /// </summary>
        public DataTable GetDataTableForParams_(string sqlCommand, ArrayList SqlParams)
        {
            using (DataSet dataSet = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter())
                {
                    using (SqlCommand comm = CreateCommand(sqlCommand, SqlParams))
                    {
                        try
                        {
                            da.SelectCommand = comm;
                            da.Fill(dataSet);
                            return dataSet.Tables[0];
                        }
                        catch (SqlException sqle)
                        {
                            WriteLog("DataTable getirmede hata Sql : " + sqlCommand + " = " + sqle.Message, sqle);
                            throw new Exception(sqle.Message);
                        }
                        catch (InvalidOperationException ioe)
                        {
                            WriteLog("Dataset getirmede hata IOE : " + sqlCommand + " = " + ioe.Message, ioe);
                            throw new Exception(ioe.Message);
                        }
                        catch (Exception ex)
                        {
                            WriteLog("Dataset getirmede hata : " + sqlCommand + " = " + ex.Message, ex);
                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the distinct, non-empty values of Column in tablename as a comma-separated list,
        /// each value wrapped in square brackets.
        /// </summary>
        public string SetPivotSqlIn(string tablename, string Column)
        {
            string retVal = "";
            DataTable dtSt = new DataTable();
            // Column and tablename are concatenated into the SQL text exactly as given.
            dtSt = CeGetDataTable("SELECT  " + Column + " FROM " + tablename);

            for (int i = 0; i < dtSt.Rows.Count; i++)
            {
                if (dtSt.Rows[i][Column].ToString() == "")
                    continue;
                // Duplicates are detected by a substring search in the string built so far, not by
                // exact comparison of values.
                if (retVal.Contains(dtSt.Rows[i][Column].ToString()))
                    continue;
                retVal = retVal + "[" + dtSt.Rows[i][Column].ToString() + "]";
                // A comma follows every kept value unless its row is the last one, so a skipped
                // last row leaves a trailing comma that the next step trims. Trace with rows A,
                // empty, B, A: A gives [A], with a comma after it, the empty row is skipped, and B
                // gives [A],[B] with a comma after it. The final A is skipped, and the trim yields
                // [A],[B].
                if (i != dtSt.Rows.Count - 1)
                    retVal = retVal + ",";
            }
            if (retVal.Length > 0 && retVal.Substring(retVal.Length - 1, 1) == ",")
                retVal = retVal.Substring(0, retVal.Length - 1);
            return retVal;
        }
        public void RunPorcTable(int COMPANYIDSENDER, int CPERIODIDSENDER, int RECEIPTIDSENDER, string TableName)
        {
            string PP = "IF EXISTS ( SELECT  *\r\n            FROM sys.objects\r\n            WHERE   object_id = OBJECT_ID(N'[VE_" + TableName + "]')\r\n                    AND type IN(N'P', N'PC') )\r\n                    begin\r\n                    exec proc  VE_" + TableName + " " +
             COMPANYIDSENDER.ToString() + "," + CPERIODIDSENDER.ToString() + "," + RECEIPTIDSENDER.ToString() + "end";
        }

        /// <summary>
        /// Every ",EKLE" in the text becomes ",'' EKLE", so a select-list item EKLE comes back as
        /// an empty-string column named EKLE. For example, SELECT ID,EKLE FROM T becomes SELECT
        /// ID,'' EKLE FROM T. The match is case-sensitive and needs the comma directly before EKLE.
        /// </summary>
        public DataTable CeGetDataTable(string sqlCommand)
        {
            sqlCommand = sqlCommand.Replace(",EKLE", ",'' EKLE");
            return CeGetDataTableForParams(sqlCommand, null);
        }
        /// <summary>
        /// Uses frmUyari as a text prompt: VMesaj goes into lblSorUyar, VCaption into lblIlaveAdet,
        /// and the edit box starts with VDefault. The edited text is returned only when the dialog
        /// ends with OK; any other result returns VDefault. The using block disposes the form after
        /// it closes.
        /// </summary>
        public string InputBox(string VMesaj, string VCaption, string VDefault)
        {
            string RetVal = VDefault;
            using (trexPosCe.frmUyari Frm = new trexPosCe.frmUyari())
            {
                Frm.SrvLib = this;
                Frm.lblSorUyar.Text = VMesaj;
                Frm.btnEvet.Text = "TAMAM";
                Frm.btnHayir.Text = "VAZGEÇ";
                Frm.edtIlaveAdet.Visible = true;
                Frm.btnKlavye.Visible = true;
                Frm.edtIlaveAdet.Text = VDefault;
                Frm.lblIlaveAdet.Text = VCaption;
                Frm.edtIlaveAdet.Focus();
                if (Frm.ShowDialog() == DialogResult.OK)
                    RetVal = Frm.edtIlaveAdet.Text;
                Frm.Hide();
            }
            return RetVal;
        }

        /// <summary>
        /// Runs the query on the server route without parameters; errors arrive as the plain
        /// Exception from GetDataTableForParams_.
        /// </summary>
        public DataTable GetDataTable_(string sqlCommand)
        {
            return GetDataTableForParams_(sqlCommand, null);
        }
        /// <summary>
        /// Returns the first cell of the first row as text, or an empty string when KayitVarmi
        /// rejects the table. A DBNull cell also comes back as an empty string, and query errors
        /// propagate to the caller.
        /// </summary>
        public string getstringValue(string sqlstring)
        {
            using (DataTable dt = GetDataTable_(sqlstring))
            {
                if (KayitVarmi(dt))
                    return dt.Rows[0][0].ToString();
                else
                    return "";
            }
        }

        /// <summary>
        /// Runs sqlString with ExecuteScalar and maps the result. No row gives an empty string, and
        /// a DBNull first cell gives the string 0. Any other value is returned as its own type. A
        /// failure is logged and gives null. Callers therefore receive a mix of strings and typed
        /// values and must test for null first.
        /// </summary>
        public object GetScalarValue(string sqlString)
        {
            try
            {
                System.Data.SqlClient.SqlCommand comm = CreateCommand(sqlString, null);

                object obj;

                obj = comm.ExecuteScalar();

                if (obj == null)
                {
                    return "";
                }

                if (obj.GetType() != typeof(System.DBNull))
                {
                    return obj;
                }
                return "0";
            }
            catch (SqlException ex)
            {
                WriteLog("GetScalarValue Sql : " + ex.Message, ex);
                return null;
            }
            catch (Exception ex)
            {
                WriteLog("GetScalarValue: " + ex.Message, ex);
                return null;
            }
        }
        /// <summary>
        /// True only when dbGlobal exists and its State is Open; Connecting, Broken and Closed all
        /// count as inactive.
        /// </summary>
        private bool hasActiveConnection()
        {
            if (this.dbGlobal != null && this.dbGlobal.State == ConnectionState.Open)
            {
                return true;
            }
            return false;
        }
        public void AddParameterValue(string p)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the next integer key for fieldname in tblname. With OnlineCalis set, the server
        /// procedure decides. Otherwise the local MAX plus one is used, e.g. a MAX of 41 gives 42.
        /// Failures are logged and return -1, which callers must treat as no id.
        /// </summary>
        public int CeGetTableMaxValue(string tblname, string fieldname)
        {
            int RetVal;
            if (OnlineCalis)
            {
                RetVal = GetTableMaxValue_(tblname, fieldname);
                return RetVal;
            }
            try
            {
                int MaxID = 0;
                DataTable dtB = CeGetDataTable("SELECT MAX(" + fieldname + ") MAXVALUE FROM " + tblname);
                // MAX without GROUP BY returns one row even for an empty table, so this branch
                // only covers a query returning no rows. A NULL maximum goes through StrToInt as
                // an empty string.
                if (dtB.Rows.Count == 0)
                    MaxID = 1;
                else
                    MaxID = StrToInt(dtB.Rows[0]["MAXVALUE"].ToString()) + 1;
                return MaxID;
            }
            catch (SqlException ex)
            {
                WriteLog("GetTableMaxValue Sql : " + ex.Message, ex);
                return -1;
            }
            catch (Exception ex)
            {
                WriteLog("GetTableMaxValue: " + ex.Message, ex);
                return -1;
            }
        }

        /// <summary>
        /// Asks the GETTABLEMAXVALUE procedure for the value through its output parameter and
        /// returns it as is, without adding one. The lock on Lockx stops callers in this process
        /// from running it concurrently. Null names are sent as empty strings. Any error, including
        /// an empty result, is logged and returns -1.
        /// </summary>
        public int GetTableMaxValue_(string tblname, string fieldname)
        {
            lock (Lockx)
            {
                try
                {
                    // The batch declares @ID, lets the procedure fill it and then selects it, so
                    // the adapter receives one row with an ID column.
                    string query = "DECLARE @ID INT \n EXEC DBO.GETTABLEMAXVALUE @TBLNAME, @FIELDNAME, @ID OUTPUT \n SELECT @ID ID ";
                    ArrayList queryParams = new ArrayList();
                    queryParams.Add(new SqlParameter("@TBLNAME", tblname ?? ""));
                    queryParams.Add(new SqlParameter("@FIELDNAME", fieldname ?? ""));
                    using (DataTable dtB = GetDataTableForParams_(query, queryParams))
                    {
                        int MaxID = StrToInt(dtB.Rows[0]["ID"].ToString());
                        return MaxID;
                    }
                }
                catch (SqlException ex)
                {
                    WriteLog("GetTableMaxValue Sql : " + ex.Message, ex);
                    return -1;
                }
                catch (Exception ex)
                {
                    WriteLog("GetTableMaxValue: " + ex.Message, ex);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Increments the numeric tail of tmpNo while keeping its width. Scanning backward, digits
        /// 1 to 9 join the tail, but 0 joins only as the very last character. The scan stops at the
        /// first other character, so an inner zero ends the tail. A value with no tail, such as
        /// ABC, is returned unchanged, and an empty input returns an empty string.
        /// </summary>
        public string GetNextNo(string tmpNo)
        {
            string FineValue;
            string LastNotNumericValue = "";
            string Counter = "";
            int Index = tmpNo.Length;

            while (Index > 0)
            {
                if ((tmpNo[Index - 1].ToString() == "1") |
                        (tmpNo[Index - 1].ToString() == "2") |
                        (tmpNo[Index - 1].ToString() == "3") |
                        (tmpNo[Index - 1].ToString() == "4") |
                        (tmpNo[Index - 1].ToString() == "5") |
                        (tmpNo[Index - 1].ToString() == "6") |
                        (tmpNo[Index - 1].ToString() == "7") |
                        (tmpNo[Index - 1].ToString() == "8") |
                        (tmpNo[Index - 1].ToString() == "9") | (tmpNo.Length == Index & tmpNo[Index - 1].ToString() == "0"))
                {
                    LastNotNumericValue = tmpNo[Index - 1].ToString() + LastNotNumericValue;

                }
                else
                {
                    break;
                }
                Index--;
            }
            // Trace for FIS0099: the tail is 99 and the prefix FIS00. 99 becomes 100, one digit
            // longer, so the prefix loses its trailing 0 and the result is FIS0100. For A10 the
            // tail is 10, giving A11. For 00000001 the tail is 1 and the prefix 0000000, giving
            // 00000002.
            FineValue = tmpNo.Substring(0, Index);
            if (LastNotNumericValue != "")
                Counter = System.Convert.ToString(StrToInt(LastNotNumericValue) + 1);

            // The prefix drops a trailing zero only when the increment gained a digit, which keeps
            // the total length unchanged.
            if (FineValue != "")
                if (Counter.Length > LastNotNumericValue.Length)
                    if (FineValue[FineValue.Length - 1] == System.Convert.ToChar("0"))
                        FineValue = FineValue.Substring(0, FineValue.Length - 1);
            return FineValue + Counter;
        }

        /// <summary>
        /// Builds the next number after the largest stored value of fieldname. The search is
        /// optionally narrowed by WhereString, which is inserted into the SQL twice and must be a
        /// valid condition or empty. Rows are first limited to the longest values, because MAX on
        /// text compares character by character and 9 would sort above 10. Errors are logged and
        /// return an empty string.
        /// </summary>
        public string GetTableMaxNo(string tblname, string fieldname, string WhereString)
        {
            try
            {
                DataTable dtB;
                string QUery;
                string RetVal = "";
                if (WhereString == "")
                {
                    QUery = "SELECT MAX(" + fieldname + ") MAXFIELD  FROM " + tblname + " (NOLOCK) ";
                    QUery = QUery + " WHERE LEN(RECEIPTNO) = (SELECT MAX(LEN(RECEIPTNO)) FROM " + tblname + " (NOLOCK) )";
                }
                else
                {
                    QUery = "SELECT MAX(" + fieldname + ") MAXFIELD  FROM " + tblname + " (NOLOCK) WHERE " + WhereString;
                    QUery = QUery + " AND LEN(" + fieldname + ") = (SELECT MAX(LEN(" + fieldname + ")) FROM " + tblname + " (NOLOCK) WHERE " + WhereString + ")";
                }
                dtB = CeGetDataTable(QUery);
                if (dtB.Rows.Count > 0)
                    RetVal = GetNextNo(dtB.Rows[0]["MAXFIELD"].ToString());
                else
                    RetVal = "";
                // An empty maximum, for example when no row matches, makes GetNextNo return an
                // empty string, so numbering starts at 00000001.
                if (RetVal == "")
                {
                    RetVal = "00000001";
                }
                return RetVal;
            }
            catch (SqlException ex)
            {
                WriteLog("GetTableMaxNo Sql : " + ex.Message, ex);
                return "";
            }
            catch (Exception ex)
            {
                WriteLog("GetTableMaxNo: " + ex.Message, ex);
                return "";
            }
        }

        /// <summary>
        /// Returns today's date at midnight by formatting GetDateTime as a short date and parsing
        /// it back with StrToDateTime. If that round trip throws, the full date and time from
        /// GetDateTime is returned instead.
        /// </summary>
        public DateTime GetDate()
        {
            DateTime resultDate = GetDateTime();
            try
            {
                resultDate = StrToDateTime(resultDate.ToShortDateString());
            }
            catch (Exception)
            {
            }

            return resultDate;
        }
        /// <summary>
        /// Returns the device's local clock with its Millisecond value subtracted, e.g.
        /// 10:15:30.437 loses its .437.
        /// </summary>
        public DateTime GetDateTime()
        {
            DateTime resultDate = System.DateTime.Now;
            return resultDate.AddMilliseconds(-1 * resultDate.Millisecond);
        }

        /// <summary>
        /// Compares the server's UTC clock with the device's UTC clock. It stores the difference in
        /// seconds in ServerSnFarki, the server time in ServerZaman and the outcome in
        /// ServerZamanAldi. Without a server connection it returns at once and leaves all three
        /// unchanged.
        /// </summary>
        public void SetServerSnFarki()
        {
            if (!ServerBaglantisiVar())
                return;
            try
            {
                // The server's UTC time is read as separate numeric parts and rebuilt on the
                // device, so no date string format is involved.
                DataTable dt = GetDataTable_("SELECT DATEPART(YEAR, GETUTCDATE()) YIL, DATEPART(MONTH, GETUTCDATE()) AY, DATEPART(DAY, GETUTCDATE()) GUN, DATEPART(HOUR, GETUTCDATE()) SAAT, DATEPART(MINUTE, GETUTCDATE()) DK, DATEPART(SECOND, GETUTCDATE()) SN");
                DateTime dt1 = new DateTime(StrToInt(dt.Rows[0]["YIL"].ToString()), StrToInt(dt.Rows[0]["AY"].ToString()),
                    StrToInt(dt.Rows[0]["GUN"].ToString()), StrToInt(dt.Rows[0]["SAAT"].ToString()),
                    StrToInt(dt.Rows[0]["DK"].ToString()), StrToInt(dt.Rows[0]["SN"].ToString()));
                // A year of 2009 or earlier counts as an invalid server time. In that case only
                // the flag is cleared, and the previous offset and ServerZaman are kept.
                if (dt1.Year > 2009)
                {
                    // Positive when the server runs ahead: server 10:00:30 UTC against device
                    // 10:00:00 UTC gives 30.
                    ServerSnFarki = (dt1 - DateTime.UtcNow).TotalSeconds;
                    ServerZaman = dt1;
                    ServerZamanAldi = true;
                }
                else
                    ServerZamanAldi = false;
            }
            catch
            {
                // Any failure resets the offset to zero and sets ServerZaman to device local time,
                // unlike the year check above, which keeps the old values.
                ServerZamanAldi = false;
                ServerSnFarki = 0;
                ServerZaman = DateTime.Now;
            }
        }

        /// <summary>
        /// Counts rows and sums TOTAL in TabloAdi for rows matching CompanyWhere() or having
        /// COMPANYID equal to the negated Companyid. Returns true when any such row exists. Adet
        /// and toplam are reset first, so a false result leaves 0 and "0".
        /// </summary>
        public bool AktarilmamisDataVarmi(string TabloAdi, ref int Adet, ref string toplam)
        {
            Adet = 0;
            toplam = "0";
            bool RetVal = false;
            // TabloAdi is concatenated into the SQL as given. The OR adds rows with the negated
            // company id to whatever CompanyWhere() matches.
            using (DataTable DtC = CeGetDataTable("SELECT COUNT(*) AS SAYI,SUM(TOTAL) TOTAL FROM " + TabloAdi + " WHERE " + CompanyWhere() + " OR COMPANYID = -" + Companyid.ToString()))
            {
                if (StrToInt(DtC.Rows[0]["SAYI"].ToString()) > 0)
                {
                    RetVal = true;
                    Adet = StrToInt(DtC.Rows[0]["SAYI"].ToString());
                    toplam = DtC.Rows[0]["TOTAL"].ToString();
                }
            }

            // For ACTRECEIPT, matching INVOICE rows are added to both the count and the total. For
            // example, 3 receipts totalling 150 plus 2 invoices totalling 50 give Adet 5 and
            // toplam 200. SQL AND binds tighter than OR, so the PAYMENTTYPE and CASHID tests apply
            // only to the CompanyWhere() part of the invoice query.
            if (TabloAdi == "ACTRECEIPT")
            {
                //Invoice tablosuna bakılır.
                using (DataTable DtD = CeGetDataTable("SELECT COUNT(*) AS SAYI,SUM(TOTAL) TOTAL FROM  INVOICE WHERE " + CompanyWhere() + " AND PAYMENTTYPE=5001 AND CASHID>0 OR COMPANYID = -" + Companyid.ToString()))
                {
                    if (StrToInt(DtD.Rows[0]["SAYI"].ToString()) > 0)
                    {
                        RetVal = true;
                        Adet = Adet + StrToInt(DtD.Rows[0]["SAYI"].ToString());
                        // toplam is parsed and formatted again through StrToFloat and ToString, so
                        // from here on its text follows float formatting.
                        toplam = (StrToFloat(toplam) + StrToFloat(DtD.Rows[0]["TOTAL"].ToString())).ToString();
                    }
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Returns true only for columns whose CLR type is Int16, Int32, Int64, Double or Decimal.
        /// Every other type, including Single, Byte and the unsigned integers, returns false. The
        /// test compares Type.Name, which holds the CLR name such as Int32 rather than a C#
        /// keyword.
        /// </summary>
        public bool IsNumberField(DataColumn dc)
        {
            if ((dc.DataType.Name == "Int32") |
                (dc.DataType.Name == "Int16") |
                (dc.DataType.Name == "short") |
                (dc.DataType.Name == "int") |
                (dc.DataType.Name == "Int64") |
                 (dc.DataType.Name == "float") |
                (dc.DataType.Name == "Double") |
                (dc.DataType.Name == "Decimal"))
                return true;
            else
                return false;
        }

    }

