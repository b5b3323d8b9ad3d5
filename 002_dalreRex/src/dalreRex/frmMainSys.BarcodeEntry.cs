/*
 * Turns each scan or typed entry in the barcode box into a change to the current receipt table,
 * dtFisDetay, and redraws the totals that depend on it. On Enter, the text goes through a fixed
 * chain of checks. A customer-code prefix selects a customer, a leading "-" cancels one unit,
 * "MAR" replays a scale ticket and "SS" loads a saved sale file. Otherwise the text is split into
 * a quantity and a barcode, optionally weighed and serial-checked, and added through SatirEkle and
 * SatirSonuIslemleri. ToplamlariHesapla recalculates the header row drBaslik first, then fills the
 * labels and currency panels, rebuilds the VAT breakdown in dtKdv and restyles cancelled grid
 * rows, in that order.
 */
using POS.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Handles every key in the barcode box, but does real work only on Enter. When shift mode
        /// is on and btnVardiya.Tag is 0, any key clears the box and stops here. That early exit
        /// happens before the try block, so it leaves the screen lock and timer untouched.
        /// </summary>
        public void edtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            // OrjBarkod keeps the text as scanned. The steps below rewrite edtBarkod.Text, while
            // the scale check further down still needs the original length.
            OrjBarkod = "";
            //Tag=0 vardiya kapali
            if (SrvLib.VardiyaliCalis)
            {
                if ((int)btnVardiya.Tag == 0)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_vardiyaacilisiyapiniz);
                    edtBarkod.Text = "";
                    return;
                }
            }
            //Enter
            if (e.KeyCode == Keys.Return)
            {
                // Every return inside this try, including the empty-text exit, still runs the
                // finally block, which re-enables tmrZaman and releases the screen lock taken
                // here.
                try
                {
                    SrvLib.HideMesaj(dgSatis);
                    SrvLib.LockScreen(this.Handle);
                    edtMiktar.Text = "";
                    tmrZaman.Enabled = false;

                    OrjBarkod = edtBarkod.Text;
                    // An empty entry only clears the quantity box and unlocks again through
                    // finally.
                    if (edtBarkod.Text.Length == 0) return;

                    //Cari eklemek icin musteri kodunu okut
                    if (edtBarkod.Text.Length >= SrvLib.MusteriKoduBaslangic.Length)
                    {
                        // An empty prefix would match every barcode, so customer lookup is done
                        // only when a prefix is configured. The length check just above keeps
                        // Substring from throwing on shorter input.
                        if (SrvLib.MusteriKoduBaslangic != "")
                        {
                            if (edtBarkod.Text.Substring(0, SrvLib.MusteriKoduBaslangic.Length) == SrvLib.MusteriKoduBaslangic)
                            {
                                // Single quotes are doubled so the scanned text stays inside the
                                // SQL string literal.
                                using (DataTable dt = SrvLib.CeGetDataTable(string.Format("SELECT ACTID , ACTNO, ACTNAME,INVOICEITEMDISCRATE1 FROM ACT WHERE COMPANYID={0} AND ACTNO ='{1}'", SrvLib.Companyid, edtBarkod.Text.Replace("'", "''"))))
                                {
                                    if (SrvLib.KayitVarmi(dt))
                                    {
                                        tmrZaman.Enabled = false;
                                        // In canteen mode, a matched customer code opens the
                                        // card-reading dialog instead of filling the customer
                                        // form, and the scan ends there.
                                        if (SrvLib.KantinUygulamasi)
                                        {
                                            using (frmkartokut frm = new frmkartokut())
                                            {
                                                frm.FRMMainSys = this;
                                                frm.SrvLib = SrvLib;
                                                frm.ShowDialog();
                                                return;
                                            }
                                        }

                                        FRMActMain.FRMMainSys = this;
                                        FRMActMain.DtDetayGec = dtFisDetay;
                                        FRMActMain.SrvLib = SrvLib;
                                        FRMActMain.Root = Root;
                                        FRMActMain.Owner = this;
                                        FRMActMain.actid = SrvLib.FieldToInt(dt.Rows[0]["ACTID"]);
                                        FRMActMain.edtCariAdi.Text = dt.Rows[0]["ACTNAME"].ToString();
                                        FRMActMain.edtCariNo.Text = dt.Rows[0]["ACTNO"].ToString();
                                        FRMActMain.edtindirimorani.Text = dt.Rows[0]["INVOICEITEMDISCRATE1"].ToString();
                                        // The customer form is filled from the first matching row
                                        // and confirmed programmatically, so the customer is
                                        // applied without the form being shown.
                                        FRMActMain.btnDevam_Click(null, null);



                                        SrvLib.MsgUyar("Müşteri Seçimi Yapıldı ..", true);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    //iptal
                    if (edtBarkod.Text.Length > 2)
                        if (edtBarkod.Text.Substring(0, 1) == "-")
                        {
                            // Every "-" is removed, not only the leading one. For example
                            // "-8690001" becomes "8690001" before the stock lookup.
                            edtBarkod.Text = edtBarkod.Text.Replace("-", "");
                            // Only the first receipt line whose STOCKID matches the barcode's
                            // stock is changed. If no line matches, or the barcode has no stock,
                            // the loop ends and the stripped code continues down the normal scan
                            // path as an ordinary sale.
                            for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                            {
                                int xid = GetStockId("BARCODE", edtBarkod.Text);
                                if (xid > 0 && dtFisDetay.Rows[i]["STOCKID"].ToString() == xid.ToString())
                                {
                                    // With more than one unit, one unit moves from QUANTITY to
                                    // FQUANTITY and both totals are recomputed. For example,
                                    // quantity 3 at price 10 becomes 2, FQUANTITY goes up by 1 and
                                    // TOTAL becomes 20.
                                    if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) > 1)
                                    {
                                        double mik = SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]);
                                        dtFisDetay.Rows[i]["QUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) - 1;
                                        dtFisDetay.Rows[i]["FQUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["FQUANTITY"]) + 1; // fiilen iptal olan miktar
                                        dtFisDetay.Rows[i]["TOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[i]["PRICE"]));
                                        dtFisDetay.Rows[i]["CURRTOTAL"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[i]["CURRPRICE"]);
                                    }
                                    else
                                    {
                                        // The last unit is cancelled by zeroing the quantities and
                                        // totals. The row is kept, and later painted with a
                                        // strikethrough, when SrvLib.SatirSilinmesin is set;
                                        // otherwise it is removed.
                                        dtFisDetay.Rows[i]["FQUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["FQUANTITY"]) + 1; // fiilen iptal olan miktar
                                        dtFisDetay.Rows[i]["QUANTITY"] = 0;
                                        dtFisDetay.Rows[i]["QUANTITY2"] = 0;
                                        dtFisDetay.Rows[i]["QUANTITY3"] = 0;

                                        dtFisDetay.Rows[i]["TOTAL"] = 0;
                                        dtFisDetay.Rows[i]["CURRTOTAL"] = 0;

                                        if (!SrvLib.SatirSilinmesin)
                                            dtFisDetay.Rows.RemoveAt(i);
                                    }
                                    SrvLib.tblAcceptChanges(dtFisDetay);
                                    SatirSonuIslemleri();
                                    return;
                                }
                            }
                        }

                    //Mar ile baslayan 14 haneli numarlar tartili etiketlerde kullanilir.
                    //Fistan marketten satisi yaparak aktariyoruz
                    if (edtBarkod.Text.Length > 2)
                    {
                        // The check above guarantees at least three characters, so this Substring
                        // is safe.
                        if (edtBarkod.Text.Substring(0, 3) == "MAR" || edtBarkod.Text.Substring(0, 3) == "mar")
                        {
                            if (SrvLib.TabloVarmi("TICKET_DETAIL"))
                            {
                                // The ticket number is taken from the scanned text with the
                                // three-character prefix removed, whether it is "MAR" or "mar".
                                using (DataTable dt = SrvLib.GetDataTable_("SELECT PLUNO,WEIGHT FROM TICKET_DETAIL WHERE TICKETNO= " + SrvLib.StrToInt(edtBarkod.Text.Substring(3)).ToString() + " AND CANCEL = 0"))
                                {
                                    if (SrvLib.KayitVarmi(dt))
                                    {
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            // Each ticket line is rebuilt as a code of "27" plus
                                            // the PLU number and the weight, each padded with "0"
                                            // to five characters by KarakterTamamla, plus a
                                            // trailing "0". That makes 13 characters, the length
                                            // the weighted-barcode parser below expects.
                                            string uzakod = "";
                                            uzakod = "27" + SrvLib.KarakterTamamla(dt.Rows[i]["PLUNO"].ToString(), "0", 5);
                                            uzakod = uzakod + SrvLib.KarakterTamamla(dt.Rows[i]["WEIGHT"].ToString(), "0", 5) + "0";
                                            edtBarkod.Text = uzakod;
                                            // The rebuilt code is fed back through this same
                                            // handler with the same Enter key. Each ticket line
                                            // therefore takes the full path: weighted parsing,
                                            // stock lookup, serial check and line add. Each nested
                                            // call also clears OrjBarkod and re-runs its own lock
                                            // and finally.
                                            edtBarkod_KeyDown(edtBarkod, e);
                                        }
                                    }
                                    else
                                    {

                                        SrvLib.ShowMesaj(this, SrvLib.msg.msg_fisbulunamadi, Color.Blue);
                                        edtBarkod.Text = "";
                                        return;
                                    }
                                }
                            }
                            // After all ticket lines are replayed, or when TICKET_DETAIL does not
                            // exist, the box is cleared and nothing more is done with the MAR text
                            // itself.
                            edtBarkod.Text = "";
                            return;
                        }
                    }

                    // SS ile baslayan kodlar sistemliden okutulmayanlar icin
                    if (edtBarkod.Text.Length > 2)
                        if (edtBarkod.Text.Substring(0, 2) == "SS" || edtBarkod.Text.Substring(0, 2) == "ss")
                        {
                            // The code is upper-cased so that "ss" and "SS" name the same file and
                            // compare equal against FileList. This stops the same sale file from
                            // being loaded twice in a session.
                            edtBarkod.Text = edtBarkod.Text.ToUpper();
                            for (int i = 0; i < FileList.Count; i++)
                            {
                                if (FileList[i].ToString() == edtBarkod.Text.ToString())
                                {
                                    SrvLib.ShowMesaj(this, SrvLib.msg.msg_bubarkoddahaonceokutuldu, Color.Blue);
                                    edtBarkod.Text = "";
                                    return;
                                }
                            }

                            // When DosyaYoluTerazi is empty, both folder checks are skipped and
                            // the SS code is simply dropped at the return below.
                            if (!String.IsNullOrEmpty(DosyaYoluTerazi))
                                if (!Directory.Exists(DosyaYoluTerazi))
                                {
                                    SrvLib.ShowMesaj(this, DosyaYoluTerazi + SrvLib.msg.msg_klasoreerisilmiyor, Color.Red, false, POSLoader.LoaderTheme.Default);
                                    return;
                                }


                            if (!String.IsNullOrEmpty(DosyaYoluTerazi))
                                if (File.Exists(Path.Combine(DosyaYoluTerazi, edtBarkod.Text + ".xml")))
                                {
                                    // ReadXml adds the saved sale's rows into the current receipt
                                    // table. The code is then recorded in FileList so a repeat
                                    // scan is refused.
                                    dtFisDetay.ReadXml(Path.Combine(DosyaYoluTerazi, edtBarkod.Text + ".xml"));
                                    FileList.Add(edtBarkod.Text);
                                    SatirSonuIslemleri();
                                    StokResimRefresh();
                                }
                                else
                                {
                                    SrvLib.ShowMesaj(this, SrvLib.msg.msg_satisdosyasiyok, Color.Green);
                                    edtBarkod.Text = "";
                                }
                            return;
                        }


                    //Birde fiyatliters
                    if (!edtBarkod.Text.Contains("XL") && !edtBarkod.Text.Contains("XX") && !edtBarkod.Text.Contains("XS") && !edtBarkod.Text.Contains("XM"))
                    {
                        // Anything after a "|" is discarded, keeping only the barcode part.
                        String[] sx = edtBarkod.Text.Split('|');
                        if (sx.Length > 1)
                            edtBarkod.Text = sx[0];

                        // "*" and "X" both act as the multiplier sign. For example "3*8690001"
                        // splits into "3" and "8690001", giving quantity 3. A leading "0" is
                        // changed to "1". The barcode is taken from the upper-cased split, and
                        // only the first two parts are used.
                        edtBarkod.Text = edtBarkod.Text.ToString().Replace("*", "X");
                        String[] t = edtBarkod.Text.ToUpper().Split('X');
                        SrvLib.VMiktarCarpan = "1";
                        if (t.Length > 1)
                        {
                            if (t[0] == "0") t[0] = "1";
                            edtMiktar.Text = t[0];
                            SrvLib.VMiktarCarpan = edtMiktar.Text;
                            edtBarkod.Text = t[1];
                        }

                        // Miktar ve fiyatlı barkod.. Barkodun ilk iki hanesi tanımlı başlangıçlardan biriyse miktar barkoddan alınır
                        if (edtBarkod.Text.Length == 13)
                            if (SrvLib.MikBarBas.IndexOf(edtBarkod.Text.Substring(0, 2)) != -1)
                            {
                                // For a 13-character barcode whose first two characters are in
                                // MikBarBas, the five characters from index 7 hold the quantity,
                                // and the first seven characters identify the stock. For example,
                                // "2712345012500" gives "01250", which is 1250; if the divisor
                                // were 1000 the quantity would be 1.25, and the barcode becomes
                                // "2712345".
                                edtMiktar.Text = (SrvLib.StrToFloat(edtBarkod.Text.Substring(7, 5)) /
                                                  SrvLib.GetBarkodBoleni(edtBarkod.Text.Substring(0, 2), SrvLib.MikBarBolen)).ToString();
                                edtBarkod.Text = edtBarkod.Text.Substring(0, 7);
                                MiktarliBarkod = true;
                            }
                            else MiktarliBarkod = false;
                    }

                    // O barkodu olan ürünün stokid sini bul
                    SecilenStockId = GetStockId("BARCODE", edtBarkod.Text);

                    //Stok bilgileri
                    SetStockInfo(SecilenStockId);

                    //Birim fiyatlarin secilmesi
                    string std = "";
                    // The scale is used only for a unit containing "KG" and a quantity box that
                    // reads as 0. The length test on OrjBarkod skips it for entries longer than
                    // seven characters, such as weighted barcodes that already carry their weight.
                    bool z = cbBirim.Text.ToUpper().IndexOf("KG") > -1;
                    if (z) z = (SrvLib.FieldToInt(edtMiktar.Text) == 0);
                    if (OrjBarkod.Length <= 7)
                        if (SrvLib.TeraziliSatis & z)
                        {

                            // The weighing form is created once and reused on later scans.
                            if (FRMTeraziOlcum == null) FRMTeraziOlcum = new frmTeraziOlcum();

                            FRMTeraziOlcum.edtUrunAdi.Text = edtStokAdi.Text;
                            FRMTeraziOlcum.edtFiyat.Text = string.Format("{0:0.00}", (decimal)GetFiyat(SecilenStockId, ref std) / 100 * 100);
                            FRMTeraziOlcum.edtAgirlik.Text = "";
                            FRMTeraziOlcum.ToplamSatis =
                                SrvLib.StrToFloat(
                                    lblGnlToplam.Text);
                            FRMTeraziOlcum.SrvLib = SrvLib;
                            FRMTeraziOlcum.StartPosition = FormStartPosition.CenterScreen;
                            // With the weighing screen enabled, OK takes the entered weight as the
                            // quantity and any other result aborts the scan. Without the screen,
                            // the weight is read from lblAgirlik.
                            if (SrvLib.TeraziEkraniAcilsin)
                                if (FRMTeraziOlcum.ShowDialog() == DialogResult.OK)
                                    edtMiktar.Text = SrvLib.StrToFloatWithDesSep(
                                            FRMTeraziOlcum.edtAgirlik.Text).ToString();
                                else
                                {
                                    edtBarkod.Text = "";
                                    return;
                                }
                            else


                            {
                                edtMiktar.Text = SrvLib.StrToFloatWithDesSep(lblAgirlik.Text).ToString();
                            }
                        }

                    //#######################################################################
                    //################## SERIN KONTROLU ########################################
                    //#######################################################################
                    UrunSerili = false;
                    // Serial state is reset on every scan so a serial chosen for an earlier item
                    // never carries over.
                    UrunSeriNo = "";
                    using (DataTable dt = SrvLib.CeGetDataTable("SELECT " +
                                                                "FOLLOWSERIAL " +
                                                                "FROM STOCK " +
                                                                "WHERE COMPANYID = " + SrvLib.Companyid +
                                                                " AND STOCKID = " + SecilenStockId))
                    {
                        if (SrvLib.KayitVarmi(dt))
                            if (SrvLib.FieldToBoolean(dt.Rows[0]["FOLLOWSERIAL"]))
                            {
                                using (frmSeriOkut frm = new frmSeriOkut())
                                {
                                    frm.SrvLib = SrvLib;
                                    frm.SecilenStockId = SecilenStockId;
                                    // Stock marked FOLLOWSERIAL needs a serial from the dialog.
                                    // Cancelling aborts the scan, so no line is added.
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    {
                                        UrunSerili = true;
                                        UrunSeriNo = frm.UrunSeriNo;
                                        UrunSeriId = frm.UrunSeriId;
                                    }
                                    else
                                    {
                                        UrunSerili = false;
                                        UrunSeriNo = "";
                                        edtBarkod.Text = "";
                                        return;
                                    }
                                }
                            }
                    }
                    //#######################################################
                    //#######################################################
                    SatirEkle();
                    // The new line is added to the grid source first, and then the end-of-line
                    // processing runs on the updated table.
                    SatirSonuIslemleri();


                }
                catch (Exception ex)
                {
                    // Failures are logged with the exception and shown to the user. The finally
                    // block still unlocks the screen.
                    SrvLib.WriteLog("edtBarkodKeydown" + ex.Message, ex);
                    SrvLib.MsgUyar(ex.Message);
                }
                finally
                {
                    tmrZaman.Enabled = true;
                    SrvLib.UnLockScreen();
                }
            }
        }

        /// <summary>
        /// Adds up the return lines net of discount. For example, lines of 100 with 10 discount and
        /// 50 with no discount give 140. Returns 0 when there are no return lines.
        /// </summary>
        public double GetIadeToplam()
        {
            double Toplam = 0;
            for (int i = 0; i < dtIadeFisDetay.Rows.Count; i++)
            {
                Toplam = Toplam + SrvLib.FieldToFloat(dtIadeFisDetay.Rows[i]["TOTAL"]) - SrvLib.FieldToFloat(dtIadeFisDetay.Rows[i]["DISCOUNTTOTAL"]);
            }
            return Toplam;
        }
        /// <summary>
        /// Fills the totals area from drBaslik, so SrvLib.BaslikHesapla must have updated that row
        /// first, as ToplamlariHesapla does.
        /// </summary>
        private void SetFaturaBilgiBasliklari()
        {
            double IadeToplam = GetIadeToplam();
            // A positive return total is shown with a leading "-" because it reduces the amount
            // due.
            if (IadeToplam > 0)
                lblIadeToplam.Text = "-" + IadeToplam.ToString("###,###0.00");
            else
                lblIadeToplam.Text = IadeToplam.ToString("###,###0");

            lblAraToplam.Text = SrvLib.FieldToFloat(drBaslik["TOTAL"]).ToString("###,###0.00");
            // The amount due is the header TOTAL less returns. For example, TOTAL 500 with returns
            // 140 shows 360.00, and the currency amounts below are derived from this label.
            lblGnlToplam.Text = (SrvLib.FieldToFloat(drBaslik["TOTAL"]) - IadeToplam).ToString("###,###0.00");
            lblkdvtoplam.Text = SrvLib.FieldToFloat(drBaslik["TAXPRIVATESUM"]).ToString("###,###0.00") +
                                "/" + SrvLib.FieldToFloat(drBaslik["VATSUM"]).ToString("###,###0.00");
            lblindtoplam.Text = SrvLib.FieldToFloat(drBaslik["DISCOUNTSUM"]).ToString("###,###0.00");
            // The gross amount adds the discount back. For example, TOTAL 450 with DISCOUNTSUM 50
            // gives 500.
            edtbruttoplam.Text = (SrvLib.FieldToFloat(drBaslik["TOTAL"]) + SrvLib.FieldToFloat(drBaslik["DISCOUNTSUM"])).ToString();
            // Shows the line count and the summed QUANTITY. Cancelled lines still present with
            // quantity 0 count as lines but add nothing to the sum.
            lblUrunSayisi.Text = dtFisDetay.Rows.Count.ToString() + "/" + dtFisDetay.Compute("SUM(QUANTITY)", "")?.ToString();
            SetVeresiyeButon();

            PanelDovizInfo.Visible = false;
            pnlCurrsTotals.Visible = false;
            // Foreign-currency totals appear only when something is due and the exchange-rate
            // screen is enabled. A rate above 1 counts as available.
            if (SrvLib.StrToFloat(lblGnlToplam.Text) > 0 && SrvLib.Kurekrani)
            {
                // USD
                double currrate = SrvLib.GetCurrExc("USD", false);
                bool dovizVar = currrate > 1;
                if (currrate > 1)
                {
                    pnlCurrsTotals.Visible = true;
                    PanelDovizInfo.Visible = true;
                    lblCurrUSDT.Text = "USD Kur=" + currrate.ToString("###,###0.0000");
                    // The amount due is divided by the rate. For example, 350.00 at a rate of
                    // 35.0000 shows 10.00.
                    lblCurrUSD.Text = (SrvLib.StrToFloat(lblGnlToplam.Text) / currrate).ToString("###,###0.00");
                }

                // EURO
                currrate = SrvLib.GetCurrExc("EUR", false);
                dovizVar = dovizVar || currrate > 1;
                if (currrate > 1)
                {
                    PanelDovizInfo.Visible = true;
                    pnlCurrsTotals.Visible = true;
                    lblCurrEUROT.Text = "EUR Kur=" + currrate.ToString("###,###0.0000");
                    lblCurrEURO.Text = (SrvLib.StrToFloat(lblGnlToplam.Text) / currrate).ToString("###,###0.00");

                    // GBP
                    currrate = SrvLib.GetCurrExc("GBP", false);
                }

                if (currrate > 1)
                {
                    pnlCurrsTotals.Visible = true;
                    PanelDovizInfo.Visible = true;
                    lblCurrGBPT.Text = "GBP Kur=" + currrate.ToString("###,###0.0000");
                    lblCurrGBP.Text = (SrvLib.StrToFloat(lblGnlToplam.Text) / currrate).ToString("###,###0.00");
                }

                // Panel height depends on whether any of the checked currencies has a rate.
                if (dovizVar || currrate > 1)
                {
                    PanelDovizInfo.Visible = true;
                    pnlCurrsTotals.Visible = true;
                    // The currency row of the grid layout gets 8 percent of the height when any
                    // rate was found, and collapses to 0 otherwise.
                    panelayarla(8, 2);
                }
                else
                {
                    PanelDovizInfo.Visible = false;
                    pnlCurrsTotals.Visible = false;
                    panelayarla(0, 2);
                }
            }
            else
            {
                PanelDovizInfo.Visible = false;
                pnlCurrsTotals.Visible = false;
                lblCurrUSD.Text = "0.00";
                lblCurrEURO.Text = "0.00";
                lblCurrGBP.Text = "0.00";
                panelayarla(0, 2);
            }
        }
        /// <summary>
        /// Sets the height of row number Satir in pnldgsatis to boyut percent. If the layout has
        /// fewer rows than that, no row is changed. The currency panel is visible only for a
        /// positive size.
        /// </summary>
        private void panelayarla(float boyut, int Satir)
        {
            int i = 0;
            pnlCurrsTotals.Visible = boyut > 0;
            TableLayoutRowStyleCollection tcc = pnldgsatis.RowStyles;
            foreach (RowStyle t in tcc)
            {
                if (i == Satir)
                {
                    t.SizeType = SizeType.Percent;
                    t.Height = boyut;
                    break;
                }
                i++;
            }
            pnlCurrsTotals.BringToFront();
        }

        /// <summary>
        /// In canteen mode the credit-sale button is left untagged. Otherwise its text and tag are
        /// reset to credit sale on every call, before the checks for Root 101.
        /// </summary>
        public void SetVeresiyeButon()
        {
            if (SrvLib.KantinUygulamasi)
            {
                btnVeresiye.Tag = "";
                return;
            }
            btnVeresiye.Text = SrvLib.msg.lbl_veresiye;
            btnVeresiye.Tag = "Veresiye";
            if (Root != 101) return;
            btnVeresiye.Enabled = false;
            // With Root 101 the button is enabled only for a customer other than the default one.
            // It turns into a receivable card when returns exceed the sale. For example, returns
            // 120 against TOTAL 100 give 20 > 0.
            if (ActId != SrvLib.DefaultActId)
            {
                btnVeresiye.Enabled = true;
                if ((GetIadeToplam() - SrvLib.FieldToFloat(drBaslik["TOTAL"])) > 0)
                {
                    btnVeresiye.Text = SrvLib.msg.lbl_alacakkarti;
                    btnVeresiye.Tag = "AlacakKarti";
                }
            }
        }
        /// <summary>
        /// Grid row i is read together with dtFisDetay row i, so the grid must list the receipt
        /// rows in table order, as it does when bound by SatirEkle. Any exception ends the pass
        /// silently.
        /// </summary>
        private void satiriptalleriniboya()
        {
            try
            {
                // satir iptalleri boyaniyor
                if (dgSatis != null)
                    if (dgSatis.Rows.Count > 0)
                    {
                        for (int i = 0; i < dgSatis.Rows.Count; i++)
                        {
                            // The net price takes the line discount off the unit price. For
                            // example, price 200 with ISK1 10 gives 180.
                            double indirimTutari = dgSatis.Rows[i].Cells["PRICE"].Value.ToFloat() *
                                                   dgSatis.Rows[i].Cells["ISK1"].Value.ToFloat() / 100;
                            double KdvTutari = dgSatis.Rows[i].Cells["PRICE"].Value.ToFloat() *
                                               dgSatis.Rows[i].Cells["KDV"].Value.ToFloat() / 100;

                            dgSatis.Rows[i].Cells["NETPRICE"].Value = dgSatis.Rows[i].Cells["PRICE"].Value.ToFloat() - indirimTutari;
                            // The salesperson's name is looked up once per row that has an
                            // EMPLOYEEID, each time this runs.
                            if (dgSatis.Rows[i].Cells["EMPLOYEEID"].Value.ToInt() > 0)
                                dgSatis.Rows[i].Cells["EMPLOYEENAME"].Value = SrvLib.GetScalarValue(string.Format("SELECT EMPLOYEENAME FROM EMPLOYEE WHERE COMPANYID = {0} AND EMPLOYEEID={1}", SrvLib.Companyid, dgSatis.Rows[i].Cells["EMPLOYEEID"].Value.ToInt())).ToString();
                            // miktar 0 sa iptal edilmiş demekhatalki bunu bulunca boya..
                            if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) == 0)
                            {
                                // A zero quantity marks a fully cancelled line. It is struck
                                // through in red, while the description keeps a small regular
                                // font.
                                dgSatis.Rows[i].DefaultCellStyle.Font = new Font("Tahoma", fsize, FontStyle.Strikeout);
                                dgSatis.Rows[i].Cells["DESCRIPTION"].Style.Font = new Font("Tahoma", 8);
                                dgSatis.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                            }
                            // fiilen atılmış iptallerde boyanır..
                            if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["FQUANTITY"]) > 0)
                            {

                                string[] descs;
                                // The text after the first "|" is kept as the item description.
                                // Re-running this on "IPT:(-1)|name" therefore yields
                                // "IPT:(-2)|name", not a growing prefix.
                                if (dtFisDetay.Rows[i]["DESCRIPTION"].ToString().IndexOf("|") > -1)

                                    descs = dtFisDetay.Rows[i]["DESCRIPTION"].ToString().Split('|');

                                else
                                    descs = new string[2] { " ", dtFisDetay.Rows[i]["DESCRIPTION"].ToString() };

                                String loc = String.Format("IPT:(-{0})|" + descs[1], dtFisDetay.Rows[i]["FQUANTITY"].ToString());
                                dtFisDetay.Rows[i]["DESCRIPTION"] = loc;
                            }
                            if (SrvLib.FieldToFloat(dtFisDetay.Rows[i]["QUANTITY"]) > 0)
                            {
                                // Lines with stock left go back to the regular font, undoing a
                                // strikethrough set earlier.
                                dgSatis.Rows[i].DefaultCellStyle.Font = new Font("Tahoma", fsize, FontStyle.Regular);
                            }
                        }
                    }

            }
            catch
            {

            }
        }
        /// <summary>
        /// The order matters: the header totals must be computed before the labels, VAT rows and
        /// row styles read them.
        /// </summary>
        public void ToplamlariHesapla()
        {
            SrvLib.BaslikHesapla(ref drBaslik, ref dtFisDetay);
            SetFaturaBilgiBasliklari();
            CalcKdv();
            satiriptalleriniboya();
        }
        private void CalcKdv()
        {
            try
            {
                // A filled VAT table is replaced by the one-row result of the query, with rate 0
                // and amount 0. An already empty table is left empty and filled from scratch.
                if (dtKdv.Rows.Count > 0)
                    dtKdv = SrvLib.CeGetDataTable("SELECT 0 KDV, 0.0 TUTAR");
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    bool ff = false;

                    for (int j = 0; j < dtKdv.Rows.Count; j++)
                    {
                        // Rates are matched by their string form. A receipt line whose VAT text
                        // has no match starts a new row. For example, lines at 8 percent for 50
                        // and 30 and at 18 percent for 100 give rows 8 to 80 and 18 to 100.
                        if (dtKdv.Rows[j]["KDV"].ToString() == dtFisDetay.Rows[i]["VAT"].ToString())
                        {
                            dtKdv.Rows[j]["TUTAR"] = SrvLib.FieldToFloat(dtKdv.Rows[j]["TUTAR"]) +
                                                     SrvLib.FieldToFloat(dtFisDetay.Rows[i]["TOTAL"]);
                            SrvLib.tblAcceptChanges(dtKdv);
                            ff = true;
                            break;
                        }
                    }
                    if (!ff)
                    {
                        DataRow dr = dtKdv.NewRow();
                        dr["KDV"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["VAT"]);
                        dr["TUTAR"] = SrvLib.FieldToFloat(dtFisDetay.Rows[i]["TOTAL"]);
                        dtKdv.Rows.Add(dr);
                        SrvLib.tblAcceptChanges(dtKdv);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rebinds the grid to the receipt table before adding the line, so the grid shows the
        /// table that is being changed. Errors are only logged, not shown to the user.
        /// </summary>
        public void SatirEkle(bool Seri = false)
        {
            try
            {
                dgSatis.DataSource = dtFisDetay;
                SatirEkle(dtFisDetay);

            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("SatirEkle : " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Forwards to the two-argument overload with false as the second argument.
        /// </summary>
        public void SatirEkle(DataTable dt)
        {
            SatirEkle(dt, false);
        }

    }
}
