/*
 * Copies one finished receipt from local tables into fiscal-register export tables, keeps
 * per-account files in OflinePath, and builds DataGrid columns and message dialogs for the POS
 * screens. SendDosyaYazarKasa reads a receipt's header and item rows, writes one YAZARKASASATIS
 * row plus card and item rows under a shared id, then sets the source rows' COMPANYID to -1, which
 * drops them from its own COMPANYID filter on later calls. The Cari file methods work on file
 * names whose fields are joined by '&': CariDosyaOlustur writes them, CariDosyaDegistir turns
 * status "-" into "G", CariDosyaSil deletes "G" files, and two methods sum the amount field per
 * account. The grid helpers add styled columns to a DataGridTableStyle, and the Msg methods wrap
 * POSMessageBox or one shared frmUyari form.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.IO;
using trexPosCe;
using System.Collections;
using POS.Controls;
using TrxControls;


public partial class trexLib
{
    /// <summary>
    /// Exports one receipt: for each header row matching Companyid and RECEIPTID it either only
    /// marks the row (STATUS 4) or, inside the main transaction, inserts the header, card and item
    /// rows, then marks the source on the Ce side. TableName is both the header table and the
    /// prefix of the item table.
    /// </summary>
    private void SendDosyaYazarKasa(string TableName, string RECEIPTID)
    {
        try
        {
            double IPTAL = 0.00;
            using (DataTable theDataTableIPT = CeLib.CeGetDataTable("SELECT SUM(IPT) IPT FROM (SELECT FQUANTITY * PRICE IPT FROM " + TableName + "ITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + RECEIPTID.ToString() + " AND FQUANTITY>0) A"))
            {
                if (KayitVarmi(theDataTableIPT)) IPTAL = FieldToFloat(theDataTableIPT.Rows[0][0]);
            }

            using (DataTable theDataTable = CeLib.CeGetDataTable("SELECT* FROM " + TableName + " WHERE COMPANYID = " + Companyid.ToString() + " AND RECEIPTID = " + RECEIPTID.ToString()))
            {
                foreach (DataRow theDataRow in theDataTable.Rows)
                {
                    // A STATUS 4 header gets no export rows; it is only marked with COMPANYID=-1
                    // in its own Ce transaction.
                    if (FieldToInt(theDataRow["STATUS"]) == 4)
                    {
                        CeBeginTransaction();
                        CeRunCommand("UPDATE " + TableName + " SET COMPANYID=-1 WHERE RECEIPTID=" + RECEIPTID + " AND COMPANYID=" + Companyid.ToString(), null);
                        CeCommitTransaction();
                    }
                    else
                    {
                        BeginTransaction("");
                        // The id is taken after the main transaction begins and is reused for the
                        // header, every card row and every item row of this receipt.
                        int YazarKasaSatisId = GetTableMaxValue_("YAZARKASASATIS", "YAZARKASASATISID");

                        ArrayList SatisParams = new ArrayList();
                        AddParams_(SatisParams, "COMPANYID", Companyid);
                        AddParams_(SatisParams, "YAZARKASASATISID", YazarKasaSatisId);
                        AddParams_(SatisParams, "SUBEID", FieldToInt(theDataRow["SID"]));
                        AddParams_(SatisParams, "YAZARKASANO", Deviceid);
                        AddParams_(SatisParams, "TARIH", FieldToDateTime(theDataRow["TRANSDATE"]));
                        AddParams_(SatisParams, "YKDEVICENO", theDataRow["YKDEVICENO"]);
                        AddParams_(SatisParams, "YKFISNO", theDataRow["YKFISNO"]);
                        AddParams_(SatisParams, "YKSICNO", theDataRow["YKSICNO"]);
                        AddParams_(SatisParams, "YKZNO", theDataRow["YKZNO"]);
                        // FISTIPI for invoices: SALESTYPE below 4 gives FIS when the type is 1 and
                        // the register model is not "0", otherwise FIS only when ACTID equals
                        // DefaultActId and FAT for any other account; type 4 gives FAT with
                        // EINVGUID, type 5 gives FAT with EARCHGUID. For example SALESTYPE 2 with
                        // a non-default ACTID gives FAT.
                        if (TableName == "INVOICE")
                        {
                            AddParams_(SatisParams, "SALESTYPE", theDataRow["SALESTYPE"]);
                            if (ObjectExtension.ToInt(theDataRow["SALESTYPE"]) < 4)
                            {
                                // An empty model setting is written back to the shared field as
                                // "0", so later calls see "0" too.
                                if (IniYazarKasaModel == "") IniYazarKasaModel = "0";
                                if (ObjectExtension.ToInt(theDataRow["SALESTYPE"]) == 1 && IniYazarKasaModel != "0")
                                {
                                    AddParams_(SatisParams, "FISTIPI", "FIS");
                                }
                                else
                                {
                                    AddParams_(SatisParams, "FISTIPI", DefaultActId == FieldToInt(theDataRow["ACTID"]) ? "FIS" : "FAT");
                                }
                            }
                            else
                            if (ObjectExtension.ToInt(theDataRow["SALESTYPE"]) == 4)
                            {
                                AddParams_(SatisParams, "FISTIPI", "FAT");
                                AddParams_(SatisParams, "EINVGUID", theDataRow["EINVGUID"].ToString());
                            }
                            else
                            if (ObjectExtension.ToInt(theDataRow["SALESTYPE"]) == 5)
                            {
                                AddParams_(SatisParams, "FISTIPI", "FAT");
                                AddParams_(SatisParams, "EARCHGUID", theDataRow["EARCHGUID"].ToString());
                            }
                        }
                        // Deliveries add IRS, and TRANSTYPE 104 adds GPS after any FISTIPI entry
                        // already in the list.
                        if (TableName == "DELIVERY")
                            AddParams_(SatisParams, "FISTIPI", "IRS");
                        if (FieldToInt(theDataRow["TRANSTYPE"]) == 104)
                            AddParams_(SatisParams, "FISTIPI", "GPS");

                        AddParams_(SatisParams, "FISTARIH", FieldToDateTime(theDataRow["INSERTDATE"]));
                        AddParams_(SatisParams, "ACTID", FieldToInt(theDataRow["ACTID"]));
                        AddParams_(SatisParams, "EVRAKNO", theDataRow["RECEIPTNO"]);
                        AddParams_(SatisParams, "KASIYERKODU", theDataRow["EMPLOYEEID"]);
                        AddParams_(SatisParams, "TOPLAM", FieldToFloat(theDataRow["PRODUCTSUM"]));
                        AddParams_(SatisParams, "IPTAL", IPTAL);
                        AddParams_(SatisParams, "ISKONTO", FieldToFloat(theDataRow["DISCOUNTSUM"]));
                        AddParams_(SatisParams, "ISKONTOYUZDE", 0);
                        AddParams_(SatisParams, "GENELTOPLAM", FieldToFloat(theDataRow["TOTAL"]));
                        // The payment text depends only on whether the header BANKTOTAL is above
                        // zero, not on the extra bank payment rows.
                        AddParams_(SatisParams, "ODEMETURU", FieldToFloat(theDataRow["BANKTOTAL"]) > 0 ? "Kredi Kartı" : "Nakit");
                        // TICKET carries the receipt TOTAL only for DELIVERY; every other table
                        // sends 0.
                        AddParams_(SatisParams, "TICKET", TableName == "DELIVERY" ? FieldToFloat(theDataRow["TOTAL"]) : 0);
                        if (TableName == "INVOICE")
                        {
                            // KARTCEKILEN adds the header BANKTOTAL to the summed
                            // INVOICEPAYMENTBANK rows; 50.00 and 30.00 give 80.00.
                            using (DataTable theDataTable1 = CeGetDataTable("SELECT SUM(TOTAL) TOTAL FROM INVOICEPAYMENTBANK WHERE COMPANYID=" + Companyid.ToString() + " AND RECEIPTID=" + RECEIPTID))
                            {
                                if (KayitVarmi(theDataTable1))
                                    AddParams_(SatisParams, "KARTCEKILEN", FieldToFloat(theDataRow["BANKTOTAL"]) + FieldToFloat(theDataTable1.Rows[0]["TOTAL"]));
                                else
                                    AddParams_(SatisParams, "KARTCEKILEN", FieldToFloat(theDataRow["BANKTOTAL"]));

                                // NAKITALINAN subtracts the header BANKTOTAL and the extra bank
                                // payments from TOTAL. For example, 100.00 - 50.00 - 30.00 gives 20.00.
                                AddParams_(SatisParams, "NAKITALINAN", FieldToFloat(theDataRow["TOTAL"]) - FieldToFloat(theDataRow["BANKTOTAL"]) - (KayitVarmi(theDataTable1) ? FieldToFloat(theDataTable1.Rows[0]["TOTAL"]) : 0));
                            }
                        }
                        // The header row is inserted after all header values are in the list; the
                        // list is then reused for card and item rows.
                        AddParams_(SatisParams, "KDV", FieldToFloat(theDataRow["VATSUM"]));
                        AddParams_(SatisParams, "PAYMENTTYPE", FieldToInt(theDataRow["PAYMENTTYPE"]));
                        InsertTable_("YAZARKASASATIS", SatisParams);

                        // Card rows are written only when BANKTOTAL is above zero: ITEMNO 1
                        // carries the header bank, then each INVOICEPAYMENTBANK row follows as
                        // ITEMNO ix + 2, so two extra payments become 2 and 3.
                        if (FieldToFloat(theDataRow["BANKTOTAL"]) > 0)
                        {
                            SatisParams.Clear();
                            AddParams_(SatisParams, "COMPANYID", theDataRow["COMPANYID"]);
                            AddParams_(SatisParams, "YAZARKASASATISID", YazarKasaSatisId);
                            AddParams_(SatisParams, "ITEMNO", 1);
                            // The key number comes from GetBankTusNo using the bank and the
                            // receipt's SID branch.
                            AddParams_(SatisParams, "KARTTUS", GetBankTusNo(FieldToInt(theDataRow["BANKID"]), FieldToInt(theDataRow["SID"])));
                            AddParams_(SatisParams, "KARTCEKILEN", FieldToFloat(theDataRow["BANKTOTAL"]));
                            AddParams_(SatisParams, "TAKSITNO", FieldToFloat(theDataRow["PARTCOUNT"]));
                            InsertTable_("YAZARKASASATISKART", SatisParams);

                            // This table is read for every TableName, and the branch for each
                            // extra payment's key is still taken from the header row's SID.
                            using (DataTable theDataTableKart = CeGetDataTable("SELECT * FROM INVOICEPAYMENTBANK WITH(NOLOCK) WHERE COMPANYID=" + Companyid.ToString() + " AND RECEIPTID=" + RECEIPTID))
                            {
                                if (KayitVarmi(theDataTableKart)) SatisParams.Clear();
                                for (int ix = 0; ix < theDataTableKart.Rows.Count; ix++)
                                {
                                    AddParams_(SatisParams, "COMPANYID", theDataTableKart.Rows[ix]["COMPANYID"]);
                                    AddParams_(SatisParams, "YAZARKASASATISID", YazarKasaSatisId);
                                    AddParams_(SatisParams, "ITEMNO", ix + 2);
                                    AddParams_(SatisParams, "KARTTUS", GetBankTusNo(FieldToInt(theDataTableKart.Rows[ix]["BANKID"]), FieldToInt(theDataRow["SID"])));
                                    AddParams_(SatisParams, "KARTCEKILEN", FieldToFloat(theDataTableKart.Rows[ix]["TOTAL"]));
                                    AddParams_(SatisParams, "TAKSITNO", FieldToFloat(theDataTableKart.Rows[ix]["PARTCOUNT"]));
                                    InsertTable_("YAZARKASASATISKART", SatisParams);
                                }
                            }
                        }

                        SatisParams.Clear();

                        // icount numbers the item rows; a line with FQUANTITY above zero takes two
                        // numbers. Lines A (FQUANTITY 2) and B give A ITEMNO 1, its negative row
                        // 2, and B ITEMNO 3.
                        int icount = 1;
                        using (DataTable theDataTableStock = CeLib.CeGetDataTable("SELECT * FROM " + TableName + "ITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + RECEIPTID.ToString()))
                        {
                            foreach (DataRow theDataRowStock in theDataTableStock.Rows)
                            {
                                SatisParams.Clear();
                                AddParams_(SatisParams, "COMPANYID", Companyid);
                                AddParams_(SatisParams, "YAZARKASASATISID", YazarKasaSatisId);
                                AddParams_(SatisParams, "ITEMNO", icount);
                                AddParams_(SatisParams, "STOCKID", FieldToInt(theDataRowStock["STOCKID"]));
                                // Department comes from GetStokDepartMan without the Toptan
                                // switch, so POSDEPARTMAN is always used here.
                                AddParams_(SatisParams, "DEPARTMAN", GetStokDepartMan(FieldToInt(theDataRowStock["STOCKID"])));
                                AddParams_(SatisParams, "TARIH", FieldToDateTime(theDataRow["TRANSDATE"]));
                                AddParams_(SatisParams, "KDV", FieldToInt(theDataRowStock["VAT"]));
                                // A line with QUANTITY above zero sends QUANTITY and TOTAL; if
                                // FQUANTITY is also above zero, MIKTAR and TUTAR are sent again as
                                // the combined amount times PRICE. QUANTITY 3, FQUANTITY 1, PRICE
                                // 10.00 give MIKTAR 4 and TUTAR 40.00. A line where neither holds
                                // sends no MIKTAR or TUTAR.
                                if (FieldToFloat(theDataRowStock["QUANTITY"]) > 0)
                                {
                                    AddParams_(SatisParams, "MIKTAR", FieldToFloat(theDataRowStock["QUANTITY"]));
                                    AddParams_(SatisParams, "TUTAR", FieldToFloat(theDataRowStock["TOTAL"]));
                                }
                                if (FieldToFloat(theDataRowStock["FQUANTITY"]) > 0 && FieldToFloat(theDataRowStock["QUANTITY"]) >= 0)
                                {
                                    AddParams_(SatisParams, "MIKTAR", FieldToFloat(theDataRowStock["QUANTITY"]) + FieldToFloat(theDataRowStock["FQUANTITY"]));
                                    AddParams_(SatisParams, "TUTAR", (FieldToFloat(theDataRowStock["QUANTITY"]) + FieldToFloat(theDataRowStock["FQUANTITY"])) * FieldToFloat(theDataRowStock["PRICE"]));
                                }
                                AddParams_(SatisParams, "FIYAT", FieldToFloat(theDataRowStock["PRICE"]));
                                // ISK1 is the line discount as a percentage of TOTAL rounded to
                                // two places: 5.00 of 40.00 gives 12.5; a zero TOTAL gives 0 and
                                // avoids the division.
                                AddParams_(SatisParams, "ISK1", FieldToFloat(theDataRowStock["TOTAL"]) != 0 ? Math.Round(FieldToFloat(theDataRowStock["DISCOUNTTOTAL"]) / FieldToFloat(theDataRowStock["TOTAL"]) * 100, 2) : 0);
                                AddParams_(SatisParams, "ISK2", 0);
                                AddParams_(SatisParams, "ISK3", 0);
                                AddParams_(SatisParams, "BARCODE", theDataRowStock["BARCODE"].ToString());
                                AddParams_(SatisParams, "UNITID", FieldToInt(theDataRowStock["UNITID"]));
                                InsertTable_("YAZARKASASATISITEM", SatisParams);

                                // Lines with FQUANTITY above zero get a second row with negated
                                // PRICE and TUTAR; with PRICE 10.00 and FQUANTITY 1 it carries
                                // FIYAT -10.00 and TUTAR -10.00, leaving a net 30.00 with the
                                // 40.00 row above.
                                if (FieldToFloat(theDataRowStock["FQUANTITY"]) > 0)
                                {
                                    icount = icount + 1;
                                    AddParams_(SatisParams, "MIKTAR", FieldToFloat(theDataRowStock["FQUANTITY"]));
                                    AddParams_(SatisParams, "ITEMNO", icount);
                                    AddParams_(SatisParams, "FIYAT", FieldToFloat(theDataRowStock["PRICE"]) * -1);
                                    AddParams_(SatisParams, "ISK1", 0);
                                    AddParams_(SatisParams, "ISK2", 0);
                                    AddParams_(SatisParams, "ISK3", 0);
                                    AddParams_(SatisParams, "TUTAR", (FieldToFloat(theDataRowStock["PRICE"]) * FieldToFloat(theDataRowStock["FQUANTITY"])) * -1);

                                    InsertTable_("YAZARKASASATISITEM", SatisParams);
                                }
                                // Advancing here after the insert gives the next source line the
                                // number after any negative row.
                                icount++;

                            }
                        }

                        // The source mark is made on the Ce side while the outer transaction is
                        // still open, and committed only after CommitTransaction succeeds.
                        CeBeginTransaction();
                        CeRunCommand("UPDATE " + TableName + " SET COMPANYID=-1 WHERE RECEIPTID=" + RECEIPTID + " AND COMPANYID=" + Companyid.ToString(), null);


                        CommitTransaction();
                        CeCommitTransaction();
                    }
                }
            }
        }
        catch (SqlException xe)
        {
            // Only SqlException is caught; both sides are rolled back and the error is logged.
            // Other exception types leave the method without a rollback here.
            WriteLog(xe.Message, xe);
            CeRollBackTransaction();
            RollBackTransaction("");
        }
    }
    /// <summary>
    /// Returns the stock's POSDEPARTMAN; with Toptan set, a nonzero POSDEPARTMANT replaces it.
    /// POSDEPARTMAN 3 and POSDEPARTMANT 7 give 7 with Toptan and 3 without. An unknown StockId
    /// gives 0.
    /// </summary>
    public int GetStokDepartMan(int StockId, bool Toptan = false)
    {
        int DepartMan = 0;
        using (DataTable theDataTable = CeGetDataTable("SELECT POSDEPARTMAN,POSDEPARTMANT FROM STOCK WHERE COMPANYID=" + Companyid.ToString() + " AND STOCKID=" + StockId.ToString()))
        {
            if (theDataTable.Rows.Count > 0)
            {
                DepartMan = FieldToInt(theDataTable.Rows[0]["POSDEPARTMAN"]);
                if (Toptan)
                {
                    if (FieldToInt(theDataTable.Rows[0]["POSDEPARTMANT"]) != 0)
                        DepartMan = FieldToInt(theDataTable.Rows[0]["POSDEPARTMANT"]);
                }
                return DepartMan;
            }
            else
                return 0;
        }
    }
    /// <summary>
    /// Deletes top-level files in OflinePath matching "*&amp;G." + Deviceid; the first failing
    /// delete is logged and ends the loop, so later files stay.
    /// </summary>
    public void CariDosyaSil()
    {
        try
        {
            if (Directory.Exists(OflinePath))
            {
                String[] files = getFiles(OflinePath + @"\", "*&G." + Deviceid, SearchOption.TopDirectoryOnly);

                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i]);
                }
            }
        }
        catch (Exception ex)
        {
            WriteLog("CariDosyaSil : " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Sums the amount of "&amp;-." files for one account: after splitting the full path on
    /// '&amp;', field 1 must equal VActId and field 3 is divided by 100, so "2550" adds 25.50. A
    /// missing folder, no files or any error returns 0.
    /// </summary>
    public double CariDosyadanToplamGonderilmeyen(string VActId)
    {
        try
        {
            double SonUcret = 0;
            if (Directory.Exists(OflinePath))
            {
                String[] files = getFiles(OflinePath + @"\", "*&-." + Deviceid, SearchOption.TopDirectoryOnly);
                if (files.Length == 0) return 0;
                for (int i = 0; i < files.Length; i++)
                {
                    string[] filename = files[i].Split('&');
                    if (filename[1] == VActId)
                        SonUcret += StrToFloat(filename[3]) / 100.00;
                }
                return SonUcret;
            }
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Same sum as above over every "*." + Deviceid file, whatever its status field holds.
    /// </summary>
    public double CariDosyadanToplamAlTumu(string VActId)
    {
        try
        {
            double SonUcret = 0;
            if (Directory.Exists(OflinePath))
            {
                String[] files = getFiles(OflinePath + @"\", "*." + Deviceid, SearchOption.TopDirectoryOnly);
                if (files.Length == 0) return 0;

                for (int i = 0; i < files.Length; i++)
                {
                    string[] filename = files[i].Split('&');
                    if (filename[1] == VActId)
                        SonUcret += StrToFloat(filename[3]) / 100.00;
                }
                return SonUcret;
            }
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Renames files matching Deviceid + "*&amp;-.*" by replacing "&amp;-." with "&amp;G.", which
    /// moves them into the set CariDosyaSil deletes; an error stops the loop and is logged.
    /// </summary>
    public void CariDosyaDegistir()
    {
        try
        {
            if (Directory.Exists(OflinePath))
            {
                String[] files = getFiles(OflinePath + @"\", Deviceid + "*&-.*", SearchOption.TopDirectoryOnly);

                for (int i = 0; i < files.Length; i++)
                {
                    File.Move(files[i], files[i].Replace("&-.", "&G."));
                }
            }
        }
        catch (Exception ex)
        {
            WriteLog("CariDosyaDegistir : " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Writes one file per comma-separated TerminalRef, named
    /// Deviceid&amp;ActID&amp;Zaman&amp;Tutar&amp;status.TerminalRef, so after splitting on '&amp;'
    /// field 1 is ActID and field 3 is Tutar, as the total methods read them. Tutar is the amount
    /// in hundredths; errors, including a missing folder, are ignored.
    /// </summary>
    public void CariDosyaOlustur(string ActID, string Zaman, string status, string TerminalRef, string Tutar)
    {
        try
        {
            string[] TerminalRefs = TerminalRef.Split(',');
            if (Directory.Exists(OflinePath))
            {
                for (int i = 0; i < TerminalRefs.Length; i++)
                {
                    XmlDegerYaz_(OflinePath + @"\" + Deviceid + "&" + ActID + "&" + Zaman + "&" + Tutar + "&" + status + "." + TerminalRefs[i], "Total", Tutar);
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Adds a two-state, centered checkbox column with "-Boş-" as null text and white alternating
    /// rows; its settings match KolonOlusturCheckBox.
    /// </summary>
    public void CheckBoxKolonOlustur(DataGrid grid, DataGridTableStyle ts1, String KolonAdi, int Genislik, String Baslik)
    {
        try
        {


            System.Drawing.Color myChoice = System.Drawing.Color.White;

            trxDataGridCheckBoxColumn theBooleanCell = new trxDataGridCheckBoxColumn();
            theBooleanCell.Owner = grid;
            theBooleanCell.MappingName = KolonAdi;
            theBooleanCell.Width = Genislik;
            theBooleanCell.NullText = "-Boş-";
            theBooleanCell.HeaderText = Baslik;
            theBooleanCell.AlternatingBackColor = myChoice;
            theBooleanCell.Alignment = HorizontalAlignment.Center;
            theBooleanCell.ThreeState = false;
            ts1.GridColumnStyles.Add(theBooleanCell);
        }
        catch (Exception ex)
        {
            WriteLog("KolonOlustur Hata : " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Left-aligned shortcut for the overload below.
    /// </summary>
    public void KolonOlustur(DataGridTableStyle ts1, String KolonAdi, int Genislik, String Baslik)
    {
        KolonOlustur(ts1, KolonAdi, Genislik, Baslik, HorizontalAlignment.Left);
    }
    /// <summary>
    /// Adds a read-only text column whose format is picked by substrings of the column name; later
    /// checks override earlier ones, so "REMTOTAL" ends with "##0.000" because it also contains
    /// "TOTAL", and "UNITPRICE" gets "##0.00".
    /// </summary>
    public void KolonOlustur(DataGridTableStyle ts1, String KolonAdi, int Genislik, String Baslik, HorizontalAlignment Align)
    {
        try
        {
            DataGridTextBoxColumn TextCol = new DataGridTextBoxColumn();
            TextCol.Alignment = Align;
            TextCol.ReadOnly = true;
            TextCol.MappingName = KolonAdi;
            TextCol.Width = Genislik;
            TextCol.NullText = "";
            TextCol.HeaderText = Baslik;
            if (KolonAdi.IndexOf("INSERDATE") > -1) TextCol.Format = "dd.mm.YYYY hh:ss";
            if (KolonAdi.IndexOf("QUANTITY") > -1) TextCol.Format = "##0.000";
            if (KolonAdi.IndexOf("REMTOTAL") > -1) TextCol.Format = "##0.00";
            if (KolonAdi.IndexOf("TOTAL") > -1) TextCol.Format = "##0.000";
            if (KolonAdi.IndexOf("QREM") > -1) TextCol.Format = "##0.000";
            if (KolonAdi.IndexOf("PRICE") > -1) TextCol.Format = "##0.00";

            ts1.GridColumnStyles.Add(TextCol);
        }
        catch (Exception ex)
        {
            WriteLog("KolonOlustur Hata : " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Asks a Yes/No question; the overload returns true for Yes or OK and false for any other
    /// result.
    /// </summary>
    public bool MsgSor(string Msj)
    {
        return MsgSor(Msj, false, false);
    }
    public bool MsgSor(string Msj, bool guvenlicikis, bool YKConnectDisable = false)
    {
        DialogResult msg = POSMessageBox.Show(Msj, "Onay", POSMessageBox.MessageType.Question, MessageBoxButtons.YesNo);
        return (msg == DialogResult.OK || msg == DialogResult.Yes);
    }

    /// <summary>
    /// Shows the shared frmUyari form, created on first use and reused afterwards, with the two
    /// texts on its buttons; OK returns secimMsg1 and any other result secimMsg2. The form is
    /// hidden, not disposed, after the choice.
    /// </summary>
    public string MsgSecim(string Msj, string secimMsg1, string secimMsg2)
    {
        string Sonuc = "-1";

        if (FRMUyari == null) FRMUyari = new frmUyari();
        FRMUyari.TekTus = false;
        FRMUyari.SrvLib = this;
        FRMUyari.lblgucenlicik.Visible = false;
        FRMUyari.cbguvenlicik.Visible = false;
        FRMUyari.lblSorUyar.Text = Msj;
        FRMUyari.btnEvet.Visible = true;
        FRMUyari.btnEvet.Text = secimMsg1;
        FRMUyari.btnHayir.Text = secimMsg2;
        if (FRMUyari.ShowDialog() == DialogResult.OK)
            Sonuc = secimMsg1;
        else
            Sonuc = secimMsg2;

        FRMUyari.Hide();
        return Sonuc;
    }
    /// <summary>
    /// Shows an error message titled "Hata" with a single OK button.
    /// </summary>
    public void MsgUyar(string Msj)
    {
        POSMessageBox.Show(Msj, "Hata", POSMessageBox.MessageType.Error, MessageBoxButtons.OK);
    }
    /// <summary>
    /// Chooses an information box ("Bilgilendirme") or a warning box ("Uyarı") by the flag.
    /// </summary>
    public void MsgUyar(string Msj, bool bInformation)
    {
        if (bInformation)
            POSMessageBox.Show(Msj, "Bilgilendirme", POSMessageBox.MessageType.Info, MessageBoxButtons.OK);
        else
            POSMessageBox.Show(Msj, "Uyarı", POSMessageBox.MessageType.Warning, MessageBoxButtons.OK);
    }
    /// <summary>
    /// Date columns use the "dd.MM.yyyy" format and left alignment.
    /// </summary>
    public void KolonOlusturTarih(DataGrid grid, DataGridTableStyle ts1, String KolonAdi, int Genislik, String Baslik)
    {
        KolonOlusturTextBox(grid, ts1, KolonAdi, Genislik, Baslik, HorizontalAlignment.Left, "dd.MM.yyyy");
    }
    /// <summary>
    /// Numeric columns are right-aligned and take the caller's format string.
    /// </summary>
    public void KolonOlusturNumeric(DataGrid grid, DataGridTableStyle ts1, String KolonAdi, int Genislik, String Baslik, string Format)
    {
        KolonOlusturTextBox(grid, ts1, KolonAdi, Genislik, Baslik, HorizontalAlignment.Right, Format);
    }
    public void KolonOlusturText(DataGrid grid, DataGridTableStyle ts1, String KolonAdi, int Genislik, String Baslik)
    {
        KolonOlusturTextBox(grid, ts1, KolonAdi, Genislik, Baslik, HorizontalAlignment.Left, "");
    }
    /// <summary>
    /// Adds a trxDataGridTextBoxColumn owned by the grid whose alternating colour equals the grid
    /// background; an empty VFormat is passed as it stands.
    /// </summary>
    public void KolonOlusturTextBox(DataGrid grid, DataGridTableStyle ts1, String KolonAdi, int Genislik, String Baslik, HorizontalAlignment VAlignment, String VFormat)
    {
        try
        {
            System.Drawing.Color myChoice = grid.BackColor;

            trxDataGridTextBoxColumn theBooleanCell = new trxDataGridTextBoxColumn();
            theBooleanCell.Owner = grid;
            theBooleanCell.MappingName = KolonAdi;
            theBooleanCell.Width = Genislik;
            theBooleanCell.NullText = "";
            theBooleanCell.HeaderText = Baslik;
            theBooleanCell.Format = VFormat;
            theBooleanCell.AlternatingBackColor = myChoice;
            theBooleanCell.Alignment = VAlignment;
            ts1.GridColumnStyles.Add(theBooleanCell);

        }
        catch (Exception ex)
        {
            WriteLog("KolonOlustur Hata : " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Same two-state, centered checkbox column as CheckBoxKolonOlustur.
    /// </summary>
    public void KolonOlusturCheckBox(DataGrid grid, DataGridTableStyle ts1, String KolonAdi, int Genislik, String Baslik)
    {
        try
        {


            System.Drawing.Color myChoice = System.Drawing.Color.White;

            trxDataGridCheckBoxColumn theBooleanCell = new trxDataGridCheckBoxColumn();
            theBooleanCell.Owner = grid;
            theBooleanCell.MappingName = KolonAdi;
            theBooleanCell.Width = Genislik;
            theBooleanCell.NullText = "-Boş-";
            theBooleanCell.HeaderText = Baslik;
            theBooleanCell.AlternatingBackColor = myChoice;
            theBooleanCell.Alignment = HorizontalAlignment.Center;
            theBooleanCell.ThreeState = false;
            ts1.GridColumnStyles.Add(theBooleanCell);
        }
        catch (Exception ex)
        {
            WriteLog("KolonOlustur Hata : " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Selects the row of the current cell whenever the current cell changes; sender must be a
    /// DataGrid or the cast throws.
    /// </summary>
    private void dataGridCurrentCellChanged(object sender, EventArgs e)
    {
        ((DataGrid)sender).Select(((DataGrid)sender).CurrentRowIndex);
    }
}
