/*
 * Takes a single card payment for the current receipt, parks and recalls receipt lines per
 * employee as XML files, reacts to caller-ID events and lets a cashier edit a line's price by
 * hand. btnKKarti_Click checks the totals and the fiscal receipt limit, empties dtTahsilat and
 * calls TekKartTahsilati, which shows frmKKTahsilat, adds one payment row to dtTahsilat, writes
 * bank and POS fields into drBaslik, then saves and finishes the sale. btndbeklet_Click writes
 * dtFisDetay to an employee-named XML file under DosyaYoluTerazi and btndcagir_Click reads it
 * back. btndcagir_Click records the employee in DosyaBekleyenPersonelSet, and btndbeklet_Click
 * checks it to decide whether to merge an existing file first. The handlers that show dialogs turn
 * tmrZaman off and turn it back on in finally, and the caller-ID handlers do nothing unless the
 * chkCallerID setting is "Checked".
 */
using Axcidv5callerid;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static POS.Controls.POSLoader;
using Form = System.Windows.Forms.Form;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Returns true only when the card dialog ends with OK and YazarKasaSatisHata is false
        /// after saving. It returns false on a cancelled promotion dialog, an empty receipt, a
        /// declined refund prompt, a cancelled card dialog or any exception, which is logged.
        /// </summary>
        private bool TekKartTahsilati(double Total)
        {
            try
            {
                ToplamYazVfd("K.KARTI");
                var PromosyonDegerlendir = PuanPromosyonDegerlendir((int)LorvilioPromotionPaymentEnum.TekCekim, true);
                // The branch is chosen by PromosyonDilalogSoruc, not by the value returned above;
                // Cancel skips the card dialog and resets point promotions in the else branch.
                if (PromosyonDilalogSoruc != DialogResult.Cancel)
                {
                    using (frmKKTahsilat frm = new frmKKTahsilat())
                    {
                        frm.SrvLib = SrvLib;
                        frm.YemekCekimi = false;
                        // With no sale lines, a card payment is still allowed for a refund, but
                        // only if returned lines exist and the cashier confirms.
                        if (dtFisDetay.Rows.Count == 0)
                        {
                            if (dtIadeFisDetay.Rows.Count == 0)
                            {
                                SrvLib.MsgUyar(SrvLib.msg.msg_urunsatisiyapiniz);
                                return false;
                            }
                            else
                            {
                                if (!SrvLib.MsgSor(SrvLib.msg.msg_kredikartiiadesiyapliyor))
                                    return false;
                            }
                        }
                        // The Total argument is replaced here by the header TOTAL, so the value
                        // the caller passed is not used from this point.
                        Total = SrvLib.FieldToFloat(drBaslik["TOTAL"]);
                        frm.edtTaksitSayisi.Text = "1";
                        // The card amount is net of returns, e.g. TOTAL 150 with GetIadeToplam 50
                        // gives 100.
                        frm.KartTutar = Total - GetIadeToplam();
                        frm.pnlinfo.Text = SrvLib.msg.lbl_kredikartlari;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            DataRow drPesin = dtTahsilat.NewRow();
                            drPesin["CASHID"] = 0;
                            drPesin["BANKID"] = frm.selectedBankId;
                            drPesin["TOTAL"] = Total - GetIadeToplam();
                            // When returns exceed sales, e.g. 20 - 50 = -30, the payment row
                            // stores 30, so TOTAL in dtTahsilat is never negative, while KartTutar
                            // and BANKTOTAL keep the sign.
                            if (drPesin["TOTAL"].ToFloat() < 0)
                            {
                                drPesin["TOTAL"] = Math.Abs(drPesin["TOTAL"].ToFloat());
                            }
                            drPesin["PARTCOUNT"] = frm.TaksitBanka;
                            dtTahsilat.Rows.Add(drPesin);
                            SrvLib.tblAcceptChanges(dtTahsilat);
                            // A card payment zeroes the cash and foreign-currency header fields,
                            // so the header shows the whole amount as bank payment; CASHCURRDATE
                            // is still set to the current time.
                            drBaslik["CASHRETURNTOTAL"] = 0;
                            drBaslik["CASHCURRCODE"] = "";
                            drBaslik["CASHCURREXC"] = 0;
                            drBaslik["CASHCURRDATE"] = SrvLib.GetDateTime();
                            drBaslik["CASHCURRTOTAL"] = 0;
                            drBaslik["CASHRETURNCURRTOTAL"] = 0;
                            drBaslik["RETURNTOTALCURR"] = 0;
                            drBaslik["CASHCASHID"] = 0;
                            drBaslik["BANKID"] = frm.selectedBankId;
                            drBaslik["PARTCOUNT"] = frm.TaksitBanka;

                            // The POS columns are written only when the dialog returned bank
                            // response data marked PaymentCompleted; otherwise this method leaves
                            // them untouched.
                            if (frm.BankResPonseData != null)
                                if (frm.BankResPonseData.PaymentCompleted)
                                {
                                    drBaslik["POSRESPONSE"] = frm.BankResponseJson;
                                    drBaslik["POSTERMINALNO"] = frm.BankResPonseData.TerminalSerialNumber;
                                    // A completed response missing DFEE06, DFEE0B, DFEE0A or
                                    // DFEE30 leaves that field empty instead of stopping the
                                    // payment.
                                    drBaslik["POSACQUIRERBANKID"] = frm.BankResPonseData.PaymentDataList.Where(x => x.tag == "DFEE06").FirstOrDefault()?.value ?? (object)DBNull.Value;
                                    drBaslik["POSSTANTNO"] = frm.BankResPonseData.PaymentDataList.Where(x => x.tag == "DFEE0B").FirstOrDefault()?.value ?? (object)DBNull.Value;
                                    drBaslik["POSBATCHNO"] = frm.BankResPonseData.PaymentDataList.Where(x => x.tag == "DFEE0A").FirstOrDefault()?.value ?? (object)DBNull.Value;
                                    drBaslik["POSREFERANCENUMBER"] = frm.BankResPonseData.PaymentDataList.Where(x => x.tag == "DFEE30").FirstOrDefault()?.value ?? (object)DBNull.Value;
                                }
                            drBaslik["BANKTOTAL"] = Total - GetIadeToplam();
                            drBaslik["CASHTRANSTOTAL"] = 0;
                            
                            // Totals are recalculated before saving. The invoice is saved only
                            // when sale lines exist, so a refund-only card payment goes straight
                            // to the YazarKasaSatisHata check and IadeIslemleriniKaydet.
                            ToplamlariHesapla();
                            if (dtFisDetay.Rows.Count != 0)
                                FaturaKaydet((int)LorvilioPromotionPaymentEnum.TekCekim, false, true);
                            // If YazarKasaSatisHata is set, the finishing steps are skipped and
                            // the method falls through to return false.
                            if (!YazarKasaSatisHata)
                            {
                                CalcKdv();
                                IadeIslemleriniKaydet(true);
                                MusteriYazVfd();
                                KartOkut();
                                return true;
                            }
                        }

                    }
                }
                else
                {
                    PuanPromosyonSifirla();
                }

            }
            catch (Exception exm)
            {
                SrvLib.WriteLog("btnKKarti_Click" + exm.Message, exm);
            }
            return false;
        }

        /// <summary>
        /// Blocks a sale whose general total is negative unless Iademi is set. When a fiscal
        /// register model is selected and YKBelgeTipi is 1, it blocks a header TOTAL above
        /// YazarKasaFislimiti, e.g. a limit of 5000 against a total of 6000. The message shows the
        /// limit. The result of TekKartTahsilati is not used here.
        /// </summary>
        private void btnKKarti_Click(object sender, EventArgs e)
        {
            ResetTotal();
            NakitIade = false;
            if (!Iademi)
                if (lblGnlToplam.Text.ToFloat() < 0)
                {
                    SrvLib.MsgUyar("Toplam Tutar Eksi Satış Yapılamaz Lütfen");
                    return;
                }
            if (YazarKasaModel != YazarKasaModelEnum.NoSelection)
                if (YKBelgeTipi == 1)
                    if (SrvLib.YazarKasaFislimiti < SrvLib.FieldToFloat(drBaslik["TOTAL"]))
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_okcfissiniriasildi + SrvLib.YazarKasaFislimiti.ToString());
                        return;
                    }
            try
            {
                tmrZaman.Enabled = false;
                // Payment rows from an earlier attempt are cleared so they are not carried into
                // this payment.
                dtTahsilat.Rows.Clear();
                SrvLib.tblAcceptChanges(dtTahsilat);
                TekKartTahsilati(SrvLib.FieldToFloat(drBaslik["TOTAL"]));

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
        /// Parks the receipt only when dtFisDetay has rows and the chosen employee has an id above
        /// zero.
        /// </summary>
        private void btndbeklet_Click(object sender, EventArgs e)
        {
            try
            {
                tmrZaman.Enabled = false;
                if (dtFisDetay.Rows.Count > 0)
                {
                    using (FRMPersonelSecimi = new frmPersonelSecimi())
                    {
                        FRMPersonelSecimi.SrvLib = SrvLib;
                        FRMPersonelSecimi.PersonelSirala();
                        SrvLib.ScaleControl(FRMPersonelSecimi);
                        if (FRMPersonelSecimi.ShowDialog() == DialogResult.OK)
                            if (FRMPersonelSecimi.EmployeeId > 0)
                            {
                                // Unless the current lines were recalled from this employee's
                                // file, a file already saved for them is read into the current
                                // lines first, so parking adds to it instead of overwriting it.
                                if (DosyaBekleyenPersonelSet != FRMPersonelSecimi.EmployeeId)
                                {
                                    if (File.Exists(Path.Combine(DosyaYoluTerazi, FRMPersonelSecimi.EmployeeId + ".xml")))
                                    {
                                        dtFisDetay.ReadXml(Path.Combine(DosyaYoluTerazi, FRMPersonelSecimi.EmployeeId + ".xml"));
                                    }
                                }
                                // The IMAGE column is removed from the live table itself, not only
                                // left out of the file, before the lines are written.
                                if (dtFisDetay.Columns.IndexOf("IMAGE") > -1)
                                    dtFisDetay.Columns.Remove("IMAGE");
                                // The file name is the employee id plus ".xml", e.g. id 12 gives
                                // "12.xml" in DosyaYoluTerazi, the same path btndcagir_Click
                                // reads.
                                dtFisDetay.WriteXml(Path.Combine(DosyaYoluTerazi, FRMPersonelSecimi.EmployeeId + ".xml"));
                                isEditing = false;
                                Root = 101;
                                // After the file is written, the opening data sets are rebuilt for
                                // SrvLib.DefaultActId with Root set to 101.
                                AcilisDataSetleriniOlustur(SrvLib.DefaultActId);
                                SrvLib.ShowMesaj(this, SrvLib.msg.msg_gezgintezgahtardosyasiolustu, Color.Green, true, LoaderTheme.Default);
                                KartOkut();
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
            }
        }

        /// <summary>
        /// Recalls parked lines for the chosen employee. The current lines are cleared only when
        /// that employee's file exists, so choosing someone with no file leaves the receipt as it
        /// was.
        /// </summary>
        private void btndcagir_Click(object sender, EventArgs e)
        {
            try
            {
                tmrZaman.Enabled = false;
                using (FRMPersonelSecimi = new frmPersonelSecimi())
                {
                    FRMPersonelSecimi.SrvLib = SrvLib;
                    FRMPersonelSecimi.PersonelSirala();
                    SrvLib.ScaleControl(FRMPersonelSecimi);
                    if (FRMPersonelSecimi.ShowDialog() == DialogResult.OK)
                        if (FRMPersonelSecimi.EmployeeId > 0)
                        {
                            if (File.Exists(Path.Combine(DosyaYoluTerazi, FRMPersonelSecimi.EmployeeId + ".xml")))
                            {
                                dtFisDetay.Rows.Clear();
                                dtFisDetay.ReadXml(Path.Combine(DosyaYoluTerazi, FRMPersonelSecimi.EmployeeId + ".xml"));
                                SrvLib.ShowMesaj(this, SrvLib.msg.msg_gezgintezgahtardosyasiokundu, Color.Green, true, LoaderTheme.Default);
                                // Remembering the employee lets a later park for the same person
                                // overwrite the file instead of reading it into the lines a second
                                // time.
                                DosyaBekleyenPersonelSet = FRMPersonelSecimi.EmployeeId;
                                SatirSonuIslemleri();
                                StokResimRefresh();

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
            }
        }

        /// <summary>
        /// Shows the caller and the matching account, and appends the call to a per-day XML log
        /// under CallerLogs.
        /// </summary>
        private void axCIDv51_OnCallerID(object sender, ICIDv5Events_OnCallerIDEvent e)
        {
            if (SrvLib.XmlDegerAl("printerSettings.json", "chkCallerID", "") != "Checked")
                return;
            lbtelno.Text = e.phoneNumber;
            string aramano = e.phoneNumber;
            // Single quotes are doubled because the number is concatenated into the LIKE patterns
            // of the SQL below; a null number becomes an empty string.
            string aramanoSql = (aramano ?? "").Replace("'", "''");
            lblmusteri.Text = "Müşteri Bulunamadı.";
            lbtitle.Text = "Hat:" + e.line + "Gelen Arama";
            DataTable dtLog = new DataTable();
            // The query gives dtLog the ZAMAN, ARAYANNO and MUSTERI columns that the log file's
            // rows use.
            dtLog = SrvLib.CeGetDataTable("SELECT '' ZAMAN,'' ARAYANNO,'' MUSTERI");
            // The file name joins day, month and year with no padding, e.g. day 5 and month 3 give
            // "53" followed by the year and ".xml".
            var dosya = Path.Combine(SrvLib.ProgramPath, "CallerLogs", DateTime.Today.Day.ToString() + DateTime.Today.Month + DateTime.Today.Year + ".xml");
            if (!Directory.Exists(SrvLib.ProgramPath + "CallerLogs"))
                Directory.CreateDirectory(SrvLib.ProgramPath + "CallerLogs");
            if (File.Exists(dosya))
                dtLog.ReadXml(dosya);

            DataTable dtMusteri = SrvLib.CeGetDataTable("SELECT B.NOTES,A.* FROM ACT A " + "  " + "LEFT OUTER JOIN NOTES B ON B.COMPANYID = A.COMPANYID AND B.NOTESID = A.NOTEID AND B.NOTESID <> 0 " + "WHERE A.COMPANYID = " + SrvLib.Companyid + " AND (A.PHONE1 LIKE '%" + aramanoSql + "%' OR A.PHONE2 LIKE '%" + aramanoSql + "%' OR A.GSM LIKE '%" + aramanoSql + "%')");

            // A log row is added only for a non-empty number. The customer is taken from the first
            // matching account, and the whole day's table is written back to the file on each
            // call.
            if (aramano != "")
            {
                DataRow dr = dtLog.NewRow();
                dr["ZAMAN"] = DateTime.Now.ToString();
                dr["ARAYANNO"] = aramano + "=" + lbtitle.Text;
                if (dtMusteri.Rows.Count > 0)
                {
                    dr["MUSTERI"] = dtMusteri.Rows[0]["ACTNAME"].ToString();
                }
                else
                {
                    dr["MUSTERI"] = "Bulunamadı..";
                }
                dtLog.Rows.Add(dr);
                SrvLib.tblAcceptChanges(dtLog);
                if (!Directory.Exists(SrvLib.ProgramPath + "CallerLogs"))
                    Directory.CreateDirectory(SrvLib.ProgramPath + "CallerLogs");
                dtLog.WriteXml(dosya);

            }
            if (dtMusteri.Rows.Count > 0)
            {
                lblmusteri.Text = dtMusteri.Rows[0]["ACTNAME"].ToString() + "\n" + dtMusteri.Rows[0]["CONTACTNAME"].ToString() + "\\" + ".xml";
            }
            pnlcaller.Visible = true;
        }

        /// <summary>
        /// Signal levels arrive as strings and are capped at 100 before they set the two progress
        /// bars, e.g. "130" shows 100 and "45" shows 45. No update is made when both levels are
        /// "0".
        /// </summary>
        private void axCIDv51_OnSignalA(object sender, ICIDv5Events_OnSignalAEvent e)
        {
            if (SrvLib.XmlDegerAl("printerSettings.json", "chkCallerID", "") != "Checked")
                return;
            if (e.level1 != "0" || e.level2 != "0")
            {
                if (SrvLib.StrToInt(e.level1) > 100)
                    toolS1.Value = 100;
                else
                    toolS1.Value = SrvLib.StrToInt(e.level1);
                if (SrvLib.StrToInt(e.level2) > 100)
                    toolS2.Value = 100;
                else
                    toolS2.Value = SrvLib.StrToInt(e.level2);
            }
        }

        /// <summary>
        /// Opening the caller form is refused while receipt lines exist. On OK, the chosen account
        /// name is put into edtCariAdi, applied through SetAct("ACTNAME"), and the caller panel is
        /// hidden.
        /// </summary>
        private void lbtelno_Click(object sender, EventArgs e)
        {
            if (dtFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_islemleribitirin);
                return;
            }
            else
            {
                frmCaller frm = new frmCaller();
                frm.SrvLib = SrvLib;
                frm.edtgsm.Text = lbtelno.Text;
                frm.CariBul(lbtelno.Text);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    edtCariAdi.Text = frm.edtactname.Text;
                    SetAct("ACTNAME");
                    pnlcaller.Visible = false;
                }
            }

        }

        private void lblclose_Click(object sender, EventArgs e)
        {
            pnlcaller.Visible = false;
        }

        /// <summary>
        /// Manual pricing works only when MANUELPRICE in SYSTEM.json is "Checked". The grid's
        /// current row index is used directly as the dtFisDetay row index, so grid rows must be in
        /// table order.
        /// </summary>
        private void dgFisDetay_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dgSatis.CurrentRow != null && SrvLib.XmlDegerAl("SYSTEM.json", "MANUELPRICE", "") == "Checked")
            {
                frmStokFiyat frm = new frmStokFiyat();
                frm.SrvLib = SrvLib;
                frm.lblFiyat.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"].ToString()));
                frm.lblStokAdi.Text = dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DESCRIPTION"].ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text.ToString());
                    // The line total is the new price times QUANTITY, e.g. 12.50 × 3 = 37.50. Both
                    // branches then clear the barcode and name boxes and run SatirSonuIslemleri.
                    dtFisDetay.Rows[dgSatis.CurrentRow.Index]["TOTAL"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text.ToString()) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]);
                    edtBarkod.Text = "";
                    edtStokAdi.Text = "";
                    SatirSonuIslemleri();
                }
                else
                {
                    edtBarkod.Text = "";
                    edtStokAdi.Text = "";
                    SatirSonuIslemleri();
                }
            }
        }
    }
}
