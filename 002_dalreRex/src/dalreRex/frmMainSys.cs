/*
 * This Windows form builds documents from stock and account records, while a background loop hands
 * pending INVOICE rows to SrvLibGonder. AcilisDataSetleriniOlustur creates empty header and detail
 * tables from the master table's schema and then calls YeniFiseBasla, which resets the header row,
 * account, currency, price type and discounts. SetAct, GetStockId, SetStockInfo and GetFiyat read
 * and fill that state and the input boxes through SQL run by SrvLib. GetStockId clears SrvLib's
 * per-scan price and quantity fields that GetFiyat reads, so a lookup should come before pricing.
 * ThreadProc shares dtFisDetay with the UI and reads its row count only through
 * FisDetaySatirSayisi.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FontAwesome.Sharp;
using POS.Controls;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        #region Threads
        /// <summary>
        /// Loop body for a worker thread. Each pass waits yenilemezamansend seconds, then tries one
        /// send cycle unless a receipt is open or paused. It runs until ThreadDevam becomes false.
        /// </summary>
        public void ThreadProc()
        {
            // ThreadDevam is checked here, inside the wait and again after it. Clearing it stops
            // the thread within about one second instead of after a full interval.
            while (this.ThreadDevam)
            {
                DateTime now = DateTime.Now;
                // The wait is built from 1-second sleeps rather than one long sleep so that the
                // stop flag can be seen between them. For example, a 120-second interval is 120
                // one-second checks.
                while ((DateTime.Now - now).TotalSeconds < (double)this.yenilemezamansend)
                {
                    if (!this.ThreadDevam)
                    {
                        return;
                    }
                    Thread.Sleep(1000);
                }
                // Only the first wait uses whatever value yenilemezamansend started with. For
                // example, if it starts at 10, the first cycle runs after about 10 s and every
                // later one after about 120 s.
                this.yenilemezamansend = 120;
                if (!this.ThreadDevam)
                {
                    return;
                }
                // When the detail table has any lines, this cycle is skipped. The continue goes
                // back to the outer loop, which starts another full wait, so nothing is sent while
                // a document is being built.
                if (this.FisDetaySatirSayisi() > 0)
                {
                    continue;

                }
                // The same skip applies while SrvLib.inYazarKasaFisi is true.
                if (SrvLib.inYazarKasaFisi == true)
                {
                    continue;
                }
                // A paused thread sleeps one more second and then starts another full wait.
                // Pausing therefore delays sending by at least one interval.
                if (this.ThreadPause)
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    try
                    {
                        // Connectdb is called every cycle, and Online decides between the send
                        // path and the red status icon.
                        this.SrvLibGonder.Connectdb();
                        if (this.SrvLibGonder.Online)
                        {
                            // Label updates go through SafeInvoke because this code runs on the
                            // worker thread, not the UI thread. Green means the connection is
                            // online.
                            this.lbl_Connection.SafeInvoke(() => this.lbl_Connection.Image = FontAwesome.Sharp.IconChar.NetworkWired.ToBitmap(Color.GreenYellow, 30, 0, FontAwesome.Sharp.FlipOrientation.Normal));
                            // The send is done under _lock, with ThreadsBusy raised for its
                            // duration, so other code that takes the same lock or reads the flag
                            // can wait for it.
                            lock (this._lock)
                            {
                                this.ThreadsBusy = true;
                                // Counts INVOICE rows whose COMPANYID is not -1. Only a positive
                                // count triggers a send.
                                int kalan = SrvLib.CeGetDataTable("SELECT COUNT(RECEIPTID) FROM INVOICE WHERE COMPANYID <> -1").Rows[0][0].ToInt();
                                this.SrvLibGonder.KantinUygulamasi = SrvLib.KantinUygulamasi;
                                // The detail row count is read again here because the UI could
                                // have added lines since the check at the top of the cycle.
                                if (kalan > 0 && this.FisDetaySatirSayisi() == 0)
                                {

                                    // Purple marks that a send is in progress.
                                    this.lbl_Connection.SafeInvoke(() => this.lbl_Connection.Image = FontAwesome.Sharp.IconChar.NetworkWired.ToBitmap(Color.Purple, 30, 0, FontAwesome.Sharp.FlipOrientation.Normal));
                                    this.SrvLibGonder.EntegrasyonSendRecordToServer(true, false, true, false);
                                }
                                kalan = SrvLib.CeGetDataTable("SELECT COUNT(RECEIPTID) FROM INVOICE WHERE COMPANYID <> -1").Rows[0][0].ToInt();
                            }
                        }
                        else
                        {
                            int kalan = SrvLib.CeGetDataTable("SELECT COUNT(RECEIPTID) FROM INVOICE WHERE COMPANYID <> -1").Rows[0][0].ToInt();
                            this.lbl_Connection.SafeInvoke(() => this.lbl_Connection.Image = FontAwesome.Sharp.IconChar.NetworkWired.ToBitmap(Color.Red, 30, 0, FontAwesome.Sharp.FlipOrientation.Normal));
                        }
                    }
                    catch (Exception ex)
                    {
                        SrvLib.WriteLog("ThreadProc" + ex.Message, ex);
                    }
                    finally
                    {
                        // ThreadsBusy is cleared in finally, so it is reset after an exception or
                        // on the offline path as well.
                        this.ThreadsBusy = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the number of rows in dtFisDetay. When called off the UI thread, it reads the
        /// count through a synchronous Invoke, so the worker blocks until the UI thread runs the
        /// delegate.
        /// </summary>
        private int FisDetaySatirSayisi()
        {
            if (!this.InvokeRequired)
                return this.dtFisDetay.Rows.Count;
            return (int)this.Invoke(new Func<int>(() => this.dtFisDetay.Rows.Count));
        }
        #endregion
        /// <summary>
        /// Looks up a quantity-based price. Among the stock's categories with MINQTY at or below
        /// the quantity, the one with the highest MINQTY wins, and its price type is read from
        /// STOCKPRICE. For example, with MINQTY 1, 10 and 50 and a quantity of 12, the category
        /// with MINQTY 10 is chosen. Without a category, a price row or a positive price, it falls
        /// back to GetFiyat.
        /// </summary>
        public double GetMiktarFiyat(int StockId, double Miktar)
        {
            // This currency code is filled by GetFiyat but stays local; callers only get the
            // price.
            string VCurrCode = "";
            using DataTable dr = SrvLib.CeGetDataTable(@"SELECT TOP (1) C.STOCKPRICETYPEID , SC.STOCKID FROM STOCKCATEGORY C , STOCKCATEGORYS SC
                                                              WHERE C.COMPANYID = SC.COMPANYID  AND C.ID = SC.CATEGORYID
                                                              AND SC.STOCKID = " + StockId.ToString() + " AND C.MINQTY <= " + Miktar.ToString().Replace(",", ".") + " AND STOCKPRICETYPEID > 0 ORDER BY C.MINQTY DESC");
            // The comma-to-dot replace in the query keeps the SQL literal valid under cultures
            // that use a decimal comma. For example, 2,5 becomes 2.5.
            if (SrvLib.KayitVarmi(dr))
            {
                using DataTable dtf = SrvLib.CeGetDataTable(@"SELECT PRICE FROM STOCKPRICE
                                                              WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND STOCKID = " + StockId.ToString() + " AND STOCKPRICETYPEID = " + dr.Rows[0]["STOCKPRICETYPEID"].ToString());
                if (SrvLib.KayitVarmi(dtf))
                {
                    if (SrvLib.FieldToFloat(dtf.Rows[0]["PRICE"]) > 0)
                    {
                        return SrvLib.FieldToFloat(dtf.Rows[0]["PRICE"]);
                    }
                    else
                    {
                        return GetFiyat(StockId, ref VCurrCode);
                    }
                }
                else
                {
                    return GetFiyat(StockId, ref VCurrCode);
                }
            }
            else
            {
                return GetFiyat(StockId, ref VCurrCode);
            }

        }
        /// <summary>
        /// Returns the unit price for a stock and writes its currency into VCurrCode. An active
        /// promotion price comes first. Otherwise a price type is chosen and read from STOCKPRICE.
        /// On an exception, the error is logged and shown and 0 is returned.
        /// </summary>
        public double GetFiyat(int StockId, ref string VCurrCode)
        {
            // Reset on every call so the flag only reports a promotion found by this lookup.
            promotionpricefound = false;

            

            DataTable dvResult = null;
            DataTable? dtTemp = new DataTable();
            try
            {
                // The promotion query only runs when either ACTSTOCKPRICE or ACTSTOCKPRICEITEM
                // exists. It matches rows active now, with STATUS 2, for this company, and with
                // SUBEID 0 or the current branch.
                if (SrvLib.CeTabloVarmi("ACTSTOCKPRICE") || SrvLib.CeTabloVarmi("ACTSTOCKPRICEITEM"))
                {
                    dtTemp = SrvLib.CeGetDataTable("SELECT B.CURRPRICE,B.CURRCODE FROM ACTSTOCKPRICE A  INNER JOIN ACTSTOCKPRICEITEM B ON A.COMPANYID = B.COMPANYID AND A.ACTSTOCKPRICEID =B.ACTSTOCKPRICEID AND GETDATE() BETWEEN A.BEGINDATE AND A.FINISHDATE AND A.STATUS=2 WHERE B.STOCKID =" + StockId.ToString() + " AND A.COMPANYID=" + SrvLib.Companyid.ToString() + " AND SUBEID IN (0," + SrvLib.SubeId.ToString() + ")");
                    if (dtTemp.Rows.Count > 0)
                    {
                        VCurrCode = dtTemp.Rows[0]["CURRCODE"].ToString();
                        // A promotion row without a currency falls back to the system currency.
                        if (string.IsNullOrEmpty(VCurrCode))
                        {
                            VCurrCode = SrvLib.SystemDoviz;
                        }

                        promotionpricefound = true;
                        // Returning here skips the quantity defaulting at the end of the method.
                        return SrvLib.StrToFloat(dtTemp.Rows[0]["CURRPRICE"].ToString());
                    }
                }

                double vPrice = 0;
                // Precedence of the price type, from lowest to highest: the form's
                // StockPriceTypeId, then a positive STOCKPRICETYPE from the document type, then
                // SrvLib.BarkodFiyaTipi. For example, 1, then 3 from the document, then a barcode
                // type of 0 leaves 3.
                int VStockPriceTypeId = this.StockPriceTypeId;
                if (this.ReceiptType > 0)
                {
                    dvResult = SrvLib.CeGetDataTable("SELECT STOCKPRICETYPE FROM DOCUMENTTYPE WHERE " + SrvLib.CompanyWhere() + " AND DOCUMENTTYPEID = " + this.ReceiptType.ToString() + " AND ROOT=101");
                }
                // dvResult is still null here when ReceiptType is 0 or less.
                if (SrvLib.KayitVarmi(dvResult))
                {
                    if (SrvLib.StrToInt(dvResult.Rows[0]["STOCKPRICETYPE"].ToString()) > 0)
                    {
                        VStockPriceTypeId = SrvLib.StrToInt(dvResult.Rows[0]["STOCKPRICETYPE"].ToString());
                    }
                }
                if (SrvLib.BarkodFiyaTipi > 0)
                {
                    VStockPriceTypeId = SrvLib.BarkodFiyaTipi;
                }
                // A barcode price wins over all price types. Setting the type to 0 skips the
                // STOCKPRICE query, so this price is returned in the system currency.
                if (SrvLib.BarkodFiyat > 0)
                {
                    VStockPriceTypeId = 0;
                    vPrice = SrvLib.BarkodFiyat;
                    VCurrCode = SrvLib.SystemDoviz;

                }


                if (VStockPriceTypeId > 0)
                {
                    // Only the GRADEID 0 price row for the chosen type is read.
                    dtTemp = SrvLib.CeGetDataTable("SELECT PRICE,CURRCODE FROM STOCKPRICE WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = " + StockId.ToString() + " AND GRADEID = 0  AND STOCKPRICETYPEID = " + VStockPriceTypeId.ToString());
                    if (SrvLib.KayitVarmi(dtTemp))
                    {
                        // A zero or negative price leaves vPrice at its previous value, 0 unless a
                        // barcode price was set. The row's currency is still applied.
                        if (SrvLib.StrToFloat(dtTemp.Rows[0]["PRICE"].ToString()) > 0)
                        {
                            vPrice = SrvLib.StrToFloat(dtTemp.Rows[0]["PRICE"].ToString());
                            VCurrCode = dtTemp.Rows[0]["CURRCODE"].ToString();
                            if (VCurrCode == "")
                            {
                                VCurrCode = SrvLib.SystemDoviz;

                            }
                        }
                        else
                        {
                            VCurrCode = dtTemp.Rows[0]["CURRCODE"].ToString();
                            if (VCurrCode == "")
                            {
                                VCurrCode = SrvLib.SystemDoviz;

                            }
                        }
                    }
                    else
                    {
                        // With no price row, the currency becomes the system currency and the
                        // price stays as set before.
                        VCurrCode = SrvLib.SystemDoviz;
                    }
                }
                // GetFiyat also sets the quantity box. SrvLib.QTYSELECTQTY takes priority, and an
                // empty box becomes 1.
                if (SrvLib.QTYSELECTQTY > 0)
                {
                    edtMiktar.Text = SrvLib.QTYSELECTQTY.ToString();
                }
                if (edtMiktar.Text == "")
                {
                    edtMiktar.Text = "1";
                }
                return vPrice;
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("SetFiyat" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
            finally
            {
            }
            return 0;
        }
        /// <summary>
        /// Loads a stock's display data into the entry boxes and remembers it as the last scanned
        /// stock. When the stock is missing, it either opens a new stock card dialog or shows an
        /// error and resets the entry boxes.
        /// </summary>
        public void SetStockInfo(int VStockId)
        {
            try
            {
                // SonOkutulanStokId is set before the lookup. It is reset to 0 later only in the
                // error-message branch, not when the stock card dialog is opened.
                this.SonOkutulanStokId = VStockId;
                // The left join returns one row per barcode, so a stock with several barcodes
                // gives several rows and only the first is used. A stock with no barcode still
                // returns one row with an empty BARCODE.
                this.dtTemp = this.SrvLib.CeGetDataTable("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, A.VATSALES, A.VATPURCHASE, A.TAXPRIVATE,A.TAXPRIVATETOTAL,A.POSDEPARTMAN,A.POSDEPARTMANT, B.BARCODE ,B.UNITID AS UNITIDB ,A.UNITID AS UNITIDS FROM STOCK A LEFT OUTER JOIN STOCKBARCODES B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID WHERE A.COMPANYID = " + this.SrvLib.Companyid.ToString() + " AND A.STOCKID = " + VStockId.ToString());
                if (this.SrvLib.KayitVarmi(this.dtTemp))
                {
                    // SecilenStokOtvli is true when either TAXPRIVATE or TAXPRIVATETOTAL is
                    // positive.
                    if (this.SrvLib.FieldToFloat(this.dtTemp.Rows[0]["TAXPRIVATE"]) > 0.0 || this.SrvLib.FieldToFloat(this.dtTemp.Rows[0]["TAXPRIVATETOTAL"]) > 0.0)
                        this.SecilenStokOtvli = true;
                    else
                        this.SecilenStokOtvli = false;
                    this.edtBarkod.Text = this.dtTemp.Rows[0]["BARCODE"].ToString();
                    // With no barcode, the stock number is shown in the barcode box.
                    if (this.edtBarkod.Text == "")
                        this.edtBarkod.Text = this.dtTemp.Rows[0]["STOCKNO"].ToString();
                    this.edtStokAdi.Text = this.dtTemp.Rows[0]["STOCKNAME"].ToString();
                    // The balance for the form's DepotId. When no row exists, both balance
                    // controls are hidden and the value is set to 0.
                    DataTable dtTemp21 = this.SrvLib.CeGetDataTable("SELECT BAKIYE FROM STOCKDEPOTREM WHERE " + this.SrvLib.CompanyWhere() + " AND DEPOTID=" + this.DepotId.ToString() + " AND STOCKID=" + VStockId.ToString());
                    if (dtTemp21.Rows.Count > 0)
                    {
                        this.lbbakiye.Visible = true;
                        this.edtbakiye.Visible = true;
                        // The balance is shown rounded to 2 decimals. The label colour depends on
                        // whether the balance is positive.
                        this.edtbakiye.Text = this.SrvLib.RoundTo(this.SrvLib.FieldToFloat(dtTemp21.Rows[0]["BAKIYE"]), 2).ToString();
                        if (this.SrvLib.FieldToFloat(dtTemp21.Rows[0]["BAKIYE"]) > 0.0)
                        {
                            this.lbbakiye.BackColor = ColorTranslator.FromHtml("#5C7D59");
                            this.lbbakiye.ForeColor = Color.WhiteSmoke;
                        }
                        else
                        {
                            this.lbbakiye.BackColor = ColorTranslator.FromHtml("#FF6666");
                            this.lbbakiye.ForeColor = Color.WhiteSmoke;
                        }
                    }
                    else
                    {
                        this.lbbakiye.Visible = false;
                        this.edtbakiye.Visible = false;
                        this.edtbakiye.Text = "0";
                    }
                    // The unit list is the stock's main unit from STOCK followed by its extra
                    // units from STOCKUNITS, shown by UNITNAME with UNITID as the value.
                    this.SrvLib.CeComboDoldur(this.cbBirim, "SELECT A.UNITID, B.UNITNAME FROM STOCK A, STOCKUNIT B WHERE A.COMPANYID = B.COMPANYID AND A.UNITID = B.UNITID AND A.COMPANYID = " + this.SrvLib.Companyid.ToString() + " AND A.STOCKID = " + VStockId.ToString() + " UNION ALL SELECT A.UNITID, B.UNITNAME FROM STOCKUNITS A, STOCKUNIT B WHERE A.COMPANYID = B.COMPANYID AND A.UNITID = B.UNITID AND A.COMPANYID = " + this.SrvLib.Companyid.ToString() + " AND A.STOCKID = " + VStockId.ToString(), "UNITNAME", "UNITID");
                    // While cbKdvSifirla is checked, the VAT box keeps its current value.
                    // Otherwise it takes the sales or purchase VAT depending on Satis.
                    if (!this.cbKdvSifirla.Checked)
                    {
                        if (this.Satis)
                            this.edtKdv.Text = this.dtTemp.Rows[0]["VATSALES"].ToString();
                        else
                            this.edtKdv.Text = this.dtTemp.Rows[0]["VATPURCHASE"].ToString();
                    }
                    // When KdvToptanKullan is set, the VAT from STOCKDEPARTMAN for the stock's
                    // POSDEPARTMANT replaces the value above, even if cbKdvSifirla is checked.
                    if (this.KdvToptanKullan)
                    {
                        using (DataTable dtKdv = SrvLib.CeGetDataTable("SELECT VAT FROM STOCKDEPARTMAN WHERE COMPANYID=" + this.SrvLib.Companyid.ToString() + " AND POSDEPARTMAN=" + this.dtTemp.Rows[0]["POSDEPARTMANT"].ToString()))
                        {
                            if (this.SrvLib.KayitVarmi(dtKdv))
                            {
                                this.edtKdv.Text = dtKdv.Rows[0]["VAT"].ToString();
                            }
                        }
                    }
                    this.edttaxprivate.Text = this.dtTemp.Rows[0]["TAXPRIVATE"].ToString();
                    this.edttaxprivatetotal.Text = this.dtTemp.Rows[0]["TAXPRIVATETOTAL"].ToString();
                }
                else
                {
                    if (SrvLib.SesKullan)
                    {
                        System.Console.Beep(1000, 500);
                        Thread.Sleep(100);
                    }
                    if (SrvLib.StokAc == true)
                    {
                        // A new dialog instance is created here each time, unlike YeniStokKartiAc,
                        // which reuses one.
                        this.FRMStokKartiAc = new frmStokKartiAc();
                        this.FRMStokKartiAc.SrvLib = this.SrvLib;
                        this.FRMStokKartiAc.ShowDialog();
                    }
                    else
                    {
                        // The message stays up during the blocking one-second beep and is then
                        // hidden.
                        this.SrvLib.ShowMesaj(this, this.SrvLib.msg.msg_stokkartibulunamadi, System.Drawing.Color.Red, false, POSLoader.LoaderTheme.Danger);
                        System.Console.Beep(2430, 1000);
                        this.SrvLib.HideMesaj(this);
                        this.SonOkutulanStokId = 0;
                    }
                    // Both not-found branches clear the entry boxes and reset the quantity to 1.
                    this.edtBarkod.Text = "";
                    this.edtStokAdi.Text = "";
                    this.edtbakiye.Text = "";
                    this.edtMiktar.Text = "1";
                }
            }
            catch (Exception ex)
            {
                this.SrvLib.WriteLog("SetStokInfo :" + ex.Message, ex);
            }
            finally
            {
            }

        }

        /// <summary>
        /// Finds a STOCKID by barcode or by any STOCK column and returns 0 when nothing matches or
        /// on an exception. Only the first row's STOCKID is used.
        /// </summary>
        public int GetStockId(string VFieldName, string VValue)
        {
            try
            {
                // These SrvLib fields are read by GetFiyat. They are cleared before every lookup
                // so values from an earlier scan cannot affect the next price.
                SrvLib.QTYSELECT = 0;
                SrvLib.BarkodFiyaTipi = 0;
                SrvLib.QTYSELECTQTY = 0;
                SrvLib.BarkodFiyat = 0;
                // Barcodes go through SrvLib.GetStockData. Any other field name is put into the
                // query as the column name, while the value has its single quotes doubled.
                if (VFieldName == "BARCODE")
                    this.dtTemp = this.SrvLib.GetStockData(VValue, "");
                else
                    this.dtTemp = this.SrvLib.CeGetDataTable("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, A.VATSALES, A.VATPURCHASE, B.BARCODE,B.BARCODETYPE  FROM STOCK A LEFT OUTER JOIN STOCKBARCODES B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID WHERE A.COMPANYID = " + this.SrvLib.Companyid.ToString() + " AND A." + VFieldName + " = '" + (VValue ?? "").Replace("'", "''") + "'");
                if (this.SrvLib.KayitVarmi(this.dtTemp))
                {
                    return this.SrvLib.StrToInt(this.dtTemp.Rows[0]["STOCKID"].ToString());
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                this.SrvLib.ExceptionLog(ex, false, "SetStockId" + ex.Message);
                this.SrvLib.MsgUyar(ex.Message);
            }
            finally
            {
            }

            return 0;
        }

        /// <summary>
        /// Opens the reusable stock card dialog with the barcode box prefilled for BARCODE or
        /// STOCKNAME lookups. After OK, it looks the stock up again and loads it. The result only
        /// reflects the dialog result; if the second lookup finds nothing, SetStockInfo(0) runs its
        /// not-found branch.
        /// </summary>
        public bool YeniStokKartiAc(string VFieldName, string VValue)
        {
            if (this.FRMStokKartiAc == null)
                this.FRMStokKartiAc = new frmStokKartiAc();
            this.FRMStokKartiAc.SrvLib = this.SrvLib;
            if (VFieldName == "BARCODE")
                this.FRMStokKartiAc.edtBarkod.Text = VValue;
            else if (VFieldName == "STOCKNAME")
                this.FRMStokKartiAc.edtBarkod.Text = VValue;
            if (this.FRMStokKartiAc.ShowDialog() == DialogResult.OK)
            {
                this.SecilenStockId = this.GetStockId(VFieldName, VValue);
                this.SetStockInfo(this.SecilenStockId);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the account's positive STOCKPRICETYPEID, or -1 for the default account, a
        /// missing account, a non-positive value or any exception. YeniFiseBasla treats any
        /// non-positive result as "use the default price type".
        /// </summary>
        public int GetActStockPriceTypeId(int VActID)
        {
            try
            {
                if (VActID != this.SrvLib.DefaultActId)
                {
                    using (DataTable dr = this.SrvLib.CeGetDataTable("SELECT STOCKPRICETYPEID FROM ACT WHERE COMPANYID = " + this.SrvLib.Companyid.ToString() + " AND ACTID = " + VActID.ToString()))
                    {
                        if (this.SrvLib.KayitVarmi(dr))
                            if (this.SrvLib.StrToInt(dr.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0)
                                return this.SrvLib.FieldToInt(dr.Rows[0]["STOCKPRICETYPEID"]);
                    }
                }
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// Looks up an account by ACTNAME from edtCariAdi, by the current ActId, or (for any other
        /// name) by ACTNO from edtCariNo. It fills the other text box, sets ActId, the header tax
        /// fields and the payment day, and refreshes the period. drBaslik must already exist, as
        /// YeniFiseBasla creates it.
        /// </summary>
        public void SetAct(string VFieldName)
        {
            try
            {
                this.AcikHesapMusterisimi = false;
                if (VFieldName == "ACTNAME")
                {
                    dtTemp = SrvLib.CeGetDataTable("SELECT ACTID, ACTNO,ACTNAME,WEBPASS, PAYMENTDAY, STOCKPRICETYPEID,CURRCODE ,GROUPCODE,SPECCODE1,SPECCODE4 FROM ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTNAME = '" + edtCariAdi.Text.Replace("'", "''") + "'");
                    if (SrvLib.KayitVarmi(dtTemp))
                    {
                        edtCariNo.Text = dtTemp.Rows[0]["ACTNO"].ToString();
                    }
                }
                else if (VFieldName == "ACTID")
                {
                    dtTemp = SrvLib.CeGetDataTable("SELECT ACTID, ACTNAME,ACTNO,WEBPASS, PAYMENTDAY, STOCKPRICETYPEID,CURRCODE,GROUPCODE,SPECCODE1,SPECCODE4 FROM ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTID = '" + ActId.ToString() + "'");
                    if (SrvLib.KayitVarmi(dtTemp))
                    {
                        edtCariAdi.Text = dtTemp.Rows[0]["ACTNAME"].ToString();
                    }
                }
                else
                {
                    dtTemp = SrvLib.CeGetDataTable("SELECT ACTID, ACTNAME,ACTNO,WEBPASS, PAYMENTDAY, STOCKPRICETYPEID,CURRCODE,GROUPCODE,SPECCODE1,SPECCODE4 FROM ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTNO = '" + edtCariNo.Text.Replace("'", "''") + "'");
                    if (SrvLib.KayitVarmi(dtTemp))
                    {
                        edtCariAdi.Text = dtTemp.Rows[0]["ACTNAME"].ToString();
                    }
                }

                if (SrvLib.KayitVarmi(dtTemp))
                {
                    ActId = SrvLib.StrToInt(dtTemp.Rows[0]["ACTID"].ToString());
                    AcikHesapMusterisimi = false;


                    // AcikHesapMusterisimi becomes true only when the trimmed GROUPCODE is HM or
                    // HHD and SPECCODE4 is CARD.
                    if ((dtTemp.Rows[0]["GROUPCODE"].ToString().Trim() == "HM" || dtTemp.Rows[0]["GROUPCODE"].ToString().Trim() == "HHD") && dtTemp.Rows[0]["SPECCODE4"].ToString().Trim() == "CARD")
                    {
                        AcikHesapMusterisimi = true;
                    }
                    GetActStockPriceTypeId(ActId);
                    DataTable dt = SrvLib.CeGetDataTable("SELECT TAXOFFICE,TAXNO,TCNO,CURRCODE,GROUPCODE,SPECCODE1,SPECCODE4 FROM ACT WHERE " + SrvLib.CompanyWhere() + " AND ACTID=" + ActId.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        this.drBaslik["TAXOFFICE"] = dt.Rows[0]["TAXOFFICE"].ToString();
                        // The header's TAXNO falls back to TCNO when TAXNO is empty.
                        if (dt.Rows[0]["TAXNO"].ToString().Length > 0)
                        {
                            drBaslik["TAXNO"] = dt.Rows[0]["TAXNO"].ToString();
                        }
                        else
                        {
                            drBaslik["TAXNO"] = dt.Rows[0]["TCNO"].ToString();
                        }
                    }

                    this.ActPaymentDay = SrvLib.StrToInt(dtTemp.Rows[0]["PAYMENTDAY"].ToString());
                    // SetCePeriodID is called on both the found and not-found paths.
                    SrvLib.SetCePeriodID();
                }
                else
                {
                    // When no account matches, both account boxes are cleared and ActId and
                    // ActPaymentDay go to 0.
                    SrvLib.MsgUyar(SrvLib.msg.msg_caribuluanamadi);
                    edtCariAdi.Text = "";
                    edtCariNo.Text = "";
                    ActId = 0;
                    this.ActPaymentDay = 0;
                    AcikHesapMusterisimi = false;
                    SrvLib.SetCePeriodID();
                }
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("SetAct" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
            finally
            {
            }
        }
        private void btnGeri_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Rebuilds the document tables for the current Root and starts a new document for the
        /// given account. It deletes the XML files named in FileList under DosyaYoluTerazi first.
        /// Because YeniFiseBasla clears and uses these tables, the tables must be created before
        /// that call.
        /// </summary>
        public void AcilisDataSetleriniOlustur(int vactid)
        {
            try
            {
                if (FileList.Count > 0)
                {
                    for (int i = 0; i < FileList.Count; i++)
                    {
                        if (File.Exists(Path.Combine(DosyaYoluTerazi, FileList[i] + ".xml")))
                        {
                            File.Delete(Path.Combine(DosyaYoluTerazi, FileList[i] + ".xml"));
                        }
                    }
                }
                // The list is cleared even when some file deletes were skipped because the file no
                // longer existed.
                FileList.Clear();
                if (SrvLib.Cperiodid == 0)
                {
                    SrvLib.SetCePeriodID();
                }
                // Root picks the master table: INVOICE, DELIVERY, ORDERS or STOCKRECEIPT. The
                // detail table is the master name followed by ITEM. A Root matching none of these
                // keeps the previous MasterTableName.
                if (Root == RL.SatisFatura_101 || Root == RL.SatinalmaFatura_201 || Root == RL.SatisIadeFat_104 || Root == RL.SatinalmaIadeFat_204)
                {
                    MasterTableName = "INVOICE";
                }
                if (Root == RL.SatisIrsaliye_102 || Root == RL.SatinalmaIrs_202)
                {
                    MasterTableName = "DELIVERY";
                }
                if (Root == RL.SatisSiparis_103 || Root == 203)
                {
                    MasterTableName = "ORDERS";
                }
                if (Root == 302 || Root == 303)
                {
                    MasterTableName = "STOCKRECEIPT";
                }
                // WHERE 0 = 1 returns the table's columns with no rows, which gives an empty table
                // with the right schema.
                dtFisBaslik = SrvLib.CeGetDataTable("SELECT * FROM " + MasterTableName + " WHERE 0 = 1");
                dtFisDetay = SrvLib.CeGetDataTable("SELECT * FROM " + MasterTableName + "ITEM WHERE 0 = 1");

                // Only the main detail table gets the nullable byte-array IMAGE column. Both
                // detail tables get _temp_STOCKNO.
                DataColumn columnToAdd = new DataColumn("IMAGE");
                columnToAdd.DataType = System.Type.GetType("System.Byte[]");
                columnToAdd.AllowDBNull = true;
                columnToAdd.Caption = "Resim";
                dtFisDetay.Columns.Add(columnToAdd);
                dtFisDetay.Columns.Add("_temp_STOCKNO", typeof(System.String));
                dtIadeFisDetay = SrvLib.CeGetDataTable("SELECT * FROM " + MasterTableName + "ITEM WHERE 0 = 1");
                dtIadeFisDetay.Columns.Add("_temp_STOCKNO", typeof(System.String));
                // AcceptChanges leaves both tables with no pending changes before the new document
                // starts.
                dtFisDetay.AcceptChanges();
                dtIadeFisDetay.AcceptChanges();
                YeniFiseBasla(Root, vactid);
                Belge_Descrition_Name1 = "";
                Belge_Note = "";
                SetDefaultReceiptTypeId(0);
                YazarKasaBelgeAyarla();
                SonOkutulanStokId = 0;
                Iademi = true;
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("IrsaliyeClick" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
        }
        /// <summary>
        /// Starts a document with Root 101 and the default account.
        /// </summary>
        public void YeniFiseBasla()
        {
            YeniFiseBasla(101, SrvLib.DefaultActId);
        }
        /// <summary>
        /// Resets the header row, account currency and rate, price type, payment buttons, detail
        /// grid, entry boxes, discounts and prompt text for a new document. If the account is
        /// missing, it warns and returns before Root, the detail rows and the boxes are reset.
        /// </summary>
        public void YeniFiseBasla(int VRoot, int vactid)
        {

            try
            {

                // The query only supplies the column layout; the rows are cleared at once.
                dtMenuEkle = SrvLib.CeGetDataTable("SELECT 0 ITEMNO, 0 as RECEIPTID,0 as STOCKID,0 STOCKOTHERID");
                dtMenuEkle.Rows.Clear();
                // The backslash makes % a literal instead of a multiply-by-100 sign. For example,
                // a VAT of 18 shows as 18% and a discount of 5 as 5.00%.
                KDV.DefaultCellStyle.Format = "00\\%";
                ISK1.DefaultCellStyle.Format = "0.00\\%";
                if (this.FRMTeraziOlcum != null)
                {
                    FRMTeraziOlcum.DaraKg = 0;
                    FRMTeraziOlcum.ToplamSatis = 0;
                }
                SrvLib.HafizaTemizle();
                dtFisBaslik.Rows.Clear();
                drBaslik = dtFisBaslik.NewRow();
                ActId = vactid;
                drBaslik["ACTID"] = ActId;
                using (DataTable dtCurr = SrvLib.CeGetDataTable("SELECT CURRCODE FROM ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTID=" + vactid.ToString()))
                {
                    if (SrvLib.KayitVarmi(dtCurr))
                    {
                        // Defaults to the system currency at rate 1. When the account has a
                        // different currency, that currency and its current rate from DovizKur are
                        // used instead.
                        drBaslik["CURREXC"] = 1;
                        drBaslik["CURRCODE"] = SrvLib.SystemDoviz;
                        if (SrvLib.SystemDoviz != dtCurr.Rows[0]["CURRCODE"].ToString())
                        {
                            drBaslik["CURRCODE"] = dtCurr.Rows[0]["CURRCODE"].ToString();
                            drBaslik["CURREXC"] = SrvLib.DovizKur(SrvLib.GetDateTime(), dtCurr.Rows[0]["CURRCODE"].ToString());
                        }
                    }
                    else
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_caribuluanamadi);
                        return;
                    }
                }
                // The account's price type is used when positive; otherwise the default price type
                // is used.
                StockPriceTypeId = GetActStockPriceTypeId(ActId);
                if (!(StockPriceTypeId > 0))
                    StockPriceTypeId = SrvLib.DefaultStockPriceTypeId;
                drBaslik["CASHID"] = CashId;
                drBaslik["EMPLOYEEID"] = SrvLib.EmployeeId;
                // The payment buttons are enabled for the default account. Nothing here disables
                // them for other accounts.
                if (ActId == SrvLib.DefaultActId)
                {
                    btnPesin.Enabled = true;
                    btnNakit.Enabled = true;
                    btnKKarti.Enabled = true;
                }
                Root = VRoot;

                dtFisDetay.Rows.Clear();
                dgSatis.AutoGenerateColumns = false;
                dgSatis.DataSource = dtFisDetay;
                edtCariAdi.Text = GetActName(ActId);
                edtCariNo.Text = "";
                edtBarkod.Text = "";
                edtStokAdi.Text = "";
                edtMiktar.Text = "1";
                edtIsk1.Text = "";
                edtIsk2.Text = "";
                edtIsk3.Text = "";
                edtIsk4.Text = "";
                edtKdv.Text = "";
                edttaxprivate.Text = "";
                edttaxprivatetotal.Text = "";
                // The account's discount rates are read here and applied below, after the discount
                // boxes are cleared.
                dtTemp = SrvLib.CeGetDataTable("SELECT SALESDISCRATE, INVOICEDISCRATE2,INVOICEITEMDISCRATE1 FROM ACT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND ACTID = " + ActId.ToString());
                edtGnlIskTpl1.Text = "";
                edtGnlIskTpl2.Text = "";
                edtGnlIsk1.Text = "";
                edtGnlIsk2.Text = "";
                PromosyonDetayNot = "";
                DosyaBekleyenPersonelSet = 0;
                if (SrvLib.KayitVarmi(dtTemp))
                {
                                edtIsk1.Text = dtTemp.Rows[0]["INVOICEITEMDISCRATE1"].ToString();
                // When either SALESDISCRATE or INVOICEDISCRATE2 is positive, DISCOUNT1 is set from
                // SALESDISCRATE and both rates are shown as "a + b". For example, 5 and 2 show as
                // 5 + 2.
                if (SrvLib.FieldToFloat(dtTemp.Rows[0]["SALESDISCRATE"]) > 0 || SrvLib.FieldToFloat(dtTemp.Rows[0]["INVOICEDISCRATE2"]) > 0)
                {
                    drBaslik["DISCOUNT1"] = dtTemp.Rows[0]["SALESDISCRATE"].ToString();
                    edtindirim.Text = dtTemp.Rows[0]["SALESDISCRATE"].ToString() + " + " + dtTemp.Rows[0]["INVOICEDISCRATE2"].ToString();
                    edtindirim.Visible = true;
                    edtbruttoplam.Visible = true;
                }
                else
                {
                    edtindirim.Text = "0 + 0";
                    edtindirim.Visible = false;
                    edtbruttoplam.Visible = false;
                }
                }


                dtTahsilat.Rows.Clear();
                SetFaturaBilgiBasliklari();
                edtBarkod.Focus();
                edtbakiye.Text = "";

                // The prompt label only changes for Root 101, 102 and 103; other roots keep the
                // previous text.
                if (Root == 101)
                    lblInputBilgi.Text = SrvLib.msg.lbl_lblInputBilgiperakende;
                if (Root == 102)
                    lblInputBilgi.Text = SrvLib.msg.lbl_lblInputBilgiirsaliye;
                if (Root == 103)
                    lblInputBilgi.Text = SrvLib.msg.lbl_lblInputBilgisiparis;
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("YeniFis" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
        }
        /// <summary>
        /// Opens account selection. It returns at once while YazarKasaSatisHata is set. The timer
        /// is stopped during setup and restarted in finally, including after the early return and
        /// after any swallowed exception.
        /// </summary>
        private void btnCariAdiAra_Click(object sender, EventArgs e)
        {
            try
            {
                if (YazarKasaSatisHata)
                    return;
                tmrZaman.Enabled = false;
                // In canteen mode, a card-reading dialog replaces the account window.
                if (SrvLib.KantinUygulamasi == true)
                {
                    using (frmkartokut f = new frmkartokut())
                    {
                        f.FRMMainSys = this;
                        f.SrvLib = this.SrvLib;
                        f.ShowDialog();
                        return;
                    }
                }
                FRMActMain.FRMMainSys = this;
                FRMActMain.DtDetayGec = this.dtFisDetay;
                // The delivery and order buttons show only when YazarKasaModel is Yok.
                FRMActMain.btnirsaliye.Visible = YazarKasaModel == YazarKasaModelEnum.Yok;
                FRMActMain.btnsiparis.Visible = YazarKasaModel == YazarKasaModelEnum.Yok;
                FRMActMain.SrvLib = this.SrvLib;
                FRMActMain.Owner = this;
                // ThreadPause is raised here unless YeniKayitCariSec is set. Nothing in this
                // handler clears it.
                if (!YeniKayitCariSec)
                    ThreadPause = true;
                // For a non-default account, its name is loaded into the account window by
                // simulating Enter in the lookup box. For the default account, the window's clear
                // handler runs instead.
                if (ActId != SrvLib.DefaultActId)
                {
                    FRMActMain.edtCariAdi.Text = this.edtCariAdi.Text;
                    KeyEventArgs k = new KeyEventArgs(Keys.Return);
                    FRMActMain.edtactno_KeyDown(FRMActMain.edtCariAdi, k);
                    FRMActMain.Root = Root;
                    FRMActMain.btnSatis_Click(FRMActMain.btnSatis, e);
                }
                else
                {
                    FRMActMain.Root = Root;
                    FRMActMain.btnSatis_Click(FRMActMain.btnSatis, e);
                    FRMActMain.btnClear_Click(FRMActMain.btnClear, e);
                }
                // Show is not modal, so the finally block re-enables the timer while the account
                // window is still open.
                FRMActMain.Show();
            }
            catch
            {
            }
            finally
            {

                tmrZaman.Enabled = true;
            }
        }

        private void btnCariNoAra_Click(object sender, EventArgs e)
        {
            string vResult = "";
            // An empty result leaves the account unchanged. Otherwise the chosen ACTNO is loaded
            // through SetAct.
            vResult = SrvLib.AlanAra("ACT", "ACTNO;ACTNAME;REMTOTAL;REMTYPENAME;WEBPASS", "ACTNO", "200;300;100;100;5", "Cari No;Cari Adı;Bakiye;;", "ACTNO", this.edtCariNo.Text, false);
            if (vResult != "")
            {
                this.edtCariNo.Text = vResult;
                this.SetAct("ACTNO");
            }
        }

        private void btnStokAraqr_Click(object sender, EventArgs e)
        {
            tmrZaman.Enabled = false;
            string vResult = "";

            using (frmQrOkut q = new frmQrOkut())
            {
                q.SrvLib = SrvLib;
                if (q.ShowDialog() == DialogResult.OK)
                {
                    // The QR text is split into lines (CRLF or LF); each non-empty line is entered
                    // as if typed in the barcode box and Enter pressed.
                    string[] StockList = q.barkodno.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                    // Each line goes through the barcode key handler synchronously, so items are
                    // added in the order they appear in the QR text.
                    for (int i = 0; i < StockList.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(StockList[i]))
                        {
                            edtBarkod.Text = StockList[i];
                            edtBarkod_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                        }
                    }
                }
            }
        }

        private void btnStokAra_Click(object sender, EventArgs e)
        {
            tmrZaman.Enabled = false;
            string vResult = "";
            // The current barcode text is used as the search text on STOCKNAME, and the search
            // returns a STOCKID. The barcode box is cleared whatever the result.
            vResult = SrvLib.AlanAra("STOCK", "STOCKNO;STOCKNAME;PRICE;CURRCODE;QREM;UNITNAME;STOCKID;SPECCODE7;SPECCODE8", "STOCKID", "180;350;70;50;60;60,50;100;100;100", "Stok No;Stok Adı;Fiyat;Döviz;Bakiye;Birim;StokId;Özel7;Özel8", "STOCKNAME", this.edtBarkod.Text, false);
            this.edtBarkod.Text = "";
            if (vResult != "")
            {
                // A chosen stock is loaded into the entry boxes and then added through
                // btnEkle_Click.
                this.SecilenStockId = SrvLib.StrToInt(vResult);
                this.SetStockInfo(this.SecilenStockId);
                this.btnEkle_Click(sender, e);
            }
            // The timer is restarted here only when no exception is thrown above, since there is
            // no finally.
            tmrZaman.Enabled = true;
        }


    }
}
