





/*
 * Turns a saved document into ledger movements for the current account, cash, bank, expense,
 * cheque and stock ledgers, and also holds the progress-display, panel and upload helpers used
 * around that work. Each *HareketOlustur method reads the document's header row (and sometimes its
 * item rows) by TRANSTYPE and RECEIPTID. It builds a transaction object, numbers it as
 * MAX(ITEMNO)+1 for the same company, period, card and date, and passes it to the matching Add*
 * method. SetTransTypeDebitCredit is the shared step that picks the transaction type and puts the
 * amount on the debit or credit side; when it returns false, nothing is posted. The
 * EvraklardaHareketOlusturma and Online flags gate posting, and the shared dsTemp field is
 * overwritten by almost every query, so its contents only last until the next read.
 */
using POS.Controls;


using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using TrxControls;



public partial class trexLib
{
    /// <summary>
    /// Finishes a progress sequence. When IslemSon is true it first pushes the success message
    /// through the loader. It then makes sure FRMProgress is a live form again, scaled and reset
    /// with its record label hidden, so later ProgresBarStepRecord calls have a form to write to.
    /// </summary>
    public void SetHiderBar(bool IslemSon)
    {
        if (IslemSon)
        {
            ProgresBarStep(msg.msg_Islembasarili);
        }

        // Once a form is disposed its controls can no longer be set or repainted, so a fresh
        // splash form replaces it before the property sets below.
        if (FRMProgress.IsDisposed)
        {
            FRMProgress = new trxSplash();
        }

        ScaleControl(FRMProgress);
        FRMProgress.Text = msg.msg_islemyapiliyor;
        FRMProgress.lblKayitBilgisi.Visible = false;
        FRMProgress.Refresh();
    }

    /// <summary>
    /// Shows pnl as the only visible child panel of pnlMain. Both panels are first sized to the
    /// primary screen, then every Panel directly inside pnlMain is hidden, and pnl is moved into
    /// pnlMain, docked to fill and shown.
    /// </summary>
    public void PanelGoster(Panel pnl, Panel pnlMain)
    {
        pnl.Width = Screen.PrimaryScreen.Bounds.Width;
        pnl.Height = Screen.PrimaryScreen.Bounds.Height;
        pnlMain.Width = Screen.PrimaryScreen.Bounds.Width;
        pnlMain.Height = Screen.PrimaryScreen.Bounds.Height;
        try
        {
            foreach (Control item in pnlMain.Controls)
            {
                // The exact type comparison means controls of a class derived from Panel are not
                // hidden here.
                if (item.GetType() == typeof(Panel))
                {
                    if (((Panel)item).Parent == pnlMain)
                    {
                        ((Panel)item).Visible = false;
                    }
                }
            }

            // If pnl was already inside pnlMain, the loop above hid it too; it is made visible
            // again below, after being reparented.
            pnl.Parent = pnlMain;
            pnl.Dock = DockStyle.Fill;
            pnl.Visible = true;
            // The check only matches a parent whose direct base type is named Form. A form derived
            // from an intermediate form class keeps its width.
            if (pnl.Parent.Parent != null && pnl.Parent.Parent.GetType().BaseType.Name == "Form")
            {
                pnl.Parent.Parent.Width = pnl.Width;
            }

            if (pnl.Parent.GetType().BaseType.Name == "Form")
            {
                pnl.Parent.Width = pnl.Width;
            }
        }
        catch (Exception ex)
        {
            WriteLog("PanelGoster" + ex.Message, ex);
            MsgUyar(ex.Message);
        }
    }

