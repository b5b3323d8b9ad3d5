/*
 * Runs the cash side of the point-of-sale main form and its product shortcut panel. The cash
 * handler checks the totals and runs promotions. It then either shows the payment dialog or, in
 * quick-sale mode, calls the dialog's save handler directly. After that it copies payment,
 * discount, currency and terminal data into the header row drBaslik, saves the sale, saves any
 * return lines as a separate invoice and opens the drawer. The rest of the form state is shared
 * through drBaslik, dtFisDetay, dtIadeFisDetay, the reused dtTemp and the drag flags, and it
 * covers keyboard shortcuts, a staff password prompt, line deletion and draggable product cards
 * built per group.
 */
using POS.Controls;
using POS.Helpers;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmMainSys : System.Windows.Forms.Form
    {

        #region Navigate  BUTON OLAYLARI
        /// <summary>
        /// Reached from the button, from F10 and in quick-sale mode (inPesinClick true), where no
        /// dialog is shown. The order matters: validate, total, promotions, fill the dialog, write
        /// the header fields, save the sale, save returns, then open the drawer.
        /// </summary>
        private void btnNakit_Click(object sender, EventArgs e)
        {
            // NakitIade is cleared on every run and set again only when the sale has no lines but
            // return lines exist and the cashier agrees to a cash refund.
            ResetTotal();
            NakitIade = false;
            // A negative grand total is refused unless Iademi is set; the value is parsed from the
            // label text, not from drBaslik.
            if (!Iademi && lblGnlToplam.Text.ToFloat() < 0)
            {
                SrvLib.MsgUyar("Toplam Tutar Eksi Satış Yapılamaz Lütfen");
                return;
            }
            // The receipt limit applies only when a register model is configured and YKBelgeTipi
            // is 1. With a limit of 5000 and a TOTAL of 6200, the warning shows the limit and
            // nothing is saved.
            if (YazarKasaModel != frmMainSys.YazarKasaModelEnum.Ozellestirilmemis && YKBelgeTipi == 1)
            {
                if (SrvLib.YazarKasaFislimiti < SrvLib.FieldToFloat(drBaslik["TOTAL"]))
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_okcfissiniriasildi + SrvLib.YazarKasaFislimiti.ToString());
                    return;
                }
            }
            try
            {
              
                // An empty sale with no return lines stops here; an empty sale with return lines
                // continues as a return-only payment once the cashier confirms.
                if (dtFisDetay.Rows.Count == 0)
                {
                    if (dtIadeFisDetay.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_urunsatisiyapiniz);
                        return;
                    }
                    if (!SrvLib.MsgSor(SrvLib.msg.msg_nakitiadesisor))
                    {
                        return;
                    }

                    NakitIade = true;
                }                

                // The mode is copied once so the whole run follows the value at entry. The clock
                // timer is stopped only on the dialog path, and the finally block turns it back on
                // whenever it is off.
                bool __peskapiclick = inPesinClick;
                if (!__peskapiclick)
                    tmrZaman.Enabled = false;
                ToplamYazVfd("TOPLAM");
                // Satırlardaki ara toplamları hesapla
                ToplamlariHesapla();
                // Promotion mode 1 is used for quick sale and 2 for the dialog path; a cancelled
                // promotion prompt resets promotions and abandons the payment.
                PuanPromosyonDegerlendir(__peskapiclick ? 1 : 2, true);
                if(PromosyonDilalogSoruc == DialogResult.Cancel)
                {
                    PuanPromosyonSifirla();
                    return;
                }
                // Bekle olarak dönerse
                if (PromosyonVerilecekBekle)
                {
                    // The wait flag is cleared before leaving, so the next press of the button is
                    // not stopped again by the same flag.
                    PromosyonVerilecekBekle = false;
                    return;
                }

                //Promosyon hesapladıktan sonra toplamları tekrar hesapla.
                ToplamlariHesapla();
                //Ödeme detayı girilmemiş, bütün ödemeyi tamamlayalım
                FRMMainSysNakit = new frmMainSysNakit();
                // A new dialog is built on every run and disposed in the finally block, so its
                // fields are always filled from scratch below.
                SrvLib.ScaleControl(FRMMainSysNakit);
                FRMMainSysNakit.FRMMainSys = this;
                FRMMainSysNakit.SrvLib = SrvLib;
                FRMMainSysNakit.dtTahsilat = dtTahsilat;
                FRMMainSysNakit.CashId = CashId;
                FRMMainSysNakit.IlkClick = false; // ilk giriş ise
                FRMMainSysNakit.iade = dtIadeFisDetay.Rows.Count > 0;
                // The amount due is the header TOTAL less pending returns. With TOTAL 150 and
                // returns of 40, FisToplami is 110 and the label shows "110.00". The received box
                // gets the same amount further down, so accepting the default means exact payment.
                FRMMainSysNakit.FisToplami = (double)(decimal)(SrvLib.FieldToFloat(drBaslik["TOTAL"]) - GetIadeToplam());
                FRMMainSysNakit.lblToplam.Text = (FRMMainSysNakit.FisToplami).ToString("#,##0.00");
                FRMMainSysNakit.lblKartAlinan.Text = GetKartTahsilatToplam().ToString("#,##0.00");
                FRMMainSysNakit.timer1.Enabled = true;
                // The currency combo is filled only on its first use; the UNION adds a blank first
                // entry that stands for no foreign currency.
                FRMMainSysNakit.smg1.Text = SrvLib.SystemDoviz;
                FRMMainSysNakit.Sifirla();
                FRMMainSysNakit.edtAlinan.Text = (SrvLib.FieldToFloat(drBaslik["TOTAL"]) - GetIadeToplam()).ToString("#,##0.00");
                //dovizler'i doldurayım
                if (FRMMainSysNakit.cbDoviz.Items.Count == 0)
                    SrvLib.CeComboDoldur(FRMMainSysNakit.cbDoviz, "SELECT '' AS CURRCODE UNION ALL SELECT CURRCODE FROM GLBCURR ", "CURRCODE", "CURRCODE");
                // Daha önceden döviz alınmış
                if (isEditing)
                {
                    // When an existing receipt is edited, its earlier currency code is restored,
                    // while the rate, amount and change are restored only when they are above zero
                    // and otherwise left blank.
                    FRMMainSysNakit.cbDoviz.SelectedValue = drBaslik["CASHCURRCODE"].ToString();
                    FRMMainSysNakit.edtDovizKur.Text = "";
                    if (SrvLib.FieldToFloat(drBaslik["CASHCURREXC"]) > 0)
                        FRMMainSysNakit.edtDovizKur.Text = drBaslik["CASHCURREXC"].ToString();
                    FRMMainSysNakit.edtDovizAlinan.Text = "";
                    if (SrvLib.FieldToFloat(drBaslik["CASHCURRTOTAL"]) > 0)
                        FRMMainSysNakit.edtDovizAlinan.Text = drBaslik["CASHCURRTOTAL"].ToString();
                    FRMMainSysNakit.lblDovizParaUstu.Text = "";
                    if (SrvLib.FieldToFloat(drBaslik["CASHRETURNCURRTOTAL"]) > 0)
                        FRMMainSysNakit.lblDovizParaUstu.Text = drBaslik["CASHRETURNCURRTOTAL"].ToString();
                }
                else
                {
                    // For a new receipt the currency selection and all currency boxes start empty.
                    FRMMainSysNakit.cbDoviz.SelectedIndex = -1;
                    FRMMainSysNakit.edtDovizAlinan.Text = "";
                    FRMMainSysNakit.edtDovizKur.Text = "";
                    FRMMainSysNakit.lblDovizParaUstu.Text = "";
                }

                FRMMainSysNakit.dgKdv.DataSource = dtKdv;
                if (!__peskapiclick)
                {
                    FRMMainSysNakit.StartPosition = FormStartPosition.CenterScreen;
                    // Only an OK result writes payment data; any other result resets promotions
                    // and recomputes the totals.
                    if (FRMMainSysNakit.ShowDialog() == DialogResult.OK)
                    {
                        
                        /// Ödeme / Döviz / Para üstü Bilgileri aktar
                        drBaslik["CASHRETURNTOTAL"] = 0;
                        // Every payment and currency field is first reset to a no-currency
                        // default, so values from an earlier payment on the same header row do not
                        // remain when no currency is used this time.
                        drBaslik["CASHCURRCODE"] = "";
                        drBaslik["CASHCURREXC"] = 0;
                        drBaslik["CASHCURRDATE"] = SrvLib.GetDateTime();
                        drBaslik["CASHCURRTOTAL"] = 0;
                        drBaslik["CASHRETURNCURRTOTAL"] = 0;
                        drBaslik["RETURNTOTALCURR"] = 0;
                        drBaslik["CASHCASHID"] = 0;

                        /// İskonto Bilgileri
                        drBaslik["DISCOUNTTOTAL1"] = SrvLib.StrToFloat(FRMMainSysNakit.edtIskonto.Text);
                        // The dialog's discount amount and percent replace the header values here,
                        // while the quick-sale path below adds the amount to the existing one.
                        drBaslik["DISCOUNT1"] = SrvLib.StrToFloat(FRMMainSysNakit.edtIskontoYuzde.Text);

                        /// Tahsilat toplamları
                        drBaslik["CASHTOTAL"] = SrvLib.StrToFloat(FRMMainSysNakit.edtAlinan.Text) + GetIadeToplam();
                        drBaslik["CASHTRANSTOTAL"] = SrvLib.StrToFloat(FRMMainSysNakit.edtAlinan.Text) + GetIadeToplam() - FRMMainSysNakit.ParaUstu;
                        drBaslik["CASHRETURNTOTAL"] = SrvLib.MyRound(FRMMainSysNakit.ParaUstu);
                        if (FRMMainSysNakit.BankResPonseData != null)
                            // Ödeme varsa O.K.C ye göre bilgileri alalım
                        {
                            // Terminal data is stored only for a completed payment. The raw JSON
                            // and the serial number are copied, and each remaining column takes
                            // the value of the first PaymentDataList entry with the matching tag.
                            if (FRMMainSysNakit.BankResPonseData.PaymentCompleted)
                            {
                                drBaslik["POSRESPONSE"] = FRMMainSysNakit.BankResponseJson;
                                drBaslik["POSTERMINALNO"] = FRMMainSysNakit.BankResPonseData.TerminalSerialNumber;
                                // FirstOrDefault returns null when the terminal leaves out a tag,
                                // and the field is then left empty.
                                drBaslik["POSACQUIRERBANKID"] = FRMMainSysNakit.BankResPonseData.PaymentDataList.Where(x => x.tag == "DFEE06").FirstOrDefault()?.value ?? (object)DBNull.Value;
                                drBaslik["POSSTANTNO"] = FRMMainSysNakit.BankResPonseData.PaymentDataList.Where(x => x.tag == "DFEE0B").FirstOrDefault()?.value ?? (object)DBNull.Value;
                                drBaslik["POSBATCHNO"] = FRMMainSysNakit.BankResPonseData.PaymentDataList.Where(x => x.tag == "DFEE0A").FirstOrDefault()?.value ?? (object)DBNull.Value;


                                drBaslik["POSREFERANCENUMBER"] = FRMMainSysNakit.BankResPonseData.PaymentDataList.Where(x => x.tag == "DFEE30").FirstOrDefault()?.value ?? (object)DBNull.Value;

                            }
                        }

                        //CASHCURRCODE, CASHCURREXC, CASHCURRDATE, CASHCURRTOTAL, CASHRETURNCURRTOTAL   
                        //Döviz Kasa Bilgilerini alalım.

                        if (FRMMainSysNakit.cbDoviz.SelectedValue != null)
                            CurrCashId = GetCurrKasa(FRMMainSysNakit.cbDoviz.SelectedValue.ToString());
                        // The currency cash id comes from the selected currency. When nothing is
                        // selected, the earlier CurrCashId is kept, and a result of 0 falls back
                        // to DefaultCurrCashId.
                        if (CurrCashId == 0)
                            CurrCashId = DefaultCurrCashId;
                        // The text is compared literally, so only an empty box or exactly "0"
                        // counts as no currency. Otherwise the currency fields overwrite the
                        // defaults, and CASHTRANSTOTAL becomes equal to CASHTOTAL, so the change
                        // is not taken off in that case.
                        if (FRMMainSysNakit.edtDovizAlinan.Text != "" && FRMMainSysNakit.edtDovizAlinan.Text != "0")
                        {
                            drBaslik["CASHCURRCODE"] = FRMMainSysNakit.cbDoviz.SelectedValue;
                            drBaslik["CASHCURREXC"] = SrvLib.StrToFloat(FRMMainSysNakit.edtDovizKur.Text);
                            drBaslik["CASHCURRDATE"] = SrvLib.GetDateTime();
                            drBaslik["CASHCURRTOTAL"] = SrvLib.StrToFloat(FRMMainSysNakit.edtDovizAlinan.Text);
                            drBaslik["CASHRETURNTOTAL"] = SrvLib.MyRound(FRMMainSysNakit.ParaUstu);
                            drBaslik["CASHRETURNCURRTOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(FRMMainSysNakit.lblDovizParaUstu.Text));
                            drBaslik["RETURNTOTALCURR"] = FRMMainSysNakit.ParaUstuDoviz;
                            drBaslik["CASHCASHID"] = CurrCashId;
                            drBaslik["CASHTRANSTOTAL"] = drBaslik["CASHTOTAL"];
                        }
                        // BONUS is read from the credit-card label text, not from the edit box
                        // used for the card operation below.
                        drBaslik["BONUS"] = SrvLib.FieldToFloat(FRMMainSysNakit.lblAlacakKarti.Text);
                        // Satırlardaki ara toplamları hesapla
                        ToplamlariHesapla();
                        // The id is taken before FaturaKaydet and the return save run, so
                        // AlacakKartiIslemleri receives the id from before those calls.
                        int __actId = this.ActId;

                        // A return-only payment has no sale lines, so it skips kind 1 and is saved
                        // only through IadeIslemleriniKaydet.
                        if (dtFisDetay.Rows.Count != 0)
                        {
                            FaturaKaydet(1, false);
                        }

                        //Kdv dökümü oluşturtalım.

                        CalcKdv();

                        // On this path the drawer opens only when a positive cash amount was
                        // entered.
                        if (SrvLib.StrToFloat(FRMMainSysNakit.edtAlinan.Text) > 0)
                        {
                            CekmeceAcext1(); // can Open Fiş Yöntemi
                            CekmeceAcExt();
                        }
                        // Returns must be saved after the sale, because the return save clears
                        // dtFisDetay and uses it as its own buffer.
                        IadeIslemleriniKaydet();

                        double _alacakTutari = FRMMainSysNakit.AlacakKartiTutari;
                        AlacakKartiIslemleri(__actId, FRMMainSysNakit.edtAlacakKarti.Text, _alacakTutari, 0, "Değişim Kartı", BasariliFisRef.ToString());

                        KartOkut();
                    }
                    else
                    {
                        // Resetting the promotions and recomputing the totals puts the lines back
                        // to their values from before the promotions.
                        PuanPromosyonSifirla();
                        ToplamlariHesapla();
                    }
                }
                else
                {
                    // Trigger pesin satis button click
                    FRMMainSysNakit.btnKaydet_Click(sender, e);

                    // The header is updated only when Root is 101 or 104; for other values the
                    // header is saved as it stands. The change in paraustu is clamped at zero, and
                    // DISCOUNTTOTAL1 is added to, so an existing 5 plus 3 from the dialog gives 8.
                    if (this.Root == 101 || this.Root == 104)
                    {
                        // Para Üstü ve iskonto ayarlansın.
                        drBaslik["CASHRETURNTOTAL"] = (paraustu > 0 ? paraustu : 0);
                        drBaslik["CASHCURRCODE"] = "";
                        drBaslik["CASHCURREXC"] = 0;
                        drBaslik["CASHCURRDATE"] = SrvLib.GetDateTime();
                        drBaslik["CASHCURRTOTAL"] = 0;
                        drBaslik["CASHRETURNCURRTOTAL"] = (paraustu > 0 ? paraustu : 0);
                        drBaslik["RETURNTOTALCURR"] = false;
                        drBaslik["CASHCASHID"] = 0;
                        drBaslik["DISCOUNTTOTAL1"] = SrvLib.FieldToFloat(drBaslik["DISCOUNTTOTAL1"]) + SrvLib.StrToFloat(FRMMainSysNakit.edtIskonto.Text);
                        drBaslik["DISCOUNT1"] = SrvLib.StrToFloat(FRMMainSysNakit.edtIskontoYuzde.Text);

                        /// Tahsilat toplamları
                        drBaslik["CASHTOTAL"] = SrvLib.StrToFloat(FRMMainSysNakit.edtAlinan.Text) + GetIadeToplam();
                        drBaslik["CASHTRANSTOTAL"] = SrvLib.StrToFloat(FRMMainSysNakit.edtAlinan.Text) + GetIadeToplam() - FRMMainSysNakit.ParaUstu;


                        // This is the same currency override as the dialog path, but CurrCashId is
                        // not looked up here, so whatever value it already holds is stored.
                        if (FRMMainSysNakit.edtDovizAlinan.Text != "" && FRMMainSysNakit.edtDovizAlinan.Text != "0")
                        {
                            drBaslik["CASHCURRCODE"] = FRMMainSysNakit.cbDoviz.SelectedValue;
                            drBaslik["CASHCURREXC"] = SrvLib.StrToFloat(FRMMainSysNakit.edtDovizKur.Text);
                            drBaslik["CASHCURRDATE"] = SrvLib.GetDateTime();
                            drBaslik["CASHCURRTOTAL"] = SrvLib.StrToFloat(FRMMainSysNakit.edtDovizAlinan.Text);
                            drBaslik["CASHRETURNTOTAL"] = SrvLib.MyRound(FRMMainSysNakit.ParaUstu);
                            drBaslik["CASHRETURNCURRTOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(FRMMainSysNakit.lblDovizParaUstu.Text));
                            drBaslik["RETURNTOTALCURR"] = FRMMainSysNakit.ParaUstuDoviz;
                            drBaslik["CASHCASHID"] = CurrCashId;
                            drBaslik["CASHTRANSTOTAL"] = drBaslik["CASHTOTAL"];
                        }
                    }
                    // Satırlardaki ara toplamları hesapla
                    ToplamlariHesapla();

                    // Quick sale saves the sale as kind 2, and the drawer opens on this path
                    // whatever amount was received.
                    if (dtFisDetay.Rows.Count != 0)
                    {
                        FaturaKaydet(2, false);
                    }
                    IadeIslemleriniKaydet();
                    CekmeceAcext1(); // can Open Fiş Yöntemi
                    CekmeceAcExt();
                    KartOkut();
                }

                
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, and the finally block still restores the
                // display and the timers.
                SrvLib.ExceptionLog(ex, true, "btnNakit_Click_ ");
            }
            finally
            {
                // The customer display is rewritten and the payment dialog's timer is stopped
                // before the dialog is disposed, whichever way the method left.
                MusteriYazVfd();
                if (FRMMainSysNakit != null)
                {
                    FRMMainSysNakit.timer1.Enabled = false;
                    FRMMainSysNakit.Dispose();
                }
                if (!tmrZaman.Enabled)
                    tmrZaman.Enabled = true;
            }
        }
        /// <summary>
        /// Looks up the cash id for a currency in the current company and branch, using only the
        /// first row. Null is treated as an empty code and quotes are doubled. It returns 0 when no
        /// row matches and overwrites the shared dtTemp.
        /// </summary>
        private int GetCurrKasa(string DovizKodu)
        {
            dtTemp = SrvLib.CeGetDataTable(@"SELECT CASHID FROM POSDOVIZKASA WHERE " + SrvLib.CompanyWhere() +  " AND CURRCODE = '" + (DovizKodu ?? "").Replace("'", "''") + "' AND SUBEID=" + SrvLib.SubeId);

            if (SrvLib.KayitVarmi(dtTemp))
                return SrvLib.FieldToInt(dtTemp.Rows[0]["CASHID"]);
            return 0;
        }

        /// <summary>
        /// Saves pending return lines as a separate kind-3 invoice, using the sale detail table as
        /// its working buffer. Does nothing when there are no return lines. A failure is logged and
        /// passed on, so the caller does not finish the sale as if the return were saved.
        /// </summary>
        private void IadeIslemleriniKaydet(bool KapaliFatura = true)
        {
            if (dtIadeFisDetay.Rows.Count == 0)
                return;
            try
            {
                // The progress message stays up during the save and is hidden at the end or in the
                // catch block.
                SrvLib.ShowMesaj(this, SrvLib.msg.msg_iadeolusturuluyor, Color.Red, false);
                if (dtIadeFisDetay.Rows.Count > 0)
                {
                    /// Bazı iade durumlarında REELDISCOUNT olmaması gerekir.
                    drBaslik["DISCOUNTTOTAL1"] = 0;
                    // The sale buffer is emptied and the return lines are copied into it, because
                    // FaturaKaydet saves whatever dtFisDetay holds. It then runs as kind 3 with
                    // the closed-invoice flag passed through.
                    dtFisDetay.Rows.Clear();
                    SrvLib.LoadTemp(dtIadeFisDetay, dtFisDetay);
                    ToplamlariHesapla();
                    FaturaKaydet(3, true, KapaliFatura);
                    // When the terminal reports a failed return payment, the buffer is cleared but
                    // dtIadeFisDetay is kept, and the return screen opens again so the same lines
                    // can be retried.
                    if (IadeOdemeTahsilatHata)
                    {
                        dtFisDetay.Rows.Clear();
                        this.IadeOdemeTahsilatHata = false;
                        SrvLib.MsgUyar("İade İşleminde Hata oluştu. ÖKC Ekranından Kontrol ediniz.");
                        btnIade_Click(btnIade, new EventArgs());
                        return;
                    }
                    // On success the return list is emptied, Root goes back to 101 and the opening
                    // datasets are rebuilt with the default action id.
                    dtIadeFisDetay.Rows.Clear();

                    Root = 101;
                    AcilisDataSetleriniOlustur(SrvLib.DefaultActId);
                }
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("SatirIadeIslemleri : " + ex.Message, ex);
                SrvLib.HideMesaj(this);
                throw;
            }
            SrvLib.HideMesaj(this);
        }
        #endregion
        /// <summary>
        /// Alt+F4 is swallowed, and the function keys call the matching button handlers with null
        /// event arguments. Ctrl+D and Ctrl+E switch barcode autocomplete off and on, Ctrl+Q
        /// toggles card dragging, and Enter moves focus on its own separate test.
        /// </summary>
        private void frmMainSysPos_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Alt == true) && (e.KeyCode == Keys.F4))
                { e.Handled = true; }
                if (e.KeyCode == Keys.F1)
                    btnCariAdiAra_Click(btnCariAdiAra, null);
                else if (e.KeyCode == Keys.F10)
                    btnNakit_Click(btnNakit, null);
                else if (e.KeyCode == Keys.F11)
                    btnVeresiye_Click(btnVeresiye, null);
                else if (e.KeyCode == Keys.F12)
                    btnStokAra_Click(btnStokAra, null);
                else if (e.KeyCode == Keys.F2)
                    btnPesin_Click(btnPesin, null);
                else if (e.KeyCode == Keys.F3)
                    btnKKarti_Click(btnKKarti, null);
                else if ((e.Control == true) && (e.KeyCode == Keys.D))
                    edtBarkod.AutoCompleteMode = AutoCompleteMode.None;
                else if ((e.Control == true) && (e.KeyCode == Keys.E))
                    edtBarkod.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                else if ((e.Control == true) && (e.KeyCode == Keys.Q))
                {
                    // When dragac is false, every mouse handler for the shortcut cards returns at
                    // once, so cards can be moved only after Ctrl+Q.
                    if (dragac == true) dragac = false;
                    else dragac = true;
                }
                if (e.KeyCode == Keys.Return)
                    SelectNextControl(ActiveControl, true, true, true, true);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("frmMainSysPos_KeyDown" + ex.Message, ex);
            }
        }
        /// <summary>
        /// Admin users pass without a dialog. Abort warns and returns false, Cancel returns false
        /// quietly, and any other dialog result counts as approval; the dialog is disposed by the
        /// using block.
        /// </summary>
        public bool PersonelYetkiSifreSor()
        {
            if (SrvLib.UserAdminmi)
                return true;

            using (frmPersonelPass frmPas = new frmPersonelPass())
            {
                frmPas.SrvLib = SrvLib;
                frmPas.GuvenliCik = false;
                frmPas.SatisSifreSor = true;
                frmPas.pnlinfo.Text = SrvLib.msg.lbl_yetkilisifresiferekmektedir;
                var folookup = frmPas.ShowDialog();
                if (folookup == DialogResult.Abort)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_yetkilisifresiuygundegil, true);
                    return false;
                }
                if (folookup == DialogResult.Cancel)
                {
                    return false;
                }
                return true;
            }
            
        }
        /// <summary>
        /// When GetYetkisiVar(100015, true) returns true, the staff password must also succeed
        /// before a line is removed. The grid's current row index is used directly as the DataTable
        /// row index.
        /// </summary>
        private void btnStokSil_Click(object sender, EventArgs e)
        {
            try
            {
                if (SrvLib.GetYetkisiVar(100015, true))
                    if (!PersonelYetkiSifreSor())
                        return;
                if (dgSatis.CurrentRow != null)
                    if (dgSatis.CurrentRow.Index > -1)
                        if (dgSatis.CurrentRow != null)
                        {
                            // With SatirSilinmesin set, the row stays with zero quantities and
                            // totals and its quantity is moved into FQUANTITY. FQUANTITY 1 with
                            // QUANTITY 2 becomes 3. Otherwise the row is removed outright.
                            if (SrvLib.SatirSilinmesin)
                            {
                                dtFisDetay.Rows[dgSatis.CurrentRow.Index]["FQUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["FQUANTITY"]) + SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]);// Fire Miktarı Set edilir.
                                dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"] = 0;// Miktar 0 Lanır
                                dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY2"] = 0;// Miktar 0 Lanır
                                dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY3"] = 0;// Miktar 0 Lanır
                                dtFisDetay.Rows[dgSatis.CurrentRow.Index]["TOTAL"] = 0;// Toplam 0 Lanır
                                dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRTOTAL"] = 0;// Doviz Toplam 0 Lanır
                                SrvLib.tblAcceptChanges(dtFisDetay);
                            }
                            else
                                dtFisDetay.Rows.RemoveAt(dgSatis.CurrentRow.Index);
                            SrvLib.tblAcceptChanges(dtFisDetay);

                            // The customer display entry is removed and the totals are recomputed
                            // after every deletion.
                            MusterisilVfd();
                            ToplamlariHesapla();
                        }
                // When the grid has no valid current row after the change, the customer display is
                // rewritten.
                if (dgSatis.CurrentRow != null)
                    if (dgSatis.CurrentRow.Index == -1)
                        MusteriYazVfd();

            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("btnStokSil_Click : " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns null when the stock has no picture row. A row with an empty field or data that
        /// cannot be decoded falls back to the sample picture in pbOrnekStok.
        /// </summary>
        private Bitmap GetStockPicture(int StockId)
        {
            using (DataTable dt = SrvLib.CeGetDataTable("SELECT STOCKPICTURE FROM STOCKPICTURE " +
                                               " WHERE COMPANYID = " + SrvLib.Companyid +
                                               " AND STOCKID = " + StockId))
            {
                if (dt.Rows.Count == 0) return null;


                try
                {
                    byte[] data = new byte[0];

                    if (dt.Rows.Count > 0)
                    {
                        // A DBNull field converts to an empty string, so this test keeps the byte
                        // cast away from missing pictures.
                        if (dt.Rows[0]["STOCKPICTURE"].ToString() != "")
                            data = (byte[])dt.Rows[0]["STOCKPICTURE"];
                    }
                    if (data.Length != 0)
                    {
                        try
                        {
                            // The stream is not disposed, because a Bitmap created from a stream
                            // needs that stream for as long as the Bitmap is used.
                            MemoryStream ms = new MemoryStream(data);
                            Bitmap img = new Bitmap(ms);
                            return img;
                        }
                        catch
                        {
                        }
                    }

                }
                catch
                {
                }
            }
            return (Bitmap)pbOrnekStok.Image;
        }
        /// <summary>
        /// Records the press point in the card's own coordinates; MouseMoves uses it as the offset.
        /// </summary>
        public void MouseisDown(object sender, MouseEventArgs e)
        {
            if (dragac == false) return;
            if (e.Button == MouseButtons.Left)
            {
                drag = true;
                x = e.X;
                y = e.Y;
            }
        }
        /// <summary>
        /// Ends the drag and saves the parent's position to STOCKPOSITION.XML under "X" and "Y"
        /// plus the parent's Tag. A position with a negative X or Y is not saved. The sender must
        /// be a LollipopSmallCard.
        /// </summary>
        public void MouseisUp(object sender, MouseEventArgs e)
        {
            if (dragac == false) return;
            drag = false;
            if (((LollipopSmallCard)sender).Parent.Location.X < 0) return;
            if (((LollipopSmallCard)sender).Parent.Location.Y < 0) return;

            SrvLib.XmlDegerYaz("STOCKPOSITION.XML", "X" + ((LollipopSmallCard)sender).Parent.Tag.ToString(), ((LollipopSmallCard)sender).Parent.Location.X.ToString());
            SrvLib.XmlDegerYaz("STOCKPOSITION.XML", "Y" + ((LollipopSmallCard)sender).Parent.Tag.ToString(), ((LollipopSmallCard)sender).Parent.Location.Y.ToString());
        }
        private void MouseLeave(object sender, EventArgs e)
        {
            if (dragac == false) return;
        }
        private void MouseEnter(object sender, EventArgs e)
        {
        }
        private void MouseEnterstk(object sender, EventArgs e)
        {
        }
        private void MouseLeaveStk(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Moves the card's parent by the mouse offset from the press point. With the parent at
        /// (100,50), a press at (10,5) and the mouse now at (30,5), the parent moves to (120,50).
        /// </summary>
        public void MouseMoves(object sender, MouseEventArgs e)
        {
            if (dragac == false) return;
            if (drag)
            {
                ((LollipopSmallCard)sender).Parent.Location = new Point(e.X + ((LollipopSmallCard)sender).Parent.Left - x, e.Y + ((LollipopSmallCard)sender).Parent.Top - y);
            }
        }

        /// <summary>
        /// The sender must be an OptimizedIconButton, whose Text is matched against SPECCODE10 to
        /// choose the stocks. The screen stays locked until the finally block unlocks it, even on
        /// an early return.
        /// </summary>
        private void btnGrup1_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == null) return;
                SrvLib.LockScreen(this.Handle);
                pnlStokList.Controls.Clear();
                // The sample panel size comes from the stored settings, and a zero width or height
                // becomes 70 or 52 once stocks are found.
                pnlOrnekStok.Width = SrvLib.StrToInt(pnlOrnekStokWidth);
                pnlOrnekStok.Height = SrvLib.StrToInt(pnlOrnekStokHeight);
                int x, y, h;
                for (int t = 0; t < pnlStokList.Controls.Count; t++)
                {
                    if (pnlStokList.Controls[t].GetType().Name == "ProductCard")
                        pnlStokList.Controls[t].Visible = false;
                }
                // The left joins keep stocks that have no price for this price type at grade 0, or
                // no unit; FieldToFloat then turns the missing price into a number. The rows are
                // ordered by name and then id.
                dtTemp = SrvLib.CeGetDataTable("SELECT A.STOCKID, A.STOCKNAME, B.PRICE, C.UNITNAME,A.CURRCODE,SPECCODE6 " +
                                               " FROM STOCK A" +
                                               " LEFT OUTER JOIN STOCKPRICE B ON A.COMPANYID = B.COMPANYID" +
                                               " AND A.STOCKID = B.STOCKID" +
                                               " AND B.GRADEID = 0" +
                                               " AND B.STOCKPRICETYPEID = " + StockPriceTypeId.ToString() +
                                              @" LEFT OUTER JOIN STOCKUNIT C ON A.COMPANYID = C.COMPANYID AND A.UNITID = C.UNITID" +
                                              " WHERE A.COMPANYID = " + SrvLib.Companyid.ToString() + SrvLib.GetSubeVarmiSQLEkle(301, "STOCKID", "A") +
                                              " AND SPECCODE10 = '" + ((POS.Controls.OptimizedIconButton)sender).Text.Replace("'", "''") + "'" +
                                                 " ORDER BY A.STOCKNAME,A.STOCKID");
                if (!SrvLib.KayitVarmi(dtTemp)) return;

                if (pnlOrnekStok.Width == 0) pnlOrnekStok.Width = 70;
                if (pnlOrnekStok.Height == 0) pnlOrnekStok.Height = 52;
                x = 0;
                y = 0;
                h = 0;
                for (int t = 0; t < dtTemp.Rows.Count; t++)
                {
                    // A card named pnlStokKisayol_ plus the stock id is reused and made visible;
                    // otherwise a new one is created at the size of pbOrnekStok.
                    Control _con = SrvLib.FindControlByName(pnlStokList, "pnlStokKisayol" + "_" + dtTemp.Rows[t]["STOCKID"].ToString());
                    if (_con != null)
                    {
                        _con.Visible = true;
                    }
                    else
                    {
                        POS.Controls.ProductCard _productCard = new POS.Controls.ProductCard();
                        _productCard.Width = pbOrnekStok.Width;
                        _productCard.Height = pbOrnekStok.Height;
                        string spec = dtTemp.Rows[t]["STOCKID"].ToString();
                        // A unit name containing KG in any case adds KG to the tag, so stock 57
                        // with unit "Kg" gets the tag "57KG".
                        if (dtTemp.Rows[t]["UNITNAME"].ToString().ToUpper().IndexOf("KG") > -1) spec = spec + "KG";
                        _productCard.Parent = pnlStokList;
                        _productCard.Name = "pnlStokKisayol" + "_" + dtTemp.Rows[t]["STOCKID"].ToString();
                        _productCard.Tag = spec;
                        // The formatted price goes into AccessibleName and SPECCODE6 into
                        // AccessibleDescription, whether or not the price is shown on the card.
                        _productCard.AccessibleName = SrvLib.FieldToFloat(dtTemp.Rows[t]["PRICE"]).ToString("#,##0.00").ToString();
                        _productCard.AccessibleDescription = dtTemp.Rows[t]["SPECCODE6"].ToString();
                        // Price is shown only when the shortcut-price setting is exactly
                        // "unChecked".
                        if (URUNKISAYOLFIYAT == "unChecked")
                        {
                            _productCard.Price = (decimal)SrvLib.FieldToFloat(dtTemp.Rows[t]["PRICE"]);
                        }
                        else
                        {
                            _productCard.ShowPrice = false;
                        }
                        _productCard.ProductName = dtTemp.Rows[t]["STOCKNAME"].ToString();
                        _productCard.ImageOpacity = 1F;
                        _productCard.BorderColor = ((POS.Controls.OptimizedIconButton)sender).BackgroundColor;
                        _productCard.BorderRadius = 4;
                        _productCard.BorderWidth = 2;
                        // The picture is queried separately for each new card, so a group with
                        // many stocks runs one query per card.
                        _productCard.ProductImage = GetStockPicture(SrvLib.StrToInt(dtTemp.Rows[t]["STOCKID"].ToString()));
                        _productCard.Style = POS.Controls.CardStyle.Green;
                        _productCard.CardColor = Color.FromArgb(230, 230, 230);
                        _productCard.PriceBgColor = ((POS.Controls.OptimizedIconButton)sender).BackgroundColor;
                        _productCard.BackColor = pnlStokList.BackColor;
                        _productCard.PriceCurrency = dtTemp.Rows[t]["CURRCODE"].ToString();
                        _productCard.ProductClicked += new EventHandler(pbOrnekStok_Click);
                        pnlStokList.Controls.Add(_productCard);
                    }
                }

                // The old badge is removed before the new one is added, so the button shows only
                // the current count of stock rows.
                Adorner.RemoveBadgeFrom((Control)sender);
                Adorner.AddBadgeTo((Control)sender, dtTemp.Rows.Count.ToString(),
                    Color.Tomato,
                    Color.White);
                SrvLib.HafizaTemizle();
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar("btnGrup1_Click" + ex.Message);
                SrvLib.ExceptionLog(ex, false, "btnGrup1_Click");
            }
            finally
            {
                // The current font is applied again to every card and the screen is unlocked,
                // whether the method ended normally, returned early or failed.
                var AppFontFamily = FontManager.GetFontFamily(FontManager.currentFontName);
                POS.Helpers.FontManager.ApplyFontToControls(pnlStokList.Controls, AppFontFamily);
                SrvLib.UnLockScreen();
            }
        }
    }
}
