/*
 * Runs a set of main sale-screen actions. These include recalling a held receipt into the current
 * sale, exiting, assigning staff, repricing lines by a chosen price type, price lookup, cash
 * in/out, meal-voucher payment and opening the cash drawer. A periodic timer tick refreshes the
 * clock, scale weight, customer display and input focus. Most handlers turn tmrZaman off while a
 * modal dialog is open and back on in finally, so no tick fires while the dialog is up. State is
 * shared through the form's fields: dtFisDetay holds the receipt lines, drBaslik the header,
 * dtTahsilat the payments, and DetayDegisti tells the tick when to re-copy lines to the customer
 * screen FRMMusteri.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Recalls a held receipt picked in frmSpecSecim. It reads the INVOICE header and
        /// INVOICEITEM rows into memory and then deletes both from the store. It loads them into
        /// the screen through Edit, appends the receipt's stored bank payments to dtTahsilat, and
        /// recalculates totals.
        /// </summary>
        private void btnAskidakiler_Click(object sender, EventArgs e)
        {
            try
            {
                // The timer stays off while the picker and the reload run; finally turns it back
                // on for every path, including the early returns below.
                tmrZaman.Enabled = false;
                using frmSpecSecim frmSpecSecim = FRMSpecSecim = new frmSpecSecim();
                SrvLib.ScaleControl((Control)FRMSpecSecim);
                FRMSpecSecim.SrvLib = SrvLib;
                FRMSpecSecim.SetListe("Askilar");
                FRMSpecSecim.bekleyeneSirala();
                // If the picker's caption is still empty after loading and sorting, the dialog is
                // never shown and the handler exits; finally still re-enables the timer.
                if (FRMSpecSecim.Text.ToString() == "")
                {
                    return;
                }
                // Both conditions must hold: a cancelled dialog and a SecilenRef of -1 are handled
                // the same way, with nothing changed.
                if (FRMSpecSecim.ShowDialog() == DialogResult.OK && FRMSpecSecim.SecilenRef != -1)
                {
                    // The header, the items and both deletes use the same company, period and
                    // receipt filter.
                    var _bslik = SrvLib.CeGetDataTable("SELECT * FROM INVOICE WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND CPERIODID = " + SrvLib.Cperiodid.ToString() + " AND RECEIPTID = " + FRMSpecSecim.SecilenRef);
                    if (_bslik.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_hataolustu);
                        return;
                    }
                    // Items are read here, before the delete statements below, because once those
                    // run the rows can no longer be queried.
                    var _ditem = SrvLib.CeGetDataTable("SELECT * FROM INVOICEITEM WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND CPERIODID = " + SrvLib.Cperiodid.ToString() + " AND RECEIPTID = " + FRMSpecSecim.SecilenRef);
                    SrvLib.CeRunCommand("DELETE INVOICE WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND CPERIODID = " + SrvLib.Cperiodid.ToString() + " AND RECEIPTID = " + FRMSpecSecim.SecilenRef);
                    SrvLib.CeRunCommand("DELETE INVOICEITEM WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND CPERIODID = " + SrvLib.Cperiodid.ToString() + " AND RECEIPTID = " + FRMSpecSecim.SecilenRef);
                    // The header is re-saved with STATUS 2 after its stored rows are deleted;
                    // A missing header row stops the recall before anything is deleted, and
                    // errors are reported and logged.
                    _bslik.Rows[0]["STATUS"] = 2;
                    // The header carries STATUS 2 at this point, so whatever Edit stores from it
                    // sees the new status.
                    Edit(_bslik, _ditem, 0, 101);
                    // Bank payments are filtered through CompPeriodWhere rather than spelled-out
                    // ids; the delete statements above do not touch this table, so the rows are
                    // still there.
                    var dtBank = SrvLib.CeGetDataTable("SELECT * FROM INVOICEPAYMENTBANK WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID = " + FRMSpecSecim.SecilenRef);
                    for (int i = 0; i < dtBank.Rows.Count; i++)
                    {
                        // Each stored bank payment becomes one dtTahsilat row with CASHID 0,
                        // copying BANKID, TOTAL and PARTCOUNT; two stored rows add two payment
                        // rows.
                        var _dr = dtTahsilat.NewRow();
                        _dr["CASHID"] = 0;
                        _dr["BANKID"] = dtBank.Rows[i]["BANKID"];
                        _dr["TOTAL"] = dtBank.Rows[i]["TOTAL"];
                        _dr["PARTCOUNT"] = dtBank.Rows[i]["PARTCOUNT"];
                        dtTahsilat.Rows.Add(_dr);
                        // Changes are accepted after every added row, so the table has no pending
                        // changes when the loop ends, whatever the row count.
                        SrvLib.tblAcceptChanges(dtTahsilat);
                    }
                    // Totals and the stock image are refreshed only after both the lines and the
                    // payments are in place.
                    ToplamlariHesapla();
                    StokResimRefresh();
                }
            }
            catch (Exception ex)
            {
                // The user sees the generic error text plus the exception message, and the same
                // message is logged with the handler name.
                SrvLib.MsgUyar(SrvLib.msg.msg_hataolustu + ex.Message);
                SrvLib.WriteLog("btnAskidakiler_Click: " + ex.Message, ex);
            }
            finally
            {
                tmrZaman.Enabled = true;
            }
        }
        /// <summary>
        /// Exit refuses while background sending is busy or while the receipt still has lines.
        /// Otherwise it asks for confirmation, closes the VeriFone P400 link when that option is
        /// on, may shut the machine down, and closes the customer screen and this form.
        /// </summary>
        private void btnCikis_Click_1(object sender, EventArgs e)
        {
            if (ThreadsBusy)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_arkaplandaanamakinayaverigonderiliyor);
                return;
            }
            // A null dtFisDetay counts as a receipt with no open lines.
            if (dtFisDetay != null)
            {
                if (dtFisDetay.Rows.Count > 0)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_islemleritamamlayiniz);
                    return;
                }
            }
            string srtInfo = "";
            if (SrvLib.AcilistaCalissinmi(false))
            {
                srtInfo = SrvLib.msg.msg_probramilebilgisaytarkapanacak;
            }
            // The result of AcilistaCalissinmi(false) both appends the extra warning text and is
            // passed as MsgSor's second argument.
            if (SrvLib.MsgSor(SrvLib.msg.msg_eminmisiniz + srtInfo, SrvLib.AcilistaCalissinmi(false)))
            {
                if (SrvLib.UseVeriFoneP400)
                {
                    var o = D10IntegrationLib.Communication.CommunicationManager.GetInstance();
                    o.Close();
                }
                // Here the argument is true only for the Olivetti PBT990 model, unlike the false
                // used for the question above. When the call returns true, SrvLib.Shutdown runs
                // before the forms are closed.
                if (SrvLib.AcilistaCalissinmi(YazarKasaModel == YazarKasaModelEnum.OlivettiPBT990))
                {
                    SrvLib.Shutdown();
                }
                FRMMusteri.Close();
                Close();
            }
            // The splitter position is written to SYSTEM.json under MAINSPLITWITH whenever the
            // guards above pass, whether or not the user confirmed.
            SrvLib.XmlDegerYaz("SYSTEM.json", "MAINSPLITWITH", pnlMainSplit.SplitterDistance.ToString());
        }
        /// <summary>
        /// Copies the current grid row's barcode and description into the edit boxes. It indexes
        /// dtFisDetay by the grid row index, so the grid must list the table's rows in the same
        /// order.
        /// </summary>
        private void dgFisDetay_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgSatis.CurrentRow != null && dgSatis.CurrentRow.Index > -1)
            {
                edtBarkod.Text = dtFisDetay.Rows[dgSatis.CurrentRow.Index]["BARCODE"].ToString();
                edtStokAdi.Text = dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DESCRIPTION"].ToString();
            }
        }
        /// <summary>
        /// Assigns a staff member. When raised by a DataGridView, it sets EMPLOYEEID on that grid's
        /// current row only. When raised by the button, it sets the id on every receipt line and
        /// shows a green confirmation.
        /// </summary>
        private void btnPersonel_Click(object sender, EventArgs e)
        {
            tmrZaman.Enabled = false;
            using frmPersonelSecimi frmPersonelSecimi = FRMPersonelSecimi = new frmPersonelSecimi();
            FRMPersonelSecimi.SrvLib = SrvLib;
            // A result of 0 from PersonelSirala ends the handler early; the timer is turned back
            // on by hand here because this method has no finally block.
            if (FRMPersonelSecimi.PersonelSirala() == 0)
            {
                tmrZaman.Enabled = true;
                return;
            }
            SrvLib.ScaleControl((Control)FRMPersonelSecimi);
            if (FRMPersonelSecimi.ShowDialog() == DialogResult.OK && FRMPersonelSecimi.EmployeeId > 0)
            {
                // The source is told apart by the runtime type name of sender, so any DataGridView
                // sender takes the single-row path.
                if (sender.GetType().Name == "DataGridView")
                {
                    // This path writes through the grid cell rather than the DataTable, repaints
                    // the rows, and returns before the all-lines loop.
                    dgSatis.Rows[(sender as DataGridView).CurrentRow.Index].Cells["EMPLOYEEID"].Value = FRMPersonelSecimi.EmployeeId;
                    satiriptalleriniboya();
                    tmrZaman.Enabled = true;
                    return;
                }

                // Every receipt line gets the same employee id; changes are accepted once after
                // the loop.
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    dtFisDetay.Rows[i]["EMPLOYEEID"] = FRMPersonelSecimi.EmployeeId;
                }
                SrvLib.tblAcceptChanges(dtFisDetay);
                SrvLib.ShowMesaj(this, SrvLib.msg.msg_personeldegisti,
                    Color.Green, true);
            }
            // Reached both after a cancelled dialog and after the all-lines path, so rows are
            // repainted and the timer restarted in either case.
            satiriptalleriniboya();
            tmrZaman.Enabled = true;
        }
        /// <summary>
        /// Reprices every receipt line from the price type chosen in frmFiyat. Each line's stock
        /// price for that type is read from STOCKPRICE. Lines with no price row, or a price of zero
        /// or less, keep their old values.
        /// </summary>
        private void btnFiyatDegistir_Click(object sender, EventArgs e)
        {
            try
            {
                tmrZaman.Enabled = false;
                using frmFiyat frmFiyat = FRMFiyat = new frmFiyat();
                FRMFiyat.SrvLib = SrvLib;
                FRMFiyat.VeriHazirla(true);
                SrvLib.ScaleControl((Control)FRMFiyat);
                FRMFiyat.StartPosition = FormStartPosition.CenterScreen;
                if (FRMFiyat.ShowDialog() == DialogResult.OK)
                {
                    for (int fD = 0; fD < dtFisDetay.Rows.Count; fD++)
                    {
                        // dtTemp is a form field; each line's query replaces its previous
                        // contents.
                        dtTemp = SrvLib.CeGetDataTable("SELECT PRICE,CURRCODE FROM STOCKPRICE WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = " + dtFisDetay.Rows[fD]["STOCKID"].ToString() + " AND STOCKPRICETYPEID = " + FRMFiyat.FiyatTipId);
                        if (SrvLib.KayitVarmi(dtTemp))
                            if (SrvLib.FieldToFloat(dtTemp.Rows[0]["PRICE"]) > 0)
                            {
                                // A currency other than the system currency converts through the
                                // exchange rate. For example, CURRPRICE 10 at rate 30 gives PRICE
                                // 300; with QUANTITY 2, CURRTOTAL becomes 20 and TOTAL becomes
                                // 600, each rounded by MyRound.
                                if (SrvLib.SystemDoviz != dtTemp.Rows[0]["CURRCODE"].ToString())
                                {
                                    // CURREXC must be written before PRICE, because the PRICE
                                    // calculation reads the rate back from the row.
                                    dtFisDetay.Rows[fD]["CURREXC"] = SrvLib.GetCurrExc(dtTemp.Rows[0]["CURRCODE"].ToString(), false);
                                    dtFisDetay.Rows[fD]["CURRPRICE"] = SrvLib.FieldToFloat(dtTemp.Rows[0]["PRICE"]);
                                    dtFisDetay.Rows[fD]["PRICE"] = SrvLib.MyRound(
                                        SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["CURREXC"]) * SrvLib.FieldToFloat(dtTemp.Rows[0]["PRICE"]));
                                    // CURRTOTAL depends on the CURRPRICE written two lines above,
                                    // so these assignments must stay in this order.
                                    dtFisDetay.Rows[fD]["CURRTOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["CURRPRICE"]));
                                    dtFisDetay.Rows[fD]["TOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["PRICE"]));
                                    dtFisDetay.Rows[fD]["CURRCODE"] = dtTemp.Rows[0]["CURRCODE"].ToString();
                                    dtFisDetay.Rows[fD]["CURRDATE"] = SrvLib.GetDate();
                                }
                                else
                                {
                                    // In the system currency, PRICE and CURRPRICE both equal the
                                    // list price, and TOTAL and CURRTOTAL both equal price times
                                    // quantity; CURREXC and CURRDATE keep their old values.
                                    dtFisDetay.Rows[fD]["PRICE"] = SrvLib.FieldToFloat(dtTemp.Rows[0]["PRICE"]);
                                    dtFisDetay.Rows[fD]["CURRCODE"] = dtTemp.Rows[0]["CURRCODE"].ToString();
                                    dtFisDetay.Rows[fD]["CURRPRICE"] = SrvLib.FieldToFloat(dtTemp.Rows[0]["PRICE"]);
                                    dtFisDetay.Rows[fD]["TOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["PRICE"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["QUANTITY"]));
                                    dtFisDetay.Rows[fD]["CURRTOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["PRICE"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[fD]["QUANTITY"]));
                                }

                            }
                    }
                    // Changes are accepted once after all lines are updated, and only then are
                    // totals recalculated.
                    SrvLib.tblAcceptChanges(dtFisDetay);
                    ToplamlariHesapla();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                tmrZaman.Enabled = true;
            }
        }
        /// <summary>
        /// Opens the price lookup with VeriHazirla(false). When it closes with OK and btnDegistir's
        /// Tag is "S", the chosen barcode is put in the barcode box and processed as if Return had
        /// been pressed there.
        /// </summary>
        private void btnFiyatGor_Click(object sender, EventArgs e)
        {
            try
            {
                using frmFiyat frmFiyat = FRMFiyat = new frmFiyat();
                FRMFiyat.SrvLib = SrvLib;
                FRMFiyat.FRMMAIN = this;
                FRMFiyat.VeriHazirla(false);
                SrvLib.ScaleControl((Control)FRMFiyat);
                // OnShow is the flag tmrZaman_Tick checks to copy this dialog onto the customer
                // screen. Unlike the other handlers, this one leaves the timer running, which lets
                // the tick capture the dialog while it is open.
                FRMFiyat.OnShow = true;
                FRMFiyat.StartPosition = FormStartPosition.CenterScreen;
                if (FRMFiyat.ShowDialog() == DialogResult.OK)
                {
                    if (FRMFiyat.btnDegistir.Tag.ToString() == "S")
                    {
                        edtBarkod.Text = FRMFiyat.barkodno;
                        // The barcode key handler is called directly with a synthetic Return key
                        // event, so barcode entry runs through the same path as typing.
                        edtBarkod_KeyDown(edtBarkod, new KeyEventArgs(Keys.Return));
                        FRMFiyat.OnShow = false;
                        tmrZaman.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // OnShow is cleared on every exit path, so later ticks stop capturing this dialog
                // and fall through to the normal customer-screen layout.
                FRMFiyat.OnShow = false;
                tmrZaman.Enabled = true;
            }

        }

        /// <summary>
        /// Copies a rectangle of the screen into a new 24-bit RGB bitmap of the given size. Screen
        /// point (x, y) lands at (0, 0) in the bitmap, and the caller owns the returned bitmap.
        /// </summary>
        public static Bitmap Capture(int x, int y, int width, int height)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            using (var g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(x, y, 0, 0, bmp.Size, CopyPixelOperation.SourceCopy);
            }

            return bmp;
        }

        /// <summary>
        /// Copies what a control currently shows on screen into a bitmap of the control's size,
        /// using BitBlt between the control's device context and the bitmap's. The tick uses it for
        /// the customer screen's images, and the caller owns the returned bitmap.
        /// </summary>
        public Bitmap CaptureControl(Control control)
        {
            Bitmap bmp;
            using (var g = control.CreateGraphics())
            {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                // The bitmap is created from the control's Graphics so it takes on that surface's
                // resolution.
                bmp = new Bitmap(control.Width, control.Height, g);
                using (var img = Graphics.FromImage(bmp))
                {
                    img.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    img.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    img.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    img.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    img.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    // While an HDC is held, its Graphics object cannot be drawn with, so both
                    // handles are taken just for the copy and released straight after it.
                    IntPtr _hdcGraphic = g.GetHdc();
                    IntPtr _hdcGraphicBMP = img.GetHdc();
                    // BitBlt copies control.Width by control.Height pixels from the control's
                    // origin to the bitmap's origin.
                    BitBlt(_hdcGraphicBMP, 0, 0, control.Width, control.Height, _hdcGraphic, 0, 0, 13369376);
                    g.ReleaseHdc(_hdcGraphic);
                    img.ReleaseHdc(_hdcGraphicBMP);
                }

            }

            return bmp;
        }

        /// <summary>
        /// Only sets ThreadPause; it does not touch any thread directly.
        /// </summary>
        [Obsolete("Bu Method Suspend de Hata Üretiyor.")]
        private void ThreadDurdur()
        {
            ThreadPause = true;
        }
        /// <summary>
        /// Clears ThreadPause only when OtoVeriGonder is on; with that option off, the flag keeps
        /// whatever value it had.
        /// </summary>
        private void ThreadDevamEttir()
        {
            if (SrvLib.OtoVeriGonder)
            {
                ThreadPause = false;
            }
        }

        /// <summary>
        /// Periodic refresh of the main screen. It handles the header label, the scale weight,
        /// frmYazdir's z-order, the waiting-file counter, the customer screen, the date and time,
        /// barcode focus, label font fitting and SrvLib.HafizaTemizle. The timer is stopped for the
        /// duration and restarted in finally, so each interval counts from the end of the previous
        /// tick.
        /// </summary>
        private void tmrZaman_Tick(object sender, EventArgs e)
        {
            // This return sits before the try, so the timer's state is left as it is while
            // SrvLib.inYazarKasaFisi is set.
            if (SrvLib.inYazarKasaFisi)
                return;
            try
            {
                tmrZaman.Enabled = false;
                // The label is sized and filled only at the moment it becomes visible. With
                // btnNakit 120 px tall, it sits at Top 90, Left 40, with width btnNakit.Width
                // minus 50. Text changes while it is already visible are not picked up until it
                // has been hidden again.
                if (Belge_Descrition_Name1.Length > 0)
                {
                    if (!lblBaslikName1.Visible)
                    {
                        lblBaslikName1.Visible = true;
                        lblBaslikName1.Text = Belge_Descrition_Name1;
                        lblBaslikName1.Top = btnNakit.Height - 30;
                        lblBaslikName1.Left = 40;
                        lblBaslikName1.Width = btnNakit.Width - 50;
                    }

                }
                else
                {
                    if (lblBaslikName1.Visible)
                        lblBaslikName1.Visible = false;
                }
                {
                    // When TeraziEkraniAcilsin is false, a frmTeraziOlcum is created once and
                    // initialised by calling its Load handler directly, without showing it. Each
                    // tick then copies its weight box into lblAgirlik.
                    if (!SrvLib.TeraziEkraniAcilsin)
                    {
                        if (FRMTeraziOlcum == null)
                        {
                            FRMTeraziOlcum = new frmTeraziOlcum();
                            FRMTeraziOlcum.edtAgirlik.Text = "";
                            // ToplamSatis is taken from lblGnlToplam only when the form is first
                            // created, not on later ticks.
                            FRMTeraziOlcum.ToplamSatis = SrvLib.StrToFloat(lblGnlToplam.Text);
                            FRMTeraziOlcum.SrvLib = SrvLib;
                            FRMTeraziOlcum.frmTeraziOlcum_Load(null, null);
                        }

                        // The weight text is parsed with decimal-separator handling and written
                        // back as a number string.
                        var agirlik = SrvLib.StrToFloatWithDesSep(FRMTeraziOlcum.edtAgirlik.Text).ToString();
                        lblAgirlik.Text = agirlik;
                    }
                }
                {
                    // Any open form named frmYazdir is brought to the front on every tick.
                    var form = Application.OpenForms.Cast<Form>().Where(x => x.Name == "frmYazdir").FirstOrDefault();
                    if (form != null)
                    {
                        form.BringToFront();
                        form = null;
                    }
                }
                // Counts the *.XML files in the top level of DosyaYoluTerazi. A non-zero count
                // sets the counter text, and zero hides the button; nothing in this method makes
                // it visible again.
                if (DosyaYoluTerazi.Length > 0)
                {
                    if (Directory.Exists(DosyaYoluTerazi))
                    {
                        var aFiles = SrvLib.getFiles(DosyaYoluTerazi, "*.XML", SearchOption.TopDirectoryOnly);
                        if (aFiles.Length > 0)
                            btncounter.Text = SrvLib.msg.lbl_bekleyen + aFiles.Length.ToString();
                        else
                            btncounter.Visible = false;
                    }
                }
                // The customer screen is updated only when more than one monitor is present and
                // musteriekranikullan is true.
                var _screenCount = Screen.AllScreens.Length;
                if (_screenCount > 1 && musteriekranikullan == true)
                {
                    if (FRMFiyat != null)
                    {
                        // While the price dialog is open, the customer screen shows a snapshot of
                        // it with both slideshow timers stopped. The tick then returns early,
                        // skipping the clock, focus and font steps below; finally still restarts
                        // the timer.
                        if (FRMFiyat.OnShow == true)
                        {
                            FRMMusteri.panel1.Visible = true;
                            FRMMusteri.sysPosSliderShow1.Visible = true;
                            FRMMusteri.sysPosSliderShow1.Start_Stop_Timer_1(false);
                            FRMMusteri.sysPosSliderShow1.Start_Stop_Timer_2(false);
                            FRMMusteri.pboxInfo.Image = CaptureControl(FRMFiyat);
                            FRMMusteri.pboxInfo.Visible = true;
                            FRMMusteri.splitContainer1.Panel1Collapsed = false;
                            FRMMusteri.splitContainer1.Panel2Collapsed = false;
                            return;
                        }
                        else
                            FRMMusteri.splitContainer1.Panel2Collapsed = true;
                    }

                    // With lines on the receipt, the customer grid is re-copied and rebound only
                    // when DetayDegisti is set, and the flag is then cleared so unchanged lines
                    // are not rebound each tick.
                    if (dtFisDetay.Rows.Count > 0)
                    {
                        if (FRMMusteri.dtFisDetay == null)
                            FRMMusteri.dtFisDetay = new DataTable();
                        if (DetayDegisti)
                        {
                            // ToTable(true, ...) keeps only distinct rows over these six columns.
                            // Two lines with identical description, quantity, price, discount,
                            // total and VAT therefore show once on the customer screen.
                            FRMMusteri.dtFisDetay = dtFisDetay.DefaultView.ToTable(true, "DESCRIPTION", "QUANTITY", "PRICE", "DISCOUNT1", "TOTAL", "VAT");
                            FRMMusteri.dgSatis.DataSource = FRMMusteri.dtFisDetay;
                            DetayDegisti = false;
                        }
                        FRMMusteri.pboxInfo.Visible = false;
                        FRMMusteri.panel1.Visible = true;
                        // The slideshow and both panels are shown only when the advert image
                        // folder exists; otherwise both panels are collapsed.
                        if (Directory.Exists(SrvLib.ReklamImagePath))
                        {
                            FRMMusteri.sysPosSliderShow1.Visible = true;
                            FRMMusteri.sysPosSliderShow1.Start_Stop_Timer_1(true);
                            FRMMusteri.sysPosSliderShow1.Start_Stop_Timer_2(true);
                            FRMMusteri.splitContainer1.Panel1Collapsed = false;
                            FRMMusteri.splitContainer1.Panel2Collapsed = false;
                        }
                        else
                        {
                            FRMMusteri.splitContainer1.Panel2Collapsed = true;
                            FRMMusteri.splitContainer1.Panel1Collapsed = true;
                        }
                        // The snapshot of the grand total is sent to the customer screen only
                        // while this form is maximised.
                        if (this.WindowState == FormWindowState.Maximized)
                        {
                            FRMMusteri.panel2.Visible = true;
                            FRMMusteri.panel3.Visible = true;
                            FRMMusteri.pictureBox2.Image = CaptureControl(lblGnlToplam);
                        }
                    }
                    else
                    {
                        // With an empty receipt, a set DetayDegisti still re-copies the now-empty
                        // table, which clears the customer grid.
                        if (DetayDegisti)
                        {
                            FRMMusteri.dtFisDetay = dtFisDetay.DefaultView.ToTable(true, "DESCRIPTION", "QUANTITY", "PRICE", "DISCOUNT1", "TOTAL", "VAT");
                            FRMMusteri.dgSatis.DataSource = FRMMusteri.dtFisDetay;
                            DetayDegisti = false;
                        }


                        // With a non-empty advert path that exists, the slideshow fills the screen
                        // and the info and total panels are hidden. With a non-empty path that
                        // does not exist, nothing changes here. With an empty path, only the total
                        // snapshot is updated and Panel1 is collapsed.
                        if (SrvLib.ReklamImagePath != "")
                        {
                            if (Directory.Exists(SrvLib.ReklamImagePath))
                            {
                                FRMMusteri.pictureBox2.Image = CaptureControl(lblGnlToplam);
                                FRMMusteri.panel1.Visible = true;
                                FRMMusteri.sysPosSliderShow1.Visible = true;
                                FRMMusteri.sysPosSliderShow1.Dock = DockStyle.Fill;
                                FRMMusteri.sysPosSliderShow1.Start_Stop_Timer_1(true);
                                FRMMusteri.pboxInfo.Visible = false;
                                FRMMusteri.splitContainer1.Panel2Collapsed = true;
                                FRMMusteri.panel2.Visible = false;
                                FRMMusteri.panel3.Visible = false;
                            }
                        }
                        else
                        {
                            FRMMusteri.pictureBox2.Image = CaptureControl(lblGnlToplam);
                            FRMMusteri.splitContainer1.Panel1Collapsed = true;
                        }
                    }
                }
                // Date, hour and minute come from three separate GetDateTime calls, so each label
                // reflects its own reading.
                lblTarih.Text = SrvLib.GetDateTime().ToString("dd.MMM yyyy");
                lblsaat.Text = SrvLib.GetDateTime().ToString("HH");
                lbldakika.Text = SrvLib.GetDateTime().ToString("mm");
                // Focus returns to the barcode box unless the active control is edtCariAdi or
                // edtMiktar. The caret is placed after any existing text.
                if ((SrvLib.MainBSN._ActiveControl) != edtCariAdi && ((SrvLib.MainBSN._ActiveControl) != edtMiktar))
                    if (edtBarkod.Focused == false)
                    {
                        edtBarkod.Focus();
                        edtBarkod.SelectionStart = edtBarkod.Text.Length;
                    }

                // Font fitting is re-applied to the total and counter labels on every tick, so it
                // follows their current text.
                SrvLib.FontSizeA(lblGnlToplam);
                SrvLib.FontSizeA(lblUrunSayisi);
                SrvLib.FontSizeA(lblindtoplam);
                SrvLib.FontSizeA(lblIadeToplam);
                SrvLib.FontSizeA(lblAraToplam);
                SrvLib.FontSizeA(lblAgirlik);
                SrvLib.FontSizeA(lblkdvtoplam);

                SrvLib.HafizaTemizle();
            }
            catch (Exception ex)
            {
                // Errors inside the tick are only logged; no message box is shown.
                SrvLib.WriteLog("tmrZaman_Tick:" + ex.Message, ex);
            }
            finally
            {
                tmrZaman.Enabled = true;
            }
        }
        /// <summary>
        /// Routes the on-screen keyboard to whichever control raised the focus event, while the
        /// keyboard button targets the barcode box.
        /// </summary>
        private void edtMiktar_GotFocus(object sender, EventArgs e)
        {
            SrvLib.SetTusTakimi(this, sender);
        }
        private void btnKlavye_Click(object sender, EventArgs e)
        {
            SrvLib.SetTusTakimi(this, edtBarkod);
        }
        private void edtBarkod_GotFocus(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves the form off-screen to the left and minimises it, unless AcilistaCalissinmi(false)
        /// returns true or the model is Olivetti PBT990. frmMainSys_Activated sets Left back to 0
        /// when the form is activated again.
        /// </summary>
        private void lblInputBilgi_Click(object sender, EventArgs e)
        {
            if (!(SrvLib.AcilistaCalissinmi(false) ||
                YazarKasaModel == YazarKasaModelEnum.OlivettiPBT990))
            {
                #region

                this.Left = -1 * this.Width;
                this.WindowState = FormWindowState.Minimized;


                #endregion
            }
        }

        private void frmMainSys_Activated(object sender, EventArgs e)
        {
            this.Left = 0;
        }

        /// <summary>
        /// Opens the drawer through the Windows printer only when FisUsbCekmeceVar is set; a
        /// failure is logged and not rethrown.
        /// </summary>
        private void CekmeceAcext1()
        {
            if (SrvLib.FisUsbCekmeceVar)
            {
                #region

                try
                {
                    SrvLib.OpenCashDrawerWinPrint();
                }
                catch (Exception ex)
                {

                    SrvLib.WriteLog("Yazıcı Çekmece Hatası.." + ex.Message, ex);
                    return;
                }

                #endregion
            }
        }
        /// <summary>
        /// Opens the drawer through a serial port. It does nothing when cekmeceportu is empty, and
        /// writes the line "a" only when SetSerialPort returns true and the port is open
        /// afterwards, then closes the port. Every other outcome, including exceptions, is only
        /// logged.
        /// </summary>
        private void CekmeceAcExt()
        {
            try
            {
                if (SrvLib.cekmeceportu == "") return;
                SerialPort sPort = new SerialPort();
                if (SetSerialPort(sPort, SrvLib.cekmeceportu))
                {
                    if (sPort.IsOpen)
                    {
                        sPort.WriteLine("a");
                        sPort.Close();
                    }
                }
                else
                {
                    SrvLib.WriteLog("Çekme Portu Kullanılamıyor..");

                }
            }
            catch (Exception ex)
            {

                SrvLib.WriteLog("Çekme Portu Kullanılamıyor.." + ex.Message, ex);

            }

        }
        /// <summary>
        /// Subtotal: evaluates the points promotion with arguments 10 and true, reloads the
        /// temporary detail record and shows the "ARA" total on the display. When AraTolamCekmeceAc
        /// is set, it tries all three drawer routes in turn: the fiscal device when a model is
        /// configured, the Windows printer, and the serial port.
        /// </summary>
        private void btnAraToplam_Click(object sender, EventArgs e)
        {
            try
            {
                PuanPromosyonDegerlendir(10, true);
                LoadTempDetailRecord();
                tmrZaman.Enabled = true;
                ToplamYazVfd("ARA");
                if (SrvLib.AraTolamCekmeceAc)
                {
                    if (YazarKasaModel != YazarKasaModelEnum.YOK) YAZARKASA.YazarKasaCekmeceAc(true);
                    CekmeceAcext1();
                    CekmeceAcExt();
                }

            }
            catch
            {


            }
            finally
            {
                tmrZaman.Enabled = true;
            }
        }
        /// <summary>
        /// Only warns when the receipt still has lines; nothing else happens here.
        /// </summary>
        private void btnmenu_Click(object sender, EventArgs e)
        {
            if (dtFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_islemleribitirin);
            }
        }
        /// <summary>
        /// Shared by the cash-in and cash-out buttons. Comparing sender with btnkasaavans picks
        /// both the dialog label and whether YazarKasaParaAldi or YazarKasaParaVerdi receives the
        /// amount. An amount of zero or less leads to no call.
        /// </summary>
        private void btnkasaavans_Click(object sender, EventArgs e)
        {

            try
            {
                tmrZaman.Enabled = false;
                using (frmKasaAvansveOdeme frm_k_o = new frmKasaAvansveOdeme())
                {
                    frm_k_o.SrvLib = SrvLib;
                    if ((sender as POS.Controls.OptimizedIconButton) == btnkasaavans)
                        frm_k_o.lblinfo.Text = SrvLib.msg.lbl_kasaavansgiris;
                    else
                        frm_k_o.lblinfo.Text = SrvLib.msg.lbl_kasaparacikis;

                    if (frm_k_o.ShowDialog() == DialogResult.OK)
                    {
                        var vTutar = SrvLib.StrToFloat(frm_k_o.edtTutar.Text.ToString());
                        // The amount text is parsed again for the call instead of reusing vTutar;
                        // both parses read the same text.
                        if (vTutar > 0)
                            if ((sender as POS.Controls.OptimizedIconButton) == btnkasaavans)
                                YAZARKASA.YazarKasaParaAldi(SrvLib.StrToFloat(frm_k_o.edtTutar.Text.ToString()));
                            else
                                YAZARKASA.YazarKasaParaVerdi(SrvLib.StrToFloat(frm_k_o.edtTutar.Text.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_hataolustu + ex.Message);
                SrvLib.WriteLog("btnkasaavans_Click: " + ex.Message, ex);
            }
            finally
            {

                tmrZaman.Enabled = true;
            }
        }
        /// <summary>
        /// Meal-voucher payment. Once a voucher is chosen, it cancels the open fiscal document,
        /// rebuilds the receipt as a DELIVERY record with Root 102, copies the lines back,
        /// optionally applies the voucher discount, then saves and finishes the sale.
        /// </summary>
        private void btnYemekCeki_Click(object sender, EventArgs e)
        {
            // Blocks when a fiscal model is set, YKBelgeTipi is 1 and the total exceeds
            // YazarKasaFislimiti. For example, with a limit of 5000 and TOTAL 5200, the sale is
            // refused and the message shows 5000.
            if (YazarKasaModel != YazarKasaModelEnum.YOK)
                if (YKBelgeTipi == 1)
                    if (SrvLib.YazarKasaFislimiti < SrvLib.FieldToFloat(drBaslik["TOTAL"]))
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_okcfissiniriasildi + SrvLib.YazarKasaFislimiti.ToString());
                        return;
                    }

            YemekCekIskonto = false;
            try
            {
                tmrZaman.Enabled = false;
                using (frmKKTahsilat frm_KK = new frmKKTahsilat())
                {
                    frm_KK.SrvLib = SrvLib;
                    frm_KK.YemekCekimi = true;
                    // The empty-receipt check runs after the dialog object is created; returning
                    // here still disposes it and restarts the timer.
                    if (dtFisDetay.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_urunsatisiyapiniz);
                        return;
                    }

                    frm_KK.edtTaksitSayisi.Text = "1";
                    frm_KK.edtTaksitSayisi.Visible = false;
                    frm_KK.pnlinfo.Text = SrvLib.msg.lbl_yemekcekleri;
                    // The card amount is the header total minus returns: a total of 250 with 50 in
                    // returns asks for 200.
                    frm_KK.KartTutar = SrvLib.FieldToFloat(drBaslik["TOTAL"]) - GetIadeToplam();
                    if (frm_KK.ShowDialog() == DialogResult.OK)
                    {
                        if (frm_KK.selectedYemekCekId > 0)
                        {
                            if (YAZARKASA != null) YAZARKASA.YazarKasaBelgeIptal();
                            ActId = frm_KK.selectedYemekCekId;
                            YemekCekIskonto = frm_KK.YemekCekiIskonto;
                            Root = 102;
                            MasterTableName = "DELIVERY";
                            // The lines are cloned into tmpDTFisDetay before
                            // AcilisDataSetleriniOlustur(ActId) rebuilds the data sets. They are
                            // then copied row by row into new rows of the rebuilt dtFisDetay
                            // through KarsilikliAlanYaz.
                            var tmpDTFisDetay = dtFisDetay.Clone();

                            foreach (DataRow dr in dtFisDetay.Rows)
                                tmpDTFisDetay.ImportRow(dr);

                            AcilisDataSetleriniOlustur(ActId);
                            foreach (DataRow dr in tmpDTFisDetay.Rows)
                            {
                                DataRow schvD = dtFisDetay.NewRow();
                                SrvLib.KarsilikliAlanYaz(dr, schvD);
                                dtFisDetay.Rows.Add(schvD);
                                dtFisDetay.AcceptChanges();
                            }
                            ToplamlariHesapla();

                            // The PQUANTITY column is dropped, if present, only after the first
                            // totals pass.
                            if (dtFisDetay.Columns.IndexOf("PQUANTITY") > -1)
                            {
                                dtFisDetay.Columns.Remove("PQUANTITY");
                                dtFisDetay.AcceptChanges();
                            }
                            // With the voucher discount, DISCOUNTTOTAL1 becomes the total minus
                            // 0.01. A total of 200.00 gets 199.99 discount, leaving 0.01, and
                            // totals are then recalculated.
                            if (YemekCekIskonto)
                                drBaslik["DISCOUNTTOTAL1"] = SrvLib.FieldToFloat(drBaslik["TOTAL"]) - 0.01;
                            ToplamlariHesapla();
                            // A failed promotion check with argument 9 stops here without saving;
                            // the timer is still restarted in finally.
                            if (!PuanPromosyonDegerlendir(9)) return;
                            // The record is saved with argument 10 only if lines remain. VAT
                            // calculation, saving returns, the display update and KartOkut then
                            // run in that order.
                            if (dtFisDetay.Rows.Count != 0)
                                FaturaKaydet(10, false, false);
                            CalcKdv();
                            IadeIslemleriniKaydet(true);
                            MusteriYazVfd();
                            KartOkut();
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_hataolustu + ex.Message);
                SrvLib.WriteLog("YemekÇeki ile Ödeme: " + ex.Message, ex);
            }
            finally
            {
                tmrZaman.Enabled = true;
            }
        }
    }
}