    /// <summary>
    /// Uploads locally stored records for one document type to the server. When OnlineCalis is set
    /// it returns true straight away. Otherwise it returns true only if a server connection exists
    /// and every send completes without an exception.
    /// </summary>
    public bool EvrakSendServer(Control prnt, string MasterTableName, string lblIslemBilgisi)
    {
        if (OnlineCalis)
        {
            return true;
        }

        bool result = false;
        if (ServerBaglantisiVar())
        {
            try
            {
                LoaderManager.Show(null, "Veriler Gönderiliyor", POSLoader.LoaderTheme.Info, true);
                // Label-print history goes through its own sender with a one-step progress bar.
                // Every other master table is sent after the NOTES, ACT and STOCK tables.
                if (MasterTableName == "LABELPRINTHISTORY")
                {
                    SetProgresBar(0, 1);
                    ProgresBarStep(lblIslemBilgisi + msg.msg_tumuaktariliyor);
                    SendLabelPrintHistory("LABELPRINTHISTORY");
                }
                else
                {
                    SetProgresBar(0, 3);
                    ProgresBarStep("Yeni Notlar Aktarılıyor");
                    SendDosya("NOTES", "NOTESID");
                    ProgresBarStep("Yeni Cariler Aktarılıyor");
                    SendDosya("ACT", "ACTID");
                    ProgresBarStep("Yeni Stoklar Aktarılıyor");
                    SendDosya("STOCK", "STOCKID");
                    ProgresBarStep(lblIslemBilgisi + msg.msg_tumuaktariliyor);
                    // The key column passed to SendDosya is STOCKCOUNTID for stock counts and
                    // RECEIPTID for every other master table.
                    if (MasterTableName == "STOCKCOUNT")
                    {
                        SendDosya(MasterTableName, "STOCKCOUNTID");
                    }
                    else
                    {
                        SendDosya(MasterTableName, "RECEIPTID");
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                MsgUyar("Hata : " + ex.Message);
                result = false;
            }
        }

        // This runs whether or not a connection existed or a send failed, so the loader is always
        // hidden after the early OnlineCalis return is passed.
        SetHiderBar(IslemSon: true);
        LoaderManager.Hide();
        return result;
    }

    /// <summary>
    /// Only the loader's message changes; FRMProgress is not touched here.
    /// </summary>
    public void ProgresBarStep(string VCaption)
    {
        LoaderManager.UpdateMessage(VCaption);
    }

    /// <summary>
    /// Writes the per-record text on the splash form and repaints it. Application.DoEvents then
    /// lets the label show during long synchronous loops, and also lets other queued UI events run
    /// in between.
    /// </summary>
    public void ProgresBarStepRecord(string VKayitBilgisi)
    {
        FRMProgress.lblKayitBilgisi.Text = VKayitBilgisi;
        FRMProgress.Refresh();
        Application.DoEvents();
    }

    /// <summary>
    /// Same as the one-argument overload but with no explicit Refresh; the label repaints when
    /// DoEvents handles its pending paint.
    /// </summary>
    public void ProgresBarStepRecord(string VKayitBilgisi, int KayitSayisi)
    {
        FRMProgress.lblKayitBilgisi.Text = VKayitBilgisi;
        Application.DoEvents();
    }

    /// <summary>
    /// Scans the columns in order and stops at the first exact, case-sensitive name match. A table
    /// with no columns returns false. For example, with columns ACTID and TOTAL, "TOTAL" returns
    /// true and "total" returns false.
    /// </summary>
    public bool TableAlanAra(DataTable TData, string fieldName)
    {
        bool result = false;
        for (int i = 0; i < TData.Columns.Count; i++)
        {
            result = TData.Columns[i].ColumnName == fieldName;
            if (result)
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Posts a cheque or bill movement and its card from a document. It reads the header row and
    /// the first row of the item table (table name plus "ITEM"), and both reads must return at
    /// least one row. It writes a CSTrans from these values, then a CS card that copies the same
    /// amounts, currency and root fields.
    /// </summary>
    public void CekHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }

        if (!Online)
        {
            return;
        }

        dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);

        DataRow dataRow = dsTemp.Rows[0];
        DataTable dataTable = GetDataTable_(string.Concat("SELECT * FROM ", VTableName, "ITEM WHERE ", CompanyWhere(), " AND RECEIPTID = ", VRootId));
        DataRow dataRow2 = dataTable.Rows[0];
        CSTrans obj = new CSTrans
        {
            CashId = StrToInt(dataRow["CASHID"].ToString()),
            TransDate = StrToDateTime(dataRow["TRANSDATE"].ToString()),
            ActId = StrToInt(dataRow["ACTID"].ToString()),
            CSId = StrToInt(dataRow2["CSID"].ToString()),
            ItemNo = 1
        };

        ArrayList arrayList = new ArrayList();
        AddParams_(arrayList, "COMPANYID", Companyid);
        AddParams_(arrayList, "CPERIODID", Cperiodid);
        AddParams_(arrayList, "CSID", obj.CSId);
        AddParams_(arrayList, "TRANSDATE", obj.TransDate);
        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM CSTRANS WHERE COMPANYID = @COMPANYID  AND CSID = @CSID AND TRANSDATE = @TRANSDATE", arrayList);
        // The new line number is the day's highest existing number plus one, so if ITEMNO 4
        // already exists for this CSID and date, this line gets 5.
        obj.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
        obj.Root = VRoot;
        obj.RootId = VRootId;
        obj.Total = StrToFloat(dataRow["TOTAL"].ToString());
        obj.CurrTotal = StrToFloat(dataRow["CURRTOTAL"].ToString());
        obj.RootReceiptNo = dataRow["RECEIPTNO"].ToString();
        obj.RootReceiptItemNo = 1;
        obj.CurrCode = dataRow["CURRCODE"].ToString();
        obj.CurrCodeTrans = obj.CurrCode;
        obj.CurrDate = StrToDateTime(dataRow["CURRDATE"].ToString());
        obj.CurrExc = StrToInt(dataRow["CURREXC"].ToString());
        obj.LastPos = 1500;
        AddCSTrans(obj);

        CS obj2 = new CS
        {
            CashId = obj.CashId,
            ActId = obj.ActId,
            CSId = obj.CSId,
            CSNo = dataRow2["CSNO"].ToString(),
            BankCheckno = dataRow2["BANKCHEQUENO"].ToString(),
            BankName = dataRow2["BANKNAME"].ToString(),
            CurrCode = obj.CurrCode,
            CurrCodeTrans = obj.CurrCodeTrans,
            CurrDate = obj.CurrDate,
            CurrExc = obj.CurrExc,
            CurrTotal = obj.CurrTotal,
            Total = obj.Total,
            DueDate = StrToDateTime(dataRow2["DUEDATE"].ToString()),
            DueDay = StrToInt(dataRow2["DUEDAY"].ToString()),
            DueopsDate = StrToDateTime(dataRow2["DUEDATE"].ToString()),
            LastPos = obj.LastPos,
            Revrisk = 1900,
            Root = VRoot,
            RootId = VRootId,
            RootReceiptNo = obj.RootReceiptNo,
            RootReceiptItemNo = obj.RootReceiptItemNo,
            TransDate = obj.TransDate
        };
        // Cstype is set only for the two customer cheque/bill entry roots; any other root leaves
        // it at its default.
        if (VRoot == RL.MusteriCekGiris_503)
        {
            obj2.Cstype = 502;
        }
        else if (VRoot == RL.MusteriSenetGiris_511)
        {
            obj2.Cstype = 510;
        }

        AddCS(obj2);
    }

    /// <summary>
    /// Bank movement from a stored document. The amount is TOTAL unless the table has a BANKTOTAL
    /// column, in which case BANKTOTAL is used; for example, TOTAL 500 and BANKTOTAL 300 post 300.
    /// The Online check happens in the row overload.
    /// </summary>
    public void BankaHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (!EvraklardaHareketOlusturma)
        {
            dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);
            DataRow dr = dsTemp.Rows[0];
            double total = FieldToFloat(dr["TOTAL"]);
            if (dsTemp.Columns.IndexOf("BANKTOTAL") > -1)
            {
                total = FieldToFloat(dr["BANKTOTAL"]);
            }

            BankaHareketOlustur(dr, VRoot, total);
        }
    }

    /// <summary>
    /// Nothing is posted when the flag is set, when offline, when the amount is zero, when STATUS
    /// is "4", or when no transaction type is found. The "BANK" card name makes the generic lookup
    /// read the BANKTRANSTYPE and BANKBA columns.
    /// </summary>
    public void BankaHareketOlustur(DataRow dr, int VRoot, double Total)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }

        if (!Online)
        {
            return;
        }

        if (Total == 0.0)
        {
            return;
        }

        if (dr["STATUS"].ToString() == "4")
        {
            return;
        }

        BankTrans obj = new BankTrans();
        if (!SetTransTypeDebitCredit(VRoot, "BANK", ref obj.TransType, ref obj.Debit, ref obj.Credit, Total))
        {
            return;
        }

        obj.BankId = FieldToInt(dr["BANKID"]);
        obj.TransDate = StrToDateTime(dr["TRANSDATE"].ToString());
        obj.ActId = FieldToInt(dr["ACTID"]);

        ArrayList arrayList = new ArrayList();
        AddParams_(arrayList, "COMPANYID", Companyid);
        AddParams_(arrayList, "CPERIODID", Cperiodid);
        AddParams_(arrayList, "BANKID", obj.BankId);
        AddParams_(arrayList, "TRANSDATE", obj.TransDate);
        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM BANKTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND BANKID = @BANKID AND TRANSDATE = @TRANSDATE", arrayList);
        // Numbering is per company, period, bank and date: MAX(ITEMNO)+1.
        obj.ItemNo = FieldToInt(dsTemp.Rows[0]["ITEMNO"]) + 1;
        obj.Root = VRoot;
        obj.RootId = FieldToInt(dr["RECEIPTID"]);
        obj.RootReceiptNo = dr["RECEIPTNO"].ToString();
        obj.RootReceiptItemNo = 1;
        obj.Description = dr["DESCRIPTION"].ToString();
        obj.CurrCode = dr["CURRCODE"].ToString();
        obj.CurrCodeTrans = obj.CurrCode;
        obj.CurrDate = StrToDateTime(dr["CURRDATE"].ToString());
        obj.CurrExc = StrToInt(dr["CURREXC"].ToString());
        // The currency amounts are copied from the local amounts with no exchange rate applied.
        obj.CurrDebit = obj.Debit;
        obj.CurrCredit = obj.Credit;
        AddBankTrans(obj);
    }

    /// <summary>
    /// Cash movement from a stored document. It is skipped when posting is disabled, when offline,
    /// when STATUS is "4", or when SetTransTypeDebitCredit rejects the amount (for example, a zero
    /// total).
    /// </summary>
    public void KasaHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }

        if (!Online)
        {
            return;
        }

        double total = 0.0;
        dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);
        DataRow dataRow = dsTemp.Rows[0];
        if (dataRow["STATUS"].ToString() == "4")
        {
            return;
        }

        // For a table whose name contains EXPREVRECEIPT, the cash part is TOTAL minus BANKTOTAL
        // (1000 − 400 = 600). Other tables use TOTAL, or CASHTOTAL minus CASHRETURNTOTAL when a
        // CASHTOTAL column exists (800 − 50 = 750).
        total = (VTableName.Contains("EXPREVRECEIPT") ? (FieldToFloat(dataRow["TOTAL"]) - FieldToFloat(dataRow["BANKTOTAL"])) : FieldToFloat(dataRow["TOTAL"]));
        if (!VTableName.Contains("EXPREVRECEIPT") && dsTemp.Columns.IndexOf("CASHTOTAL") > -1)
        {
            total = FieldToFloat(dataRow["CASHTOTAL"]) - FieldToFloat(dataRow["CASHRETURNTOTAL"]);
        }

        CashTrans obj = new CashTrans();
        if (!SetTransTypeDebitCredit(VRoot, "CASH", ref obj.TransType, ref obj.Debit, ref obj.Credit, total))
        {
            return;
        }

        obj.CashId = StrToInt(dataRow["CASHID"].ToString());
        obj.TransDate = StrToDateTime(dataRow["TRANSDATE"].ToString());
        obj.ActId = StrToInt(dataRow["ACTID"].ToString());

        ArrayList arrayList = new ArrayList();
        AddParams_(arrayList, "COMPANYID", Companyid);
        AddParams_(arrayList, "CPERIODID", Cperiodid);
        AddParams_(arrayList, "CASHID", obj.CashId);
        AddParams_(arrayList, "TRANSDATE", obj.TransDate);
        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM CASHTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND CASHID = @CASHID AND TRANSDATE = @TRANSDATE", arrayList);
        obj.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
        obj.Root = VRoot;
        obj.RootId = VRootId;
        obj.RootReceiptNo = dataRow["RECEIPTNO"].ToString();
        obj.RootReceiptItemNo = 1;
        obj.Description = dataRow["DESCRIPTION"].ToString();
        obj.CurrCode = dataRow["CURRCODE"].ToString();
        obj.CurrCodeTrans = obj.CurrCode;
        obj.CurrDate = StrToDateTime(dataRow["CURRDATE"].ToString());
        obj.CurrExc = StrToInt(dataRow["CURREXC"].ToString());
        obj.CurrDebit = obj.Debit;
        obj.CurrCredit = obj.Credit;
        AddCashTrans(obj);
        // For root 710 a second line is written after the first one. The debit amounts move to the
        // credit side and debit is cleared, the cash box comes from the first item row, and the
        // line is renumbered. For example, a debit of 200 on the header's cash box is followed by
        // a credit of 200 on the item's cash box.
        if (VRoot == 710)
        {
            obj.CurrCredit = obj.CurrDebit;
            obj.Credit = obj.Debit;
            obj.CurrDebit = 0.0;
            obj.Debit = 0.0;
            dsTemp = GetDataTable_("SELECT * FROM " + VTableName + "ITEM WHERE " + CompanyWhere() + " AND RECEIPTID = " + VRootId);
            dataRow = dsTemp.Rows[0];
            obj.CashId = StrToInt(dataRow["CASHID"].ToString());
            // The parameter list is rebuilt with the item's cash box, so this MAX(ITEMNO) is read
            // for the cash box set just above.
            arrayList = new ArrayList();
            AddParams_(arrayList, "COMPANYID", Companyid);
            AddParams_(arrayList, "CPERIODID", Cperiodid);
            AddParams_(arrayList, "CASHID", obj.CashId);
            AddParams_(arrayList, "TRANSDATE", obj.TransDate);
            dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM CASHTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND CASHID = @CASHID AND TRANSDATE = @TRANSDATE", arrayList);
            obj.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
            AddCashTrans(obj);
        }
    }

    /// <summary>
    /// Expense/revenue movements, one per item line. It joins the header with its item table and
    /// uses each line's own EXPREVID and TOTAL (as ITEMTOTAL). Every line is posted with
    /// RootReceiptItemNo 1.
    /// </summary>
    public void GiderHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }

        if (!Online)
        {
            return;
        }

        double total = 0.0;
        dsTemp = GetDataTable_("SELECT A.*, B.EXPREVID, B.TOTAL ITEMTOTAL FROM " + VTableName + " A, " + VTableName + "ITEM B  WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID  AND A.COMPANYID = " + Companyid + " AND A.CPERIODID = " + Cperiodid + " AND A.TRANSTYPE = " + VRoot + " AND A.RECEIPTID = " + VRootId);
        for (int i = 0; i < dsTemp.Rows.Count; i++)
        {
            DataRow dataRow = dsTemp.Rows[i];
            // STATUS comes from the header, so it is the same on every joined row, and a "4" stops
            // on the first row before anything is posted.
            if (dataRow["STATUS"].ToString() == "4")
            {
                return;
            }

            total = FieldToFloat(dataRow["ITEMTOTAL"]);
            ExprevTrans obj = new ExprevTrans();
            if (!SetTransTypeDebitCredit(VRoot, "EXPREV", ref obj.TransType, ref obj.Debit, ref obj.Credit, total))
            {
                return;
            }

            obj.ExprevId = StrToInt(dataRow["EXPREVID"].ToString());
            obj.TransDate = StrToDateTime(dataRow["TRANSDATE"].ToString());
            obj.ActId = StrToInt(dataRow["ACTID"].ToString());

            ArrayList arrayList = new ArrayList();
            AddParams_(arrayList, "COMPANYID", Companyid);
            AddParams_(arrayList, "CPERIODID", Cperiodid);
            AddParams_(arrayList, "EXPREVID", obj.ExprevId);
            AddParams_(arrayList, "TRANSDATE", obj.TransDate);
            // The numbering query goes into a local table rather than dsTemp. The loop is still
            // reading dsTemp's joined rows, and reusing it would replace the rows being iterated.
            DataTable dataTable = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM EXPREVTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND EXPREVID = @EXPREVID AND TRANSDATE = @TRANSDATE", arrayList);
            obj.ItemNo = StrToInt(dataTable.Rows[0]["ITEMNO"].ToString()) + 1;
            obj.Root = VRoot;
            obj.RootId = VRootId;
            obj.RootReceiptNo = dataRow["RECEIPTNO"].ToString();
            obj.RootReceiptItemNo = 1;
            obj.Description = dataRow["DESCRIPTION"].ToString();
            obj.CurrCode = dataRow["CURRCODE"].ToString();
            obj.CurrCodeTrans = obj.CurrCode;
            obj.CurrDate = StrToDateTime(dataRow["CURRDATE"].ToString());
            obj.CurrExc = StrToInt(dataRow["CURREXC"].ToString());
            obj.CurrDebit = obj.Debit;
            obj.CurrCredit = obj.Credit;
            AddExprevTrans(obj);
        }
    }

    /// <summary>
    /// Current-account movement from a stored document. For root 852 the row is found by RECEIPTID
    /// alone and the amount is CREDIT plus DEBIT (0 + 150 gives 150). Other roots also filter on
    /// TRANSTYPE and use TOTAL. When no row is found, it returns without posting.
    /// </summary>
    public void CariHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }

        if (VRoot == 852)
        {
            dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND RECEIPTID = " + VRootId);
        }
        else
        {
            dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);
        }

        if (!KayitVarmi(dsTemp))
        {
            return;
        }

        DataRow dataRow = dsTemp.Rows[0];
        double num = 0.0;
        num = ((VRoot != 852) ? StrToFloat(dataRow["TOTAL"].ToString()) : (StrToFloat(dataRow["CREDIT"].ToString()) + StrToFloat(dataRow["DEBIT"].ToString())));
        CariHareketOlustur(dataRow, VRoot, num);
    }

    /// <summary>
    /// Fills the type and debit/credit outputs for a root and card name, and returns whether
    /// posting should go ahead. A zero total or zero root returns false. Root 304 returns true and
    /// leaves the outputs as the caller set them. Root 852 posts to credit with type 3562. Roots
    /// 503 and 511 for ACT or CASH use fixed types, credit for ACT and debit for CASH. Any other
    /// case reads the &lt;KartName&gt;TRANSTYPE and &lt;KartName&gt;BA columns from ISLEMLER; a row
    /// must exist for KAYNAK = VRoot.
    /// </summary>
    public bool SetTransTypeDebitCredit(int VRoot, string KartName, ref int VTransType, ref double VDebit, ref double VCredit, double Total)
    {
        if (Total == 0.0 || VRoot == 0)
        {
            return false;
        }
        else if (VRoot == 304)
        {
            return true;
        }
        else if (VRoot == 852)
        {
            VTransType = 3562;
            VDebit = 0.0;
            VCredit = Total;
            return true;
        }
        else if ((VRoot == 503 || VRoot == 511) && (KartName == "ACT" || KartName == "CASH"))
        {
            if (VRoot == 503)
            {
                VTransType = 3514;
            }
            else
            {
                VTransType = 3533;
            }

            if (KartName == "ACT")
            {
                VDebit = 0.0;
                VCredit = Total;
            }
            else
            {
                VDebit = Total;
                VCredit = 0.0;
            }

            return true;
        }
        else
        {
            DataTable dataTable = GetDataTable_("SELECT " + KartName + "TRANSTYPE, " + KartName + "BA FROM ISLEMLER WHERE KAYNAK = " + VRoot);
            VTransType = FieldToInt(dataTable.Rows[0][KartName + "TRANSTYPE"]);
            VDebit = 0.0;
            VCredit = 0.0;
            // "A" puts the amount on the credit side and any other value on the debit side. For
            // example, CASHBA = "A" with a total of 120 gives credit 120 and debit 0.
            if (dataTable.Rows[0][KartName + "BA"].ToString() == "A")
            {
                VCredit = Total;
            }
            else
            {
                VDebit = Total;
            }

            // An empty BA value returns false even though the outputs were already written;
            // callers return on false, so those values are not used.
            return dataTable.Rows[0][KartName + "BA"].ToString() != "";
        }
    }

    /// <summary>
    /// Passing 0 as the override keeps the transaction type chosen by SetTransTypeDebitCredit.
    /// </summary>
    public void CariHareketOlustur(DataRow dr, int VRoot, double Total)
    {
        if (!EvraklardaHareketOlusturma)
        {
            CariHareketOlustur(dr, VRoot, Total, 0);
        }
    }

    /// <summary>
    /// Writes one current-account line from any row that has ACTID (or CARDID for root 852),
    /// TRANSTYPE, TRANSDATE, RECEIPTID and DESCRIPTION. A nonzero VTransType replaces the looked-up
    /// type.
    /// </summary>
    public void CariHareketOlustur(DataRow dr, int VRoot, double Total, int VTransType)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }

        if (!Online)
        {
            return;
        }

        // STATUS "4" and "5" skip posting, but only when the row's table has a STATUS column at
        // all.
        if (dr.Table.Columns.IndexOf("STATUS") > -1)
        {
            if (dr["STATUS"].ToString() == "4")
            {
                return;
            }

            if (dr["STATUS"].ToString() == "5")
            {
                return;
            }
        }

        ActTrans obj = new ActTrans();
        if (!SetTransTypeDebitCredit(VRoot, "ACT", ref obj.TransType, ref obj.Debit, ref obj.Credit, Total))
        {
            return;
        }

        if (VTransType > 0)
        {
            obj.TransType = VTransType;
        }

        // For root 852 the account comes from CARDID instead of ACTID.
        obj.ActId = ((VRoot != 852) ? StrToInt(dr["ACTID"].ToString()) : StrToInt(dr["CARDID"].ToString()));
        // When the row has no DEBIT or CREDIT column, one is added to the caller's table and
        // filled on this row with the computed side. This changes the schema of the passed table.
        if (dr.Table.Columns.IndexOf("DEBIT") == -1)
        {
            dr.Table.Columns.Add("DEBIT", typeof(float));
            dr["DEBIT"] = obj.Debit;
        }

        if (dr.Table.Columns.IndexOf("CREDIT") == -1)
        {
            dr.Table.Columns.Add("CREDIT", typeof(float));
            dr["CREDIT"] = obj.Credit;
        }

        // A positive DEBIT or CREDIT on the row overrides the computed split. CREDIT is checked
        // second, so it wins when both are positive; for example, DEBIT 0 and CREDIT 80 give
        // credit 80.
        if (dr["DEBIT"].ToFloat() > 0.0)
        {
            obj.Debit = dr["DEBIT"].ToFloat();
            obj.Credit = 0.0;
        }

        if (dr["CREDIT"].ToFloat() > 0.0)
        {
            obj.Debit = 0.0;
            obj.Credit = dr["CREDIT"].ToFloat();
        }

        obj.TransDate = FieldToDateTime(dr["TRANSDATE"]);
        ArrayList arrayList = new ArrayList();
        AddParams_(arrayList, "COMPANYID", Companyid);
        AddParams_(arrayList, "CPERIODID", Cperiodid);
        AddParams_(arrayList, "ACTID", obj.ActId);
        AddParams_(arrayList, "TRANSDATE", obj.TransDate);
        DataTable dataTable = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM ACTTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND ACTID = @ACTID AND TRANSDATE = @TRANSDATE", arrayList);
        // dsTemp is left holding this numbering result.
        dsTemp = dataTable;
        obj.ItemNo = StrToInt(dataTable.Rows[0]["ITEMNO"].ToString()) + 1;
        obj.Description = dr["DESCRIPTION"].ToString();
        obj.EmployeeId = EmployeeId;
        // The currency is always the system currency with rate 1 and today's date, whatever
        // currency the document row holds.
        obj.CurrCode = SystemDoviz;
        obj.CurrDate = GetDate();
        obj.CurrExc = 1.0;
        obj.DepotId = 0;
        if (dr.Table.Columns.IndexOf("DEPOTID") > -1)
        {
            obj.DepotId = FieldToInt(dr["DEPOTID"]);
        }

        obj.CurrDebit = obj.Debit;
        obj.CurrCredit = obj.Credit;
        // The root is taken from the row's TRANSTYPE column, except for 852, where the query did
        // not filter on TRANSTYPE.
        obj.Root = FieldToInt(dr["TRANSTYPE"]);
        if (VRoot == 852)
        {
            obj.Root = VRoot;
        }

        obj.RootId = FieldToInt(dr["RECEIPTID"]);
        obj.RootReceiptItemNo = 1;
        // The receipt number falls back from RECEIPTNO to DOCUMENTNO to the RECEIPTID value,
        // depending on which columns the row's table has.
        if (dr.Table.Columns.IndexOf("RECEIPTNO") > -1)
        {
            obj.RootReceiptNo = dr["RECEIPTNO"].ToString();
        }
        else if (dr.Table.Columns.IndexOf("DOCUMENTNO") > -1)
        {
            obj.RootReceiptNo = dr["DOCUMENTNO"].ToString();
        }
        else
        {
            obj.RootReceiptNo = dr["RECEIPTID"].ToString();
        }

        AddActTrans(obj);
    }

    /// <summary>
    /// Writes a stock movement for one item line of a document. The posting flags are only checked
    /// when OnlineCalis is off. Sales orders, purchase orders and sales return invoices (by their
    /// RL constants) are skipped completely.
    /// </summary>
    public void StokHareketOlustur(int VRoot, int VRootId, int VRootItemNo, bool Giris)
    {
        if (!OnlineCalis)
        {
            if (EvraklardaHareketOlusturma)
            {
                return;
            }

            if (!Online)
            {
                return;
            }
        }

        if (VRoot != RL.SatisSiparis_103 && VRoot != RL.SatinalmaSip_203 && VRoot != RL.SatisIadeFat_104)
        {
            // Except for stock transfers, the direction comes from ISLEMLER.GIRISMI and the
            // caller's Giris value is replaced. For transfers, the caller's Giris picks the entry
            // or exit side.
            if (VRoot != RL.StokTransfer_304)
            {
                DataTable dataTable = GetDataTable_("SELECT GIRISMI FROM ISLEMLER WHERE KAYNAK = " + VRoot);
                Giris = FieldToBoolean(dataTable.Rows[0]["GIRISMI"]);
            }

            string text = "";
            // TRANSROOT maps the root to its master table; the item table is that name plus
            // "ITEM". Transfers select the entry and exit depots, and every other root selects
            // VAT, the depot and the net price.
            dsTemp = GetDataTable_("SELECT MASTERTABLE FROM TRANSROOT WHERE ROOT = " + VRoot);
            string tableName = dsTemp.Rows[0]["MASTERTABLE"].ToString();
            string text2 = tableName + "ITEM";
            text = ((VRoot == RL.StokTransfer_304) ? ", B.DEPOTIDENTRY, B.DEPOTIDEXIT" : ", B.VAT, B.VATTOTAL, B.DEPOTID, B.NETPRICE");
            dsTemp = GetDataTable_("SELECT A.TRANSDATE, A.RECEIPTID, A.RECEIPTNO, A.ACTID, B.STOCKID, B.QUANTITY, B.TOTAL, B.DESCRIPTION, A.EMPLOYEEID,B.GRADEID, B.PRICE, A.STATUS " + text + " FROM " + tableName + " A, " + text2 + " B  WHERE A.COMPANYID = B.COMPANYID  AND A.CPERIODID = B.CPERIODID  AND A.RECEIPTID = B.RECEIPTID  AND A.COMPANYID = " + Companyid + " AND A.CPERIODID = " + Cperiodid + " AND A.TRANSTYPE = " + VRoot + " AND A.RECEIPTID = " + VRootId + " AND B.ITEMNO = " + VRootItemNo);
            StockTrans stockTrans = new StockTrans();
            DataRow dataRow;
            // -1.0 is passed only so the zero-total check passes. Debit and credit are recomputed
            // from the quantity below, and for a transfer the type is set from Giris, since root
            // 304 leaves the outputs untouched.
            if (!SetTransTypeDebitCredit(VRoot, "STOCK", ref stockTrans.TransType, ref stockTrans.Debit, ref stockTrans.Credit, -1.0))
            {
                return;
            }

            for (int i = 0; i < dsTemp.Rows.Count; i++)
            {
                if (dsTemp.Rows[i]["STATUS"].ToString() == "4")
                {
                    return;
                }

                dataRow = dsTemp.Rows[i];
                stockTrans.StockId = StrToInt(dataRow["STOCKID"].ToString());
                stockTrans.ActId = StrToInt(dataRow["ACTID"].ToString());
                stockTrans.GradeId = StrToInt(dataRow["GRADEID"].ToString());
                stockTrans.TransDate = FieldToDateTime(dataRow["TRANSDATE"].ToString());
                DataTable dataTable = GetDataTable_("SELECT STOCKLOTSID FROM STOCKLOTSTRANS WHERE COMPANYID =" + Companyid + " AND CPERIODID =" + Cperiodid + " AND ROOT=" + VRoot + " AND ROOTID=" + VRootId);
                if (KayitVarmi(dataTable))
                {
                    stockTrans.StockLotsId = FieldToInt(dataTable.Rows[0][0]);
                }

                ArrayList arrayList = new ArrayList();
                AddParams_(arrayList, "COMPANYID", Companyid);
                AddParams_(arrayList, "CPERIODID", Cperiodid);
                AddParams_(arrayList, "STOCKID", stockTrans.StockId);
                AddParams_(arrayList, "TRANSDATE", stockTrans.TransDate);
                dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND STOCKID = @STOCKID AND TRANSDATE = @TRANSDATE", arrayList);
                stockTrans.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                stockTrans.Debit = 0.0;
                stockTrans.Credit = 0.0;
                stockTrans.QEntry = 0.0;
                stockTrans.QExit = 0.0;
                stockTrans.Description = dataRow["DESCRIPTION"].ToString();
                stockTrans.EmployeeId = StrToInt(dataRow["EMPLOYEEID"].ToString());
                stockTrans.Root = VRoot;
                stockTrans.RootId = StrToInt(dataRow["RECEIPTID"].ToString());
                stockTrans.RootReceiptNo = dataRow["RECEIPTNO"].ToString();
                stockTrans.RootReceiptItemNo = VRootItemNo;
                // A transfer posts one side per call: the entry depot with type 3549, or the exit
                // depot with type 3550.
                if (VRoot == RL.StokTransfer_304 & Giris)
                {
                    stockTrans.DepotId = StrToInt(dataRow["DEPOTIDENTRY"].ToString());
                    stockTrans.TransType = 3549;
                }
                else if (VRoot == RL.StokTransfer_304 & !Giris)
                {
                    stockTrans.DepotId = StrToInt(dataRow["DEPOTIDEXIT"].ToString());
                    stockTrans.TransType = 3550;
                }
                else
                {
                    stockTrans.DepotId = StrToInt(dataRow["DEPOTID"].ToString());
                }

                // Transfers are valued at PRICE; other roots use NETPRICE, because the transfer
                // query does not select NETPRICE.
                if (VRoot == RL.StokTransfer_304)
                {
                    stockTrans.Price = StrToFloat(dataRow["PRICE"].ToString());
                }
                else
                {
                    stockTrans.Price = StrToFloat(dataRow["NETPRICE"].ToString());
                }

                // Total is price times quantity; for example, 12.5 × 4 = 50.
                stockTrans.Total = stockTrans.Price * StrToFloat(dataRow["QUANTITY"].ToString());
                stockTrans.CurrPrice = stockTrans.Price;
                stockTrans.CurrCode = SystemDoviz;
                stockTrans.CurrExc = 1.0;
                stockTrans.CurrDate = GetDate();
                stockTrans.Vat = 0.0;
                stockTrans.VatTotal = 0.0;
                if (dataRow.Table.Columns.IndexOf("VAT") > -1)
                {
                    stockTrans.Vat = FieldToFloat(dataRow["VAT"]);
                }

                if (dataRow.Table.Columns.IndexOf("VATTOTAL") > -1)
                {
                    stockTrans.VatTotal = FieldToFloat(dataRow["VATTOTAL"]);
                }

                stockTrans.CurrDate = GetDate();
                stockTrans.StockLotsId = 0;
                stockTrans.QEntry = 0.0;
                stockTrans.Debit = 0.0;
                stockTrans.QExit = 0.0;
                stockTrans.Credit = 0.0;
                // An entry fills QEntry and Debit and an exit fills QExit and Credit, so
                // CurrTotal, the sum of both, equals the one nonzero amount. For example, an exit
                // of 4 at 12.5 gives Credit 50 and CurrTotal 50.
                if (Giris)
                {
                    stockTrans.QEntry = StrToFloat(dataRow["QUANTITY"].ToString());
                    stockTrans.Debit = stockTrans.QEntry * stockTrans.Price;
                }
                else
                {
                    stockTrans.QExit = StrToFloat(dataRow["QUANTITY"].ToString());
                    stockTrans.Credit = stockTrans.QExit * stockTrans.Price;
                }

                stockTrans.CurrTotal = stockTrans.Debit + stockTrans.Credit;
                // When matching lot rows exist, the lot id and the quantity and amount fields are
                // taken from them. Each lot row replaces the previous row's values before the
                // single AddStockTrans below.
                DataTable dataTable2 = GetDataTable_("SELECT STOCKLOTSID, QUANTITY FROM STOCKLOTSTRANS WHERE " + CompanyWhere() + " AND ROOT = " + VRoot + " AND ROOTID = " + VRootId + " AND UNITIDTRANS = " + dataRow["STOCKID"]);
                for (int j = 0; j < dataTable2.Rows.Count; j++)
                {
                    dataRow = dataTable2.Rows[j];
                    stockTrans.StockLotsId = StrToInt(dataRow["STOCKLOTSID"].ToString());
                    if (Giris)
                    {
                        stockTrans.QEntry = StrToFloat(dataRow["QUANTITY"].ToString());
                        stockTrans.Debit = stockTrans.QEntry * stockTrans.Price;
                    }
                    else
                    {
                        stockTrans.QExit = StrToFloat(dataRow["QUANTITY"].ToString());
                        stockTrans.Credit = stockTrans.QExit * stockTrans.Price;
                    }

                    stockTrans.CurrTotal = stockTrans.Debit + stockTrans.Credit;
                }

                AddStockTrans(stockTrans);
            }
        }
    }
}
