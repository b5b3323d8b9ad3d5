/*
 * Builds and edits stock request documents for the depots of the current company, all through the
 * shared SrvLib helper. The header panel lists the requests of the selected depot in dtTalepFisi.
 * New or Continue switches to the detail panel, where each scanned line is merged by barcode into
 * dtFisDetay and written to an XML snapshot. Save writes the header and every line in one
 * transaction, reloads the list and returns to the header panel. VStockReqId is shared across
 * these steps: 0 means a new request, otherwise it holds the RECEIPTID of the request being
 * continued.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

namespace dalreRex
{
    public class frmTalepFisi : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because the Load handler calls it outside its
        /// try block and every other handler goes through it.
        /// </summary>
        public trexLib SrvLib;
        /// <summary>
        /// Save reads this field: 0 makes it insert a new STOCKREQ row and take a fresh id, any
        /// other value makes it update that receipt and replace its items.
        /// </summary>
        public int VStockReqId;
        /// <summary>
        /// Rows are read by the header grid's CurrentRowIndex in btnSayimDetay_Click, so the table
        /// and the grid must stay bound together.
        /// </summary>
        public DataTable dtTalepFisi;
        /// <summary>
        /// Holds the last stock lookup, so the barcode and quantity handlers overwrite each other's
        /// result.
        /// </summary>
        public DataTable tmpData;
        public DataTable dtFisBaslik;
        /// <summary>
        /// These are the lines of the request being edited, with the columns STOCKID, BARCODE,
        /// STOCKNAME, DEPOTID and QUANTITY fixed by the queries in the Load and Continue handlers.
        /// </summary>
        public DataTable dtFisDetay;
        private POS.Controls.OptimizedIconButton btnStokAra;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlBaslik;
        private POS.Controls.OptimizedIconButton btnKapat;
        private POS.Controls.OptimizedIconButton btnYeniTalep;
        private POS.Controls.OptimizedIconButton btnSayimDetay;
        private System.Windows.Forms.DataGrid grdTalepFisleri;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cbDepo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox edtQRem;
        private System.Windows.Forms.CheckBox cbTekOkut;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox edtMiktar;
        private System.Windows.Forms.Label lblUrunAdi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edtBarkod;
        private System.Windows.Forms.Label lblToplamMiktar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblBarkodSayisi;
        private POS.Controls.OptimizedIconButton btnKaydet;
        private POS.Controls.OptimizedIconButton btnGeri;
        private System.Windows.Forms.Panel pnlDetay;
        private System.Windows.Forms.DataGrid grdTalep;
        private POS.Controls.OptimizedIconButton klavye;
        private System.Windows.Forms.Panel pnlMain;
        private System.ComponentModel.IContainer components = null;

        public frmTalepFisi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the detail panel in pnlMain and puts the cursor in the barcode box, ready for
        /// scanning; errors are only logged.
        /// </summary>
        void DetayAc()
        {
            try
            {
                SrvLib.PanelGoster(pnlDetay, pnlMain);// Detay Panelini Ekranda Göster
                edtBarkod.Focus();
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("DetayAc Sql : " + sqlex.Message, sqlex); }
            catch (Exception ex) { SrvLib.WriteLog("DetayAc: " + ex.Message, ex); }
        }

        /// <summary>
        /// The language file is loaded before the try block, so a failure there is not logged here.
        /// </summary>
        private void frmtalepfisi_Load(object sender, System.EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            try
            {
                // Only depots of SrvLib.Companyid are listed, with DEPOTNAME shown and DEPOTID
                // used as the value.
                SrvLib.CeComboDoldur(cbDepo, "SELECT DEPOTID, DEPOTNAME FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " ORDER BY DEPOTNAME", "DEPOTNAME", "DEPOTID");
                // A depot is selected only when at least one exists; with no depots the request
                // list is never queried.
                if (cbDepo.Items.Count > 0) cbDepo.SelectedIndex = 0;
                // The always-false WHERE returns no rows but gives the table its column layout,
                // and the literal '' BARCODE column exists so scanned barcodes have somewhere to
                // go.
                dtFisDetay = SrvLib.CeGetDataTable("SELECT A.STOCKID, '' BARCODE, B.STOCKNAME, A.DEPOTID, A.QUANTITY FROM STOCKREQITEM A, STOCK B WHERE 0 = 1");
                SrvLib.SetDataGrid(grdTalep, dtFisDetay);
                cbDepo.Focus();
                SrvLib.ScaleControl(pnlBaslik);
                SrvLib.ScaleControl(pnlDetay);
                // This is set on SrvLib, not on the form, and it is what klavye_Click hands to the
                // on-screen keyboard.
                SrvLib.ActiveControl = edtBarkod;
            }
            catch (Exception ex) { SrvLib.WriteLog("frmTalep_Load: " + ex.Message, ex); }
        }

        private void btnYeniTalep_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Zero makes the next save insert a new header. The line table is not cleared
                // here; the Back button and a successful save empty it.
                VStockReqId = 0;
                DetayAc();
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("btnYeni_Click Sql : " + sqlex.Message, sqlex); }
            catch (Exception ex) { SrvLib.WriteLog("btnYeni_Click: " + ex.Message, ex); }
        }

        private void edtBarkod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Ayirici Barkod
                    if (edtBarkod.Text.Length == 13)
                        if (SrvLib.MikBarBas.IndexOf(edtBarkod.Text.Substring(0, 2)) != -1)
                        {
                            // For a 13-character code whose first two characters occur in
                            // MikBarBas, the five characters from index 7 become the quantity,
                            // divided by a divisor looked up for that prefix, and only the first 7
                            // characters are kept as the code. For example, "2712345001509" gives
                            // Substring(7,5) = "00150"; if the divisor is 100, the quantity is 1.5
                            // and the code becomes "2712345".
                            edtMiktar.Text = (SrvLib.StrToFloat(edtBarkod.Text.Substring(7, 5)) / SrvLib.GetBarkodBoleni(edtBarkod.Text.Substring(0, 2), SrvLib.MikBarBolen)).ToString();
                            edtBarkod.Text = edtBarkod.Text.Substring(0, 7);
                        }
                    // The lookup uses the typed or shortened code and the selected depot, so
                    // cbDepo must have a selected value.
                    tmpData = SrvLib.GetStockData(edtBarkod.Text, cbDepo.SelectedValue.ToString());
                    lblUrunAdi.Text = "";
                    // An unknown code clears the barcode and stock-on-hand fields and adds no
                    // line.
                    if (tmpData == null || tmpData.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_urunbulunamadi);
                        edtBarkod.Text = "";
                        edtQRem.Text = "";
                        edtBarkod.Focus();
                        return;
                    }
                    // A code that maps to a stock barcode is replaced by that barcode, so the
                    // merge in edtMiktar_KeyDown compares like with like.
                    if (tmpData.Rows[0]["BARCODE"].ToString() != "") edtBarkod.Text = tmpData.Rows[0]["BARCODE"].ToString();
                    lblUrunAdi.Text = tmpData.Rows[0]["STOCKNAME"].ToString();
                    // Maksimum Miktar Alanı
                    edtQRem.Text = SrvLib.StrToFloat(tmpData.Rows[0]["QREM"].ToString()).ToString("###.##");
                    // In single-scan mode the line is added at once with whatever edtMiktar holds,
                    // which is "1" after each add or the weighed quantity from above. The same
                    // Return key arguments are passed on so the Enter check there succeeds.
                    if (cbTekOkut.Checked) edtMiktar_KeyDown(sender, e);
                    else { edtMiktar.Focus(); edtMiktar.SelectAll(); }
                }
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("edtBarkod_KeyDown Sql : " + sqlex.Message, sqlex); }
            catch (Exception ex) { SrvLib.WriteLog("edtBarkod_KeyDown: " + ex.Message, ex); }
        }

        /// <summary>
        /// Adds up QUANTITY over all lines for the footer. The "###" format rounds the total and
        /// prints nothing for zero, so 2 + 1.5 shows "4".
        /// </summary>
        public void SetAltBilgi()
        {
            try
            {
                double tmpTopMik = 0;
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                    tmpTopMik += SrvLib.StrToFloat(dtFisDetay.Rows[i]["QUANTITY"].ToString());
                lblBarkodSayisi.Text = SrvLib.msg.lbl_okutulan + dtFisDetay.Rows.Count.ToString();
                lblToplamMiktar.Text = SrvLib.msg.lbl_miktar + tmpTopMik.ToString("###");
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("SetAltBilgi Sql : " + sqlex.Message, sqlex); }
            catch (Exception ex) { SrvLib.WriteLog("SetAltBilgi: " + ex.Message, ex); }
        }

        private void edtMiktar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The stock is looked up again, so the handler works both when the user
                    // presses Enter here and when the barcode handler calls it in single-scan
                    // mode.
                    tmpData = SrvLib.GetStockData(edtBarkod.Text, cbDepo.SelectedValue.ToString());
                    lblUrunAdi.Text = "";
                    if (tmpData.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_urunbulunamadi); return;
                    }
                    if (tmpData.Rows[0]["BARCODE"].ToString() != "") edtBarkod.Text = tmpData.Rows[0]["BARCODE"].ToString();
                    // The loop does not stop at the first match, so the last row with the same
                    // barcode is the one updated.
                    int chkInd = -1;
                    // Sayım Fisi Rows
                    for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                        if (dtFisDetay.Rows[i]["BARCODE"].ToString() == edtBarkod.Text) chkInd = i;
                    DataRow tmpRow;
                    if (chkInd > -1) tmpRow = dtFisDetay.Rows[chkInd];
                    else tmpRow = dtFisDetay.NewRow();
                    tmpRow["BARCODE"] = edtBarkod.Text;
                    tmpRow["STOCKID"] = tmpData.Rows[0]["STOCKID"].ToString();
                    tmpRow["STOCKNAME"] = tmpData.Rows[0]["STOCKNAME"].ToString();
                    tmpRow["DEPOTID"] = cbDepo.SelectedValue;
                    // The entered amount is added to the row's current quantity: an existing row
                    // holding 2 plus an entry of 3 becomes 5.
                    tmpRow["QUANTITY"] = SrvLib.StrToFloat(tmpRow["QUANTITY"].ToString()) + SrvLib.StrToFloat(edtMiktar.Text);
                    if (chkInd == -1)
                    {
                        dtFisDetay.Rows.Add(tmpRow);
                    }
                    SrvLib.tblAcceptChanges(dtFisDetay);
                    // The grid jumps to the last row even when an earlier row was the one updated.
                    SrvLib.GridSonSatiraGit(grdTalep, dtFisDetay.Rows.Count - 1, System.Drawing.Color.Red, System.Drawing.Color.White);
                    // Son Fisi kaydet
                    if (File.Exists(SrvLib.ProgramPath + "323LastDoc.xml")) File.Delete(SrvLib.ProgramPath + "323LastDoc.xml");
                    // The old file is deleted first, so after each accepted line the file holds
                    // exactly the current table.
                    dtFisDetay.WriteXml(SrvLib.ProgramPath + "323LastDoc.xml");
                    // Fields are reset for the next scan, with the quantity set back to 1.
                    edtBarkod.Text = ""; edtMiktar.Text = "1";
                    SetAltBilgi();
                    edtBarkod.Focus();
                    SrvLib.HafizaTemizle();
                }
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("edtMiktar_KeyDown Sql : " + sqlex.Message, sqlex); }
            catch (Exception ex) { SrvLib.WriteLog("edtMiktar_KeyDown: " + ex.Message, ex); }
        }

        private void btnStokAra_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens a search over STOCK and keeps the chosen STOCKNAME, which the next query
                // uses to find the stock.
                string vStokAdi = SrvLib.AlanAra("STOCK", "STOCKNO;STOCKNAME;PRICE;QREM;UNITNAME",
                      "STOCKNAME", "180;320;80;100;50", "Stok No;Stok Adı;Fiyat;Bakiye;Birim", "STOCKNAME", "", false);
                // Quotes in the name are doubled so it stays inside the SQL literal. The left join
                // still returns a row when the stock has no barcode.
                using (DataTable tmpTable = SrvLib.CeGetDataTable("SELECT A.STOCKNO, B.BARCODE FROM STOCK A " +
                    " LEFT OUTER JOIN STOCKBARCODES B " +
                    " ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID " +
                    " WHERE A.STOCKNAME = '" + (vStokAdi ?? "").Replace("'", "''") + "' AND A." + SrvLib.CompanyWhere()))
                {
                    // When several barcodes exist, only the first row is used; a null barcode
                    // reads as "" and the code falls back to STOCKNO.
                    if (SrvLib.KayitVarmi(tmpTable))
                    {
                        if (tmpTable.Rows[0]["BARCODE"].ToString() != "")
                            edtBarkod.Text = tmpTable.Rows[0]["BARCODE"].ToString();
                        else
                            edtBarkod.Text = tmpTable.Rows[0]["STOCKNO"].ToString();
                        // A synthetic Enter sends the chosen code through the normal barcode path,
                        // including single-scan adding. Any failure in this handler is silently
                        // ignored.
                        KeyEventArgs e2 = new KeyEventArgs(Keys.Enter);
                        edtBarkod_KeyDown(edtBarkod, e2);
                    }
                }
            }
            catch
            {
            }
        }

        private void btnKapat_Click(object sender, System.EventArgs e)
        {
            // Closes the form without asking, even if lines have not been saved.
            this.Close();
        }

        private void btnSayimDetay_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The checks require a loaded list and a selected row, so CurrentRowIndex is a
                // valid index into dtTalepFisi.
                if (dtTalepFisi.Rows.Count == 0) { SrvLib.MsgUyar(SrvLib.msg.msg_devamedilecekfisyok); return; }
                if (grdTalepFisleri.CurrentRowIndex == -1) { SrvLib.MsgUyar(SrvLib.msg.msg_fisseciniz); return; }
                VStockReqId = SrvLib.StrToInt(dtTalepFisi.Rows[grdTalepFisleri.CurrentRowIndex]["RECEIPTID"].ToString());
                // The saved items of that receipt are reloaded with an empty BARCODE. A later scan
                // of an item already on the request therefore adds a separate row instead of
                // merging.
                dtFisDetay = SrvLib.CeGetDataTable("SELECT A.STOCKID, '' BARCODE, B.STOCKNAME, A.DEPOTID, A.QUANTITY FROM STOCKREQITEM A, STOCK B " +
                                                   " WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND " +
                                                   " A.COMPANYID = " + SrvLib.Companyid.ToString() + " AND A.RECEIPTID = " + VStockReqId.ToString());
                // The grid is rebound because dtFisDetay now refers to a new table object.
                SrvLib.SetDataGrid(grdTalep, dtFisDetay);
                SetAltBilgi();
                DetayAc();
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("btnDuzelt_Click Sql : " + sqlex.Message, sqlex); }
            catch (Exception ex) { SrvLib.WriteLog("btnDuzelt_Click: " + ex.Message, ex); }
        }

        private void btnGeri_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Confirmation is asked only when lines exist; an empty table returns without a
                // prompt.
                if (dtFisDetay.Rows.Count > 0)
                    if (!SrvLib.MsgSor(SrvLib.msg.msg_kayityapilmadi)) return;
                dtFisDetay.Rows.Clear();
                // VStockReqId is left as it is; the New handler is what resets it.
                SrvLib.PanelGoster(pnlBaslik, pnlMain);// Ana Paneli Ekranda Göster
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("btnGeri_Click Sql : " + sqlex.Message, sqlex); }
            catch (Exception ex) { SrvLib.WriteLog("btnGeri_Click: " + ex.Message, ex); }
        }

        private void btnKaydet_Click(object sender, System.EventArgs e)
        {
            // An empty request is never saved.
            if (dtFisDetay.Rows.Count == 0) return;
            bool VStockReqAdd = false;
            try
            {
                SrvLib.CeBeginTransaction();
                ArrayList cmdparams = new ArrayList();
                // A new request takes its id from CeGetTableMaxValue on STOCKREQ.RECEIPTID, inside
                // the same transaction as the inserts.
                if (VStockReqId == 0) { VStockReqAdd = true; VStockReqId = SrvLib.CeGetTableMaxValue("STOCKREQ", "RECEIPTID"); }
                SrvLib.CeAddParams(cmdparams, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(cmdparams, "CPERIODID", SrvLib.Cperiodid);
                SrvLib.CeAddParams(cmdparams, "TRANSTYPE", "0");
                SrvLib.CeAddParams(cmdparams, "STATUS", "2");
                SrvLib.CeAddParams(cmdparams, "RECEIPTTYPE", "254");
                SrvLib.CeAddParams(cmdparams, "EMPLOYEEID", SrvLib.EmployeeId);
                SrvLib.CeAddParams(cmdparams, "RECEIPTID", VStockReqId);
                SrvLib.CeAddParams(cmdparams, "RECEIPTNO", SrvLib.GetFisNoXml("315", true, false).ToString());
                SrvLib.CeAddParams(cmdparams, "TRANSDATE", SrvLib.GetDate());
                SrvLib.CeAddParams(cmdparams, "DEPOTID", cbDepo.SelectedValue);
                SrvLib.CeAddParams(cmdparams, "DEPOTIDREQ", SrvLib.UserDepotId);
                SrvLib.CeAddParams(cmdparams, "DESCRIPTION", "Şube '" + SrvLib.SubeNo + "' Talep Fişi");
                // The header is inserted or updated according to VStockReqAdd, and an update is
                // filtered by company and receipt.
                if (VStockReqAdd) SrvLib.CeInsertTable("STOCKREQ", cmdparams);
                else SrvLib.CeUpdateTable("STOCKREQ", cmdparams, "COMPANYID = " + SrvLib.Companyid.ToString() +
                                                     " AND RECEIPTID = " + VStockReqId.ToString());
                // Önceki kayitları Sil
                if (!VStockReqAdd) SrvLib.CeRunCommand("DELETE STOCKREQITEM WHERE COMPANYID = " + SrvLib.Companyid.ToString() +
                                            " AND RECEIPTID = " + VStockReqId.ToString(), null);
                // The old items are deleted above and then every row is inserted again, with
                // ITEMNO set to the row index 0 to n-1. Each row takes the depot now selected in
                // cbDepo rather than its own DEPOTID column.
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    cmdparams.Clear();
                    SrvLib.CeAddParams(cmdparams, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(cmdparams, "CPERIODID", SrvLib.Cperiodid);
                    SrvLib.CeAddParams(cmdparams, "STATUS", "2");
                    SrvLib.CeAddParams(cmdparams, "RECEIPTID", VStockReqId);
                    SrvLib.CeAddParams(cmdparams, "ITEMNO", i);
                    SrvLib.CeAddParams(cmdparams, "STOCKID", dtFisDetay.Rows[i]["STOCKID"].ToString());
                    SrvLib.CeAddParams(cmdparams, "DEPOTID", cbDepo.SelectedValue);
                    SrvLib.CeAddParams(cmdparams, "DEPOTIDREQ", SrvLib.UserDepotId);
                    SrvLib.CeAddParams(cmdparams, "QUANTITY", dtFisDetay.Rows[i]["QUANTITY"].ToString());
                    SrvLib.CeInsertTable("STOCKREQITEM", cmdparams);
                }
                SrvLib.CeCommitTransaction();
                // Emptying the lines before btnGeri_Click skips its unsaved-changes prompt.
                dtFisDetay.Clear();
                SrvLib.EvrakSendServer(this, "STOCKREQ", "Talep Fişleri");
                // The header list is reloaded so the saved request appears in it.
                cbDepo_SelectedValueChanged(sender, e);
                this.btnGeri_Click(sender, e);
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("btnKaydet_Click Sql : " + sqlex.Message, sqlex); SrvLib.CeRollBackTransaction(); if (VStockReqAdd) VStockReqId = 0; }
            catch (Exception ex) { SrvLib.WriteLog("btnKaydet_Click: " + ex.Message, ex); SrvLib.CeRollBackTransaction(); if (VStockReqAdd) VStockReqId = 0; }
        }

        /// <summary>
        /// Old rows are cleared first, then the requests of this company and depot are reloaded and
        /// rebound to the header grid.
        /// </summary>
        private void cbDepo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtTalepFisi != null) dtTalepFisi.Rows.Clear();
                if (cbDepo.Items.Count > 0)
                {
                    dtTalepFisi = SrvLib.CeGetDataTable("SELECT RECEIPTID, TRANSDATE, DESCRIPTION FROM STOCKREQ " +
                                                    " WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND " +
                                                    " DEPOTID = " + cbDepo.SelectedValue?.ToString());
                    SrvLib.SetDataGrid(grdTalepFisleri, dtTalepFisi);
                }
            }
            catch (SqlException sqlex) { SrvLib.WriteLog("cbDepo_SelectedValueChanged Sql : " + sqlex.Message, sqlex); }
            catch (Exception ex) { SrvLib.WriteLog("cbDepo_SelectedValueChanged: " + ex.Message, ex); }
        }

        private void klavye_Click(object sender, EventArgs e)
        {
            // The keyboard targets SrvLib.ActiveControl, which Load sets to the barcode box.
            SrvLib.SetTusTakimi(this, SrvLib.ActiveControl);
        }

        private void edtMiktar_KeyUp(object sender, KeyEventArgs e)
        {
            // Turns '*' into the decimal point and moves the caret to the end, so typing "1*5"
            // gives "1.5".
            if (edtMiktar.Text.IndexOf('*') != -1)
            {
                edtMiktar.Text = edtMiktar.Text.Replace('*', '.');
                edtMiktar.Select(edtMiktar.Text.Length, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here, before the base form cleans
            // up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pnlMain starts with pnlBaslik and pnlDetay starts hidden; single-scan
        /// mode is checked by default and edtMiktar starts at "1". Only the Load, Click, KeyDown,
        /// KeyUp and SelectedValueChanged events shown are wired.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStokAra = new POS.Controls.OptimizedIconButton();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlBaslik = new System.Windows.Forms.Panel();
            this.btnKapat = new POS.Controls.OptimizedIconButton();
            this.btnYeniTalep = new POS.Controls.OptimizedIconButton();
            this.btnSayimDetay = new POS.Controls.OptimizedIconButton();
            this.grdTalepFisleri = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbDepo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edtQRem = new System.Windows.Forms.TextBox();
            this.cbTekOkut = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.klavye = new POS.Controls.OptimizedIconButton();
            this.label4 = new System.Windows.Forms.Label();
            this.edtMiktar = new System.Windows.Forms.TextBox();
            this.lblUrunAdi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.lblToplamMiktar = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBarkodSayisi = new System.Windows.Forms.Label();
            this.btnKaydet = new POS.Controls.OptimizedIconButton();
            this.btnGeri = new POS.Controls.OptimizedIconButton();
            this.pnlDetay = new System.Windows.Forms.Panel();
            this.grdTalep = new System.Windows.Forms.DataGrid();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBaslik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTalepFisleri)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDetay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTalep)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStokAra
            // 
            this.btnStokAra.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnStokAra.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnStokAra.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnStokAra.BorderRadius = 6;
            this.btnStokAra.BorderSize = 1;
            this.btnStokAra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStokAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnStokAra.ForeColor = System.Drawing.Color.White;
            this.btnStokAra.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnStokAra.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnStokAra.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnStokAra.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnStokAra.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnStokAra.IconColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnStokAra.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            this.btnStokAra.IconSize = 24;
            this.btnStokAra.IconSpacing = 8;
            this.btnStokAra.Location = new System.Drawing.Point(215, 28);
            this.btnStokAra.Name = "btnStokAra";
            this.btnStokAra.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnStokAra.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnStokAra.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnStokAra.Size = new System.Drawing.Size(28, 30);
            this.btnStokAra.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnStokAra.TabIndex = 19;
            this.btnStokAra.Text = "...";
            this.btnStokAra.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnStokAra.Click += new System.EventHandler(this.btnStokAra_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new System.Drawing.Point(502, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 34);
            this.label5.TabIndex = 29;
            this.label5.Text = "Eldeki\r\nMiktar";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBaslik
            // 
            this.pnlBaslik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBaslik.Controls.Add(this.btnKapat);
            this.pnlBaslik.Controls.Add(this.btnYeniTalep);
            this.pnlBaslik.Controls.Add(this.btnSayimDetay);
            this.pnlBaslik.Controls.Add(this.grdTalepFisleri);
            this.pnlBaslik.Controls.Add(this.panel3);
            this.pnlBaslik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBaslik.Location = new System.Drawing.Point(0, 0);
            this.pnlBaslik.Name = "pnlBaslik";
            this.pnlBaslik.Size = new System.Drawing.Size(800, 625);
            this.pnlBaslik.TabIndex = 0;
            // 
            // btnKapat
            // 
            this.btnKapat.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKapat.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKapat.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnKapat.BorderRadius = 6;
            this.btnKapat.BorderSize = 1;
            this.btnKapat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKapat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKapat.ForeColor = System.Drawing.Color.White;
            this.btnKapat.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnKapat.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnKapat.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKapat.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKapat.IconChar = FontAwesome.Sharp.IconChar.DoorOpen;
            this.btnKapat.IconColor = System.Drawing.Color.Maroon;
            this.btnKapat.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnKapat.IconSize = 24;
            this.btnKapat.IconSpacing = 8;
            this.btnKapat.Location = new System.Drawing.Point(696, 556);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnKapat.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnKapat.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnKapat.Size = new System.Drawing.Size(100, 63);
            this.btnKapat.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnKapat.TabIndex = 11;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnYeniTalep
            // 
            this.btnYeniTalep.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnYeniTalep.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnYeniTalep.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnYeniTalep.BorderRadius = 6;
            this.btnYeniTalep.BorderSize = 1;
            this.btnYeniTalep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYeniTalep.Font = new System.Drawing.Font("Arial", 8F);
            this.btnYeniTalep.ForeColor = System.Drawing.Color.White;
            this.btnYeniTalep.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnYeniTalep.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnYeniTalep.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnYeniTalep.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnYeniTalep.IconChar = FontAwesome.Sharp.IconChar.FileCirclePlus;
            this.btnYeniTalep.IconColor = System.Drawing.Color.Blue;
            this.btnYeniTalep.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnYeniTalep.IconSize = 24;
            this.btnYeniTalep.IconSpacing = 8;
            this.btnYeniTalep.Location = new System.Drawing.Point(6, 556);
            this.btnYeniTalep.Name = "btnYeniTalep";
            this.btnYeniTalep.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnYeniTalep.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnYeniTalep.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnYeniTalep.Size = new System.Drawing.Size(100, 63);
            this.btnYeniTalep.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnYeniTalep.TabIndex = 9;
            this.btnYeniTalep.Text = "Yeni";
            this.btnYeniTalep.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnYeniTalep.Click += new System.EventHandler(this.btnYeniTalep_Click);
            // 
            // btnSayimDetay
            // 
            this.btnSayimDetay.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnSayimDetay.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnSayimDetay.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnSayimDetay.BorderRadius = 6;
            this.btnSayimDetay.BorderSize = 1;
            this.btnSayimDetay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSayimDetay.Font = new System.Drawing.Font("Arial", 8F);
            this.btnSayimDetay.ForeColor = System.Drawing.Color.White;
            this.btnSayimDetay.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnSayimDetay.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnSayimDetay.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnSayimDetay.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnSayimDetay.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.btnSayimDetay.IconColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.btnSayimDetay.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnSayimDetay.IconSize = 24;
            this.btnSayimDetay.IconSpacing = 8;
            this.btnSayimDetay.Location = new System.Drawing.Point(113, 556);
            this.btnSayimDetay.Name = "btnSayimDetay";
            this.btnSayimDetay.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnSayimDetay.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnSayimDetay.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnSayimDetay.Size = new System.Drawing.Size(100, 63);
            this.btnSayimDetay.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnSayimDetay.TabIndex = 8;
            this.btnSayimDetay.Text = "Devam";
            this.btnSayimDetay.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnSayimDetay.Click += new System.EventHandler(this.btnSayimDetay_Click);
            // 
            // grdTalepFisleri
            // 
            this.grdTalepFisleri.BackgroundColor = System.Drawing.Color.White;
            this.grdTalepFisleri.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grdTalepFisleri.DataMember = "";
            this.grdTalepFisleri.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdTalepFisleri.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grdTalepFisleri.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdTalepFisleri.Location = new System.Drawing.Point(0, 70);
            this.grdTalepFisleri.Name = "grdTalepFisleri";
            this.grdTalepFisleri.RowHeadersVisible = false;
            this.grdTalepFisleri.Size = new System.Drawing.Size(800, 480);
            this.grdTalepFisleri.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.cbDepo);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 70);
            this.panel3.TabIndex = 12;
            // 
            // cbDepo
            // 
            this.cbDepo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbDepo.Location = new System.Drawing.Point(195, 21);
            this.cbDepo.Name = "cbDepo";
            this.cbDepo.Size = new System.Drawing.Size(182, 24);
            this.cbDepo.TabIndex = 3;
            this.cbDepo.SelectedValueChanged += new System.EventHandler(this.cbDepo_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(3, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Hangi Depodan";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new System.Drawing.Point(666, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 38);
            this.label3.TabIndex = 31;
            this.label3.Text = "Tek";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edtQRem
            // 
            this.edtQRem.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.edtQRem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtQRem.Location = new System.Drawing.Point(502, 36);
            this.edtQRem.Name = "edtQRem";
            this.edtQRem.Size = new System.Drawing.Size(98, 22);
            this.edtQRem.TabIndex = 13;
            this.edtQRem.Text = "1";
            this.edtQRem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbTekOkut
            // 
            this.cbTekOkut.Checked = true;
            this.cbTekOkut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTekOkut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbTekOkut.Location = new System.Drawing.Point(685, 40);
            this.cbTekOkut.Name = "cbTekOkut";
            this.cbTekOkut.Size = new System.Drawing.Size(22, 20);
            this.cbTekOkut.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.klavye);
            this.panel2.Controls.Add(this.btnStokAra);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.edtQRem);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbTekOkut);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.edtMiktar);
            this.panel2.Controls.Add(this.lblUrunAdi);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.edtBarkod);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 70);
            this.panel2.TabIndex = 7;
            // 
            // klavye
            // 
            this.klavye.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.klavye.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.klavye.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.klavye.BorderRadius = 6;
            this.klavye.BorderSize = 1;
            this.klavye.Cursor = System.Windows.Forms.Cursors.Hand;
            this.klavye.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.klavye.ForeColor = System.Drawing.Color.White;
            this.klavye.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.klavye.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.klavye.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.klavye.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.klavye.IconChar = FontAwesome.Sharp.IconChar.Keyboard;
            this.klavye.IconColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.klavye.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Left;
            this.klavye.IconSize = 24;
            this.klavye.IconSpacing = 8;
            this.klavye.Location = new System.Drawing.Point(249, 27);
            this.klavye.Name = "klavye";
            this.klavye.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.klavye.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.klavye.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.klavye.Size = new System.Drawing.Size(111, 31);
            this.klavye.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.klavye.TabIndex = 28;
            this.klavye.Text = "Klavye";
            this.klavye.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.klavye.Click += new System.EventHandler(this.klavye_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(396, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 33);
            this.label4.TabIndex = 32;
            this.label4.Text = "Miktar";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edtMiktar
            // 
            this.edtMiktar.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.edtMiktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtMiktar.Location = new System.Drawing.Point(396, 36);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new System.Drawing.Size(83, 22);
            this.edtMiktar.TabIndex = 5;
            this.edtMiktar.Text = "1";
            this.edtMiktar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyDown);
            this.edtMiktar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyUp);
            // 
            // lblUrunAdi
            // 
            this.lblUrunAdi.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblUrunAdi.ForeColor = System.Drawing.Color.Red;
            this.lblUrunAdi.Location = new System.Drawing.Point(386, 36);
            this.lblUrunAdi.Name = "lblUrunAdi";
            this.lblUrunAdi.Size = new System.Drawing.Size(229, 14);
            this.lblUrunAdi.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 34;
            this.label1.Text = "Barkod ";
            // 
            // edtBarkod
            // 
            this.edtBarkod.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.edtBarkod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtBarkod.Location = new System.Drawing.Point(5, 34);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(162, 22);
            this.edtBarkod.TabIndex = 0;
            this.edtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // lblToplamMiktar
            // 
            this.lblToplamMiktar.ForeColor = System.Drawing.Color.DarkRed;
            this.lblToplamMiktar.Location = new System.Drawing.Point(125, 3);
            this.lblToplamMiktar.Name = "lblToplamMiktar";
            this.lblToplamMiktar.Size = new System.Drawing.Size(102, 14);
            this.lblToplamMiktar.TabIndex = 0;
            this.lblToplamMiktar.Text = "Miktar :";
            this.lblToplamMiktar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblToplamMiktar);
            this.panel1.Controls.Add(this.lblBarkodSayisi);
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.btnGeri);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 552);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 69);
            this.panel1.TabIndex = 0;
            // 
            // lblBarkodSayisi
            // 
            this.lblBarkodSayisi.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBarkodSayisi.Location = new System.Drawing.Point(2, 3);
            this.lblBarkodSayisi.Name = "lblBarkodSayisi";
            this.lblBarkodSayisi.Size = new System.Drawing.Size(108, 14);
            this.lblBarkodSayisi.TabIndex = 1;
            this.lblBarkodSayisi.Text = "Okutulan : 0";
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKaydet.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKaydet.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnKaydet.BorderRadius = 6;
            this.btnKaydet.BorderSize = 1;
            this.btnKaydet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKaydet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.ForeColor = System.Drawing.Color.White;
            this.btnKaydet.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnKaydet.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnKaydet.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKaydet.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnKaydet.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            this.btnKaydet.IconColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnKaydet.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnKaydet.IconSize = 24;
            this.btnKaydet.IconSpacing = 8;
            this.btnKaydet.Location = new System.Drawing.Point(591, 3);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnKaydet.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnKaydet.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnKaydet.Size = new System.Drawing.Size(100, 63);
            this.btnKaydet.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnKaydet.TabIndex = 11;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnGeri.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnGeri.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnGeri.BorderRadius = 6;
            this.btnGeri.BorderSize = 1;
            this.btnGeri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGeri.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGeri.ForeColor = System.Drawing.Color.White;
            this.btnGeri.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnGeri.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnGeri.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnGeri.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnGeri.IconChar = FontAwesome.Sharp.IconChar.RotateLeft;
            this.btnGeri.IconColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnGeri.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.btnGeri.IconSize = 24;
            this.btnGeri.IconSpacing = 8;
            this.btnGeri.Location = new System.Drawing.Point(697, 3);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnGeri.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnGeri.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnGeri.Size = new System.Drawing.Size(100, 62);
            this.btnGeri.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnGeri.TabIndex = 10;
            this.btnGeri.Text = "Vazgeç";
            this.btnGeri.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // pnlDetay
            // 
            this.pnlDetay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDetay.Controls.Add(this.panel1);
            this.pnlDetay.Controls.Add(this.grdTalep);
            this.pnlDetay.Controls.Add(this.panel2);
            this.pnlDetay.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDetay.Location = new System.Drawing.Point(-2, 0);
            this.pnlDetay.Name = "pnlDetay";
            this.pnlDetay.Size = new System.Drawing.Size(800, 625);
            this.pnlDetay.TabIndex = 1;
            this.pnlDetay.Visible = false;
            // 
            // grdTalep
            // 
            this.grdTalep.BackgroundColor = System.Drawing.Color.White;
            this.grdTalep.CaptionFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grdTalep.DataMember = "";
            this.grdTalep.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdTalep.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grdTalep.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdTalep.Location = new System.Drawing.Point(0, 70);
            this.grdTalep.Name = "grdTalep";
            this.grdTalep.RowHeadersVisible = false;
            this.grdTalep.Size = new System.Drawing.Size(800, 482);
            this.grdTalep.TabIndex = 6;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBaslik);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 625);
            this.pnlMain.TabIndex = 0;
            // 
            // frmTalepFisi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(798, 625);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlDetay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmTalepFisi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmtalepfisi";
            this.Load += new System.EventHandler(this.frmtalepfisi_Load);
            this.pnlBaslik.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTalepFisleri)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlDetay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTalep)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
