/*
 * Handles the main sales screen's buttons, menu items, grid events and customer display output. A
 * cash sale goes through btnPesin_Click, which clears card payment fields and checks the sign of
 * the total and the receipt limit. It also works out change when an amount is typed, then passes
 * the sale to btnNakit_Click; lblGnlToplam_Click can start the same path. Several handlers stop
 * tmrZaman while they run and restart it in a finally block, and those that touch synced data also
 * pause background threads with ThreadDurdur and resume them with ThreadDevamEttir. Shared form
 * state such as dtFisBaslik, dtFisDetay, dtTahsilat, Root and the display port spVfd is read and
 * replaced here. AcilisDataSetleriniOlustur rebuilds the working datasets after a past receipt has
 * been loaded or a sale dropped.
 */
using POS.Controls;
using static POS.Controls.POSLoader;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;



namespace dalreRex
{
    public partial class frmMainSys : System.Windows.Forms.Form
    {
        private void btnPesin_Click(object sender, EventArgs e)
        {

            // ResetTotal runs first, then the header's bank id, bank total and part count are
            // zeroed. The sale is recorded with no card part even if an earlier attempt set one.
            ResetTotal();
            drBaslik["BANKID"] = 0;
            drBaslik["BANKTOTAL"] = 0;
            drBaslik["PARTCOUNT"] = 0;

            // A negative grand total is only accepted on a return (Iademi); otherwise the sale is
            // refused with a warning and nothing below runs.
            if (!Iademi && ObjectExtension.ToFloat(lblGnlToplam.Text) < 0)
            {
                SrvLib.MsgUyar("Toplam Tutar Eksi Satış Yapılamaz Lütfen");
            }
            else
            {

                // With a fiscal register fitted and YKBelgeTipi 1, a header TOTAL above
                // YazarKasaFislimiti stops the sale here. This happens before the re-entry guard
                // and the try block, so none of the flags in the finally block are touched on this
                // path.
                if (YazarKasaModel != YazarKasaModelEnum.YazarKasaYok)
                    if (YKBelgeTipi == 1)
                        if (SrvLib.YazarKasaFislimiti < SrvLib.FieldToFloat(drBaslik["TOTAL"]))
                        {
                            SrvLib.MsgUyar(SrvLib.msg.msg_okcfissiniriasildi+SrvLib.YazarKasaFislimiti.ToString());
                            return;
                        }

                // Change figures are reset on every call so an amount from an earlier sale is not
                // shown again.
                paraustu = 0;
                alinan = 0;
                toplam = 0;
                // On a sale (Root 101), a positive number left in the barcode box is taken as the
                // cash handed over, with any dot turned into a comma before each parse. Example:
                // box 100 and total 82.50 give alinan 100, toplam 82.50 and paraustu 17.50.
                if (Root == 101 && SrvLib.StrToFloat(edtBarkod.Text.Replace(".", ",")) > 0)
                {
                    paraustu = SrvLib.StrToFloat(edtBarkod.Text.Replace(".", ",")) - SrvLib.StrToFloat(lblGnlToplam.Text);
                    alinan = SrvLib.StrToFloat(edtBarkod.Text.Replace(".", ","));
                    toplam = SrvLib.StrToFloat(lblGnlToplam.Text);
                }


                // Guards against re-entry while a cash payment is already running. The nested call
                // returns before the payment table is cleared, so the running payment is left
                // alone.
                if (inPesinClick) return;
                // Payment rows from an earlier attempt are dropped and the table marked unchanged
                // before the cash payment is built.
                dtTahsilat.Rows.Clear();
                SrvLib.tblAcceptChanges(dtTahsilat);

                try
                {
                    // The screen is locked and the button disabled for the length of the payment.
                    // The customer display shows the total under the NAKİT label before control
                    // passes to btnNakit_Click.
                    SrvLib.LockScreen(this.Handle);
                    inPesinClick = true;
                    btnPesin.Enabled = false;
                    ToplamYazVfd("NAKİT");
                    btnNakit_Click(sender, e);
                    btnPesin.Enabled = true;
                    // The change message appears only on a sale where both the amount handed over
                    // and the change are positive. Each figure is formatted with two decimals.
                    if (Root == 101)
                        if (paraustu > 0 && alinan > 0)
                        {
                            SrvLib.MsgUyar(SrvLib.msg.lbl_paraustututar + string.Format("{0:0.00}", toplam) + SrvLib.msg.lbl_paraustualinan + string.Format("{0:0.00}", alinan) + SrvLib.msg.lbl_paraustuparaustu + string.Format("{0:0.00}", paraustu) + "\r\n", true);
                        }
                }
                finally
                {
                    // Runs on every path through the try, including an exception from
                    // btnNakit_Click, so the guard flag, screen lock and OnlyCash are released.
                    inPesinClick = false;
                    SrvLib.UnLockScreen();
                    OnlyCash = false;
                }
            }



        }
        /// <summary>
        /// Reprints a copy of a past register document. The last document number from the register
        /// is a pipe-separated string. With at least two parts, part 0 fills the Z number and part
        /// 1 the receipt number; for example, "12|345" gives Z 12 and receipt 345. With fewer parts
        /// both boxes stay empty.
        /// </summary>
        private void lollipopButton16_Click(object sender, EventArgs e)
        {
            try
            {
                tmrZaman.Enabled = false;
                using (frmyKasaRapor frmyKasaRaporx = new frmyKasaRapor())
                {

                    frmyKasaRaporx.SrvLib = SrvLib;
                    string[] tt = YAZARKASA.YazarKasaSonBelgeNoIste().Split('|');
                    if (tt.Length > 1)
                    {
                        frmyKasaRaporx.edtfisno.Text = tt[1];
                        frmyKasaRaporx.edtZno.Text = tt[0];
                    }
                    if (frmyKasaRaporx.ShowDialog() == DialogResult.OK)
                    {
                        SrvLib.ShowMesaj(this, SrvLib.msg.msg_belgekopyayazdiriliyor, Color.Blue, false, LoaderTheme.Default);

                        // When Zno is not empty, the copy is found by Z, receipt and EKU numbers.
                        // With Zno empty it is found by the date and time chosen in the dialog.
                        if (frmyKasaRaporx.Zno != "")
                            YAZARKASA.YazarKasaBelgeKopyaYazdirZNoFisNo(SrvLib.StrToInt(frmyKasaRaporx.Zno), SrvLib.StrToInt(frmyKasaRaporx.Fisno), SrvLib.StrToInt(frmyKasaRaporx.EkuNo));
                        else
                            YAZARKASA.YazarKasaBelgeKopyaYazdirTarihSaat(frmyKasaRaporx.FisDateTime);

                        SrvLib.HideMesaj(this);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The timer restarts here whether the dialog was cancelled, printed or threw;
                // exceptions are swallowed by the empty catch above.
                tmrZaman.Enabled = true;
            }
        }

        private void pnlStokList_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press point in content coordinates (scroll offset plus mouse position),
            // which pnlStokList_MouseMove uses to drag the list.
            clickX = pnlStokList.HorizontalScroll.Value + e.X;
            clickY = pnlStokList.VerticalScroll.Value + e.Y;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }
        private void pnlStokList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Restores the cursor that a left press set to a hand.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        private void btnTekrar_Click(object sender, EventArgs e)
        {
            try
            {
                tmrZaman.Enabled = false;
                // A pending menu product blocks repeating. The return still passes through
                // finally, so the timer is re-enabled.
                if (MenuLuUrun != "") return;

                // With no open lines but a last successful receipt, repeating means reprinting
                // that receipt instead of adding a line.
                if (dtFisDetay.Rows.Count == 0 && BasariliFisRef > 0)
                {
                    YazdirmaIslemleri(sender, e);
                    return;
                }

                // Otherwise the last scanned stock is loaded again, added as a new line and
                // followed by the usual end-of-line steps. With no scanned stock nothing happens.
                if (SonOkutulanStokId > 0)
                {
                    SetStockInfo(SonOkutulanStokId);
                    SatirEkle(false);
                    SatirSonuIslemleri();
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
        private void frmMainSys_Resize(object sender, EventArgs e)
        {
            // Children are repainted only when the form is maximized; other size changes do
            // nothing here.
            if (WindowState == FormWindowState.Maximized)
            {
                foreach (Control c in Controls)
                {
                    c.Refresh();
                }
            }
        }
        private void lollipopButton18_Click(object sender, EventArgs e)
        {
            try
            {

                tmrZaman.Enabled = false;
                // Prints a fiscal report for a date range. The range is taken from the dialog's
                // sdate and edate only when it closes with OK.
                using (frmyMaliRapor frmyMaliRaporx = new frmyMaliRapor())
                {
                    frmyMaliRaporx.SrvLib = SrvLib;
                    if (frmyMaliRaporx.ShowDialog() == DialogResult.OK)
                    {
                        SrvLib.ShowMesaj(this, SrvLib.msg.msg_maliraporyazdiriliyor, Color.Blue, false, LoaderTheme.Default);
                        YAZARKASA.YazarKasaMaliTarihAralikli(frmyMaliRaporx.sdate, frmyMaliRaporx.edate);
                        SrvLib.HideMesaj(this);
                    }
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

        private void dgSatis_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgSatis_DoubleClick(object sender, EventArgs e)
        {

        }
        private void btnykFisiptal_Click(object sender, EventArgs e)
        {
           
                try
                {
                    tmrZaman.Enabled = false;
                    // The cancel result is only written to the log; a failure shows no message to
                    // the user.
                    if (YazarKasaFisIptal("Manuel İptal"))
                    {
                        SrvLib.WriteLog("Yazar Kasa Fişi Manuel İptal Edildi", null);
                    }
                    else
                    {
                        SrvLib.WriteLog("İptal İşleminde Sorun Oldu..", null);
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
        private void btnEklentiler_Click(object sender, EventArgs e)
        {
            frmPlugin frm = new frmPlugin();
            frm.ShowDialog();
        }

        private void lblGnlToplam_Click(object sender, EventArgs e)
        {
            // Selling by clicking the total is off unless ToplamTutarSatisYap is set.
            if (SrvLib.ToplamTutarSatisYap)
            {
                // Clicking the grand total sells at once for cash, but only when electronic
                // receipts are on and their confirmation screen is off. OnlyCash is cleared again
                // once btnPesin_Click returns.
                if (SrvLib.EFis && !SrvLib.EfisOnayEkraniGelsin)
                {
                    OnlyCash = true;
                    try
                    {
                        // btnPesin is passed as sender, so btnPesin_Click and the btnNakit_Click
                        // it calls get the same sender as on a real button press.
                        btnPesin_Click(btnPesin, e);
                    }
                    finally
                    {
                        // btnPesin_Click clears OnlyCash in its own finally. Its negative-total
                        // and receipt-limit exits return before that try, so this block covers
                        // those paths.
                        OnlyCash = false;
                    }
                }
            }
        }

        private void alacakKartıÜretToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds one row per generated card (number and balance) and is the data source for
                // the printed cards.
                System.Data.DataTable dtProcc = new System.Data.DataTable();
                dtProcc.Columns.Add("ALCAKKARTNO", typeof(string));
                dtProcc.Columns.Add("ALACAKBAKIYE", typeof(float));
                using (frmAlacakKartiUret frmAlacakKartiUretx = new frmAlacakKartiUret())
                {
                    frmAlacakKartiUretx.SrvLib = SrvLib;
                    if (frmAlacakKartiUretx.ShowDialog() == DialogResult.OK)
                    {
                        // All cards are created inside one transaction that is committed after the
                        // loop. An exception anywhere jumps to the catch, which shows the error
                        // and rolls back.
                        SrvLib.CeBeginTransaction();
                        double mTotal = ObjectExtension.ToFloat(frmAlacakKartiUretx.edtTutar.Value);
                        int mAdet = ObjectExtension.ToInt(frmAlacakKartiUretx.edtAdet.Value);
                        // Creates mAdet cards of mTotal each; for example, count 3 and amount 50
                        // make three cards of 50. A count of 0 creates none but still commits and
                        // prints the empty table.
                        for (int i = 0; i < mAdet; i++)
                        {
                            // The card number comes from Path.GetRandomFileName, which gives eight
                            // random characters, a dot and three more. Upper-cased with the dot
                            // removed, it has eleven characters before TurkceWinToWin.
                            string ackartsif = SrvLib.TurkceWinToWin(System.IO.Path.GetRandomFileName().ToUpper().Replace(".", ""));
                            AlacakKartiIslemleri(ActId, ackartsif, 0, mTotal, "Hediye Çeki");
                            DataRow dr = dtProcc.NewRow();
                            dr["ALCAKKARTNO"] = ackartsif;
                            dr["ALACAKBAKIYE"] = mTotal;
                            dtProcc.Rows.Add(dr);
                        }
                        dtProcc.AcceptChanges();
                        SrvLib.CeCommitTransaction();

                        // The account row for ActId is passed with the card rows, along with the
                        // template AlacakKarti.frx and the printer name read from
                        // printerSettings.json.
                        System.Data.DataTable arcadi = SrvLib.CeGetDataTable("SELECT * FROM ACT WHERE ACTID=" + ActId.ToString());
                        SrvLib.FastYazdir(dtProcc,
                            null,
                            arcadi,
                            "AlacakKarti.frx",
                            false,
                            true,
                            SrvLib.XmlDegerAl("printerSettings.json", "edtAlacakKartiYazicisi", ""),
                            false,
                            false,
                            false,
                            1);
                    }
                }
            }
            catch (Exception ex)
            {
                SrvLib.ShowMesaj(this, "İşlem Sırasında Hata oluştu :" + ex.Message, Color.Red, false, LoaderTheme.Default);
                SrvLib.RollBackTransaction("");
            }

        }

        private void pnlMainSplit_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The stock list takes the form width left after the group list and the key menu. For
            // example, form 1280, group list 200 and key menu 180 give 900.
            pnlStokList.Width = this.Width - pnlGrupList.Width - pnlTusmenu.Width;

        }

        private void lblTarih_Click(object sender, EventArgs e)
        {
            // Writes "unCheked" and then reloads the flag from the same key. The flag is true only
            // when the stored value equals "Checked", so after this write it is false and no
            // longer holds back lblGnlToplam_Click's sale by total click.
            SrvLib.XmlDegerYaz("SYSTEM.json", "EFISONAYEKRANI", "unCheked");
            SrvLib.EfisOnayEkraniGelsin = SrvLib.XmlDegerAl("SYSTEM.json", "EFISONAYEKRANI", "") == "Checked";
        }

        private void evrakNotGirişiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmNotesInput frmNotesInputx = new frmNotesInput())
            {
                frmNotesInputx.SrvLib = SrvLib;
                // The document note is limited to 400 characters. The dialog starts with the
                // current Belge_Note and only OK replaces it, so cancelling keeps the old note.
                frmNotesInputx.edtNotes.MaxLength = 400;
                frmNotesInputx.lblinfo.Text = "Belge Notu Giriniz Max :(400)";
                frmNotesInputx.edtNotes.Text = Belge_Note;
                if (frmNotesInputx.ShowDialog() == DialogResult.OK)
                {
                    Belge_Note = frmNotesInputx.edtNotes.Text;
                }
            }
        }

        private void btnOdemeSistemiIslemleri_Click(object sender, EventArgs e)
        {
            using (frmOdemSistemProcess frmOdemSistemProc = new frmOdemSistemProcess())
            {
                frmOdemSistemProc.SrvLib = SrvLib;
                // The payment-system dialog is given the current VTransactionSequence before it
                // opens.
                frmOdemSistemProc.TransactionSequence = VTransactionSequence;
                frmOdemSistemProc.ShowDialog();
            }
        }

        private void trxonlineProgres_Click(object sender, EventArgs e)
        {
            // Sync opens only when the current sale has no lines and no background thread is busy;
            // each blocked case shows its own warning instead.
            if (dtFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_veriaktarimiicinsatissonlandir);
            }
            else if (ThreadsBusy)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_arkaplandaanamakinayaverigonderiliyor);
            }
            else
            {
                using (frmSenkronizasyon frmSenkronizasyonx = new frmSenkronizasyon())
                {
                    tmrZaman.Enabled = false;
                    // Background threads are paused for the whole sync dialog and resumed after
                    // it. A failure to resume is logged instead of thrown, and the timer comes
                    // back on in the finally block.
                    ThreadDurdur();
                    frmSenkronizasyonx.SrvLib = SrvLib;
                    frmSenkronizasyonx.ShowDialog();
                    frmSenkronizasyonx.Dispose();
                    try
                    {
                        ThreadDevamEttir();
                    }
                    catch (Exception ex)
                    {
                        SrvLib.WriteLog("trxonlineProgres_Click" + ex.Message, ex);
                    }
                    finally
                    {
                        tmrZaman.Enabled = true;
                    }
                }
            }
        }
        private void panel2_Click(object sender, EventArgs e)
        {
            // The numerator dialog opens only when UseSaveNumarator is set. It opens on its second
            // tab with the main number panel disabled.
            if (SrvLib.UseSaveNumarator)
            {
                using (frmNumarator _frmNumarator = new frmNumarator())
                {
                    _frmNumarator.pnlMainNum.Enabled = false;
                    _frmNumarator.tabControl1.SelectedIndex = 1;
                    _frmNumarator.StartPosition = FormStartPosition.CenterScreen;
                    _frmNumarator.SrvLib = SrvLib;
                    _frmNumarator.ShowDialog();
                }

            }

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void frmMainSys_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            string ff = YAZARKASA.YazarKasaAvansTahsilat("11111111111", 2, 100, "");
        }

        private void lollipopButton18_Click_1(object sender, EventArgs e)
        {
            // The document search opens only when the current sale has no lines, since the chosen
            // document replaces dtFisBaslik and dtFisDetay.
            if (dtFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_islemleribitirin);
            }
            else
            {
                try
                {
                    // Records whether YazdirmaSecimi was switched from 6 to 5 for this reprint, so
                    // the finally block can put 6 back.
                    bool YKModel1 = false;
                    tmrZaman.Enabled = false;
                    ArrayList parc = new ArrayList();
                    using (frmEvrakSorgulama frmEvrakSorgulamax = new frmEvrakSorgulama())
                    {
                        frmEvrakSorgulamax.SrvLib = SrvLib;
                        // The send-to-register button is shown only when a fiscal register is
                        // fitted.
                        frmEvrakSorgulamax.btnYKasayaYaz.Visible = (YazarKasaModel != YazarKasaModelEnum.YazarKasaYok);
                        // Threads are paused before the dialog; the outer finally resumes them on
                        // every path, including cancel.
                        ThreadDurdur();
                        if (frmEvrakSorgulamax.ShowDialog() == DialogResult.OK)
                        {
                            // The header and items of the chosen receipt replace the form's
                            // working tables. Each branch below then rebuilds the working sets
                            // with AcilisDataSetleriniOlustur. If no header row comes back,
                            // Rows[0] throws and the outer empty catch ends the handler.
                            dtFisBaslik = SrvLib.GetDataTable_("SELECT * FROM INVOICE WITH(NOLOCK) WHERE COMPANYID =" + SrvLib.Companyid.ToString()
                                                                                                        + " AND CPERIODID=" + SrvLib.Cperiodid.ToString()
                                                                                                        + " AND RECEIPTID =" + frmEvrakSorgulamax.Selectreceiptid);
                            dtFisDetay = SrvLib.GetDataTable_("SELECT * FROM INVOICEITEM WITH(NOLOCK) WHERE COMPANYID =" + SrvLib.Companyid.ToString()
                                                                                                        + " AND CPERIODID=" + SrvLib.Cperiodid.ToString()
                                                                                                        + " AND RECEIPTID =" + frmEvrakSorgulamax.Selectreceiptid);
                            if (frmEvrakSorgulamax.YazdirmaYK)
                            {
                                // Only documents dated today may go to the register. An older one
                                // is refused, and the working sets are rebuilt before returning.
                                if (ObjectExtension.ToDateTime(dtFisBaslik.Rows[0]["TRANSDATE"]).Date != DateTime.Now.Date)
                                {
                                    SrvLib.MsgUyar("Bugüne ait olmayan bir evrağı yazarkasaya gönderemezsiniz.");
                                    AcilisDataSetleriniOlustur(SrvLib.DefaultActId);
                                    return;
                                }
                            }

                            drBaslik = dtFisBaslik.Rows[0];
                            // A card part on the stored receipt is rebuilt as one payment row:
                            // cash id 0 with the bank id, total and part count from the header.
                            // The payment table then holds the card part again before printing or
                            // sending.
                            if (ObjectExtension.ToFloat(dtFisBaslik.Rows[0]["BANKTOTAL"]) > 0)
                            {
                                DataRow drTah = dtTahsilat.NewRow();
                                drTah["CASHID"] = 0;
                                drTah["BANKID"] = dtFisBaslik.Rows[0]["BANKID"];
                                drTah["TOTAL"] = dtFisBaslik.Rows[0]["BANKTOTAL"];
                                drTah["PARTCOUNT"] = dtFisBaslik.Rows[0]["PARTCOUNT"];
                                dtTahsilat.Rows.Add(drTah);
                                SrvLib.tblAcceptChanges(dtTahsilat);
                            }
                            if (frmEvrakSorgulamax.YazdirmaYK)
                            {
                                try
                                {
                                    // After a successful register sale, YKZNO, YKFISNO, YKSICNO
                                    // and RECEIPTNO are read from the header row and written back
                                    // to the INVOICE row with parameters. A failed sale only shows
                                    // a warning.
                                    if (YazarKasaSatis(dtFisBaslik, dtFisDetay))
                                    {
                                        SrvLib.AddParams_(parc, "COMPANYID", SrvLib.Companyid);
                                        SrvLib.AddParams_(parc, "CPERIODID", SrvLib.Cperiodid);
                                        SrvLib.AddParams_(parc, "RECEIPTID", frmEvrakSorgulamax.Selectreceiptid);
                                        SrvLib.AddParams_(parc, "RECEIPTNO", dtFisBaslik.Rows[0]["RECEIPTNO"].ToString());
                                        SrvLib.AddParams_(parc, "YKZNO", dtFisBaslik.Rows[0]["YKZNO"].ToString());
                                        SrvLib.AddParams_(parc, "YKFISNO", dtFisBaslik.Rows[0]["YKFISNO"].ToString());
                                        SrvLib.AddParams_(parc, "YKSICNO", dtFisBaslik.Rows[0]["YKSICNO"].ToString());
                                        SrvLib.BeginTransaction();
                                        SrvLib.RunCommand_("UPDATE INVOICE SET YKZNO=@YKZNO,YKFISNO=@YKFISNO,YKSICNO=@YKSICNO,RECEIPTNO=@RECEIPTNO WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID", parc);
                                        SrvLib.CommitTransaction();
                                    }
                                    else
                                    {
                                        SrvLib.MsgUyar(SrvLib.msg.msg_belgeyazdirmadahata);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    SrvLib.WriteLog("lollipopButton18_Click_1" + ex.Message, ex);
                                    SrvLib.MsgUyar("İşlem Sırasında Hata oluştu :" + ex.Message);
                                }
                                finally
                                {
                                    // The working sets are rebuilt whether the register sale
                                    // worked, failed or threw.
                                    AcilisDataSetleriniOlustur(SrvLib.DefaultActId);
                                    SrvLib.RollBackTransaction("");
                                }
                            }
                            else
                            {
                                try
                                {
                                    // A new OptimizedIconButton named Y1, with the receipt id in
                                    // Tag, is built only to be passed as sender to
                                    // YazdirmaIslemleri. BasariliFisRef is set to the same id.
                                    OptimizedIconButton BTN = new OptimizedIconButton();
                                    BTN.Name = "Y1";
                                    BTN.Tag = frmEvrakSorgulamax.Selectreceiptid;
                                    EventArgs E = new System.EventArgs();
                                    BasariliFisRef = frmEvrakSorgulamax.Selectreceiptid;
                                    // With a register fitted, the reprint runs only for
                                    // YKBelgeTipi 0 or 1 on Root 104 or 101; without one it always
                                    // runs. In both cases a YazdirmaSecimi of 6 is lowered to 5
                                    // for this print.
                                    if (YazarKasaModel != YazarKasaModelEnum.YazarKasaYok)
                                    {
                                        if (SrvLib.YazdirmaSecimi == 6)
                                        {
                                            SrvLib.YazdirmaSecimi = 5;
                                            YKModel1 = true;
                                        }
                                        if ((YKBelgeTipi == 0 || YKBelgeTipi == 1) && Root == 104) YazdirmaIslemleri(BTN, E);
                                        if ((YKBelgeTipi == 0 || YKBelgeTipi == 1) && Root == 101) YazdirmaIslemleri(BTN, E);
                                    }
                                    else
                                    {
                                        if (SrvLib.YazdirmaSecimi == 6)
                                        {
                                            SrvLib.YazdirmaSecimi = 5;
                                            YKModel1 = true;
                                        }
                                        YazdirmaIslemleri(BTN, E);
                                    }
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    // Puts YazdirmaSecimi back to 6 only when this handler lowered
                                    // it, then rebuilds the working sets.
                                    if (YKModel1) SrvLib.YazdirmaSecimi = 6;
                                    AcilisDataSetleriniOlustur(SrvLib.DefaultActId);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    tmrZaman.Enabled = true;
                    ThreadDevamEttir();
                }
            }
        }
        private void dgSatis_Resize(object sender, EventArgs e)
        {


        }

        private void btnVardiya_Click(object sender, EventArgs e)
        {
            if (ThreadsBusy)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_arkaplandaanamakinayaverigonderiliyor);
            }
            else
            {
                try
                {
                    tmrZaman.Enabled = false;

                    // Tag 0 means no shift is open: opening writes an employee log entry and
                    // switches the button to its close label. Tag must hold a boxed int; anything
                    // else throws and is swallowed by the empty catch.
                    if ((int)btnVardiya.Tag == 0)
                    {
                        SrvLib.AddEmployeeLog(false, out isAddEmployeeLog);
                        btnVardiya.Tag = 1;
                        btnVardiya.Text = SrvLib.msg.lbl_vardiyakapat;
                        pnlSplit.Visible = false;
                    }
                    else
                    {
                        // A shift cannot close while any INVOICE of the company has STATUS 5. The
                        // return still passes the finally block, which resumes threads and the
                        // timer.
                        using (System.Data.DataTable dr = SrvLib.CeGetDataTable("SELECT RECEIPTID FROM INVOICE WHERE COMPANYID =" + SrvLib.Companyid.ToString() + " AND STATUS =5"))
                        {
                            if (SrvLib.KayitVarmi(dr))
                            {
                                SrvLib.MsgUyar(SrvLib.msg.msg_askidakisatislarikapatmadanvardiyakapanmaz);
                                return;
                            }
                        }
                        // After the shift report dialog, the button's state is read back from
                        // AddEmployeeLogAcikmi instead of being assumed. A log that stays open
                        // keeps the close label and Tag 1.
                        frmreportv frmReportV = new frmreportv();
                        ThreadDurdur();
                        frmReportV.SrvLib = SrvLib;
                        frmReportV.ShowDialog();
                        pnlSplit.Visible = false;
                        if (!SrvLib.AddEmployeeLogAcikmi())
                        {
                            btnVardiya.Tag = 0;
                            btnVardiya.Text = SrvLib.msg.lbl_vardiyaac;
                        }
                        else
                        {
                            btnVardiya.Tag = 1;
                            btnVardiya.Text = SrvLib.msg.lbl_vardiyakapat;
                        }
                    }
                }
                catch
                {

                }
                finally
                {
                    // ThreadDevamEttir runs here on every path, including the opening path, which
                    // never paused the threads.
                    ThreadDevamEttir();
                    tmrZaman.Enabled = true;
                }
            }
        }
        private void dgSatis_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // With this handler attached, the grid does not raise its default error dialog; the
            // exception text is shown as a message instead.
            SrvLib.ShowMesaj(this, e.Exception.Message, Color.Chocolate, false, LoaderTheme.Default);
        }

        private void pnldgsatis_Resize(object sender, EventArgs e)
        {
            // The grid is repainted, then the rounded shadow and border are applied again after
            // the panel changes size.
            dgSatis.Refresh();
            dgSatis.Invalidate();
            dgSatis.Update();
            ControlPainter.SetRoundedShadowWithBorder(dgSatis, 5, 5, Color.FromArgb(120, Color.Black), Color.Black, 0.8f);
        }

        private void collapsibleSplitter1_Click(object sender, EventArgs e)
        {
            // Toggles pnlSplit, while pnlmenu is shown either way. The register-related buttons
            // are shown only when a fiscal register is fitted or Odeal is in use with
            // OdealCihazTipi 1.
            if (!pnlSplit.Visible) pnlSplit.Visible = true; else pnlSplit.Visible = false;
            if (YazarKasaModel != YazarKasaModelEnum.YazarKasaYok || (SrvLib.UseOdeal && SrvLib.OdealCihazTipi == 1))
            {
                pnlmenu.Visible = true;
                MenuGisleGoster(true);
            }
            else
            {
                pnlmenu.Visible = true;
                MenuGisleGoster(false);
            }
        }
        /// <summary>
        /// Sets the same visibility on all nine menu buttons at once, so they always appear or hide
        /// together.
        /// </summary>
        private void MenuGisleGoster(bool visible)
        {
            btnzyazdir.Visible = visible;
            btnxyazdir.Visible = visible;
            btnIslemdurdur.Visible = visible;
            btnkasaodeme.Visible = visible;
            btnkasaavans.Visible = visible;
            btnbelgekopyayaz.Visible = visible;
            btnmalirap.Visible = visible;
            btnykFisiptal.Visible = visible;
            btnOdemeSistemiIslemleri.Visible = visible;
        }

        private void pnlStokList_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                SrvLib.LockScreen(pnlStokList.Handle);
                // Dragging sets the scroll offset to the press point minus the current mouse
                // position, so the content under the cursor follows it. Example: offset 200 and a
                // press at x 50 give clickX 250; moving to x 30 scrolls to 220.
                setScrollValue(pnlStokList.HorizontalScroll, clickX - e.X);
                setScrollValue(pnlStokList.VerticalScroll, clickY - e.Y);
                SrvLib.UnLockScreen();
            }
        }
        private void setScrollValue(ScrollProperties scrollbar, int val)
        {
            // The clamp is needed because ScrollProperties.Value throws
            // ArgumentOutOfRangeException outside Minimum to Maximum, which a drag past either end
            // would reach.
            if (val < scrollbar.Minimum) val = scrollbar.Minimum;
            if (val > scrollbar.Maximum) val = scrollbar.Maximum;
            scrollbar.Value = val;
        }
        private void dgSatis_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Highlighting applies only on sales (Root 101): rows whose PACKINGID is -99 are drawn
            // bold on a dark background with white text. The grid row index is used directly as
            // the dtFisDetay row index, and any error, such as an index past the table, is
            // swallowed.
            if (Root != 101) return;
            try
            {
                if (e.RowIndex > -1)
                {
                    if (SrvLib.KayitVarmi(dtFisDetay))
                        if (SrvLib.StrToFloat(dtFisDetay.Rows[e.RowIndex]["PACKINGID"].ToString()) == -99)
                        {
                            dgSatis.Rows[e.RowIndex].DefaultCellStyle.Font = new Font("Arial", fsize, FontStyle.Bold);
                            dgSatis.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E293B");
                            dgSatis.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
                            dgSatis.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.White;
                        }
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// A line without a picture gets the column's empty image in the Resim column, as .NET's
        /// grid gives it by itself for DBNull. Mono's grid hands DBNull to the image converter,
        /// which throws and ends the program; it has no empty image, so it gets none and draws its
        /// missing-image mark.
        /// </summary>
        private void dgSatis_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == DBNull.Value && dgSatis.Columns[e.ColumnIndex] == IMAGE)
            {
                e.Value = e.CellStyle.NullValue as Image;
                e.FormattingApplied = true;
            }
        }
        private void evrakAçıklamaGirişiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmNotesInput frmNotesInputx = new frmNotesInput())
            {
                frmNotesInputx.SrvLib = SrvLib;
                frmNotesInputx.edtNotes.MaxLength = 50;
                frmNotesInputx.lblinfo.Text = "Belge Açıklaması Giriniz Max :(50)";
                frmNotesInputx.edtNotes.Text = Belge_Descrition_Name1;
                if (frmNotesInputx.ShowDialog() == DialogResult.OK)
                {
                    Belge_Descrition_Name1 = frmNotesInputx.edtNotes.Text;
                }
            }
        }

