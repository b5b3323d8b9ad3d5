/*
 * Saves the receipt held in drBaslik and dtFisDetay as one database transaction, as a completed
 * save, a cancelled one (FaturaIptal) or a parked one (AskiyaAl), and then runs the steps that
 * follow a save. FaturaKaydet first checks the company and period, the total, the YazarKasa
 * receipt limit and the demo row count, and it may ask for a numerator text or a YKBelgeTipi.
 * Inside the transaction it fills the header's status, number, payment and date fields and drives
 * the YazarKasa or UseOdeal device. It then writes the header, the deleted and current item rows,
 * the stock and account movements and the ELTERMINALI counters, and commits. After the commit it
 * stores dtMenuEkle rows, prints, updates KantinUygulamasi and IadeItemList data and may send
 * records to the server. An exception inside the try rolls back, and the finally block resets
 * isEditing and calls ThreadDevamEttir; an IadeFaturasi save leaves Root at 104 on the form unless
 * dtIadeFisDetay is empty at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{ 
        
    public partial class frmMainSys : Form     
     {
        /// <summary>
        /// The flags set what is stored. FaturaIptal gives STATUS 4 and AskiyaAl gives STATUS 5;
        /// AskiyaAl is assigned last, so it wins when both are set. Any other save gives STATUS 2.
        /// IadeFaturasi switches Root to 104 for the rest of the save, and KapaliFatura decides
        /// whether Root 101 and 104 keep their collected amounts. GY lets a zero total through for
        /// 3, 6 or 9 and adds TRANSCODE for 10.
        /// </summary>
        private void FaturaKaydet(int GY, bool IadeFaturasi, bool KapaliFatura, bool FaturaIptal, bool AskiyaAl)
        {
            // YazarKasaSatisHata starts false on every call, including calls that return early
            // below.
            YazarKasaSatisHata = false;
            // When no period is loaded, SetCePeriodID is tried once. If Cperiodid is still 0
            // afterwards, the next check stops the save with a message and nothing is written.
            if (SrvLib.Cperiodid == 0) { SrvLib.SetCePeriodID(); };

            if (SrvLib.Companyid == 0 || SrvLib.Cperiodid == 0)
            {
                SrvLib.MsgUyar("Dönem Referansı Boş Olamaz..");
            }
            else
            {
                // A zero total is refused unless GY is 3, 6 or 9. For example, TOTAL 0 with GY 1
                // falls through to the "Toplam Tutar 0 Olamaz" message at the end of the method.
                if (GY == 3 || GY == 9 || GY == 6 || SrvLib.FieldToFloat(drBaslik["TOTAL"]) != 0)
                {

                    // With a YazarKasa device and YKBelgeTipi 1, a total above YazarKasaFislimiti
                    // stops the save before any transaction starts. With a limit of 5000 and a
                    // total of 5200, the message is shown, btnCariAdiAra_Click runs and the method
                    // returns with nothing written.
                    if (this.YazarKasaModel != frmMainSys.YazarKasaModelEnum.Yok && this.YKBelgeTipi == 1)
                        if (SrvLib.YazarKasaFislimiti < SrvLib.FieldToFloat(drBaslik["TOTAL"]))
                        {
                            SrvLib.MsgUyar(SrvLib.msg.msg_okcfissiniriasildi + SrvLib.YazarKasaFislimiti);
                            btnCariAdiAra_Click(null, null);
                            return;
                        }
                    // An empty detail table returns silently, with no message and nothing saved.
                    if (dtFisDetay.Rows.Count == 0) return;

                    // The numerator dialog is offered only for Root 101 when UseSaveNumarator is
                    // on and the receipt is neither parked nor cancelled. The text picked with OK
                    // becomes Belge_Descrition_Name1, which is stored as NAME1 further down;
                    // closing the dialog any other way keeps the previous text.
                    if (Root == 101)
                        if (SrvLib.UseSaveNumarator)
                            if (!AskiyaAl)
                                if (!FaturaIptal)
                                    using (frmNumarator numarator = new frmNumarator())
                                    {
                                        numarator.SrvLib = SrvLib;
                                        numarator.SrvLib = SrvLib;
                                        if (numarator.ShowDialog() == DialogResult.OK)
                                        {
                                            Belge_Descrition_Name1 = numarator.LastSelectedText;
                                        }
                                    }

                    // Under EFis, for a save that is neither IadeFaturasi nor cancelled,
                    // YKBelgeTipi is chosen here, before it is copied into SALESTYPE and used for
                    // numbering. OnlyCash forces 1. Otherwise EFisBelgeSor runs when
                    // EfisOnayEkraniGelsin is on, or the default customer on Root 101 gets 6. If
                    // none of these apply, YKBelgeTipi keeps its current value.
                    if (SrvLib.EFis && !IadeFaturasi && !FaturaIptal)
                    {
                        if (!OnlyCash)
                        {
                            if (SrvLib.EfisOnayEkraniGelsin)
                                EFisBelgeSor();
                            else if (SrvLib.DefaultActId == ActId && Root == 101)
                                YKBelgeTipi = 6;
                        }
                        else
                        {
                            YKBelgeTipi = 1;//Önanlı
                        }

                    }

                    try
                    {
                        // PuanHarcamaHarektiniOlustur is called before the demo check and before
                        // CeBeginTransaction, and it is skipped for IadeFaturasi and cancelled
                        // saves.
                        if (!IadeFaturasi && !FaturaIptal)
                            PuanHarcamaHarektiniOlustur();

                        // In Demo mode, an INVOICE table that already holds 50 or more rows ends
                        // the save. The return happens inside the try, so the finally block still
                        // resets the form state and calls ThreadDevamEttir.
                        if (SrvLib.Demo)
                        {
                            DataTable dt = SrvLib.CeGetDataTable("SELECT * FROM INVOICE");
                            if (dt.Rows.Count >= 50)
                            {
                                SrvLib.MsgUyar(SrvLib.msg.msg_demokayitsiniriaildi);
                                return;
                            }
                        }

                        // Any exception from ThreadDurdur is swallowed so that the save goes on;
                        // the finally block calls ThreadDevamEttir on every exit from the try.
                        try
                        {
                            ThreadDurdur();
                        }
                        catch (Exception)
                        {
                        }
                        // Everything from here up to CeCommitTransaction shares one transaction.
                        // It is rolled back when YazarKasaSatis fails in either of the two checks
                        // below, and in the catch block.
                        SrvLib.CeBeginTransaction();
                        seriNoUpdateStatus(3);
                        // The COMPANYID, CPERIODID and RECEIPTID set on drBaslik are later copied
                        // into each detail row and each INVOICEPAYMENTBANK row, so they must be
                        // filled before those writes.
                        drBaslik["COMPANYID"] = SrvLib.Companyid;
                        drBaslik["CPERIODID"] = SrvLib.Cperiodid;
                        // STATUS is decided now because the EIslemler numbering check below reads
                        // it. It is assigned again by the same rules just before the header is
                        // copied into dtFisBaslik.
                        drBaslik["STATUS"] = 2;
                        if (FaturaIptal) drBaslik["STATUS"] = 4;
                        if (AskiyaAl) drBaslik["STATUS"] = 5;
                        // An edited receipt keeps its RECEIPTID, so the UPDATE and the item
                        // lookups below match the stored rows. A new receipt takes the value that
                        // CeGetTableMaxValue returns for MasterTableName.
                        if (!isEditing) drBaslik["RECEIPTID"] = SrvLib.CeGetTableMaxValue(this.MasterTableName, "RECEIPTID");
                        drBaslik["RECEIPTTYPE"] = ReceiptTypeId;
                        drBaslik["ACTID"] = ActId;
                        drBaslik["DEPOTID"] = DepotId;
                        drBaslik["SID"] = SrvLib.SubeId;
                        // Only a receipt being parked takes the table chosen for it; any other
                        // keeps its own (a recalled order its table, a new sale none).
                        if (AskiyaAl)
                        {
                            drBaslik["GROUPCODE"] = EvrakGrupKodu;
                            drBaslik["DESCRIPTION2"] = SecilenMasaAciklama;
                        }
                        // Long names are cut before storing: a 60-character NAME1 keeps its first
                        // 49 characters.
                        if (Belge_Descrition_Name1.Length > 50) Belge_Descrition_Name1 = Belge_Descrition_Name1.Substring(0, 49);
                        drBaslik["NAME1"] = Belge_Descrition_Name1;
                        if (Root == 101 || Root == 103)
                        {
                            // Only Root 101 and 103 store the note in DESCRIPTION3; a
                            // 450-character note keeps its first 399 characters.
                            if (Belge_Note.Length > 400) Belge_Note = Belge_Note.Substring(0, 399);
                            drBaslik["DESCRIPTION3"] = Belge_Note;
                        }
                        drBaslik["TAXNO"] = YKVKNO;
                        drBaslik["DOCUMENTNO"] = YKDocumentNo;
                        // SALESTYPE takes YKBelgeTipi as it stands at this point. Later changes to
                        // YKBelgeTipi (the switch to 5 for a new Root 104 save, the drop to 1
                        // without a YazarKasa device) are not copied back, and a Root 104 save
                        // overwrites SALESTYPE with 1 below.
                        if (Root == 101 || Root == 104)
                            drBaslik["SALESTYPE"] = YKBelgeTipi;//Fiş şeklini belirtir

                        // GY 10 is the only case that sets TRANSCODE.
                        if (GY == 10)
                        {
                            drBaslik["TRANSCODE"] = "YEMEKCEK";
                        }



                        // IadeFaturasi rewrites Root to 104 on the form itself. Every later Root
                        // check, TRANSTYPE, the item and stock writes and printing therefore
                        // follow the Root 104 rules. Root is set back to 101 near the end only
                        // when dtIadeFisDetay is empty.
                        if (IadeFaturasi)
                        {
                            Root = 104;
                            drBaslik["PAYMENTTYPE"] = 5001;
                            drBaslik["DESCRIPTION1"] = IadeNedeni;
                            drBaslik["ISFREEINVOICE"] = Iademi;
                            drBaslik["CASHTOTAL"] = 0;
                            drBaslik["CASHTRANSTOTAL"] = 0;
                            drBaslik["CASHRETURNTOTAL"] = 0;
                            drBaslik["BANKID"] = 0;
                            drBaslik["BANKTOTAL"] = 0;

                        }
                        else
                            drBaslik["PAYMENTTYPE"] = 5000;

                        // TRANSTYPE is written after the IadeFaturasi switch, so such a save is
                        // stored with 104 whatever Root was on entry.
                        drBaslik["TRANSTYPE"] = Root;

                        // Root 102 skips all handling of payment fields, so its header keeps
                        // whatever cash and bank values it already held.
                        if (Root != 102)
                        {

                            if (Root == 104)
                                drBaslik["SALESTYPE"] = 1;//iADE SATIŞ

                            // Root 101 and 104 without KapaliFatura are stored as 5000 with zero
                            // cash and bank amounts, even an IadeFaturasi save that set 5001
                            // above. Only KapaliFatura, or a Root other than 101, 102 and 104,
                            // reaches the branch that keeps CASHID and the bank data of the first
                            // dtTahsilat row.
                            if ((Root == 101 || Root == 104) && !KapaliFatura)
                            {
                                //Bu alandan geldiyse ödemesini alınmıştır açık fatura olsada normal fatura olarak kabul edip Z Raporu sonunda genel kasaya ödeme olarak yansıyacaktır.
                                drBaslik["PAYMENTTYPE"] = 5000;
                                drBaslik["CASHID"] = 0;
                                drBaslik["BANKID"] = 0;
                                drBaslik["CASHTOTAL"] = 0;
                                drBaslik["CASHRETURNTOTAL"] = 0;
                                drBaslik["BANKTOTAL"] = 0;
                            }
                            else
                            {
                                drBaslik["PAYMENTTYPE"] = 5001;
                                drBaslik["CASHID"] = CashId;
                                // BANKID comes from the first dtTahsilat row. BANKTOTAL and
                                // PARTCOUNT are copied from that row only when the header's BANKID
                                // is then positive; otherwise BANKTOTAL is 0.
                                if (SrvLib.KayitVarmi(dtTahsilat))
                                    drBaslik["BANKID"] = SrvLib.StrToFloat(dtTahsilat.Rows[0]["BANKID"].ToString());
                                if (drBaslik["BANKID"].ToInt() > 0)
                                {
                                    drBaslik["BANKTOTAL"] = SrvLib.StrToFloat(dtTahsilat.Rows[0]["TOTAL"].ToString());
                                    drBaslik["PARTCOUNT"] = SrvLib.StrToInt(dtTahsilat.Rows[0]["PARTCOUNT"].ToString());
                                }
                                else
                                { drBaslik["BANKTOTAL"] = 0; }

                                // Split card payments are recorded only with KapaliFatura, on a
                                // Root 101 save that is not IadeFaturasi.
                                if (!IadeFaturasi)
                                {
                                    if (Root == 101)
                                    {
                                        if (Iademi) drBaslik["CASHTOTAL"] = GetNakitTahsilatToplam() + GetIadeToplam();//Negatif olarak geriye gider toplama dahil edilir.
                                        // Rows with a positive BANKID are handled by their
                                        // position in dtTahsilat. A card row at position 0 fills
                                        // the header's BANKID, BANKTOTAL and PARTCOUNT. A card row
                                        // at any later position is inserted into
                                        // INVOICEPAYMENTBANK with ITEMNO equal to that position.
                                        // For rows [BANKID 0, card A, card B], the header keeps
                                        // BANKID 0 and two rows are inserted, with ITEMNO 1 and 2.
                                        if (GetKartTahsilatToplam() > 0)
                                        {
                                            for (int i = 0; i < dtTahsilat.Rows.Count; i++)
                                                if (SrvLib.StrToInt(dtTahsilat.Rows[i]["BANKID"].ToString()) > 0)
                                                {
                                                    if (i == 0)
                                                    {
                                                        drBaslik["BANKID"] = SrvLib.StrToFloat(dtTahsilat.Rows[i]["BANKID"].ToString());
                                                        drBaslik["BANKTOTAL"] = SrvLib.StrToFloat(dtTahsilat.Rows[i]["TOTAL"].ToString());
                                                        drBaslik["PARTCOUNT"] = SrvLib.StrToInt(dtTahsilat.Rows[i]["PARTCOUNT"].ToString());
                                                    }
                                                    else
                                                    {
                                                        // FieldList is shared with the header write. It is
                                                        // cleared for each inserted bank row and rebuilt for
                                                        // the header after the register steps.
                                                        FieldList.Clear();
                                                        SrvLib.CeAddParams(FieldList, "COMPANYID", drBaslik["COMPANYID"]);
                                                        SrvLib.CeAddParams(FieldList, "CPERIODID", drBaslik["CPERIODID"]);
                                                        SrvLib.CeAddParams(FieldList, "RECEIPTID", drBaslik["RECEIPTID"]);
                                                        SrvLib.CeAddParams(FieldList, "BANKID", SrvLib.FieldToInt(dtTahsilat.Rows[i]["BANKID"]));
                                                        SrvLib.CeAddParams(FieldList, "ITEMNO", i); // aradaki numara
                                                        SrvLib.CeAddParams(FieldList, "PARTCOUNT", SrvLib.FieldToInt(dtTahsilat.Rows[i]["PARTCOUNT"]));
                                                        SrvLib.CeAddParams(FieldList, "TOTAL", SrvLib.FieldToFloat(dtTahsilat.Rows[i]["TOTAL"]));
                                                        SrvLib.CeInsertTable("INVOICEPAYMENTBANK", FieldList);
                                                    }
                                                }
                                        }
                                    }
                                }
                            }
                        }


                        // An IadeFaturasi save without Iademi stores the absolute value of
                        // lblIadeToplam as BONUS and zeroes every cash and bank field, overriding
                        // the values set above.
                        if (IadeFaturasi && !Iademi)
                        {
                            drBaslik["BONUS"] = Math.Abs(lblIadeToplam.Text.ToFloat());
                            drBaslik["CASHTOTAL"] = 0;
                            drBaslik["CASHTRANSTOTAL"] = 0;
                            drBaslik["BANKTOTAL"] = 0;
                            drBaslik["BANKID"] = 0;
                            drBaslik["CASHID"] = 0;
                        }
                        // A Root 101 save that carries a lblIadeToplam amount without Iademi
                        // stores that amount as BONUS and reduces the cash part. For example,
                        // TOTAL 100, BANKTOTAL 30 and lblIadeToplam -20 give CASHTOTAL and
                        // CASHTRANSTOTAL of 100 - 30 - 20 = 50.
                        if (this.Root == 101 && Math.Abs(lblIadeToplam.Text.ToFloat()) > 0 && !Iademi)
                        {
                            drBaslik["BONUS"] = Math.Abs(lblIadeToplam.Text.ToFloat());
                            drBaslik["CASHTOTAL"] = drBaslik["TOTAL"].ToFloat() - drBaslik["BANKTOTAL"].ToFloat() - Math.Abs(lblIadeToplam.Text.ToFloat());
                            drBaslik["CASHTRANSTOTAL"] = drBaslik["TOTAL"].ToFloat() - drBaslik["BANKTOTAL"].ToFloat() - Math.Abs(lblIadeToplam.Text.ToFloat());
                        }
                        // With NakitIade and Iademi, an IadeFaturasi save stores the amount as
                        // positive cash: lblIadeToplam -20 gives CASHTOTAL 20.
                        if (IadeFaturasi && NakitIade && Iademi)
                        {
                            drBaslik["CASHTOTAL"] = Math.Abs(lblIadeToplam.Text.ToFloat());
                            drBaslik["CASHTRANSTOTAL"] = Math.Abs(lblIadeToplam.Text.ToFloat());
                        }

                        // TRANSDATE, CURRDATE and DUEDATE come from SrvLib.GetDate at save time,
                        // so an edited receipt also gets new dates.
                        drBaslik["TRANSDATE"] = SrvLib.GetDate();
                        drBaslik["CURRDATE"] = SrvLib.GetDate();
                        // CURRTOTAL divides TOTAL by the header's CURREXC and rounds the result
                        // with MyRound: TOTAL 300 at CURREXC 30 gives 10.
                        drBaslik["CURRTOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(drBaslik["TOTAL"]) / SrvLib.FieldToFloat(drBaslik["CURREXC"]));
                        drBaslik["DUEDAY"] = ActPaymentDay;
                        // DUEDATE is the save date plus ActPaymentDay days; with ActPaymentDay 30,
                        // a receipt saved today falls due 30 days later.
                        drBaslik["DUEDATE"] = SrvLib.GetDate().AddDays((Double)ActPaymentDay);


                        // Under EIslemler, only a new Root 104 save is switched to YKBelgeTipi 5;
                        // an edited one keeps its type.
                        if (!isEditing)
                            if (SrvLib.EIslemler && Root == 104)
                                YKBelgeTipi = 5;//E-AR Fatura

                        // GetFisNoEIslem numbering is used only for STATUS 2 saves of Root 101 or
                        // 104 under EIslemler whose YKBelgeTipi is 4, 5 or 6. Every other receipt
                        // takes its number from GetFisNoXml for the current Root.
                        if (SrvLib.EIslemler && (Root == 101 || Root == 104) && drBaslik["STATUS"].ToInt() == 2 && (YKBelgeTipi == 4 || YKBelgeTipi == 5 || YKBelgeTipi == 6))
                        {
                            if (Root == 104)
                            {
                                // Root 104 draws its number with 99 as the second GetFisNoEIslem
                                // argument. Without a YazarKasa device it then drops back to
                                // YKBelgeTipi 1, but Root 104 alone still triggers the ELTERMINALI
                                // update after the items.
                                drBaslik["RECEIPTNO"] = (SrvLib.GetFisNoEIslem(SrvLib.Deviceid, 99));
                                if (YazarKasaModel == YazarKasaModelEnum.Yok) YKBelgeTipi = 1;
                            }
                            else
                            {
                                // When both UseOdeal and UseEntegratorOdeAl are on, a Root 101
                                // save gets no RECEIPTNO, GUID or EINVSTATUS here. Otherwise type
                                // 4 gets EINVGUID and types 5 and 6 get EARCHGUID, each a new
                                // upper-case GUID, and EINVSTATUS starts as OFFL.
                                if (!SrvLib.UseOdeal || !SrvLib.UseEntegratorOdeAl)
                                {
                                    drBaslik["RECEIPTNO"] = (SrvLib.GetFisNoEIslem(SrvLib.Deviceid, YKBelgeTipi));//ELTERMINALI Tablosundaki Belge Numarasını Alır.
                                    if (this.YKBelgeTipi == 4) drBaslik["EINVGUID"] = System.Guid.NewGuid().ToString().ToUpper();
                                    if (this.YKBelgeTipi == 5) drBaslik["EARCHGUID"] = System.Guid.NewGuid().ToString().ToUpper();
                                    if (this.YKBelgeTipi == 6) drBaslik["EARCHGUID"] = System.Guid.NewGuid().ToString().ToUpper();
                                    drBaslik["EINVSTATUS"] = "OFFL";
                                }
                            }
                        }
                        else
                            drBaslik["RECEIPTNO"] = SrvLib.GetFisNoXml(Root.ToString(), true,false).ToString();

                        // DESCRIPTION names the device: Deviceid 3 gives "3 Nolu Term.".
                        drBaslik["DESCRIPTION"] = SrvLib.Deviceid + " Nolu Term.";
                        if (Root == 101 || Root == 104 || Root == 102) drBaslik["YKDEVICENO"] = SrvLib.Deviceid;
                        // The DOCUMENTNO set earlier from YKDocumentNo is rewritten here; when
                        // YKDocumentNo is empty, the receipt number is copied in instead.
                        if (YKDocumentNo.Length > 0) drBaslik["DOCUMENTNO"] = this.YKDocumentNo; else drBaslik["DOCUMENTNO"] = drBaslik["RECEIPTNO"].ToString();
                        if (Root == 101)
                        {
                            drBaslik["YKSICNO"] = YKasaSicilNo;
                        }
                        drBaslik["INSERTDATE"] = SrvLib.GetDateTime();
                        drBaslik["INSERTUSERID"] = SrvLib.UserId;

                        drBaslik["STATUS"] = 2;
                        if (FaturaIptal) drBaslik["STATUS"] = 4;
                        if (AskiyaAl) drBaslik["STATUS"] = 5;

                        // The first save adds drBaslik itself as the row of dtFisBaslik. Later
                        // saves copy each dtFisBaslik column by name from drBaslik into row 0, so
                        // drBaslik must carry every one of those columns.
                        if (dtFisBaslik.Rows.Count == 0)
                            dtFisBaslik.Rows.Add(drBaslik);
                        else
                        {
                            for (int i = 0; i < dtFisBaslik.Columns.Count; i++)
                                dtFisBaslik.Rows[0][dtFisBaslik.Columns[i].ColumnName] = drBaslik[dtFisBaslik.Columns[i].ColumnName];
                        }
                        string str = "";
                        // For Root 101 and 104, DESCRIPTION2 gets the payment text unless the
                        // receipt is parked, so a parked receipt keeps the table description set
                        // above. With CASHTOTAL 12.5 and BANKTOTAL 30 it reads "12.50 <CURRCODE>
                        // Nakit ve 30.00 <CURRCODE> K.Kartı ile tahsil edilmiştir."; when neither
                        // amount is positive, DESCRIPTION2 becomes an empty string.
                        if (Root == 101 || Root == 104)
                        {
                            if (!AskiyaAl)
                            {
                                if (dtFisBaslik.Rows[0]["CASHTOTAL"].ToFloat() > 0)
                                    str = dtFisBaslik.Rows[0]["CASHTOTAL"].ToFloat().ToString("##0.00") + " " + dtFisBaslik.Rows[0]["CURRCODE"].ToString() + " Nakit";
                                if (dtFisBaslik.Rows[0]["BANKTOTAL"].ToFloat() > 0)
                                {
                                    if (dtFisBaslik.Rows[0]["CASHTOTAL"].ToFloat() > 0)
                                        str += " ve " + dtFisBaslik.Rows[0]["BANKTOTAL"].ToFloat().ToString("##0.00") + " " + dtFisBaslik.Rows[0]["CURRCODE"].ToString() + " K.Kartı";
                                    else
                                        str += dtFisBaslik.Rows[0]["BANKTOTAL"].ToFloat().ToString("##0.00") + " " + dtFisBaslik.Rows[0]["CURRCODE"].ToString() + " K.Kartı";
                                }
                                if (str.Length > 0) str += " ile tahsil edilmiştir.";
                                dtFisBaslik.Rows[0]["DESCRIPTION2"] = str;
                            }
                        }

                        // Without a YazarKasa device, a Root 101 save that is neither cancelled
                        // nor parked goes through YazarKasaSatis when UseOdeal is on.
                        // OdealCihazTipi 2 passes a new GUID, type 1 passes VTransactionSequence
                        // and 1, and any other type sends nothing. This runs inside the open
                        // transaction, before the header is written.
                        if (!FaturaIptal)
                            if (Root == 101)
                                if (YazarKasaModel == YazarKasaModelEnum.Yok)
                                    if (SrvLib.UseOdeal)
                                    {
                                        if (!AskiyaAl)
                                        {
                                            POS.Controls.LoaderManager.SetTheme(POS.Controls.POSLoader.LoaderTheme.Warning);
                                            SrvLib.ShowMesaj(this, "İşleminiz Yapılıyor.. Cihazdan Takip Ediniz.", Color.DarkBlue, false, POS.Controls.POSLoader.LoaderTheme.Default);


                                            if (SrvLib.OdealCihazTipi == 2)
                                            {
                                                var sonuc = YazarKasaSatis(dtFisBaslik, dtFisDetay, Guid.NewGuid().ToString());
                                            }
                                            else if (SrvLib.OdealCihazTipi == 1)
                                            {
                                                var sonuc = YazarKasaSatis(dtFisBaslik, dtFisDetay, VTransactionSequence, 1);
                                            }

                                        }
                                    }
                        // A Root 104 save goes through YazarKasaSatis only for OdealCihazTipi 1,
                        // with 9 as the last argument.
                        if (!FaturaIptal)
                            if (Root == 104)
                                if (YazarKasaModel == YazarKasaModelEnum.Yok)
                                    if (SrvLib.UseOdeal)
                                    {
                                        if (!AskiyaAl)
                                            if (SrvLib.OdealCihazTipi == 1)
                                            {
                                                var sonuc = YazarKasaSatis(dtFisBaslik, dtFisDetay, VTransactionSequence, 9);
                                            }
                                    }

                        // On YazarKasaModelEnum.OlivettiPBT990, a Root 104 save is passed to
                        // YazarKasaGiderPusulasi with the whole TOTAL as cash, no card amount and
                        // VATSUM as KDVToplam.
                        if (Root == 104 && YazarKasaModel == YazarKasaModelEnum.OlivettiPBT990)
                        {
                            YazarKasaDll.YazarKasa.YazarKasaTahsilatParam Param = new YazarKasaDll.YazarKasa.YazarKasaTahsilatParam();
                            Param.NakitTahsilat = (decimal)(SrvLib.FieldToFloat(dtFisBaslik.Rows[0]["TOTAL"]));
                            Param.KKartiTahsilat = 0;
                            Param.KDVToplam = (decimal)(SrvLib.FieldToFloat(dtFisBaslik.Rows[0]["VATSUM"]));
                            Param.Tutar = (decimal)(SrvLib.FieldToFloat(dtFisBaslik.Rows[0]["TOTAL"]));
                            YAZARKASA.OlivettiPBT990.YazarKasaGiderPusulasi(Param);

                        }

                        // A cancelled sale is still sent to the register. If that fails, the
                        // transaction is rolled back before the method returns, and the finally
                        // block still runs.
                        if (Root == 101 && SrvLib.FieldToInt(drBaslik["STATUS"]) == 4)
                            if (YazarKasaModel != YazarKasaModelEnum.Yok)
                                if (!YazarKasaSatis(dtFisBaslik, dtFisDetay))
                                {
                                    SrvLib.CeRollBackTransaction();
                                    SrvLib.ShowMesaj(this, SrvLib.msg.msg_tekrardeneyiniz, Color.Red, true);
                                    return;
                                }


                        // Parked (5) and cancelled (4) receipts get no YazarKasaSatis call here;
                        // cancelled ones were handled just above.
                        if (SrvLib.FieldToInt(drBaslik["STATUS"]) == 5 || SrvLib.FieldToInt(drBaslik["STATUS"]) == 4)
                        {


                        }
                        else
                        {
                            // This branch is empty. A STATUS 2 save of Root 104 on a YazarKasa
                            // device other than OlivettiMx975 or InterINPOS is therefore not sent
                            // through YazarKasaSatis. Every other STATUS 2 receipt with a
                            // YazarKasa device is sent, and a failure starts the recovery below.
                            if ((Root == 101 || Root == 102 || Root == 104) && SrvLib.FieldToInt(drBaslik["STATUS"]) == 2 && Root == 104 && YazarKasaModel != YazarKasaModelEnum.OlivettiMx975 && YazarKasaModel != YazarKasaModelEnum.InterINPOS)
                            {

                            }
                            else
                                if (YazarKasaModel != YazarKasaModelEnum.Yok)
                                    if (!YazarKasaSatis(dtFisBaslik, dtFisDetay))
                                    {
                                        // After a failed YazarKasaSatis, the device's own state
                                        // decides the outcome. If YazarKasaSatisDurum returns data
                                        // and the subtotal splits on '|' into at least two parts,
                                        // the first minus the second is collected as cash and the
                                        // document is closed. For "150.00|100.00", the form shows
                                        // 100.00 received and 50.00 remaining, and then 50 is
                                        // collected. A null status, a single-part subtotal, a
                                        // remaining amount of 0 or less, or a "-1" from either
                                        // call all lead to the rollback.
                                        bool tahsilatTamamlandi = false;
                                        System.Collections.ArrayList Arr = YAZARKASA.YazarKasaSatisDurum();/// Hata kontrol için okuyoruz..
                                        if (Arr != null)
                                        {
                                            string araToplam = YAZARKASA.YazarKasaAraToplam();
                                            string[] StrAraToplam = araToplam.Split('|');

                                            if (StrAraToplam.Length > 1)
                                            {
                                                YazarKasaDll.YazarKasa.YazarKasaTahsilatParam Param = new YazarKasaDll.YazarKasa.YazarKasaTahsilatParam();
                                                Param.Tutar = (decimal)SrvLib.MyRound((SrvLib.StrToFloat(StrAraToplam[0].ToString()) - SrvLib.StrToFloat(StrAraToplam[1].ToString())));
                                                Param.OdemeTipi = YazarKasaDll.YazarKasa.OdemeTipi.ODEME_TIPI_NAKIT;
                                                if (Param.Tutar > 0)
                                                {
                                                    using (frmYKasaStatus frm = new frmYKasaStatus())
                                                    {
                                                        frm.SrvLib = SrvLib;
                                                        frm.lblAlinan.Text = SrvLib.msg.lbl_alinan + StrAraToplam[1];
                                                        frm.lblkalan.Text = SrvLib.msg.lbl_toplam + StrAraToplam[0] + "\r\n" + SrvLib.msg.lbl_kalan + Param.Tutar.ToString("##0.00");
                                                        frm.ShowDialog();

                                                        if (YAZARKASA.YazarKasaTahsilat(Param) != "-1")
                                                        {
                                                            //Belgeyi Kapat
                                                            YazarKasaDll.YazarKasa.YazarKasaBelgeKapatParam BelgeKapat = new YazarKasaDll.YazarKasa.YazarKasaBelgeKapatParam();
                                                            // The closing footer is PromosyonDetayNot, then a
                                                            // new line with the msg_syspospersonel label and
                                                            // EmployeeName.
                                                            BelgeKapat.FisSonuMesaji = "" + PromosyonDetayNot + "\r\n" + SrvLib.msg.msg_syspospersonel + SrvLib.EmployeeName;

                                                            if (YAZARKASA.YazarKasaBelgeKapat(BelgeKapat) != "-1")
                                                                tahsilatTamamlandi = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // The transaction opened above is rolled back before the
                                        // method returns when this happens.
                                        if (!tahsilatTamamlandi)
                                        {
                                            SrvLib.CeRollBackTransaction();
                                            SrvLib.ShowMesaj(this, SrvLib.msg.msg_tekrardeneyiniz, Color.Red, true);
                                            return;
                                        }
                                    }
                        }
                        // Columns whose value prints as an empty string, which includes DBNull,
                        // are left out of FieldList. An UPDATE of an edited receipt therefore
                        // leaves those stored columns unchanged, and an INSERT omits them.
                        SrvLib.tblAcceptChanges(dtFisBaslik);
                        FieldList.Clear();
                        for (int i = 0; i < dtFisBaslik.Columns.Count; i++)
                            if (dtFisBaslik.Rows[0][dtFisBaslik.Columns[i].ColumnName].ToString() != "")
                                SrvLib.CeAddParams(FieldList, dtFisBaslik.Columns[i].ColumnName, dtFisBaslik.Rows[0][dtFisBaslik.Columns[i].ColumnName]);

                        // An edited receipt is updated through CompPeriodWhere plus its RECEIPTID;
                        // a new one is inserted.
                        if (isEditing)
                            SrvLib.CeUpdateTable(this.MasterTableName, FieldList, SrvLib.CompPeriodWhere() + " AND RECEIPTID = " + drBaslik["RECEIPTID"].ToString());
                        else
                            SrvLib.CeInsertTable(this.MasterTableName, FieldList);


                        SrvLib.CeCariHareketOlustur(drBaslik, Root, SrvLib.FieldToFloat(drBaslik["TOTAL"]));//Bakiyeleri güncelleyen fonksiyon
                        if (isEditing) //dtileri gelmiş
                        {
                            // Lines removed during editing are deleted by ITEMNO before the
                            // current lines are written. The list is then emptied, so a later save
                            // does not delete them again.
                            for (int i = 0; i < deletedRows.Count; i++)
                                SrvLib.CeRunCommand("DELETE " + this.MasterTableName + "ITEM WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID=" + drBaslik["RECEIPTID"] + " AND ITEMNO=" + deletedRows[i], null);

                            deletedRows.Clear();//Silinen Kayıtlar Gidiyor Burada Sisteme
                        }

                        // For Root 102 and 103, the STATUS and OTVRATE columns are removed from
                        // dtFisDetay so they are not sent with the item rows. They stay removed
                        // from the table after the save.
                        if (Root == 102 || Root == 103)
                        {
                            if (dtFisDetay.Columns.IndexOf("STATUS") != -1)
                                dtFisDetay.Columns.Remove("STATUS");
                            if (dtFisDetay.Columns.IndexOf("OTVRATE") != -1)
                                dtFisDetay.Columns.Remove("OTVRATE");
                            SrvLib.tblAcceptChanges(dtFisDetay);
                        }

                        // Each detail row takes the header's COMPANYID, CPERIODID and RECEIPTID
                        // before it is written.
                        for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                        {
                            dtFisDetay.Rows[i]["COMPANYID"] = drBaslik["COMPANYID"];
                            dtFisDetay.Rows[i]["CPERIODID"] = drBaslik["CPERIODID"];
                            dtFisDetay.Rows[i]["RECEIPTID"] = drBaslik["RECEIPTID"];
                            // New documents are numbered 1..n, and the menu parts of a line move
                            // to its new number (RECEIPTID marks a part already moved). Edited
                            // lines keep their ITEMNO so they match rows that already exist.
                            if (!isEditing)
                            {
                                foreach (DataRow parca in dtMenuEkle.Select("ISNULL(RECEIPTID, 0) = 0 AND ITEMNO = " + dtFisDetay.Rows[i]["ITEMNO"]))
                                { parca["ITEMNO"] = i + 1; parca["RECEIPTID"] = drBaslik["RECEIPTID"]; }
                                dtFisDetay.Rows[i]["ITEMNO"] = (i + 1);
                            }
                            dtFisDetay.Rows[i]["DEPOTID"] = DepotId;
                            if (SrvLib.TableAlanAra(dtFisDetay, "STATUS"))
                                dtFisDetay.Rows[i]["STATUS"] = 2;//Satıştan geldiğini gösterir
                            SrvLib.tblAcceptChanges(dtFisDetay);
                            FieldList.Clear();

                            // Empty values and the IMAGE and _temp_STOCKNO columns are left out of
                            // the item parameters.
                            for (int a = 0; a < dtFisDetay.Columns.Count; a++)
                                if (dtFisDetay.Rows[i][dtFisDetay.Columns[a].ColumnName].ToString() != "" && dtFisDetay.Columns[a].ColumnName != "IMAGE" && dtFisDetay.Columns[a].ColumnName != "_temp_STOCKNO")
                                    SrvLib.CeAddParams(FieldList, dtFisDetay.Columns[a].ColumnName, dtFisDetay.Rows[i][dtFisDetay.Columns[a].ColumnName]);
                            // An item row is updated only when editing and a row with its ITEMNO
                            // already exists; lines added during an edit are inserted. For
                            // DELIVERY, the FieldList entry whose text is "@STATUS" is removed
                            // before the insert, and the loop stops right after the removal.
                            DataTable dtTmp = SrvLib.CeGetDataTable("SELECT * FROM " + this.MasterTableName + "ITEM WHERE " + SrvLib.CompPeriodWhere() + " AND RECEIPTID=" + drBaslik["RECEIPTID"] + " AND ITEMNO = " + dtFisDetay.Rows[i]["ITEMNO"]);
                            if (isEditing && dtTmp.Rows.Count > 0)
                                SrvLib.CeUpdateTable(this.MasterTableName + "ITEM", FieldList, SrvLib.CompPeriodWhere() + " AND RECEIPTID = " + drBaslik["RECEIPTID"] + " AND ITEMNO = " + dtFisDetay.Rows[i]["ITEMNO"]);
                            else
                            {
                                if (this.MasterTableName == "DELIVERY")
                                {
                                    foreach (object str2 in FieldList)
                                    {
                                        if (str2.ToString() == "@STATUS")
                                        {
                                            FieldList.Remove(str2);
                                            break;
                                        }
                                    }
                                }
                                SrvLib.CeInsertTable(this.MasterTableName + "ITEM", FieldList);
                            }
                            // CeStokHareketOlustur runs for each line right after that line is
                            // written, keyed by Root, RECEIPTID and ITEMNO.
                            SrvLib.CeStokHareketOlustur(Root, SrvLib.FieldToInt(dtFisDetay.Rows[i]["RECEIPTID"]), SrvLib.FieldToInt(dtFisDetay.Rows[i]["ITEMNO"]), false);

                        }
                        dtFisDetay.AcceptChanges();
                        // For STATUS 2 saves under EIslemler, the device's last-used number in
                        // ELTERMINALI moves forward. Type 4 updates LASTRECEIPTNO, 5 updates
                        // LASTRECEIPTNOEAR, 6 updates LASTRECEIPTNOEFIS, and any Root 104 save
                        // also updates LASTRECEIPTNOGPS.
                        if (SrvLib.EIslemler)
                            if (drBaslik["STATUS"].ToInt() == 2)
                                if (YKBelgeTipi == 4 || YKBelgeTipi == 5 || YKBelgeTipi == 6 || Root == 104)
                                {
                                    string ilkbelgeno = dtFisBaslik.Rows[0]["RECEIPTNO"].ToString();
                                    // The stored number is the 13 characters starting at index 3
                                    // of RECEIPTNO. A RECEIPTNO shorter than 16 characters makes
                                    // Substring throw, and the catch rolls back the whole save.
                                    ilkbelgeno = ilkbelgeno.Substring(3, 13);
                                    FieldList.Clear();
                                    SrvLib.CeAddParams(FieldList, "COMPANYID", SrvLib.Companyid);

                                    SrvLib.CeAddParams(FieldList, "ELTERMINALINO", SrvLib.Deviceid);

                                    if (YKBelgeTipi == 4)
                                    {
                                        SrvLib.CeAddParams(FieldList, "LASTRECEIPTNO", ilkbelgeno);
                                        SrvLib.CeRunCommand("UPDATE ELTERMINALI SET LASTRECEIPTNO=@LASTRECEIPTNO WHERE COMPANYID=@COMPANYID AND ELTERMINALINO=@ELTERMINALINO", FieldList);
                                    }
                                    else if (YKBelgeTipi == 5)
                                    {
                                        SrvLib.CeAddParams(FieldList, "LASTRECEIPTNOEAR", ilkbelgeno);
                                        SrvLib.CeRunCommand("UPDATE ELTERMINALI SET LASTRECEIPTNOEAR=@LASTRECEIPTNOEAR WHERE COMPANYID=@COMPANYID AND ELTERMINALINO=@ELTERMINALINO", FieldList);
                                    }
                                    else if (YKBelgeTipi == 6)
                                    {
                                        SrvLib.CeAddParams(FieldList, "LASTRECEIPTNOEFIS", ilkbelgeno);
                                        SrvLib.CeRunCommand("UPDATE ELTERMINALI SET LASTRECEIPTNOEFIS=@LASTRECEIPTNOEFIS WHERE COMPANYID=@COMPANYID AND ELTERMINALINO=@ELTERMINALINO", FieldList);
                                    }

                                    // FieldList is not cleared before this command, so it runs
                                    // with the parameters added above plus LASTRECEIPTNOGPS. A
                                    // Root 104 save that keeps YKBelgeTipi 5 updates both
                                    // LASTRECEIPTNOEAR and LASTRECEIPTNOGPS.
                                    if (Root == 104)
                                    {
                                        SrvLib.CeAddParams(FieldList, "LASTRECEIPTNOGPS", ilkbelgeno);
                                        SrvLib.CeRunCommand("UPDATE ELTERMINALI SET LASTRECEIPTNOGPS=@LASTRECEIPTNOGPS WHERE COMPANYID=@COMPANYID AND ELTERMINALINO=@ELTERMINALINO", FieldList);
                                    }
                                }

                        // The steps after this commit run outside the transaction: the dtMenuEkle
                        // inserts, the ORDERSITEM update, the KantinUygulamasi deletes and the
                        // MINUSCOST updates.
                        SrvLib.CeCommitTransaction();
                        // BasariliFisRef holds the committed RECEIPTID and is used below for the
                        // dtMenuEkle rows and the ORDERSITEM update. The detail table is written
                        // next to ProgramPath + Root + "LastDoc.xml", e.g. 101LastDoc.xml for Root
                        // 101.
                        BasariliFisRef = SrvLib.FieldToInt(drBaslik["RECEIPTID"]);
                        // The saved receipt is what Son Evrak brings back.
                        dtFisDetay.WriteXml(SrvLib.ProgramPath + Root + "LastDoc.xml");

                        // dtMenuEkle rows are saved only when the STOCKMIXEDPACKAGEADD table
                        // exists and dtMenuEkle has rows. Each row's RECEIPTID is overwritten with
                        // BasariliFisRef before its non-empty columns are inserted.
                        if (SrvLib.CeTabloVarmi("STOCKMIXEDPACKAGEADD")) //Miks Paketlerdeki Secilen Ürünler kayıt Ediliyor
                            if (SrvLib.KayitVarmi(dtMenuEkle))
                            {
                                // FieldList is cleared for each row, so every insert carries only
                                // that row's parameters.
                                for (int j = 0; j < dtMenuEkle.Rows.Count; j++)
                                {
                                    FieldList.Clear();
                                    dtMenuEkle.Rows[j]["RECEIPTID"] = BasariliFisRef;//Fatura referansını burada da paket içindeki ürünlere veriyoruz.
                                    for (int i = 0; i < dtMenuEkle.Columns.Count; i++)
                                        if (dtMenuEkle.Rows[j][dtMenuEkle.Columns[i].ColumnName].ToString() != "")
                                            SrvLib.CeAddParams(FieldList, dtMenuEkle.Columns[i].ColumnName, dtMenuEkle.Rows[j][dtMenuEkle.Columns[i].ColumnName]);
                                    SrvLib.CeInsertTable("STOCKMIXEDPACKAGEADD", FieldList);
                                }
                            };

                        object sender = new object();
                        EventArgs e = new EventArgs();

                        // With a YazarKasa device, types 4, 5 and 6 are reset to 1, and then only
                        // Root 101 or 104 saves with YKBelgeTipi 0 or 1 reach YazdirmaIslemleri.
                        // Without a device, every non-cancelled receipt is printed. A cancelled
                        // receipt is printed only under EFis with no YazarKasa device.
                        if (!FaturaIptal)
                            if (YazarKasaModel != YazarKasaModelEnum.Yok)
                            {
                                if (this.YKBelgeTipi == 4 || this.YKBelgeTipi == 5 || this.YKBelgeTipi == 6)
                                    YKBelgeTipi = 1;

                                if ((YKBelgeTipi == 0 || YKBelgeTipi == 1) && Root == 104)
                                    YazdirmaIslemleri(sender, e);
                                if ((YKBelgeTipi == 0 || YKBelgeTipi == 1) && Root == 101)
                                    YazdirmaIslemleri(sender, e);
                            }
                            else
                            {
                                YazdirmaIslemleri(sender, e);//Personelden fiş basarken
                            }

                        if (FaturaIptal & SrvLib.EFis & YazarKasaModel == YazarKasaModelEnum.Yok)
                        {
                            YazdirmaIslemleri(sender, e);
                        }


                        // The pending file for the set number is deleted after the save:
                        // DosyaBekleyenPersonelSet 3 deletes 3.xml in DosyaYoluTerazi. The number
                        // is then set to 0 only when the file existed.
                        if (DosyaBekleyenPersonelSet >= 0)
                        {
                            if (System.IO.File.Exists(System.IO.Path.Combine(DosyaYoluTerazi, DosyaBekleyenPersonelSet.ToString() + ".xml")))
                            {
                                System.IO.File.Delete(System.IO.Path.Combine(DosyaYoluTerazi, DosyaBekleyenPersonelSet.ToString() + ".xml"));
                                DosyaBekleyenPersonelSet = 0;
                            }
                        }
                        if (SrvLib.KantinUygulamasi)
                        {
                            // CariDosyaOlustur receives the total in hundredths as text: TOTAL
                            // 12.5 gives "1250" for Root 101 and "-1250" for Root 104, with the
                            // current time formatted as ddMMHHssmm.
                            if (Root == 101) SrvLib.CariDosyaOlustur(dtFisBaslik.Rows[0]["ACTID"].ToString(), DateTime.Now.ToString("ddMMHHssmm"), "-", SrvLib.LokasyonCihalari, (SrvLib.FieldToFloat(dtFisBaslik.Rows[0]["TOTAL"]) * 100).ToString());
                            if (Root == 104) SrvLib.CariDosyaOlustur(dtFisBaslik.Rows[0]["ACTID"].ToString(), DateTime.Now.ToString("ddMMHHssmm"), "-", SrvLib.LokasyonCihalari, ((SrvLib.FieldToFloat(dtFisBaslik.Rows[0]["TOTAL"]) * 100) * -1).ToString());
                        }
                        if (Root == 103)
                        {
                            // Root 103 sets STATUS 2 on the ORDERSITEM rows whose RECEIPTID is
                            // BasariliFisRef.
                            SrvLib.CeRunCommand("UPDATE ORDERSITEM SET STATUS =2 WHERE COMPANYID =" + SrvLib.Companyid + " AND RECEIPTID=" + BasariliFisRef, null);
                        }

                        SrvLib.ShowMesaj(this, "İşlem Başarı İle Tamamlandı...", Color.Red, true);

                        // The LASTBELGE file in ProgramPath is deleted once the save has gone
                        // through.
                        if (System.IO.File.Exists(SrvLib.ProgramPath + "LASTBELGE"))
                            System.IO.File.Delete(SrvLib.ProgramPath + "LASTBELGE");

                        if (SrvLib.KantinUygulamasi)
                        {
                            // Under KantinUygulamasi, one ACTSTOCKCONT row is deleted per unit on
                            // each line, for that customer and stock. A line with QUANTITY 3 runs
                            // three DELETE TOP(1) commands. Lines with no matching row are
                            // skipped, and the count is QUANTITY after ToInt.
                            for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                            {
                                using (DataTable dt = SrvLib.GetDataTable_(string.Format("SELECT DISCOUNT1 FROM ACTSTOCKCONT WITH(NOLOCK) WHERE COMPANYID={0} AND ACTID={1} AND STOCKID={2}",SrvLib.Companyid,ActId , SrvLib.FieldToInt(dtFisDetay.Rows[i]["STOCKID"]))))
                                {
                                    if (SrvLib.KayitVarmi(dt)) 
                                    {
                                        for (int j = 0; j <dtFisDetay.Rows[i]["QUANTITY"].ToInt() ; j++)
                                        {
                                           SrvLib.RunCommand_(string.Format("DELETE TOP(1) ACTSTOCKCONT WHERE COMPANYID={0} AND ACTID={1} AND STOCKID={2}", SrvLib.Companyid, ActId, SrvLib.FieldToInt(dtFisDetay.Rows[i]["STOCKID"]))) ;
                                        }
                                    }
                                }
                            
                            
                            }
                        }



                        // After an IadeFaturasi save, each IadeItemList quantity is added to
                        // MINUSCOST of its INVOICEITEM row. A decimal comma is changed to a dot,
                        // so 1,5 is sent as 1.5. The list is cleared only when SrvLib.Online is
                        // true after Connectdb; otherwise it is kept.
                        if (IadeFaturasi)
                            if (SrvLib.IadeItemList?.Count > 0)
                            {
                                SrvLib.Connectdb();
                                if (SrvLib.Online)
                                {
                                    foreach (IadeItems item in SrvLib.IadeItemList)
                                    {
                                        SrvLib.RunCommand_(string.Format("UPDATE INVOICEITEM SET MINUSCOST=MINUSCOST+{0} WHERE COMPANYID={1} AND  CPERIODID={2} AND RECEIPTID={3} AND ITEMNO={4}", item.Quantity.ToString().Replace(',', '.'), SrvLib.Companyid, SrvLib.Cperiodid, item.ReceiptId, item.ItemNo));
                                    }
                                    SrvLib.IadeItemList.Clear();

                                }


                            }

                        // When dtIadeFisDetay has no rows, Root goes back to 101 and
                        // AcilisDataSetleriniOlustur is called with DefaultActId. Otherwise Root
                        // keeps its current value, which is 104 after an IadeFaturasi save.
                        if (dtIadeFisDetay.Rows.Count == 0)
                        {
                            Root = 101;
                            AcilisDataSetleriniOlustur(SrvLib.DefaultActId);
                        }

                        // The automatic send runs only when VAutoSalesEndSendTo is on, a server
                        // connection exists and no send is already running.
                        // InEntegrasyonSendRecord blocks a second send while this one runs, and
                        // any send error is swallowed after the commit.
                        if (SrvLib.VAutoSalesEndSendTo)
                            if (SrvLib.ServerBaglantisiVar())
                                if (!SrvLib.InEntegrasyonSendRecord)
                                {
                                    try
                                    {
                                        SrvLib.InEntegrasyonSendRecord = true;
                                        SrvLib.ShowMesaj(this, "Satış Verileri Gönderiliyor\r\nBekleyiniz...", Color.DarkBlue, false);

                                        SrvLib.SendDosya("ACT", "ACTID");
                                        SrvLib.SendDosya("STOCK", "STOCKID");
                                        SrvLib.SendDosyaRunProcedure("INVOICE", "RECEIPTID");
                                    }
                                    catch
                                    {
                                    }
                                    finally
                                    {

                                        // The flag is reset in finally so that a failed send does
                                        // not block later sends.
                                        SrvLib.InEntegrasyonSendRecord = false;
                                        SrvLib.HideMesaj(this);
                                    }
                                }




                    }
                    catch (Exception ex)
                    {
                        // Any exception thrown inside the try ends here: the message is hidden,
                        // the error is logged and shown, and CeRollBackTransaction is called.
                        SrvLib.HideMesaj(this);
                        SrvLib.ExceptionLog(ex, false, ex.Message);
                        SrvLib.CeRollBackTransaction();
                        SrvLib.MsgUyar(SrvLib.msg.msg_evrakkayittahata + ex.Message);
                        SrvLib.WriteLog(ex.Message.ToString(),ex);
                        // Without a YazarKasa device, a receipt whose SALESTYPE is 1 calls
                        // GetFisNoXml again for Root, with its third argument true.
                        if (YazarKasaModel == YazarKasaModelEnum.Yok)
                            if (drBaslik["SALESTYPE"].ToInt() == 1)
                            {
                                SrvLib.GetFisNoXml(Root.ToString(), true, true);
                            }
                    }
                    finally
                    {
                        // This runs on every exit from the try, including the demo-limit and
                        // YazarKasa-failure returns: isEditing is cleared, DetayDegisti is set,
                        // the message is hidden and ThreadDevamEttir is called.
                        this.isEditing = false;
                        DetayDegisti = true;
                        SrvLib.HideMesaj(this);
                        ThreadDevamEttir();
                    }
                }
                else
                {
                    SrvLib.MsgUyar("Toplam Tutar 0 Olamaz");
                }
            }
        }


     }
}
