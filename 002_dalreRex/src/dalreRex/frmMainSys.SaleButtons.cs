/*
 * Runs the sale screen's button actions. It sums the collection rows in dtTahsilat, suspends or
 * records the current sale, and writes a credit-card receipt through AlacakKartiIslemleri. It also
 * pulls changed ACT accounts from the server, sends local records, opens the return and report
 * dialogs, and adds a product from a clicked tile. The handlers share the form's state: dtFisDetay
 * and dtIadeFisDetay hold the sale and return lines, drBaslik holds the header total, and ActId is
 * the current account. Most handlers turn off tmrZaman or pause the background threads while a
 * dialog is open and restore them in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Drawing;
using System.IO;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Setting DefaultView.Sort changes the source table's view as well, so dt stays sorted
        /// after the call; ToTable then copies the view's rows in that order. For example,
        /// resort(dt, "NAME", "DESC") applies the sort string "NAME DESC".
        /// </summary>
        public static DataTable resort(DataTable dt, string colName, string direction)
        {
            DataTable dt2 = null;
            dt.DefaultView.Sort = colName + " " + direction;
            dt2 = dt.DefaultView.ToTable();
            return dt2;
        }

        #region GenelFonksiyonlar

        /// <summary>
        /// Adds up TOTAL for the rows whose BANKID is above zero. Each amount is rounded to two
        /// decimals before it is added: 12.3449 and 7.5 give 12.34 + 7.5 = 19.84. If a row throws,
        /// the error is shown and the sum collected so far is returned.
        /// </summary>
        public double GetKartTahsilatToplam()
        {
            double result = 0;
            try
            {
                for (int i = 0; i < dtTahsilat.Rows.Count; i++)
                    if (SrvLib.FieldToInt(dtTahsilat.Rows[i]["BANKID"]) > 0)
                        result += Math.Round(SrvLib.StrToFloat(dtTahsilat.Rows[i]["TOTAL"].ToString()), 2);
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Unlike the card and cash totals, this one has no filter and no rounding. Every
        /// dtTahsilat row counts, including rows with neither BANKID nor CASHID.
        /// </summary>
        public double GetTahsilatToplam()
        {
            double result = 0;
            try
            {
                for (int i = 0; i < dtTahsilat.Rows.Count; i++)
                    result += SrvLib.StrToFloat(dtTahsilat.Rows[i]["TOTAL"].ToString());
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Counts the rows with CASHID above zero and does not round them, unlike the card total. A
        /// row with both ids set is counted here and in GetKartTahsilatToplam.
        /// </summary>
        public double GetNakitTahsilatToplam()
        {
            double result = 0;
            try
            {
                for (int i = 0; i < dtTahsilat.Rows.Count; i++)
                    if (SrvLib.FieldToInt(dtTahsilat.Rows[i]["CASHID"]) > 0)
                        result += SrvLib.StrToFloat(dtTahsilat.Rows[i]["TOTAL"].ToString());
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Runs the barcode box's Enter handling by calling its KeyDown handler directly with a
        /// made-up Enter key event. Errors are only logged, not shown.
        /// </summary>
        private void btnEkle_Click(object sender, EventArgs e)
        {
            try
            {
                edtBarkod_KeyDown(sender, new KeyEventArgs(Keys.Enter));
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("btnEkle_Click:" + ex.Message, ex);
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
        }

        private void btnAskiyaAl_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block turns the timer back on, including after the early return for
                // an empty sale.
                tmrZaman.Enabled = false;
                if (dtFisDetay.Rows.Count == 0)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_askiyaalacaksatisbulunamadi);
                    return;
                }
                frmBekleyenMasaSec frmAskiyaAl = new frmBekleyenMasaSec();
                SrvLib.ScaleControl(frmAskiyaAl);
                frmAskiyaAl.SrvLib = SrvLib;
                frmAskiyaAl.MasaSirala();
                // A real customer is selected, so their name is offered as the default description
                // for the suspended sale.
                if (ActId != SrvLib.DefaultActId)
                    frmAskiyaAl.txtAciklama.Text = edtCariAdi.Text;
                if (frmAskiyaAl.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Both fields are set before FaturaKaydet runs, so they hold this dialog's
                    // choices during the save.
                    EvrakGrupKodu = frmAskiyaAl.SecilenMasa;
                    SecilenMasaAciklama = frmAskiyaAl.YazilanAciklamaMasa;
                    FaturaKaydet(5, false, false, false, true);
                    KartOkut();
                }
            }
            catch (Exception e_)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_evrakkayittahata + e_.Message);
                SrvLib.WriteLog("btnAskiyaAl_Click", e_);
            }
            finally
            {
                tmrZaman.Enabled = true;
            }
        }

        /// <summary>
        /// Writes one PUBLICRECEIPT header and one PUBLICRECEIPTITEM row for the account tmpActID.
        /// If both amounts are zero, nothing is written. A debit above zero picks the " Kullanimi"
        /// description suffix; otherwise " Oluştu" is used.
        /// </summary>
        private void AlacakKartiIslemleri(int tmpActID, string AlacakKartNo, double AlacakKartiDebit, double AlacakKartiCredit, string AciklAma = "Değişim Kartı", string FisNo = "")
        {
            if (AlacakKartiDebit == 0 && AlacakKartiCredit == 0)
                return;
            // A new receipt takes the next id, but an existing receipt with the same card number,
            // the same amounts and the same sale (RECEIPTNO: the id of the sale that spends the
            // card, empty when a card is made) is reused. This lets a repeated call overwrite the
            // same record instead of booking the same movement twice.
            int _ReceiptId = SrvLib.CeGetTableMaxValue("PUBLICRECEIPT", "RECEIPTID");
            bool ReceiptVarmi = false;
            ArrayList FisNoParam = new ArrayList();
            SrvLib.CeAddParams(FisNoParam, "RECEIPTNO", FisNo);
            // A null card number is looked up as an empty string, with single quotes doubled.
            // IFNULL makes a stored NULL RECEIPTNO match an empty FisNo.
            using (DataTable dt = SrvLib.CeGetDataTableForParams("SELECT RECEIPTID FROM PUBLICRECEIPT  WHERE " + SrvLib.CompPeriodWhere() + " AND DOCUMENTNO = '" + (AlacakKartNo ?? "").Replace("'", "''") + "' AND DEBIT = " + AlacakKartiDebit.ToString() + " AND CREDIT = " + AlacakKartiCredit.ToString() + " AND IFNULL(RECEIPTNO, '') = @RECEIPTNO", FisNoParam))
                if (SrvLib.KayitVarmi(dt))
                {
                    _ReceiptId = SrvLib.FieldToInt(dt.Rows[0]["RECEIPTID"]);
                    ReceiptVarmi = true;
                }
            // The same parameter list serves the insert and the update, so the header columns are
            // identical in both cases.
            ArrayList LocalParams = new ArrayList();
            SrvLib.CeAddParams(LocalParams, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(LocalParams, "CPERIODID", SrvLib.Cperiodid);
            SrvLib.CeAddParams(LocalParams, "RECEIPTID", _ReceiptId);
            SrvLib.CeAddParams(LocalParams, "DOCUMENTNO", AlacakKartNo);
            SrvLib.CeAddParams(LocalParams, "RECEIPTNO", FisNo);
            SrvLib.CeAddParams(LocalParams, "TRANSDATE", SrvLib.GetDate());
            SrvLib.CeAddParams(LocalParams, "EMPLOYEEID", SrvLib.EmployeeId);
            SrvLib.CeAddParams(LocalParams, "CURRCODE", SrvLib.SystemDoviz);
            SrvLib.CeAddParams(LocalParams, "CURRDATE", SrvLib.GetDate());
            SrvLib.CeAddParams(LocalParams, "CURREXC", 1);
            SrvLib.CeAddParams(LocalParams, "STATUS", 2);
            SrvLib.CeAddParams(LocalParams, "DESCRIPTION", AlacakKartiDebit > 0 ? AciklAma + " Kullanimi" : AciklAma + " Oluştu");
            SrvLib.CeAddParams(LocalParams, "DEBIT", AlacakKartiDebit);
            SrvLib.CeAddParams(LocalParams, "CREDIT", AlacakKartiCredit);
            if (ReceiptVarmi)
            {
                // On an update, a second DESCRIPTION entry with the "Update > " prefix is added to
                // the list after the first one, to mark the rewritten record.
                SrvLib.CeAddParams(LocalParams, "DESCRIPTION", "Update > " + (AlacakKartiDebit > 0 ? AciklAma + " Kullanimi" : AciklAma + " Oluştu"));
                SrvLib.CeUpdateTable("PUBLICRECEIPT", LocalParams, SrvLib.CompPeriodWhere() + " AND RECEIPTID = " + _ReceiptId.ToString());
            }
            else
                SrvLib.CeInsertTable("PUBLICRECEIPT", LocalParams);
            // The list is cleared and refilled for the item row. It carries the same _ReceiptId,
            // which links the item to its header.
            LocalParams.Clear();
            SrvLib.CeAddParams(LocalParams, "COMPANYID", SrvLib.Companyid);
            SrvLib.CeAddParams(LocalParams, "CPERIODID", SrvLib.Cperiodid);
            SrvLib.CeAddParams(LocalParams, "RECEIPTID", _ReceiptId);
            // This method writes only item 1 per receipt, which is why the update below targets
            // ITEMNO = 1.
            SrvLib.CeAddParams(LocalParams, "ITEMNO", 1);
            SrvLib.CeAddParams(LocalParams, "TRANSDATE", SrvLib.GetDate());
            SrvLib.CeAddParams(LocalParams, "TRANSCODE", "ACT");
            SrvLib.CeAddParams(LocalParams, "CARDID", tmpActID);
            SrvLib.CeAddParams(LocalParams, "TRANSTYPE", 3562);
            SrvLib.CeAddParams(LocalParams, "CURRCODE", SrvLib.SystemDoviz);
            SrvLib.CeAddParams(LocalParams, "CURRDATE", SrvLib.GetDate());
            SrvLib.CeAddParams(LocalParams, "DUEDATE", SrvLib.GetDate());
            SrvLib.CeAddParams(LocalParams, "DUEDAY", 0);
            SrvLib.CeAddParams(LocalParams, "CURREXC", 1);
            // With CURREXC 1 and the system currency, the currency amounts equal the local ones.
            SrvLib.CeAddParams(LocalParams, "DEBIT", AlacakKartiDebit);
            SrvLib.CeAddParams(LocalParams, "CREDIT", AlacakKartiCredit);
            SrvLib.CeAddParams(LocalParams, "CURRDEBIT", AlacakKartiDebit);
            SrvLib.CeAddParams(LocalParams, "CURRCREDIT", AlacakKartiCredit);
            SrvLib.CeAddParams(LocalParams, "DESCRIPTION", AciklAma);
            if (ReceiptVarmi)
            {
                SrvLib.CeAddParams(LocalParams, "DESCRIPTION", "Update > " + AciklAma);
                SrvLib.CeUpdateTable("PUBLICRECEIPTITEM", LocalParams, SrvLib.CompPeriodWhere() + " AND RECEIPTID = " + _ReceiptId.ToString() + " AND ITEMNO = 1");
            }
            else
                SrvLib.CeInsertTable("PUBLICRECEIPTITEM", LocalParams);
        }

        /// <summary>
        /// Takes one of two paths, chosen by btnVeresiye.Tag. "AlacakKarti" books returns against a
        /// new or existing credit card. Any other tag runs the on-account sale after discount,
        /// risk, balance and daily-limit checks. A sale or return line must exist, and the default
        /// account is refused.
        /// </summary>
        private void btnVeresiye_Click(object sender, EventArgs e)
        {
            try
            {
                tmrZaman.Enabled = false;

                if (dtFisDetay.Rows.Count == 0 && dtIadeFisDetay.Rows.Count == 0)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_urunsatisiyapiniz);
                    return;
                }

                if (ActId == SrvLib.DefaultActId)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_bucariborclandirilamaz);
                    return;
                }

                if (btnVeresiye.Tag.ToString() == "AlacakKarti")
                {
                    frmSorVeresiyeAlacak FRM = new frmSorVeresiyeAlacak();
                    FRM.SrvLib = SrvLib;
                    try
                    {
                        if (FRM.ShowDialog() == DialogResult.Cancel)
                            return;
                        if (FRM.IslemTip == 0)
                        {
                            // The invoice save, the return save and the card receipt share one
                            // transaction. The catch block below rolls it back.
                            SrvLib.CeBeginTransaction();

                            FaturaKaydet(9, false, true);
                            // The credit left after returns pay for the sale. For example, returns
                            // of 150 against a sale total of 100 give mm = 50, written as CREDIT
                            // on the card.
                            double mm = GetIadeToplam() - SrvLib.FieldToFloat(drBaslik["TOTAL"]);
                            // The account is captured before the return save, so the card receipt
                            // and the print lookup use the account as it was at this point.
                            int tmpActId = ActId;
                            IadeIslemleriniKaydet(true);
                            // GetRandomFileName yields an 8.3 name. Without the dot and
                            // upper-cased, it gives an 11-character proposal that the user can
                            // edit in the input box.
                            string ss = Path.GetRandomFileName().ToUpper().Replace(".", "");
                            ss = SrvLib.InputBox("Alacak Kart No Girişi", "Kart No : ", ss);
                            AlacakKartiIslemleri(tmpActId, ss, 0, mm, "Değişim Kartı");

                            SrvLib.CeCommitTransaction();
                            if (SrvLib.MsgSor("Alacak Kartı Yazdırılsınmı ..."))
                            {
                                DataTable dtTmpact = SrvLib.CeGetDataTable("SELECT * FROM ACT WHERE ACTID=" + tmpActId.ToString());
                                // The card number and balance are built as a one-row literal
                                // SELECT so the report gets them as a table. The balance is
                                // formatted with two decimals.
                                DataTable dt = SrvLib.CeGetDataTable("SELECT '" + (ss ?? "").Replace("'", "''") + "' AS ALCAKKARTNO,'" + string.Format("{0:0.00}", mm) + "' AS ALACAKBAKIYE");
                                SrvLib.FastYazdir(dt, null, dtTmpact, "AlacakKarti.frx", false, false, SrvLib.XmlDegerAl("printerSettings.json", "edtAlacakKartiYazicisi"), false, false, false, 1);
                            }
                        }
                        else if (FRM.IslemTip == 1)
                        {
                            // IslemTip 1 only saves the returns, with no invoice and no card
                            // receipt.
                            IadeIslemleriniKaydet(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_evrakkayittahata + ex.Message);
                        SrvLib.WriteLog("btnVeresiye_Click", ex);
                        SrvLib.RollBackTransaction();
                    }
                }
                else
                {
                    if (Root == 101 || ActId != SrvLib.DefaultActId)
                    {
                        // Reads the account's risk limit, current balance and its type, and
                        // whether it allows discounts.
                        using (DataTable dt = SrvLib.CeGetDataTable("SELECT DEBITRISK,REMTOTAL,REMTYPENAME ,CASHDISCOUNT FROM ACT WHERE ACTID=" + ActId.ToString()))
                        {
                            // For an account flagged CASHDISCOUNT, when the discount total label
                            // shows a discount, all six discount columns of every line are zeroed.
                            // The totals are then recomputed and the new total is reported.
                            if (dt != null)
                                if (SrvLib.FieldToBoolean(dt.Rows[0]["CASHDISCOUNT"]) && SrvLib.FieldToFloat(lblindtoplam.Text) > 0)
                                {
                                    for (int ij = 0; ij < dtFisDetay.Rows.Count; ij++)
                                    {
                                        dtFisDetay.Rows[ij]["DISCOUNT1"] = 0;
                                        dtFisDetay.Rows[ij]["DISCOUNT2"] = 0;
                                        dtFisDetay.Rows[ij]["DISCOUNT3"] = 0;
                                        dtFisDetay.Rows[ij]["DISCOUNT4"] = 0;
                                        dtFisDetay.Rows[ij]["DISCOUNT5"] = 0;
                                        dtFisDetay.Rows[ij]["DISCOUNT6"] = 0;
                                    }
                                    ToplamlariHesapla();
                                    SrvLib.MsgUyar("Veresiye Satışta İndirim Yapılamaz İndirimler Sıfırlandı .\r\nYeni Toplam : " + lblGnlToplam.Text + " " + SrvLib.SystemDoviz + " Olarak Değişti.");
                                }
                            // A DEBITRISK above zero turns on the limit check. REMTYPENAME "A"
                            // flips the balance's sign before the sale total is added. Example:
                            // risk 1000, balance 700 (not "A"), sale 400 gives 1100 > 1000, so the
                            // sale is refused. With type "A" the sum is -700 + 400 = -300, which
                            // passes.
                            if (SrvLib.KayitVarmi(dt))
                                if (SrvLib.FieldToFloat(dt.Rows[0]["DEBITRISK"]) > 0)
                                {
                                    if (dt.Rows[0]["REMTYPENAME"].ToString() == "A")
                                        dt.Rows[0]["REMTOTAL"] = SrvLib.FieldToFloat(dt.Rows[0]["REMTOTAL"]) * -1;
                                    if (SrvLib.FieldToFloat(dt.Rows[0]["DEBITRISK"]) < (SrvLib.FieldToFloat(dt.Rows[0]["REMTOTAL"]) + SrvLib.FieldToFloat(drBaslik["TOTAL"])))
                                    {
                                        SrvLib.MsgUyar(SrvLib.msg.msg_borcriskiasildi);
                                        return;
                                    }
                                }
                        }
                    }
                    // This is called before the canteen checks and the confirmation, so it runs
                    // even when those later stop the sale.
                    ToplamYazVfd("VERESİYE");
                    if (SrvLib.KantinUygulamasi)
                    {
                        // A customer without an open account needs their balance plus the returns
                        // to cover the total. Example: balance 20 and returns 5 give 25, which is
                        // below a total of 30, so the sale is refused.
                        if (!AcikHesapMusterisimi)
                            if ((bakiye + GetIadeToplam()) < SrvLib.FieldToFloat(drBaslik["TOTAL"]))
                            {
                                SrvLib.MsgUyar(SrvLib.msg.msg_yetersizbakiyemevcutbakiyeniz + string.Format("{0:0.00}", bakiye) + SrvLib.msg.msg_krediyukleyin);
                                return;
                            }
                        // A daily limit of zero disables this check. Reaching the limit exactly is
                        // refused: limit 100, spent 60 and total 40 give 100 <= 100.
                        if (gunlimit > 0)
                        {
                            if (gunlimit <= gunharcama + SrvLib.FieldToFloat(drBaslik["TOTAL"]))
                            {
                                SrvLib.MsgUyar(SrvLib.msg.msg_gunlukharcamalimiti + string.Format("{0:0.00}", gunlimit) + SrvLib.msg.msg_harcanantutar + string.Format("{0:0.00}", gunharcama) + SrvLib.msg.msg_harcanabilecektutar + string.Format("{0:0.00}", gunlimit - gunharcama));
                                return;
                            }
                        }
                    }
                    if (SrvLib.MsgSor("'" + edtCariAdi.Text + SrvLib.msg.msg_borclandiriliyor))
                    {
                        // The promotion is evaluated before the save, and a false result cancels
                        // the whole sale.
                        if (!PuanPromosyonDegerlendir(7))
                            return;
                        FaturaKaydet(7);
                        IadeIslemleriniKaydet();
                        // After an on-account sale, the payment buttons are turned back on for the
                        // next receipt.
                        btnKKarti.Enabled = true;
                        btnNakit.Enabled = true;
                        btnPesin.Enabled = true;
                        MusteriYazVfd();
                        KartOkut();
                    }
                }
            }
            catch (Exception e_)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_evrakkayittahata + e_.Message);
                SrvLib.WriteLog("btnVeresiye_Click", e_);
            }
            finally
            {
                tmrZaman.Enabled = true;
            }
        }

        /// <summary>
        /// Pulls accounts changed since the stored watermark. The InGetKart flag blocks a second
        /// call while one is running, and the finally block clears it.
        /// </summary>
        public void GetCariKartFromServer()
        {
            if (InGetKart)
                return;
            try
            {
                InGetKart = true;
                // The watermark only moves forward. It takes the last local refresh date of ACT
                // when that date is newer.
                if (SonCariGuncellemeAlmaTarihi < SrvLib.CeGetLastRefreshDate("ACT"))
                    SonCariGuncellemeAlmaTarihi = SrvLib.CeGetLastRefreshDate("ACT");
                string[] PrimaryKeyColumn = new string[] { "COMPANYID", "ACTID" };
                ArrayList LocalParams = new ArrayList();
                SrvLib.AddParams_(LocalParams, "EDITDATE", SonCariGuncellemeAlmaTarihi);
                string[] _written = SrvLib.GetTblAct();
                // The time is captured before the fetch and becomes the new watermark afterwards.
                // Because the filter uses >=, changes made during the fetch are fetched again next
                // time. If the fetch throws, the watermark is not advanced.
                DateTime ilk = SrvLib.GetDateTime();
                SrvLibAl.DegisenAl = true;
                // ISNULL turns a missing EDITDATE into a date far in the past, so rows without an
                // edit date pass only while the watermark is at or before it. Only ACTTYPE 500 and
                // 502 with STATUS 2 are fetched.
                SrvLibAl.GetServerRecord("ACT", PrimaryKeyColumn, _written, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE AND ACTTYPE IN(500,502) AND STATUS=2", LocalParams);
                SonCariGuncellemeAlmaTarihi = ilk;
                SrvLib.CariDosyaSil();
            }
            catch { }
            finally
            {
                SrvLibAl.DegisenAl = false;
                InGetKart = false;
            }
        }

        /// <summary>
        /// Sends local records to the server while a message is shown on the form. There is no
        /// catch here, so connection or send errors reach the caller after the finally block has
        /// run.
        /// </summary>
        public void AnaMakinayaVeriGonder()
        {
            SrvLib.ShowMesaj(this, SrvLib.msg.msg_anamakinayaverigonderiliyor, Color.Red, false, POS.Controls.POSLoader.LoaderTheme.Default);
            try
            {
                // Waits for a running background send to finish. DoEvents keeps the UI working
                // meanwhile, but it also lets other events run during the wait.
                while (ThreadsBusy)
                    Application.DoEvents();
                SrvLib.Connectdb();
                if (SrvLib.Online)
                {
                    try
                    {
                        // ThreadsBusy makes other senders wait here, and makes btnRaporlar_Click
                        // refuse to open, until the send ends.
                        ThreadsBusy = true;
                        SrvLib.EntegrasyonSendRecordToServer(true, false, true, false);
                    }
                    finally
                    {
                        ThreadsBusy = false;
                    }
                }
            }
            finally
            {
                // Online is reset and the message hidden even when Connectdb or the send throws.
                SrvLib.Online = false;
                SrvLib.HideMesaj(this, true);
            }
        }

        private void btnIade_Click(object sender, EventArgs e)
        {
            // Whatever Iademi is, a sale with lines blocks the return screen until that sale is
            // finished.
            if (Iademi && dtFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar("Önce Satışı Bitiriniz.");
            }
            else if (!Iademi && dtFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar("Önce Satışı Bitiriniz.");
            }
            else
            {
                try
                {
                    tmrZaman.Enabled = false;
                    ThreadDurdur();
                    using (frmIadeFisi frmIadeFis = new frmIadeFisi())
                    {
                        // Without this permission the dialog is created and disposed without being
                        // shown.
                        if (SrvLib.GetYetkisiVar(100019))
                        {
                            SrvLib.ScaleControl(frmIadeFis);
                            frmIadeFis.SrvLib = SrvLib;
                            frmIadeFis.FRMMainSys = this;
                            // WHERE 0 = 1 returns no rows, only the item table's columns. The
                            // dialog starts from that empty schema, gets the extra _temp_STOCKNO
                            // column, and is then loaded with the current return lines.
                            frmIadeFis.dtIadeFisDetay = SrvLib.CeGetDataTable("SELECT * FROM " + MasterTableName + "ITEM WHERE 0 = 1");
                            frmIadeFis.dtIadeFisDetay.Columns.Add("_temp_STOCKNO", typeof(string));
                            SrvLib.LoadTemp(dtIadeFisDetay, frmIadeFis.dtIadeFisDetay);
                            frmIadeFis.CalcToplam();
                            frmIadeFis.edtBarkod.Focus();
                            if (frmIadeFis.ShowDialog() == DialogResult.OK)
                            {
                                Iademi = frmIadeFis.IadeMi;
                                // The main return table is cleared before the dialog's rows are
                                // loaded into it, so it holds only what the dialog returns.
                                dtIadeFisDetay.Rows.Clear();
                                IadeNedeni = frmIadeFis.edtİadeNedeni.Text;
                                if (IadeNedeni.Length > 500)
                                    IadeNedeni = IadeNedeni.Substring(0, 499);
                                SrvLib.LoadTemp(frmIadeFis.dtIadeFisDetay, dtIadeFisDetay);
                                SetFaturaBilgiBasliklari();
                                edtBarkod.Text = "";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SrvLib.MsgUyar(ex.Message);
                    SrvLib.WriteLog("btnIade_Click", ex);
                }
                finally
                {
                    ThreadDevamEttir();
                    tmrZaman.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Opens the reports only with this permission and while no background send is running.
        /// Thread pause and resume errors are ignored. The database connection is closed before the
        /// dialog opens.
        /// </summary>
        private void btnRaporlar_Click(object sender, EventArgs e)
        {
            if (SrvLib.GetYetkisiVar(100020))
            {
                if (ThreadsBusy)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_arkaplandaanamakinayaverigonderiliyor);
                    return;
                }

                using (FRMIslemRapor = new frmRaporlar())
                {
                    try
                    {
                        ThreadDurdur();
                    }
                    catch { }
                    SrvLib.ScaleControl(FRMIslemRapor);
                    FRMIslemRapor.SrvLib = SrvLib;
                    FRMIslemRapor.FRMMainSys = this;
                    SrvLib.CeClosedb();
                    FRMIslemRapor.ShowDialog();
                    try
                    {
                        ThreadDevamEttir();
                    }
                    catch { }
                    // FRMMainSys is this form, so the flag read here is this form's own. When it
                    // is set, the group list is rebuilt.
                    if (FRMIslemRapor.FRMMainSys.YeniVeriAlindi)
                        CreateGrupList();
                }
            }
        }

        /// <summary>
        /// Adds the product behind a clicked tile. OnClickPnlOrnek and the screen lock cover the
        /// whole click and are released in finally, including on the early returns inside the try.
        /// </summary>
        private void pbOrnekStok_Click(object sender, EventArgs e)
        {
            if (OnClickPnlOrnek)
                return;

            string neg = "";
            // In shift mode, a btnVardiya tag of zero blocks sales until a shift is opened.
            if (SrvLib.VardiyaliCalis)
                if ((int)btnVardiya.Tag == 0)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_vardiyaacilisiyapiniz);
                    edtBarkod.Text = "";
                    return;
                }
            string barkodtmp = "";
            // A barcode box holding only "-" marks this click as a removal. The sign is kept in
            // neg and put back after the stock info is loaded.
            if (edtBarkod.Text == "-")
                neg = "-";
            if (dragac) return;
            try
            {
                Control pb = (Control)sender;
                OnClickPnlOrnek = true;
                SrvLib.LockScreen(this.Handle);
                if (pb.Tag == null) return;
                // The tag holds the stock id, and "KG" in it marks a weighed product. For example,
                // "kg12" gives IsKgStock true and id 12.
                bool IsKgStock = pb.Tag.ToString().ToUpper().IndexOf("KG") > -1;
                SecilenStockId = SrvLib.StrToInt(pb.Tag.ToString().ToUpper().Replace("KG", ""));
                // When the stock has alternates, the user picks one. Cancel stops the click, and
                // OK with a positive id replaces the selected stock.
                using (DataTable dtstockalter = SrvLib.CeGetDataTable("SELECT * FROM STOCKALTER WHERE COMPANYID=" + SrvLib.Companyid.ToString() + " AND STOCKID =" + SecilenStockId.ToString()))
                    if (SrvLib.KayitVarmi(dtstockalter))
                    {
                        frmurundegis frmurun = new frmurundegis();
                        frmurun.SrvLib = SrvLib;
                        frmurun.StockPriceTypeId = StockPriceTypeId;
                        frmurun.stockidalter = SecilenStockId;
                        if (frmurun.ShowDialog() == DialogResult.OK)
                        {
                            if (frmurun.stockid > 0)
                            {
                                SecilenStockId = frmurun.stockid;
                            }
                        }
                        else
                        {
                            edtBarkod.Text = "";
                            return;
                        }
                    }
                // Supports a quantity prefix such as "3*ABC" or "3XABC": the quantity box gets "3"
                // and the barcode box gets "ABC". A quantity of "0" becomes "1".
                if (edtBarkod.Text.ToUpper().IndexOf('X') > -1 || edtBarkod.Text.IndexOf('*') > -1)
                {
                    edtBarkod.Text = edtBarkod.Text.ToString().Replace("*", "X");
                    string[] _bkS = edtBarkod.Text.ToUpper().Split('X');
                    if (_bkS.Length > 1)
                    {
                        if (_bkS[0] == "0") _bkS[0] = "1";
                        edtMiktar.Text = _bkS[0];
                        edtBarkod.Text = _bkS[1];
                    }
                }
                // The barcode-driven price and quantity selections are cleared so SetStockInfo
                // starts without values left from an earlier scan.
                SrvLib.QTYSELECT = 0;
                SrvLib.BarkodFiyaTipi = 0;
                SrvLib.QTYSELECTQTY = 0;
                SrvLib.BarkodFiyat = 0;
                SetStockInfo(SecilenStockId);

                // Weighed products on a scale setup take their quantity from the weight. Depending
                // on TeraziEkraniAcilsin, the weight comes from the scale dialog, where cancel
                // stops the click, or directly from lblAgirlik. The scale form is created once and
                // reused.
                if (SrvLib.TeraziliSatis & (IsKgStock))
                {
                    if (FRMTeraziOlcum == null)
                        FRMTeraziOlcum = new frmTeraziOlcum();

                    FRMTeraziOlcum.edtUrunAdi.Text = edtStokAdi.Text;
                    FRMTeraziOlcum.edtFiyat.Text = string.Format("{0:0.00}", ((decimal)GetFiyat(SecilenStockId, ref barkodtmp) / 100m * 100m)).ToString();
                    FRMTeraziOlcum.edtAgirlik.Text = "0.00";
                    FRMTeraziOlcum.ToplamSatis = SrvLib.StrToFloat(lblGnlToplam.Text);
                    FRMTeraziOlcum.tmrverial.Enabled = true;
                    FRMTeraziOlcum.SrvLib = SrvLib;
                    FRMTeraziOlcum.StartPosition = FormStartPosition.CenterScreen;
                    if (SrvLib.TeraziEkraniAcilsin)
                    {
                        if (FRMTeraziOlcum.ShowDialog() == DialogResult.OK)
                        {
                            edtMiktar.Text = (SrvLib.StrToFloatWithDesSep(FRMTeraziOlcum.edtAgirlik.Text)).ToString();
                        }
                        else
                        {
                            edtBarkod.Text = "";
                            return;
                        }
                    }
                    else
                        edtMiktar.Text = SrvLib.StrToFloatWithDesSep(lblAgirlik.Text).ToString();
                }

                if (neg == "-")
                    edtBarkod.Text = neg + edtBarkod.Text;

                // A barcode starting with "-" removes one unit from the first line with that
                // barcode, and the product is not added. Example: quantity 3 at price 2.50 becomes
                // 2 with TOTAL 5.00, and FQUANTITY grows by 1. A line with quantity 1 or less is
                // zeroed and removed unless SatirSilinmesin is set. With no matching line, the
                // stripped barcode goes on to be added normally.
                if (edtBarkod.Text.Length > 2)
                    if (edtBarkod.Text.Substring(0, 1) == "-")
                    {
                        edtBarkod.Text = edtBarkod.Text.Replace("-", "");
                        for (int us = 0; us < dtFisDetay.Rows.Count; us++)
                        {
                            if (dtFisDetay.Rows[us]["BARCODE"].ToString() == edtBarkod.Text)
                            {
                                if (SrvLib.FieldToFloat(dtFisDetay.Rows[us]["QUANTITY"]) > 1)
                                {
                                    double _mik = SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]);
                                    dtFisDetay.Rows[us]["QUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[us]["QUANTITY"]) - 1;
                                    dtFisDetay.Rows[us]["FQUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[us]["FQUANTITY"]) + 1;
                                    dtFisDetay.Rows[us]["TOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[us]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[us]["PRICE"]));
                                    dtFisDetay.Rows[us]["CURRTOTAL"] = SrvLib.FieldToFloat(dtFisDetay.Rows[us]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[us]["CURRPRICE"]);
                                }
                                else
                                {
                                    dtFisDetay.Rows[us]["FQUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[us]["FQUANTITY"]) + 1;
                                    dtFisDetay.Rows[us]["QUANTITY"] = 0;
                                    dtFisDetay.Rows[us]["QUANTITY2"] = 0;
                                    dtFisDetay.Rows[us]["QUANTITY3"] = 0;
                                    dtFisDetay.Rows[us]["TOTAL"] = 0;
                                    dtFisDetay.Rows[us]["CURRTOTAL"] = 0;
                                    if (!SrvLib.SatirSilinmesin)
                                        dtFisDetay.Rows.RemoveAt(us);
                                }
                                SrvLib.tblAcceptChanges(dtFisDetay);
                                SatirSonuIslemleri();
                                return;
                            }
                        }
                    }

                MenuLuUrun = ""; ;
                // A MENU tile asks for a companion product. Cancel stops the click. The choice is
                // stored in dtMenuEkle under the next line number: with 4 lines on the receipt it
                // records ITEMNO 5.
                if (pb.AccessibleDescription == "MENU")
                {
                    frmmenudegis frmMenu = new frmmenudegis();
                    frmMenu.SrvLib = SrvLib;
                    if (frmMenu.ShowDialog() == DialogResult.OK)
                    {
                        if (frmMenu.stockid > 0)
                        {
                            MenuLuUrun = frmMenu.stockname;
                            DataRow drm = dtMenuEkle.NewRow();
                            drm["ITEMNO"] = dtFisDetay.Rows.Count + 1;
                            drm["STOCKID"] = SecilenStockId;
                            drm["STOCKOTHERID"] = frmMenu.stockid;
                            dtMenuEkle.Rows.Add(drm);
                        }
                    }
                    else
                    {
                        edtBarkod.Text = "";
                        return;
                    }
                }

                OrjBarkod = "";
                // If the stock has grades, one toggle button is built for each grade name. Each
                // button is half of the panel height minus 100 wide (a 500 panel gives 200) and 60
                // high.
                using (DataTable dt = SrvLib.CeGetDataTable(string.Format("SELECT B.GRADENAME FROM STOCKGRADE AS A INNER JOIN STOCKGRADEDEF AS B ON A.COMPANYID = B.COMPANYID AND A.GRADEID = B.GRADEID "
                                                                                                                                                                                                                                                                + " WHERE A.COMPANYID = {0} AND A.STOCKID = {1}", SrvLib.Companyid, SecilenStockId)))
                    if (SrvLib.KayitVarmi(dt))
                    {
                        frmSelectGrades fr = new frmSelectGrades();
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            System.Windows.Forms.CheckBox chk = new CheckBox();
                            chk.Appearance = System.Windows.Forms.Appearance.Button;
                            chk.Text = dr["GRADENAME"].ToString();
                            chk.AutoSize = false;
                            chk.Size = new Size(((fr.pnlGrades.Height - 100) / 2), 60);
                            chk.Checked = false;
                            chk.Font = new Font("Tahoma", 16F);
                            chk.CheckStateChanged += new System.EventHandler(fr.Chk_CheckStateChanged);
                            fr.pnlGrades.Controls.Add(chk);
                        }
                        // Cancelling the grade dialog does not stop the click. The line is still
                        // added, and StockGradeNotes is not set here.
                        if (fr.ShowDialog() == DialogResult.OK)
                        {
                            StockGradeNotes = string.Join("\r\n", fr.lsnotes.Items.OfType<object>());
                        }
                    }

                SatirEkle();
                // The menu name belongs to this line only; the next product is a plain line.
                MenuLuUrun = "";
                SatirSonuIslemleri();
            }
            catch (Exception ex)
            {
                // Errors are passed both to the exception log and to the text log, and are not
                // shown here.
                SrvLib.ExceptionLog(ex, false, "Örnek Stok Clik te Hata Oldu");
                SrvLib.WriteLog("pbOrnekStok_Click" + ex.Message, ex);
            }
            finally
            {
                OnClickPnlOrnek = false;
                SrvLib.UnLockScreen();
            }
        }
        #endregion
    }
}