        private void frmMainSys_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The sales grid's settings are saved when the form closes.
            SrvLib.WriteGridViewSetting(dgSatis);
        }
        /// <summary>
        /// Writes MusteriSatir1 and MusteriSatir2 to the customer display. With
        /// KasaMusteriGostergesi on and an EFT_VFD register, both lines are cut to 19 characters
        /// and sent through the register, second line first. That path returns without touching the
        /// serial port.
        /// </summary>
        public void MusteriYazVfd()
        {

            // Any exception on either path, such as a port failure, is swallowed by the empty
            // catch.
            try
            {
                if (SrvLib.KasaMusteriGostergesi)
                    if (YAZARKASA != null)
                        if (YAZARKASA.YKModel == YazarKasaDll.YazarKasa.YazarKasaModel.EFT_VFD)
                        {
                            string mustsat1, mustsat2;
                            mustsat1 = MusteriSatir1;
                            mustsat2 = MusteriSatir2;
                            if (mustsat1.Length > 19) mustsat1 = mustsat1.Substring(0, 19);
                            if (mustsat2.Length > 19) mustsat2 = mustsat2.Substring(0, 19);
                            YAZARKASA.YazarKasaEkranaBilgiYaz(SrvLib.TurkceWinToWin(mustsat2), SrvLib.TurkceWinToWin(mustsat1));
                            return;
                        }
                // On the serial display path, a configured port that is still closed is only
                // opened, so nothing is written on that call. When it is open, the display is
                // cleared, and for GostergeTipi "0" both lines are sized to 20 columns with a
                // space filler and written in one WriteLine. Other display types get only the
                // clear.
                if (GostergePortu != "")
                    if (SetSerialPort(spVfd, GostergePortu))
                    {
                        if (!spVfd.IsOpen)
                        {
                            SrvLib.PortAc(spVfd);
                        }
                        else
                        {
                            MusterisilVfd();
                            if (SrvLib.GostergeTipi == "0")
                            {
                                string mustsat1, mustsat2, yazilacak;
                                mustsat1 = MusteriSatir1;
                                mustsat2 = MusteriSatir2;
                                yazilacak = SrvLib.TurkceWinToWin(SrvLib.KarakterTamamla(mustsat1, " ", 20, true) + SrvLib.KarakterTamamla(mustsat2, " ", 20, true));
                                spVfd.WriteLine(yazilacak);
                            }
                        }
                    }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Blanks the customer display: through the register with two empty lines for EFT_VFD, or
        /// by writing one control byte to an open type "0" serial display. A closed port is only
        /// opened, so that call clears nothing.
        /// </summary>
        private void MusterisilVfd()
        {
            if (SrvLib.KasaMusteriGostergesi)
                if (YAZARKASA != null)
                    if (YAZARKASA.YKModel == YazarKasaDll.YazarKasa.YazarKasaModel.EFT_VFD)
                    {
                        string mustsat1 = "";
                        string mustsat2 = "";
                        YAZARKASA.YazarKasaEkranaBilgiYaz(SrvLib.TurkceWinToWin(mustsat2), SrvLib.TurkceWinToWin(mustsat1));
                        return;
                    }
            if (SrvLib.GostergeTipi == "0")
            {
                if (GostergePortu != "")
                    if (SetSerialPort(spVfd, GostergePortu))
                    {
                        if (!spVfd.IsOpen)
                        {
                            SrvLib.PortAc(spVfd);
                        }
                        else
                        {
                            byte[] _msg2 = { 12 };
                            spVfd.Write(_msg2, 0, 1);
                        }
                    }
            }

        }

        /// <summary>
        /// Shows the grand total under the label given in Tip. On the EFT_VFD register path the
        /// lines are the label plus " TOPLAM" and the total plus " TL", each cut to 19 characters.
        /// For example, Tip NAKİT and total 82,50 give "NAKİT TOPLAM" and "82,50 TL".
        /// </summary>
        public void ToplamYazVfd(string Tip)
        {
            if (SrvLib.KasaMusteriGostergesi)
                if (YAZARKASA != null)
                    if (YAZARKASA.YKModel == YazarKasaDll.YazarKasa.YazarKasaModel.EFT_VFD)
                    {
                        string mustsat1, mustsat2;
                        mustsat1 = lblGnlToplam.Text.ToString() + " TL";
                        mustsat2 = Tip + " TOPLAM";
                        if (mustsat1.Length > 19) mustsat1 = mustsat1.Substring(0, 19);
                        if (mustsat2.Length > 19) mustsat2 = mustsat2.Substring(0, 19);
                        YAZARKASA.YazarKasaEkranaBilgiYaz(SrvLib.TurkceWinToWin(mustsat2), SrvLib.TurkceWinToWin(mustsat1));
                        return;
                    }
            // Unlike MusteriYazVfd there is no check for an empty GostergePortu here;
            // SetSerialPort alone decides. Type "0" clears, then writes the label and then the
            // total. Types "1" and "2" get the numeric total through ESC_VFD_TEKSATIR, and other
            // types write nothing.
            if (SetSerialPort(spVfd, GostergePortu))
            {
                if (!spVfd.IsOpen)
                {
                    SrvLib.PortAc(spVfd);
                }
                else
                {
                    if (SrvLib.GostergeTipi == "0")
                    {
                        MusterisilVfd();
                        string mustsat1, mustsat2, yazilacak;
                        mustsat1 = lblGnlToplam.Text.ToString() + " TL";
                        mustsat2 = Tip + " TOPLAM";
                        yazilacak = SrvLib.TurkceWinToWin(SrvLib.KarakterTamamla(mustsat2, " ", 20, true) + SrvLib.KarakterTamamla(mustsat1, " ", 20, true));
                        spVfd.WriteLine(yazilacak);
                    }
                    else if (SrvLib.GostergeTipi == "1" || SrvLib.GostergeTipi == "2")
                    {
                        SrvLib.ESC_VFD_TEKSATIR(SrvLib.StrToFloat(lblGnlToplam.Text), spVfd, 50);
                    }
                }
            }
        }
        void KartOkut()
        {
            // In canteen mode, bakiye and gunlimit are zeroed before the card dialog, which
            // receives this form. Otherwise a customer search opens only when YeniKayitCariSec is
            // set.
            if (SrvLib.KantinUygulamasi)
            {
                using (frmkartokut frmkk = new frmkartokut())
                {
                    bakiye = 0;
                    gunlimit = 0;
                    frmkk.FRMMainSys = this;
                    frmkk.SrvLib = SrvLib;
                    frmkk.ShowDialog();
                }
            }
            else
            {
                if (YeniKayitCariSec) btnCariAdiAra_Click(null, null);
            }
        }

        public void btnVazgec_Click(object sender, EventArgs e)
        {
            // The highest RECEIPTID in MasterTableName is read first, before any save below. It is
            // used as the ROOTID whose points row is deleted.
            int satisId = SrvLib.CeGetTableMaxValue(MasterTableName, "RECEIPTID");
            // When YENIBTNIPTAL is checked or a register is fitted, dropping a sale with lines
            // needs a personnel password and a confirmation, unless a waiting-file set is active.
            // The sale is then saved through FaturaKaydet(6), and declining either prompt leaves
            // it as it is.
            if (SrvLib.XmlDegerAl("SYSTEM.json", "YENIBTNIPTAL", "") == "Checked" || YazarKasaModel != YazarKasaModelEnum.YazarKasaYok)
            {
                if (dtFisDetay.Rows.Count > 0 && DosyaBekleyenPersonelSet == 0)
                {
                    if (!PersonelYetkiSifreSor()) { return; }
                    if (SrvLib.MsgSor(SrvLib.msg.msg_satisiptaledileceksoru))
                    {
                        FaturaKaydet(6);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // A waiting file named after DosyaBekleyenPersonelSet (for example 0.xml) in
            // DosyaYoluTerazi is deleted only if the user agrees.
            if (System.IO.File.Exists(System.IO.Path.Combine(DosyaYoluTerazi, DosyaBekleyenPersonelSet.ToString() + ".xml")))
            {
                if (SrvLib.MsgSor(SrvLib.msg.msg_bekleyendosyavarsilinsinmi)) System.IO.File.Delete(System.IO.Path.Combine(DosyaYoluTerazi, DosyaBekleyenPersonelSet.ToString() + ".xml"));
            }
          
            // A receipt that is not sold earns no points: the row Ara Toplam wrote for it goes.
            FieldList.Clear();
            SrvLib.CeAddParams(FieldList, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(FieldList, "CPERIODID", SrvLib.Cperiodid);
            SrvLib.CeAddParams(FieldList, "ROOTID", satisId);
            SrvLib.CeRunCommand("DELETE FROM PUANPROMOSYONTRANS WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND ROOT = 101 AND ROOTID = @ROOTID", FieldList);
            // The form returns to a fresh sale: editing is turned off, Root goes back to 101, the
            // LASTBELGE file is removed and the working sets are rebuilt for the default account.
            // KartOkut then runs the card or customer prompt.
            isEditing = false;
            Root = 101;
            if (System.IO.File.Exists(SrvLib.ProgramPath + "LASTBELGE")) System.IO.File.Delete(SrvLib.ProgramPath + "LASTBELGE");
            AcilisDataSetleriniOlustur(SrvLib.DefaultActId);
            KartOkut();
        }
    }

}
