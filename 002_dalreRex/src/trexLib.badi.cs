/*
 * Copies pending header rows, with their detail rows, out of the source tables read through the Ce
 * calls and into the destination written by InsertTable_, RunCommand_ and the other
 * underscore-suffixed calls. Each copied row gets a new key from GetTableMaxValue_, and that key
 * also goes to its detail rows and to the account, cash, bank, cheque and expense movements.
 * Afterwards the source row is marked as sent by setting its COMPANYID to -1.
 * EntegrasyonSendRecordToServer calls SendDosya and SendDosyaRunProcedure table by table in a
 * fixed order, with ACT and NOTES coming before the documents that refer to them. The class-level
 * fields panelBaslikDosya, dsTemp and Online are shared state, and each row runs inside its own
 * pair of transactions, one per side.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;




public partial class trexLib
{
    #region Syspos25 den Gelen Metodlar Sadece Hange Message ile alakalı ek yok
    /// <summary>
    /// Returns false when the source table is missing, or when HideHataMessage is set and an
    /// exception occurs. Otherwise it returns true after the loop. PerakendeSatisProcCalistir set
    /// to true skips the movement-creation block and selects the stored-procedure branch for return
    /// invoices.
    /// </summary>
    public bool SendDosyaWithParam(string VTableName, string Keyfield, bool PerakendeSatisProcCalistir)
    {
        string editeRecNo = "";
        // Kept outside the try block so the catch blocks can restore the row that failed.
        int editrecid = 0;
        string countTableName = VTableName + "ITEM";
        int RootType = 0;
        bool retrn;
        if (!CeLib.CeTabloVarmi(VTableName))
        {
            retrn = false;
        }
        else
        {
            try
            {

                ArrayList parms = new ArrayList();
                // Only the error exit resets this flag. A successful run leaves it true.
                Online = true;
                if (VTableName == "STOCK")
                {
                    // STOCK and ACT send only rows with STATUS 5. Later steps write status 2 for
                    // these rows, which keeps them from being picked up again.
                    panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + "  WHERE COMPANYID = " + Companyid + " AND STATUS = 5");
                    countTableName = "STOCKBARCODES";
                }
                else if (VTableName == "ACT")
                {
                    // The balance columns are selected as constant zeros, so the copied account
                    // card starts with zero totals whatever the source holds.
                    panelBaslikDosya = CeLib.CeGetDataTable("SELECT 0 DEBIT,0 CREDIT,0 REMTOTAL,0 CURRDEBIT,0 CURRCREDIT,0 CURRREMTOTAL,COMPANYID,STATUS,CURRCODE,ACTTYPE,CONTACTNAME,CITY,TOWN,ACTID,ACTNO,ACTNAME,ADDRESS1,ADDRESS2,TAXOFFICE,TAXNO,PHONE1,PHONE2,GSM,NOTEID,EFATURA,GIBETIKET,EFATURAREGISTERDATE,COUNTRY,TCNO,INVOICEITEMDISCRATE1,EMAIL,SPECCODE3,GROUPCODE,SPECCODE1 FROM " + VTableName + " WHERE COMPANYID = " + Companyid + " AND STATUS = 5");
                    countTableName = "";
                }
                else if (VTableName == "NOTES")
                {
                    // Only negative note ids are pending. They are renumbered to the new key after
                    // insert.
                    panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + " WHERE COMPANYID = " + Companyid + " AND NOTESID < 0");
                    countTableName = "";
                }
                else if (VTableName == "INVOICE")
                {
                    panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + "  WHERE COMPANYID = " + Companyid + " AND STATUS <> 5");
                    // Only the first row's STATUS is checked. If it is 4, procedure mode is
                    // switched on for every invoice row in this run.
                    if (KayitVarmi(panelBaslikDosya))
                        if (panelBaslikDosya.Rows[0]["STATUS"].ToString() == "4")
                            PerakendeSatisProcCalistir = true;
                }
                else if (VTableName == "EMPLOYEELOGINOUT")
                {
                    // Only closed sessions, those with an end date, are sent.
                    panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + " WHERE COMPANYID = " + Companyid + " AND ENDDATE IS NOT NULL");
                }
                else
                    panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + " WHERE COMPANYID = " + Companyid);

                SetProgresBar(0, panelBaslikDosya.Rows.Count);

                int lastRecNo = 0;
                // Passed by ref, so the shared table itself may be replaced or altered before the
                // loop reads it.
                SetNullFields(ref panelBaslikDosya);
                for (int i = 0; i < panelBaslikDosya.Rows.Count; i++)
                {
                    // This is the source key of the row. After insert it is used to rewrite
                    // references, to mark or delete the source row, and by the catch blocks to
                    // undo the mark.
                    editrecid = StrToInt(panelBaslikDosya.Rows[i][Keyfield].ToString());


                    // With this flag set, invoice and delivery rows go to SendDosyaYazarKasa
                    // instead. The continue also skips the marking step and the last-row counter
                    // call below.
                    if (yksatistablosunaverigonder)
                        if (VTableName == "INVOICE" || VTableName == "DELIVERY")
                        {
                            SendDosyaYazarKasa(VTableName, panelBaslikDosya.Rows[i][Keyfield].ToString());
                            continue;
                        }
                    // This is a duplicate check against the destination, for sales and return
                    // document types 101–104 only.
                    if (VTableName == "INVOICE" || VTableName == "ORDERS" || VTableName == "DELIVERY")
                    {
                        #region Merkezden Kayıt Kontrol

                        string RcN, Sids, TransTypes, EditDateCode;

                        RcN = panelBaslikDosya.Rows[i]["RECEIPTNO"].ToString();
                        Sids = panelBaslikDosya.Rows[i]["STATUS"].ToString();
                        TransTypes = panelBaslikDosya.Rows[i]["TRANSTYPE"].ToString();
                        EditDateCode = panelBaslikDosya.Rows[i]["SID"].ToString();
                        WriteLog(VTableName + " Gönderme Başladı Receipt No:" + RcN + " TransType : " + TransTypes);
                        if (TransTypes == "101" || TransTypes == "102" || TransTypes == "103" || TransTypes == "104")
                        {
                            // Single quotes are doubled so that the SID and receipt number stay
                            // inside their SQL string literals.
                            using (DataTable dt = GetDataTable_(string.Format("SELECT RECEIPTNO FROM {0} WHERE COMPANYID={1} AND TRANSTYPE={2} AND SID='{3}'AND RECEIPTNO='{4}' AND STATUS={5}", VTableName, Companyid, TransTypes, EditDateCode.Replace("'", "''"), RcN.Replace("'", "''"), Sids)))
                            {
                                // A match does not stop the insert. The row is still sent, but
                                // renamed, for example RECEIPTNO "A12" becomes "XX_A12", and it is
                                // put under COMPANYID -99999. This keeps it apart from the
                                // existing record.
                                if (KayitVarmi(dt))
                                {
                                    panelBaslikDosya.Rows[i]["RECEIPTNO"] = "XX_" + panelBaslikDosya.Rows[i]["RECEIPTNO"].ToString();
                                    panelBaslikDosya.Rows[i]["DOCUMENTNO"] = "XX_" + panelBaslikDosya.Rows[i]["DOCUMENTNO"].ToString();
                                    panelBaslikDosya.Rows[i]["COMPANYID"] = -99999;
                                    panelBaslikDosya.Rows[i]["DESCRIPTION2"] = "Mükerrer Kayıt";
                                    WriteLog(VTableName + " Gönderme Mükerrer Kayıt Bitti Receipt No:" + RcN + " TransType : " + TransTypes);
                                }
                            }

                        }

                        #endregion
                    }


                    // Shows the progress text, for example "3 / 10" for the third of ten rows.
                    ProgresBarStepRecord((i + 1) + " / " + panelBaslikDosya.Rows.Count);


                    // Pumps the message loop so the form stays responsive during a long run on the
                    // UI thread.
                    Application.DoEvents();

                    if (VTableName == "STOCK")
                    {
                        // A stock whose STOCKNO already exists as a barcode in the destination is
                        // skipped. The skip happens before any transaction or marking, so the
                        // source row stays pending.
                        dsTemp = GetDataTable_("SELECT STOCKID FROM STOCKBARCODES  WHERE COMPANYID = " + Companyid + " AND BARCODE = '" + panelBaslikDosya.Rows[i]["STOCKNO"].ToString().Replace("'", "''") + "'");
                        if (dsTemp.Rows.Count > 0)
                            continue;
                    }

                    // The transaction name is tied to the table name. The catch blocks roll back
                    // by this same name.
                    BeginTransaction("Syspos_" + VTableName);
                    if (VTableName == "STOCKTRANSREC")
                    {
                        // If the destination copy already has NOTENT false, the local edit is
                        // dropped and the row only gets marked as sent.
                        if (panelBaslikDosya.Rows[i]["GLBALERTID"].ToString() == "1")
                        {
                            dsTemp = GetDataTable_("SELECT NOTENT FROM STOCKTRANSREC  WHERE COMPANYID = " + Companyid + " AND CPERIODID = " + Cperiodid + " AND RECEIPTID = " + panelBaslikDosya.Rows[i]["RECEIPTID"].ToString());
                            if (dsTemp.Rows.Count > 0)
                                if (dsTemp.Rows[0]["NOTENT"].ToString() == "False")
                                {
                                    WriteLog(panelBaslikDosya.Rows[i]["RECEIPTID"].ToString() + " Nolu Fiş Ref. Transfer Kabul Yapılmış. Sizdeki Değişiklikler İptal Oldu");
                                    goto lblContinueInsertStockTransRec;
                                }
                        }

                        // An edited row whose NOTENT is false just resets NOTENT on the
                        // destination copy. Any other edited row is not inserted. Only rows with
                        // an empty EDITDATE reach the insert.
                        if (panelBaslikDosya.Rows[i]["EDITDATE"].ToString() != "" & panelBaslikDosya.Rows[i]["NOTENT"].ToString() == "False")
                        {
                            RunCommand_("UPDATE STOCKTRANSREC SET NOTENT = 0 WHERE COMPANYID = " + Companyid + " AND CPERIODID = " + Cperiodid + " AND RECEIPTID = " + panelBaslikDosya.Rows[i]["RECEIPTID"].ToString());
                            goto lblContinueInsertStockTransRec;
                        }

                        if (panelBaslikDosya.Rows[i]["EDITDATE"].ToString() != "")
                            goto lblContinueInsertStockTransRec;
                    }
                    // The single parameter list is reused for every row, so it has to be emptied
                    // first.
                    parms.Clear();
                    for (int k = 0; k < panelBaslikDosya.Columns.Count; k++)
                    {
                        // Null columns are left out entirely, so the destination's own defaults
                        // apply to them.
                        if (panelBaslikDosya.Rows[i][panelBaslikDosya.Columns[k].ColumnName].GetType().Name == "DBNull") { }
                        else
                        {
                            if (VTableName == "STOCK" & panelBaslikDosya.Columns[k].ColumnName == "UNITNAME") { }
                            else if (VTableName == "ACT" & panelBaslikDosya.Columns[k].ColumnName == "REMTYPENAME") { }
                            else
                            {
                                // For STOCK and ACT, a second STATUS entry with value 2 is
                                // appended right after the copied STATUS value.
                                AddParams_(parms, panelBaslikDosya.Columns[k].ColumnName, panelBaslikDosya.Rows[i][panelBaslikDosya.Columns[k].ColumnName]);
                                if (VTableName == "STOCK" || VTableName == "ACT")
                                {
                                    if (panelBaslikDosya.Columns[k].ColumnName == "STATUS")
                                        AddParams_(parms, "STATUS", 2);
                                }
                            }
                        }

                    }

                    // This is the destination's next key. It replaces the source key both in the
                    // inserted row and in every reference rewritten below.
                    lastRecNo = GetTableMaxValue_(VTableName, Keyfield);

                    if (VTableName == "NOTES")
                    {
                        // Points local accounts at the new note id, for example NOTEID -3 becomes
                        // 57, before the note row itself is renumbered.
                        CeRunCommand("UPDATE ACT SET NOTEID = " + lastRecNo + " WHERE NOTEID = " + editrecid);
                        CeRunCommand("UPDATE NOTES SET NOTESID = " + lastRecNo + " WHERE NOTESID = " + editrecid);
                    }
                    else if (VTableName == "ACT")
                    {
                        // ACT is sent first, so these rewrites make the invoices, orders,
                        // deliveries and receipts sent later carry the destination account id.
                        CeRunCommand("UPDATE ACT SET ACTID = " + lastRecNo + ", STATUS = 2 WHERE " + CompanyWhere() + " AND ACTID = " + editrecid);
                        CeRunCommand("UPDATE SUBECARDS SET CARDID = " + lastRecNo + " WHERE " + CompanyWhere() + " AND ROOT = 401 AND CARDID = " + editrecid);
                        CeRunCommand("UPDATE ACTTRANS SET ACTID = " + lastRecNo + " WHERE " + CompanyWhere() + " AND ACTID = " + editrecid);
                        CeRunCommand("UPDATE INVOICE SET ACTID = " + lastRecNo + " WHERE " + CompanyWhere() + " AND ACTID = " + editrecid);
                        CeRunCommand("UPDATE ACTRECEIPT SET ACTID = " + lastRecNo + " WHERE " + CompanyWhere() + " AND ACTID = " + editrecid);
                        CeRunCommand("UPDATE ORDERS SET ACTID = " + lastRecNo + " WHERE " + CompanyWhere() + " AND ACTID = " + editrecid);
                        CeRunCommand("UPDATE DELIVERY SET ACTID = " + lastRecNo + " WHERE " + CompanyWhere() + " AND ACTID = " + editrecid);
                        CeRunCommand("UPDATE STOCKRECEIPT SET ACTID = " + lastRecNo + " WHERE " + CompanyWhere() + " AND ACTID = " + editrecid);

                        // Adds a link row in the destination that ties the new account card (root
                        // 401) to the current branch SubeId.
                        ArrayList subecardsParams = new ArrayList();
                        AddParams_(subecardsParams, "COMPANYID", Companyid);
                        AddParams_(subecardsParams, "ROOT", 401);
                        AddParams_(subecardsParams, "CARDID", lastRecNo);
                        AddParams_(subecardsParams, "SUBEID", SubeId);
                        InsertTable_("SUBECARDS", subecardsParams);
                    }

                    // The new key is appended last, after the copied source key column.
                    AddParams_(parms, Keyfield, lastRecNo);
                    if (VTableName == "STOCKTRANSREC")
                    {
                        AddParams_(parms, "EDITUSERID", UserId);
                        AddParams_(parms, "EDITDATE", GetDate());
                    }


                    // Fixed roots apply to tables that have no type column. Other tables use their
                    // TRANSTYPE. A table that matches no case and has no TRANSTYPE keeps 0.
                    if (VTableName == "STOCKCOUNT")
                        RootType = 325; // Sabit Stok Sayım Fişi 325
                    else if (VTableName == "STOCK")
                        RootType = 301; // Sabit Stok 301
                    else if (VTableName == "PUBLICRECEIPT")
                        RootType = 852; // Sabit Genel Tahsilat/Ödeme (Toplu Ödeme dahil)
                    else if (VTableName == "ACT")
                        RootType = 401; // Sabit Cari 401
                    else if (VTableName == "EMPLOYEELOGINOUT" || VTableName == "ACTEVENTS")
                        RootType = 24;
                    else if (panelBaslikDosya.Columns.IndexOf("TRANSTYPE") > -1)
                        RootType = FieldToInt(panelBaslikDosya.Rows[i]["TRANSTYPE"]);

                    if (Keyfield == "RECEIPTID" && panelBaslikDosya.Columns.IndexOf("RECEIPTNO") > -1)
                    {
                        // The receipt number is appended again. For a duplicate it is the
                        // XX_-prefixed value.
                        editeRecNo = panelBaslikDosya.Rows[i]["RECEIPTNO"].ToString();
                        AddParams_(parms, "RECEIPTNO", editeRecNo);
                    }

                    if (VTableName == "INVOICE" || VTableName == "ORDERS")
                    {
                        // Invoices and orders get a fresh destination note. Its text is
                        // DESCRIPTION2 and DESCRIPTION3, each followed by a newline, and the
                        // header's NOTEID points to it.
                        int notesid = GetTableMaxValue_("NOTES", "NOTESID");
                        ArrayList noteParams = new ArrayList();
                        AddParams_(noteParams, "COMPANYID", Companyid);
                        AddParams_(noteParams, "CPERIODID", Cperiodid);
                        AddParams_(noteParams, "NOTESID", notesid);
                        AddParams_(noteParams, "NOTES", panelBaslikDosya.Rows[i]["DESCRIPTION2"].ToString() + Environment.NewLine + panelBaslikDosya.Rows[i]["DESCRIPTION3"].ToString() + Environment.NewLine);
                        InsertTable_("NOTES", noteParams);

                        AddParams_(parms, "NOTEID", notesid);
                    }

                    InsertTable_(VTableName, parms);

                    // General collection/payment receipts take their details from
                    // PUBLICRECEIPTITEM by RECEIPTID, then create account movements for them.
                    if (RootType == 852) // SYSPOS Genel Tahsilat/Ödeme
                    {
                        InsertDetayDosya(panelBaslikDosya.Rows[i], "PUBLICRECEIPTITEM", editrecid, RootType, lastRecNo, "RECEIPTID", PerakendeSatisProcCalistir);
                        CariHareketOlustur("PUBLICRECEIPTITEM", RootType, lastRecNo);
                    }
                    else if (RootType == 401 || VTableName == "NOTES")
                    {
                    }
                    else if (RootType == 24)
                    {
                        // Login/out and event rows are marked as sent here. No detail rows are
                        // copied for them.
                        CeLib.CeRunCommand("UPDATE " + VTableName + " SET COMPANYID = -1 WHERE " + Keyfield + "=" + editrecid);
                    }
                    else
                    {
                        if (RootType == RL.StokTransfer_304)
                            InsertDetayDosya(panelBaslikDosya.Rows[i], "STOCKLOTSTRANS", editrecid, RootType, lastRecNo, "ROOTID", PerakendeSatisProcCalistir);

                        if (VTableName == "STOCK")
                        {
                            // Stock items copy both barcodes and prices. Every other table copies
                            // its own "ITEM" table.
                            InsertDetayDosya(panelBaslikDosya.Rows[i], "STOCKBARCODES", editrecid, RootType, lastRecNo, Keyfield, PerakendeSatisProcCalistir);
                            InsertDetayDosya(panelBaslikDosya.Rows[i], "STOCKPRICE", editrecid, RootType, lastRecNo, Keyfield, PerakendeSatisProcCalistir);
                        }
                        else
                        {
                            InsertDetayDosya(panelBaslikDosya.Rows[i], VTableName + "ITEM", editrecid, RootType, lastRecNo, Keyfield, PerakendeSatisProcCalistir);
                        }
                        if (RootType == RL.SatisFatura_101)
                        {
                            // Sales invoices also copy their bank payment rows and move their
                            // points-promotion rows across to the new receipt id.
                            InsertDetayDosya(panelBaslikDosya.Rows[i], "INVOICEPAYMENTBANK", editrecid, RootType, lastRecNo, "RECEIPTID", PerakendeSatisProcCalistir);
                            InsertPuanPromosyon(panelBaslikDosya.Rows[i], lastRecNo);
                        }
                        if (!PerakendeSatisProcCalistir)
                        {
                            // The listed types get no account movement from this switch. For
                            // example, 803 skips the account movement but still gets cash and
                            // expense movements below. 704 gets both cash and bank movements.
                            switch (RootType)
                            {
                                case 325: break;
                                case 704: break;
                                case 301: break;
                                case 101: break;
                                case 104: break;
                                case 304: break;
                                case 0: break;
                                case 315: break;
                                case 803: break;
                                default:
                                    CariHareketOlustur(VTableName, RootType, lastRecNo);
                                    break;
                            }

                            if (RootType == RL.NakitTahsilat_406 || RootType == RL.MusteriCekGiris_503 ||
                                RootType == RL.MusteriSenetGiris_511 || RootType == RL.GiderFisi_803 ||
                                RootType == RL.KasaOdemeBanka_704)
                                KasaHareketOlustur(VTableName, RootType, lastRecNo);

                            if (RootType == RL.KrediKartiTahsilat_605 || RootType == RL.BankaGelenHavale_602 ||
                                RootType == RL.KasaOdemeBanka_704)
                                BankaHareketOlustur(VTableName, RootType, lastRecNo);


                            if (RootType == RL.MusteriCekGiris_503 || RootType == RL.MusteriSenetGiris_511)
                                CekHareketOlustur(VTableName, RootType, lastRecNo);

                            if (RootType == RL.GiderFisi_803)
                                GiderHareketOlustur(VTableName, RootType, lastRecNo);
                        }



                        if (RootType == RL.SatisFatura_101) // Fatura
                        {
                            // A sales invoice whose STATUS is not 4 is finished by the stored
                            // procedure and then by KarmaKoliEntegrasyon.
                            if (panelBaslikDosya.Rows[i]["STATUS"].ToString() != "4")
                            {
                                RunCommand_("EXEC dbo.PERAKENDEFISIKAYDET " + Companyid + ", " + Cperiodid + ", " + lastRecNo + ", 3553, 3519, 3519, 3551, 3553, 0");
                                KarmaKoliEntegrasyon(RootType, lastRecNo);
                            }
                        }

                        else if (RootType == 201) // Perakende Satış
                        {
                            // For retail sales, Total adds the bank payment rows and BANKTOTAL,
                            // and cash is CASHTOTAL minus CASHRETURNTOTAL. For example, bank rows
                            // of 30 and 20 give an account movement of 50. With no bank amounts,
                            // cash 100 less a return of 10 gives 90.
                            var Total = 0.0;
                            var ToplamCash = 0.0;
                            if (!PerakendeSatisProcCalistir)
                            {
                                KasaHareketOlustur(VTableName, RootType, lastRecNo);
                                BankaHareketOlustur(VTableName, RootType, lastRecNo);
                                dsInvPayBank = GetDataTable_("SELECT A.COMPANYID, A.TRANSDATE, A.ACTID, A.CPERIODID, A.RECEIPTID, A.RECEIPTNO, A.DESCRIPTION, A.CURRCODE, A.CURREXC, A.CURRDATE, B.BANKID, B.TOTAL FROM INVOICE A WITH(NOLOCK) , INVOICEPAYMENTBANK B WITH(NOLOCK) WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID AND A.COMPANYID = " + Companyid + " AND A.TRANSTYPE = " + RootType + " AND A.RECEIPTID = " + lastRecNo + "");

                                for (int j = 0; j < dsInvPayBank.Rows.Count; j++)
                                {
                                    BankaHareketOlustur(dsInvPayBank.Rows[j], RootType, FieldToFloat(dsInvPayBank.Rows[j]["TOTAL"]));
                                    Total += FieldToFloat(dsInvPayBank.Rows[j]["TOTAL"]);
                                }

                                // The header just inserted must come back here. An empty result
                                // throws at Rows[0] and takes the rollback path.
                                dsTemp = GetDataTable_("SELECT BANKTOTAL,CASHTOTAL,CASHRETURNTOTAL FROM INVOICE WITH (NOLOCK) WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + lastRecNo + "");

                                Total += FieldToFloat(dsTemp.Rows[0]["BANKTOTAL"]);
                                ToplamCash = FieldToFloat(dsTemp.Rows[0]["CASHTOTAL"]) - FieldToFloat(dsTemp.Rows[0]["CASHRETURNTOTAL"]);

                                if (Total > 0)
                                    CariHareketOlustur(dsTemp.Rows[0], RootType, Total, 3551); //Döviz Kuru Standart Almaktadır. Yabancı Dövizle Taksit Yapınca Sistem Standart Kuruna Göre 
                                                                                                              //Taksit Tutarı Almaktadır. Kasa Tutarından Da Post Kesildiği İçin Cari Hesap Hatalı Olmaktadır.
                                else if (ToplamCash > 0)
                                    CariHareketOlustur(dsTemp.Rows[0], RootType, ToplamCash);

                            }
                        }
                        else if (RootType == RL.SatisIadeFat_104 & PerakendeSatisProcCalistir)
                        {
                            // A return invoice in procedure mode runs the same procedure with its
                            // own fixed argument set.
                            RunCommand_("EXEC dbo.PERAKENDEFISIKAYDET " + Companyid + ", " + Cperiodid + ", " + lastRecNo + ", 3524, 3518, 3518, 3551, 3524, 0");
                        }


                        // Only this branch commits here. The 852, 401, NOTES and 24 branches reach
                        // the commit at the end of the loop body still inside the open
                        // transaction.
                        CommitTransaction();

                        HafizaTemizle();

                        // A stock row is set to status 2 on the source side, so STATUS 5 no longer
                        // selects it.
                        CeBeginTransaction();
                        if (VTableName == "STOCK")
                            CeLib.CeRunCommand("UPDATE STOCK SET STATUS = 2 WHERE COMPANYID = " + Companyid + " AND STOCKID = " + panelBaslikDosya.Rows[i]["STOCKID"].ToString());
                        HafizaTemizle();
                    }


                    // Reached by normal flow and by the STOCKTRANSREC jumps. In both cases the
                    // source row is marked so it is not selected again.
                    lblContinueInsertStockTransRec:

                    CeBeginTransaction();
                    if (VTableName != "STOCK" && VTableName != "ACT" && VTableName != "NOTES" && VTableName != "EMPLOYEELOGINOUT")
                    {
                        // The command returns its error text. A unique-index failure while marking
                        // deletes the header and its items instead.
                        if (CeLib.CeRunCommand("UPDATE " + VTableName + " SET COMPANYID = -1 WHERE " + Keyfield + "=" + editrecid).IndexOf("unique index") > -1) //unique key hatası var mı
                        {
                            CeLib.CeRunCommand("DELETE " + VTableName + " WHERE " + Keyfield + "=" + editrecid); //müükerrer kayitlari tablodan sil
                            CeLib.CeRunCommand("DELETE " + VTableName + "ITEM WHERE " + Keyfield + "=" + editrecid); //müükerrer kayitlari tablodan sil
                        }
                    }
                    else
                    {
                        // For STOCK, ACT, NOTES and EMPLOYEELOGINOUT only the ITEM rows are
                        // marked. Their headers are handled by status, id changes or their own
                        // branch.
                        if (CeLib.CeTabloVarmi(VTableName + "ITEM"))
                            CeLib.CeRunCommand("UPDATE " + VTableName + "ITEM SET COMPANYID = -1 WHERE " + Keyfield + "=" + editrecid);
                    }

                    // On the last row, the terminal counters are copied while both transactions
                    // are still open.
                    if (i == panelBaslikDosya.Rows.Count - 1)
                        SetServerEIslemLastNo(VTableName);
                    // Both sides commit one after the other, once per row.
                    CommitTransaction();
                    CeCommitTransaction();
                    HafizaTemizle();
                    if (VTableName == "INVOICE")
                        WriteLog(VTableName + string.Format(" Gönderme Bitti Receipt No:{0} TransType : {1}", panelBaslikDosya.Rows[i]["RECEIPTNO"].ToString(), RootType));
                }


                // This runs even when the table had no pending rows or every row went through the
                // cash-register path.
                if (VTableName == "INVOICE" || VTableName == "DELIVERY") SetServerEIslemLastNo(VTableName);
                retrn = true;

            }
            catch (SqlException sqlex)
            {
                // Both sides roll back, then the failing row's COMPANYID is restored so a later
                // run picks it up again.
                RollBackTransaction("Syspos_" + VTableName);
                CeRollBackTransaction();
                ExceptionLog(sqlex, false, "SendDosyaSql");
                CeTablodaIslemiGeriAl(VTableName, Keyfield, editrecid);
                if (!HideHataMessage)
                {
                    // Rethrown as a plain Exception that carries only the message text.
                    throw (new Exception(sqlex.Message));
                }
                // With messages hidden, this jumps to the error exit, which clears Online and
                // returns false.
                goto exericti;
            }
            catch (Exception ex)
            {
                RollBackTransaction("Syspos_" + VTableName);
                CeRollBackTransaction();
                ExceptionLog(ex, false, "SendDosya");
                CeTablodaIslemiGeriAl(VTableName, Keyfield, editrecid);
                if (!HideHataMessage)
                {
                    throw (new Exception(ex.Message));
                }
                goto exericti;
            }
        }
        return retrn;
        exericti:
        Online = false;
        retrn = false;
        return retrn;
    }

    /// <summary>
    /// A DBNull or empty value turns to an empty string, so it yields null. A non-byte-array value
    /// or bytes that are not an image also yield null through the catch blocks.
    /// </summary>
    public Bitmap GetPictureObject(Object ImageData)
    {
        try
        {
            Byte[] byteBLOBData = new Byte[0];
            if (ImageData.ToString() != "")
                byteBLOBData = (Byte[])(ImageData);
            if (byteBLOBData.Length != 0)
            {
                try
                {
                    // The stream is left open because the Bitmap reads from it.
                    MemoryStream stmBLOBData = new MemoryStream(byteBLOBData);
                    Bitmap img = new Bitmap(stmBLOBData);
                    return img;
                }
                catch { return null; };
            }
            else
                return null;
        }
        catch { return null; };
    }

    /// <summary>
    /// Copies the local points-promotion rows of the source receipt to the destination under the
    /// new receipt id, then deletes the local copies.
    /// </summary>
    private void InsertPuanPromosyon(DataRow drBaslik, int VRootId)
    {
        using (DataTable dtPuanPromosyon = CeGetDataTable("SELECT * FROM PUANPROMOSYONTRANS WHERE " + CompPeriodWhere() + " AND ROOT = 101 AND ROOTID = " + drBaslik["RECEIPTID"]))
        {
            ArrayList parms = new ArrayList();
            for (int i = 0; i < dtPuanPromosyon.Rows.Count; i++)
            {
                for (int j = 0; j < dtPuanPromosyon.Columns.Count; j++)
                    AddParams_(parms, dtPuanPromosyon.Columns[j].ColumnName, dtPuanPromosyon.Rows[i][dtPuanPromosyon.Columns[j].ColumnName]);

                // ROOTID is appended after the copied ROOTID column so the rows refer to the new
                // header.
                AddParams_(parms, "ROOTID", VRootId);

                InsertTable_("PUANPROMOSYONTRANS", parms);
            }


            CeRunCommand("DELETE PUANPROMOSYONTRANS WHERE " + CompPeriodWhere() + " AND ROOT = 101 AND ROOTID = " + drBaslik["RECEIPTID"]);
        }
    }

    /// <summary>
    /// Undoes the sent mark by putting COMPANYID back to Companyid on the header and items. It uses
    /// the same exclusion list as the marking step. Errors are swallowed so the caller's original
    /// exception is the one that gets reported.
    /// </summary>
    private void CeTablodaIslemiGeriAl(string VTableName, string Keyfield, int PanelDosyaBaslikRef)
    {
        try
        {
            if (VTableName != "STOCK" && VTableName != "ACT" && VTableName != "NOTES" && VTableName != "EMPLOYEELOGINOUT")
            {
                CeLib.CeRunCommand("UPDATE " + VTableName + " SET COMPANYID = " + Companyid + " WHERE " + Keyfield + "=" + PanelDosyaBaslikRef);
                if (CeLib.CeTabloVarmi(VTableName + "ITEM"))
                    CeLib.CeRunCommand("UPDATE " + VTableName + "ITEM SET COMPANYID = " + Companyid + " WHERE " + Keyfield + "=" + PanelDosyaBaslikRef);
            }
        }
        catch { }
    }
    #endregion


    #region Factory Metodlarını Gerçekleştiren Syspos25 metodları
    /// <summary>
    /// The busy flag blocks re-entry. The success flag is true only when every step finishes
    /// without an exception.
    /// </summary>
    public void EntegrasyonSendRecordToServer(bool IslemSon, bool tryhata, bool AutoSend = true, bool OnlyAct = false)
    {
        if (InEntegrasyonSendRecord) return;
        try
        {

            EntegrasyonSendRecordToServerSucces = false;
            InEntegrasyonSendRecord = true;

            ProgresBarStep("Cariler " + msg.msg_aktariliyor);
            // Waits while the named transaction is open, checking again each second with no limit
            // and blocking the calling thread.
            while (GetSQLTransactionTableChekSyspos("Syspos_ACT"))
            {
                Thread.Sleep(1000);
                ProgresBarStep("Ana Makina Meşgul Kuyruktaki Aktarımlar Bekleniyor.");
            }
            // Accounts go first so their ids are rewritten before any document that refers to them
            // is sent.
            SendDosya("ACT", "ACTID");

            // This early return leaves the success flag false, though finally still clears the
            // busy flag.
            if (OnlyAct)
                return;

            SetProgresBar(0, 9);
            ProgresBarStep("Notlar " + msg.msg_aktariliyor);
            SendDosya("NOTES", "NOTESID");

            ProgresBarStep("Stoklar " + msg.msg_aktariliyor);
            SendDosya("STOCK", "STOCKID");

            ProgresBarStep("Siparişler " + msg.msg_aktariliyor);
            SendDosya("ORDERS", "RECEIPTID");

            ProgresBarStep("İrsaliyeler " + msg.msg_aktariliyor);
            SendDosya("DELIVERY", "RECEIPTID");

            ProgresBarStep("Cari İşlem Fişleri " + msg.msg_aktariliyor);
            SendDosya("ACTRECEIPT", "RECEIPTID");

            ProgresBarStep("Banka İşlem Fişleri " + msg.msg_aktariliyor);

            SendDosya("BANKRECEIPT", "RECEIPTID");

            SendDosya("CASHRECEIPT", "RECEIPTID");

            ProgresBarStep("Çek-Senet İşlem Fişleri " + msg.msg_aktariliyor);

            SendDosya("CSRECEIPT", "RECEIPTID");

            ProgresBarStep("Faturalar " + msg.msg_aktariliyor);

            SendDosya("PUBLICRECEIPT", "RECEIPTID");

            // Invoices are sent only when no invoice transaction is open. Otherwise they wait for
            // a later run, and the user is warned only for a manual send.
            if (!GetSQLTransactionTableChek("INVOICE"))
            {
                if (SendDosyaRunProcedure("INVOICE", "RECEIPTID"))
                {
                    // After a successful invoice send, canteen mode also calls CariDosyaDegistir.
                    if (KantinUygulamasi) CariDosyaDegistir(); //Syspos25'den Gelen Metod
                }
            }
            else if (!AutoSend)
            {
                MsgUyar("Ana Makina Meşgul Olduğundan Fatura Verileriniz Gönderilemedi. Tekrar Deneyiz..", true);
            }

            ProgresBarStep("Gider Fişleri " + msg.msg_aktariliyor);

            SendDosya("EXPREVRECEIPT", "RECEIPTID");

            ProgresBarStep("Stok (G/Ç) Fişleri " + msg.msg_aktariliyor);

            SendDosya("STOCKRECEIPT", "RECEIPTID");

            ProgresBarStep("Transfer Fişleri " + msg.msg_aktariliyor);

            SendDosya("STOCKTRANSREC", "RECEIPTID");

            ProgresBarStep("Sayım Fişleri " + msg.msg_aktariliyor);

            SendDosya("STOCKCOUNT", "STOCKCOUNTID");

            ProgresBarStep("Talep Fişleri " + msg.msg_aktariliyor);

            SendDosya("STOCKREQ", "RECEIPTID");

            ProgresBarStep("Etiket Bilgileri " + msg.msg_aktariliyor);

            SendLabelPrintHistory("LABELPRINTHISTORY");


            ProgresBarStep("Kullanıcı Hareketleri " + msg.msg_aktariliyor);

            SendDosya("EMPLOYEELOGINOUT", "LOGID");

            ProgresBarStep("Cari Olayları " + msg.msg_aktariliyor);

            SendDosya("ACTEVENTS", "ACTEVENTSID");

            // IslemSon is passed on to decide how the progress display ends.
            SetHiderBar(IslemSon);

            EntegrasyonSendRecordToServerSucces = true;
        }
        catch (Exception ex)
        {
            ExceptionLog(ex, false, "EntegrasyonSendRecordToServer");
            EntegrasyonSendRecordToServerSucces = false;
            if (tryhata) MsgUyar("Hata : " + ex.Message);

        }
        finally
        {
            InEntegrasyonSendRecord = false;
        }
    }

    /// <summary>
    /// Returns the TUSNO of the first matching row, or 1 when the bank has no entry for that
    /// branch.
    /// </summary>
    private int GetBankTusNo(int BankId, int VSubeID)
    {
        using (DataTable dt = GetDataTable_("SELECT TUSNO FROM POSKREDITUS WHERE COMPANYID=" + Companyid + " AND SUBEID=" + VSubeID + " AND BANKID=" + BankId))
        {
            if (dt.Rows.Count > 0)
                return FieldToInt(dt.Rows[0][0]);
            else
                return 1;
        }
    }

    /// <summary>
    /// Runs only when EIslemler is on and UseEntegratorOdeAl is off, and only for INVOICE. It
    /// copies the five receipt counters of this device's ELTERMINALI row from the source to the
    /// destination row with the same terminal number and Companyid.
    /// </summary>
    public void SetServerEIslemLastNo(string VTableName)
    {
        if (EIslemler && !UseEntegratorOdeAl)
        {
            try
            {
                if (VTableName == "INVOICE")
                {
                    ArrayList parms = new ArrayList();

                    CeAddParams(parms, "ELTERMINALINO", Deviceid);
                    // With no source row for Deviceid, nothing is written.
                    using (DataTable dt = CeGetDataTableForParams("SELECT LASTRECEIPTNO, LASTRECEIPTNOEAR,LASTRECEIPTNOEFIS,GROUPCODEGPS,LASTRECEIPTNOGPS FROM ELTERMINALI WHERE ELTERMINALINO =@ELTERMINALINO", parms))
                    {
                        if (KayitVarmi(dt))
                        {
                            parms.Clear();

                            AddParams_(parms, "ELTERMINALINO", Deviceid);
                            AddParams_(parms, "COMPANYID", Companyid);
                            AddParams_(parms, "LASTRECEIPTNO", dt.Rows[0]["LASTRECEIPTNO"].ToString());
                            AddParams_(parms, "LASTRECEIPTNOEAR", dt.Rows[0]["LASTRECEIPTNOEAR"].ToString());
                            AddParams_(parms, "LASTRECEIPTNOEFIS", dt.Rows[0]["LASTRECEIPTNOEFIS"].ToString());
                            AddParams_(parms, "GROUPCODEGPS", dt.Rows[0]["GROUPCODEGPS"].ToString());
                            AddParams_(parms, "LASTRECEIPTNOGPS", dt.Rows[0]["LASTRECEIPTNOGPS"].ToString());

                            RunCommand_("UPDATE ELTERMINALI SET LASTRECEIPTNO=@LASTRECEIPTNO,LASTRECEIPTNOEAR=@LASTRECEIPTNOEAR,LASTRECEIPTNOEFIS=@LASTRECEIPTNOEFIS,GROUPCODEGPS=@GROUPCODEGPS,LASTRECEIPTNOGPS=@LASTRECEIPTNOGPS  WHERE COMPANYID=@COMPANYID AND ELTERMINALINO=@ELTERMINALINO", parms);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Wraps the error with the prefix message and keeps the original as the inner
                // exception.
                throw (new Exception(msg.msg_hataolustu + ex.Message, ex));
            }
        }
    }
    #endregion
}
