/*
 * Writes business transaction rows to the database for the current company, generates the next
 * receipt numbers, and offers a few UI and system helpers. Each Add* method gathers column and
 * value pairs through AddParams_ into an ArrayList and passes them to InsertTable_ with a fixed
 * table name. Companyid comes from instance state in every insert, and most of them also write
 * Cperiodid. DeliveryOrderTransOlustur builds an OrdersTrans from a source row, inserts it through
 * AddOrdersTrans, and then moves order lines and the order header from status 2 to 3 as delivered
 * quantities catch up. The two receipt-number methods read the last number from DOCUMENTTYPE or
 * UPSYSPARAM, increment its digits and write it back, using the shared dsTemp field as scratch.
 */
using System;
using System.IO;

public partial class trexLib
{
    /// <summary>
    /// Records one delivery against an order-like table named by masterTransTableName, such as
    /// ORDERS. It inserts a row into masterTransTableName + "TRANS" and then updates delivered
    /// quantities and statuses in the ITEM and header tables for the same COMPANYID, CPERIODID and
    /// RECEIPTID.
    /// </summary>
    public void DeliveryOrderTransOlustur(System.Data.DataRow fisrow, int VRoot, int VRootId, string masterTransTableName)
    {
        // When Online is false, the method returns at once and writes nothing.
        if (!Online) return;
        // GLBALERTID becomes the receipt id and EDITUSERID the item number of the order line. Both
        // must be nonzero, or no row is written and no status changes.
        if (StrToInt(fisrow["GLBALERTID"].ToString()) != 0 && StrToInt(fisrow["EDITUSERID"].ToString()) != 0)
        {
            int VTransItemNo = 0, VItemNo = 0;
            int VReceiptId = StrToInt(fisrow["GLBALERTID"].ToString());

            // The next TRANSITEMNO is the highest existing value for this receipt and root plus
            // one. ISNULL turns an empty set into 1, so if rows 1, 2 and 3 already exist the new
            // row gets 4.
            using (System.Data.DataTable dtmaje = GetDataTable_("SELECT ISNULL(MAX(TRANSITEMNO),0) +1,ISNULL(MAX(ITEMNO),0) +1  FROM " + masterTransTableName + "TRANS WHERE COMPANYID=" + Companyid + " AND CPERIODID = " + Cperiodid + " AND RECEIPTID=" + VReceiptId + " AND ROOT =" + VRoot))
            {
                VTransItemNo = FieldToInt(dtmaje.Rows[0][0]);
                VItemNo = FieldToInt(dtmaje.Rows[0][1]);
            }
            OrdersTrans OrdersTrans_ = new OrdersTrans();
            // The order's receipt and line come from GLBALERTID and EDITUSERID, while the source
            // row's own RECEIPTID and ITEMNO are kept separately as RootReceiptNo and
            // RootReceiptItemNo.
            OrdersTrans_.ReceiptId = StrToInt(fisrow["GLBALERTID"].ToString());
            OrdersTrans_.ItemNo = StrToInt(fisrow["EDITUSERID"].ToString());
            OrdersTrans_.Root = VRoot;
            OrdersTrans_.RootId = VRootId;
            OrdersTrans_.TransItemNo = VTransItemNo;
            OrdersTrans_.RootReceiptNo = fisrow["RECEIPTID"].ToString();
            OrdersTrans_.RootReceiptItemNo = fisrow["ITEMNO"].ToString();
            OrdersTrans_.Quantity = StrToFloat(fisrow["QUANTITY"].ToString());
            // Only ORDERS carries Quantity2 and Quantity3. AddOrdersTrans applies the same test,
            // so those two columns are written only for that table.
            if (masterTransTableName == "ORDERS") 
            { 
                OrdersTrans_.Quantity2 = StrToFloat(fisrow["QUANTITY2"].ToString());
                OrdersTrans_.Quantity3 = StrToFloat(fisrow["QUANTITY3"].ToString());
            }
            OrdersTrans_.TransDate = StrToDateTime(fisrow["INSERTDATE"].ToString());
            // The TRANS row is inserted before any quantity or status update, so it exists even if
            // a later update fails.
            AddOrdersTrans(OrdersTrans_, masterTransTableName);
        
            if (masterTransTableName == "ORDERS")
            {
                System.Data.DataTable dttemp_ = GetDataTable_("SELECT DETAYTABLO FROM ISLEMLER WHERE KAYNAK = " + VRoot.ToString());
                string dttemptableadi = dttemp_.Rows[0]["DETAYTABLO"].ToString();

                // KALAN is the quantity still open on the line, QUANTITY minus DQUANTITY, with
                // DQUANTITY taken as 0 when null. Only lines still at status 2 are selected. A
                // line already at status 3, or one that is not found, returns no row, and then
                // DQUANTITY is left as it is.
                System.Data.DataTable dtritem = GetDataTable_("SELECT (QUANTITY-ISNULL(DQUANTITY,0)) KALAN FROM " + masterTransTableName + "ITEM WHERE STATUS=2 AND COMPANYID =" + Companyid + " AND CPERIODID =" + Cperiodid + " AND RECEIPTID = " + VReceiptId + " AND ITEMNO=" + OrdersTrans_.ItemNo);
                int VStockId = StrToInt(fisrow["STOCKID"].ToString());
                // Example: with QUANTITY 10 and DQUANTITY 4, KALAN is 6. A delivery of 6 or more
                // closes the line and DQUANTITY becomes 10 or more. A delivery of 5 takes the else
                // branch, so DQUANTITY becomes 9 and the status stays 2.
                if (dtritem.Rows.Count > 0)
                    if (FieldToFloat(OrdersTrans_.Quantity) >= FieldToFloat(dtritem.Rows[0]["KALAN"]))
                    {
                        // The line is matched by its order item number and gets status 3. This
                        // delivery's quantity is added to the earlier DQUANTITY amount.
                        RunCommand_("UPDATE " + masterTransTableName + "ITEM SET STATUS = 3,DQUANTITY = ISNULL(DQUANTITY,0) +" + OrdersTrans_.Quantity.ToString() + "  WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND RECEIPTID=" + VReceiptId + " AND ITEMNO=" + OrdersTrans_.ItemNo, null);

                        // After a line closes, the header is set to status 3 only when no line of
                        // this receipt is still at status 2.
                        System.Data.DataTable dtmaje = GetDataTable_("SELECT STATUS FROM " + masterTransTableName + "ITEM WHERE STATUS=2 AND COMPANYID =" + Companyid + " AND CPERIODID =" + Cperiodid + " AND RECEIPTID = " + VReceiptId);
                        if (dtmaje.Rows.Count == 0)
                            RunCommand_("UPDATE " + masterTransTableName + " SET STATUS=3 WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND RECEIPTID=" + VReceiptId, null);
                    }
                    else
                    {
                        // A partial delivery only adds to DQUANTITY and leaves the line at status
                        // 2, so later deliveries are checked against the smaller remainder.
                        RunCommand_("UPDATE " + masterTransTableName + "ITEM SET DQUANTITY = ISNULL(DQUANTITY,0) +" + OrdersTrans_.Quantity.ToString() + "  WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND RECEIPTID=" + VReceiptId + " AND ITEMNO=" + OrdersTrans_.ItemNo, null);
                    }


            }
            else
                RunCommand_("UPDATE " + masterTransTableName + " SET STATUS=3 WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND RECEIPTID=" + VReceiptId, null);
        }
    }
    /// <summary>
    /// Inserts one ACTTRANS row. The caller fills ActTrans_, and company and period come from the
    /// instance.
    /// </summary>
    void AddActTrans(ActTrans ActTrans_)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CPERIODID", Cperiodid);
        AddParams_(paramss_, "ACTID", ActTrans_.ActId);
        AddParams_(paramss_, "TRANSDATE", ActTrans_.TransDate);
        AddParams_(paramss_, "ITEMNO", ActTrans_.ItemNo);
        AddParams_(paramss_, "TRANSTYPE", ActTrans_.TransType);
        AddParams_(paramss_, "DESCRIPTION", ActTrans_.Description);
        AddParams_(paramss_, "EMPLOYEEID", ActTrans_.EmployeeId);
        AddParams_(paramss_, "ROOT", ActTrans_.Root);
        AddParams_(paramss_, "ROOTID", ActTrans_.RootId);
        AddParams_(paramss_, "ROOTRECEIPTNO", ActTrans_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", ActTrans_.RootReceiptItemNo);
        AddParams_(paramss_, "DEBIT", ActTrans_.Debit);
        AddParams_(paramss_, "CREDIT", ActTrans_.Credit);
        AddParams_(paramss_, "CURRDEBIT", ActTrans_.CurrDebit);
        AddParams_(paramss_, "CURRCREDIT", ActTrans_.CurrCredit);
        AddParams_(paramss_, "CURRCODE", ActTrans_.CurrCode);
        AddParams_(paramss_, "CURREXC", ActTrans_.CurrExc);
        AddParams_(paramss_, "CURRDATE", ActTrans_.CurrDate);
        // INSERTDATE is set from GetDateTime() at insert time, not from any value in ActTrans_.
        AddParams_(paramss_, "INSERTDATE", GetDateTime());
        InsertTable_("ACTTRANS", paramss_);
    }
    /// <summary>
    /// Inserts one STOCKTRANS row from StockTrans_ for the current company and period. Depot,
    /// grade, lot, quantities, prices and currency fields are copied as given.
    /// </summary>
    void AddStockTrans(StockTrans StockTrans_)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CPERIODID", Cperiodid);
        AddParams_(paramss_, "STOCKID", StockTrans_.StockId);
        AddParams_(paramss_, "ACTID", StockTrans_.ActId);

        AddParams_(paramss_, "TRANSDATE", StockTrans_.TransDate);
        AddParams_(paramss_, "ITEMNO", StockTrans_.ItemNo);

        AddParams_(paramss_, "TRANSTYPE", StockTrans_.TransType);

        // DESCRIPTION is cut to its first 50 characters, so a 60-character description is stored
        // as characters 1 to 50. Shorter text is passed through unchanged.
        if (StockTrans_.Description.Length > 50)
            AddParams_(paramss_, "DESCRIPTION", StockTrans_.Description.Substring(0, 50));
        else
            AddParams_(paramss_, "DESCRIPTION", StockTrans_.Description);

        AddParams_(paramss_, "EMPLOYEEID", StockTrans_.EmployeeId);
        AddParams_(paramss_, "ROOT", StockTrans_.Root);
        AddParams_(paramss_, "ROOTID", StockTrans_.RootId);
        AddParams_(paramss_, "GRADEID", StockTrans_.GradeId);
        AddParams_(paramss_, "STOCKLOTSID", StockTrans_.StockLotsId);
        AddParams_(paramss_, "ROOTRECEIPTNO", StockTrans_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", StockTrans_.RootReceiptItemNo);
        AddParams_(paramss_, "DEPOTID", StockTrans_.DepotId);
        AddParams_(paramss_, "QEXIT", StockTrans_.QExit);
        AddParams_(paramss_, "QENTRY", StockTrans_.QEntry);
        AddParams_(paramss_, "PRICE", StockTrans_.Price);
        AddParams_(paramss_, "TOTAL", StockTrans_.Total);
        AddParams_(paramss_, "VAT", StockTrans_.Vat);
        AddParams_(paramss_, "VATTOTAL", StockTrans_.VatTotal);
        AddParams_(paramss_, "CURRPRICE", StockTrans_.CurrPrice);
        AddParams_(paramss_, "CURRTOTAL", StockTrans_.CurrTotal);
        AddParams_(paramss_, "CURRCODE", StockTrans_.CurrCode);
        AddParams_(paramss_, "CURREXC", StockTrans_.CurrExc);
        AddParams_(paramss_, "CURRDATE", StockTrans_.CurrDate);
        // INSERTDATE comes from GetDate() at insert time.
        AddParams_(paramss_, "INSERTDATE", GetDate());
        InsertTable_("STOCKTRANS", paramss_);
        paramss_.Clear();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "STOCKID", StockTrans_.StockId);
        AddParams_(paramss_, "DEPOTID", StockTrans_.DepotId);
        AddParams_(paramss_, "QENTRY", StockTrans_.QEntry);
        AddParams_(paramss_, "QEXIT", StockTrans_.QExit);

        AddParams_(paramss_, "DEBIT", StockTrans_.Debit);
        AddParams_(paramss_, "CREDIT", StockTrans_.Credit);
        AddParams_(paramss_, "QDEPOT", StockTrans_.QEntry - StockTrans_.QExit);
    }

    /// <summary>
    /// Inserts one STOCKLOTSTRANS row. The lot id, depot, the entryexit flag and three quantities
    /// are copied from StockLotsTrans_, and INSERTDATE comes from GetDate().
    /// </summary>
    void AddStockLotTrans(StockLotTrans StockLotsTrans_)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CPERIODID", Cperiodid);
        AddParams_(paramss_, "TRANSDATE", StockLotsTrans_.TransDate);
        AddParams_(paramss_, "ROOT", StockLotsTrans_.Root);
        AddParams_(paramss_, "ROOTID", StockLotsTrans_.RootId);
        AddParams_(paramss_, "STOCKLOTSID", StockLotsTrans_.StockLotsId);
        AddParams_(paramss_, "ROOTRECEIPTNO", StockLotsTrans_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", StockLotsTrans_.RootReceiptItemNo);
        AddParams_(paramss_, "DEPOTID", StockLotsTrans_.DepotId);
        AddParams_(paramss_, "ENTRYEXIT", StockLotsTrans_.entryexit);
        AddParams_(paramss_, "QUANTITY", StockLotsTrans_.Quantity);
        AddParams_(paramss_, "QUANTITY2", StockLotsTrans_.Quantity2);
        AddParams_(paramss_, "QUANTITY3", StockLotsTrans_.Quantity3);
        AddParams_(paramss_, "INSERTDATE", GetDate());
        InsertTable_("STOCKLOTSTRANS", paramss_);
        paramss_.Clear();
    }
    /// <summary>
    /// Inserts an OrdersTrans into the table whose name is masterTransTableName followed by TRANS.
    /// DeliveryOrderTransOlustur calls it with TRANSITEMNO already computed.
    /// </summary>
    void AddOrdersTrans(OrdersTrans OrdersTrans_, string masterTransTableName)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CPERIODID", Cperiodid);
        AddParams_(paramss_, "RECEIPTID", OrdersTrans_.ReceiptId);
        AddParams_(paramss_, "TRANSDATE", OrdersTrans_.TransDate);
        AddParams_(paramss_, "ITEMNO", OrdersTrans_.ItemNo);
        AddParams_(paramss_, "ROOTRECEIPTNO", OrdersTrans_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", OrdersTrans_.RootReceiptItemNo);
        AddParams_(paramss_, "ROOT", OrdersTrans_.Root);
        AddParams_(paramss_, "ROOTID", OrdersTrans_.RootId);
        AddParams_(paramss_, "TRANSITEMNO", OrdersTrans_.TransItemNo);
        AddParams_(paramss_, "QUANTITY", OrdersTrans_.Quantity);
        // QUANTITY2 and QUANTITY3 are added only for ORDERS. Other tables get just QUANTITY, so
        // their TRANS tables need not have these two columns.
        if (masterTransTableName == "ORDERS")
        { 
            AddParams_(paramss_, "QUANTITY2", OrdersTrans_.Quantity2);
            AddParams_(paramss_, "QUANTITY3", OrdersTrans_.Quantity3);
        }
        InsertTable_(masterTransTableName + "TRANS", paramss_);
    }
    /// <summary>
    /// Inserts one BANKTRANS row for the current company and period, with debit, credit, currency
    /// values and the root receipt reference taken from BankTrans_.
    /// </summary>
    void AddBankTrans(BankTrans BankTrans_)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CPERIODID", Cperiodid);
        AddParams_(paramss_, "BANKID", BankTrans_.BankId);
        AddParams_(paramss_, "ACTID", BankTrans_.ActId);
        AddParams_(paramss_, "BANKID", BankTrans_.BankId);
        AddParams_(paramss_, "TRANSDATE", BankTrans_.TransDate);
        AddParams_(paramss_, "ITEMNO", BankTrans_.ItemNo);
        AddParams_(paramss_, "TRANSTYPE", BankTrans_.TransType);
        AddParams_(paramss_, "DESCRIPTION", BankTrans_.Description);
        AddParams_(paramss_, "ROOTRECEIPTNO", BankTrans_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", BankTrans_.RootReceiptItemNo);
        AddParams_(paramss_, "ROOT", BankTrans_.Root);
        AddParams_(paramss_, "ROOTID", BankTrans_.RootId);
        AddParams_(paramss_, "DEBIT", BankTrans_.Debit);
        AddParams_(paramss_, "CREDIT", BankTrans_.Credit);
        AddParams_(paramss_, "CURRDEBIT", BankTrans_.CurrDebit);
        AddParams_(paramss_, "CURRCREDIT", BankTrans_.CurrCredit);
        AddParams_(paramss_, "CURRCODE", BankTrans_.CurrCode);
        AddParams_(paramss_, "CURREXC", BankTrans_.CurrExc);
        AddParams_(paramss_, "CURRDATE", BankTrans_.CurrDate);
        AddParams_(paramss_, "CURRCODETRANS", BankTrans_.CurrCodeTrans);
        InsertTable_("BANKTRANS", paramss_);
        paramss_.Clear();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "BANKID", BankTrans_.BankId);
        AddParams_(paramss_, "DEBIT", BankTrans_.Debit);
        AddParams_(paramss_, "CREDIT", BankTrans_.Credit);
    }
    /// <summary>
    /// Inserts one CASHTRANS row for the current company and period. It carries both CASHID and
    /// BANKID from CashTrans_, along with amounts and currency fields.
    /// </summary>
    void AddCashTrans(CashTrans CashTrans_)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CPERIODID", Cperiodid);
        AddParams_(paramss_, "CASHID", CashTrans_.CashId);
        AddParams_(paramss_, "ACTID", CashTrans_.ActId);
        AddParams_(paramss_, "BANKID", CashTrans_.BankId);
        AddParams_(paramss_, "TRANSDATE", CashTrans_.TransDate);
        AddParams_(paramss_, "ITEMNO", CashTrans_.ItemNo);
        AddParams_(paramss_, "TRANSTYPE", CashTrans_.TransType);
        AddParams_(paramss_, "DESCRIPTION", CashTrans_.Description);
        AddParams_(paramss_, "ROOTRECEIPTNO", CashTrans_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", CashTrans_.RootReceiptItemNo);
        AddParams_(paramss_, "ROOT", CashTrans_.Root);
        AddParams_(paramss_, "ROOTID", CashTrans_.RootId);
        AddParams_(paramss_, "DEBIT", CashTrans_.Debit);
        AddParams_(paramss_, "CREDIT", CashTrans_.Credit);
        AddParams_(paramss_, "CURRDEBIT", CashTrans_.CurrDebit);
        AddParams_(paramss_, "CURRCREDIT", CashTrans_.CurrCredit);
        AddParams_(paramss_, "CURRCODE", CashTrans_.CurrCode);
        AddParams_(paramss_, "CURREXC", CashTrans_.CurrExc);
        AddParams_(paramss_, "CURRDATE", CashTrans_.CurrDate);
        AddParams_(paramss_, "CURRCODETRANS", CashTrans_.CurrCodeTrans);
        InsertTable_("CASHTRANS", paramss_);
        paramss_.Clear();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CASHID", CashTrans_.CashId);
        AddParams_(paramss_, "DEBIT", CashTrans_.Debit);
        AddParams_(paramss_, "CREDIT", CashTrans_.Credit);
    }
    /// <summary>
    /// Inserts one EXPREVTRANS row for the current company and period. The row ties CASHID, ACTID
    /// and EXPREVID to debit, credit and currency amounts.
    /// </summary>
    void AddExprevTrans(ExprevTrans ExprevTrans_)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CPERIODID", Cperiodid);
        AddParams_(paramss_, "CASHID", ExprevTrans_.CashId);
        AddParams_(paramss_, "ACTID", ExprevTrans_.ActId);
        AddParams_(paramss_, "EXPREVID", ExprevTrans_.ExprevId);
        AddParams_(paramss_, "TRANSDATE", ExprevTrans_.TransDate);
        AddParams_(paramss_, "ITEMNO", ExprevTrans_.ItemNo);
        AddParams_(paramss_, "TRANSTYPE", ExprevTrans_.TransType);
        AddParams_(paramss_, "DESCRIPTION", ExprevTrans_.Description);
        AddParams_(paramss_, "ROOTRECEIPTNO", ExprevTrans_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", ExprevTrans_.RootReceiptItemNo);
        AddParams_(paramss_, "ROOT", ExprevTrans_.Root);
        AddParams_(paramss_, "ROOTID", ExprevTrans_.RootId);
        AddParams_(paramss_, "DEBIT", ExprevTrans_.Debit);
        AddParams_(paramss_, "CREDIT", ExprevTrans_.Credit);
        AddParams_(paramss_, "CURRDEBIT", ExprevTrans_.CurrDebit);
        AddParams_(paramss_, "CURRCREDIT", ExprevTrans_.CurrCredit);
        AddParams_(paramss_, "CURRCODE", ExprevTrans_.CurrCode);
        AddParams_(paramss_, "CURREXC", ExprevTrans_.CurrExc);
        AddParams_(paramss_, "CURRDATE", ExprevTrans_.CurrDate);
        AddParams_(paramss_, "CURRCODETRANS", ExprevTrans_.CurrCodeTrans);
        InsertTable_("EXPREVTRANS", paramss_);
        paramss_.Clear();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "EXPREVID", ExprevTrans_.ExprevId);
        AddParams_(paramss_, "DEBIT", ExprevTrans_.Debit);
        AddParams_(paramss_, "CREDIT", ExprevTrans_.Credit);
    }
    /// <summary>
    /// Inserts one row into CS. Unlike the other inserts here it writes no CPERIODID, and it
    /// carries due date, due day, position, endorsement, risk and bank cheque details.
    /// </summary>
    void AddCS(CS CS_)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CASHID", CS_.CashId);
        AddParams_(paramss_, "ACTID", CS_.ActId);
        AddParams_(paramss_, "CSID", CS_.CSId);
        AddParams_(paramss_, "CSNO", CS_.CSNo);
        AddParams_(paramss_, "TRANSDATE", CS_.TransDate);
        AddParams_(paramss_, "ROOTRECEIPTNO", CS_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", CS_.RootReceiptItemNo);
        AddParams_(paramss_, "ROOT", CS_.Root);
        AddParams_(paramss_, "ROOTID", CS_.RootId);
        AddParams_(paramss_, "CURRCODE", CS_.CurrCode);
        AddParams_(paramss_, "CURREXC", CS_.CurrExc);
        AddParams_(paramss_, "CURRDATE", CS_.CurrDate);
        AddParams_(paramss_, "CURRCODETRANS", CS_.CurrCodeTrans);
        AddParams_(paramss_, "TOTAL", CS_.Total);
        AddParams_(paramss_, "CURRTOTAL", CS_.CurrTotal);
        AddParams_(paramss_, "DUEDATE", CS_.DueDate);
        AddParams_(paramss_, "DUEDAY", CS_.DueDay);
        AddParams_(paramss_, "DUEOPSDATE", CS_.DueopsDate);
        AddParams_(paramss_, "LASTPOSITION", CS_.LastPos);
        AddParams_(paramss_, "SELFENDORSE", CS_.Selfendorse);
        AddParams_(paramss_, "REVRISK", CS_.Revrisk);
        AddParams_(paramss_, "BANKNAME", CS_.BankName);
        AddParams_(paramss_, "BANKCHEQUENO", CS_.BankCheckno);
        AddParams_(paramss_, "CSTYPE", CS_.Cstype);
        // STATUS is always 2 for a new CS row, whatever CS_ holds.
        AddParams_(paramss_, "STATUS", 2);
        InsertTable_("CS", paramss_);
    }
    /// <summary>
    /// Inserts one CSTRANS row for the current company, with no CPERIODID. Total and CurrTotal are
    /// copied as given.
    /// </summary>
    void AddCSTrans(CSTrans CSTrans_)
    {
        System.Collections.ArrayList paramss_ = new System.Collections.ArrayList();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CASHID", CSTrans_.CashId);
        AddParams_(paramss_, "ACTID", CSTrans_.ActId);
        AddParams_(paramss_, "CSID", CSTrans_.CSId);
        AddParams_(paramss_, "TRANSDATE", CSTrans_.TransDate);
        AddParams_(paramss_, "ITEMNO", CSTrans_.ItemNo);
        AddParams_(paramss_, "ROOTRECEIPTNO", CSTrans_.RootReceiptNo);
        AddParams_(paramss_, "ROOTRECEIPTITEMNO", CSTrans_.RootReceiptItemNo);
        AddParams_(paramss_, "ROOT", CSTrans_.Root);
        AddParams_(paramss_, "ROOTID", CSTrans_.RootId);
        AddParams_(paramss_, "CURRCODE", CSTrans_.CurrCode);
        AddParams_(paramss_, "CURREXC", CSTrans_.CurrExc);
        AddParams_(paramss_, "CURRDATE", CSTrans_.CurrDate);
        AddParams_(paramss_, "CURRCODETRANS", CSTrans_.CurrCodeTrans);
        AddParams_(paramss_, "TOTAL", CSTrans_.Total);
        AddParams_(paramss_, "CURRTOTAL", CSTrans_.CurrTotal);
        AddParams_(paramss_, "LASTPOSITION", CSTrans_.LastPos);
        InsertTable_("CSTRANS", paramss_);
        paramss_.Clear();
        AddParams_(paramss_, "COMPANYID", Companyid);
        AddParams_(paramss_, "CASHID", CSTrans_.CashId);
        AddParams_(paramss_, "DEBIT", CSTrans_.Total);
        AddParams_(paramss_, "CREDIT", 0);
    }


    /// <summary>
    /// Returns the next receipt number for document type VReceiptType and stores it back in
    /// DOCUMENTTYPE. Queries go through CeGetDataTable and CeRunCommand, where GetLastEvrakFisNo_
    /// uses GetDataTable_ and RunCommand_.
    /// </summary>
    public string CeGetLastEvrakFisNo(int VReceiptType)
    {
        string SonNo = "";
        string sifiriscat2 = "", harfiscat2 = "";
        int siranumarasiscat = 0;


        // dsTemp is a shared field, so this call replaces whatever an earlier method left in it.
        dsTemp = CeGetDataTable("SELECT RECEIPTNO, ROOT FROM DOCUMENTTYPE WHERE " + CompanyWhere() + " AND DOCUMENTTYPEID = " + VReceiptType);
        if (dsTemp.Rows.Count > 0)
        {
            SonNo = dsTemp.Rows[0]["RECEIPTNO"].ToString();
            siranumarasiscat = StrToInt(dsTemp.Rows[0]["ROOT"].ToString());
        }


        // An empty RECEIPTNO, or no DOCUMENTTYPE row at all, falls back to the UPSYSPARAM entry
        // named RECEIPTNO_ followed by the ROOT value. Without a DOCUMENTTYPE row, ROOT stays 0
        // and the entry read is RECEIPTNO_0.
        if (SonNo == "")
        {

            dsTemp = CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + CompPeriodWhere() + " AND PARAMNAME = 'RECEIPTNO_" + siranumarasiscat + "'");
            if (dsTemp.Rows.Count > 0)
                SonNo = dsTemp.Rows[0]["PARAMVALUE"].ToString();
        }

        // Every digit goes into sifiriscat2 and every other character into harfiscat2, wherever it
        // stands. So "FT000123" gives prefix "FT" and digits "000123", and "A1B2" gives "AB" and
        // "12".
        for (int i = 0; i < SonNo.Length; i++)
        {
            string tmpStr = SonNo.Substring(i, 1);
            if (tmpStr == "0" || tmpStr == "1" || tmpStr == "2" || tmpStr == "3" || tmpStr == "4" || tmpStr == "5" || tmpStr == "6" || tmpStr == "7" || tmpStr == "8" || tmpStr == "9")
            {
                sifiriscat2 += tmpStr;
            }
            else
            {
                harfiscat2 += tmpStr;
            }
        }

        SonNo = sifiriscat2;

        // The digits are incremented and left-padded with zeros to their old length. "000123"
        // becomes "000124", while "999" becomes "1000" and grows, since padding never shortens a
        // number.
        SonNo = (StrToInt(SonNo) + 1).ToString();
        while (SonNo.Length < sifiriscat2.Length)
        {
            SonNo = "0" + SonNo;
        }

        // The letters are put back in front of the number only, so "FT000123" yields "FT000124".
        SonNo = harfiscat2 + SonNo;

        // The new number is always written to DOCUMENTTYPE, even when it was read from UPSYSPARAM.
        // Single quotes are doubled so the SQL string literal stays intact.
        CeRunCommand("UPDATE DOCUMENTTYPE SET RECEIPTNO = '" + SonNo.Replace("'", "''") + "' WHERE " + CompanyWhere() + " AND DOCUMENTTYPEID = " + VReceiptType, null);

        return SonNo;
    }

    /// <summary>
    /// Works like CeGetLastEvrakFisNo, but the caller supplies Root for the UPSYSPARAM fallback.
    /// The new number is written back to whichever source it was read from.
    /// </summary>
    public string GetLastEvrakFisNo_(int Root, int VReceiptType)
    {
        string SonNo = "";
        string sifiriscat2 = "", harfiscat2 = "";
        bool updatepar = false;


        dsTemp = GetDataTable_("SELECT RECEIPTNO, ROOT FROM DOCUMENTTYPE WHERE " + CompanyWhere() + " AND DOCUMENTTYPEID = " + VReceiptType);
        // A null result from GetDataTable_ is checked here and treated as no row. The fallback
        // query below is read without that check.
        if (dsTemp != null)
            if (dsTemp.Rows.Count > 0)
                SonNo = dsTemp.Rows[0]["RECEIPTNO"].ToString();

        if (SonNo == "")
        {
            dsTemp = GetDataTable_("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + CompPeriodWhere() + " AND PARAMNAME = 'RECEIPTNO_" + Root + "'");
            if (dsTemp.Rows.Count > 0)
            {
                SonNo = dsTemp.Rows[0]["PARAMVALUE"].ToString();
                // updatepar records that the number came from UPSYSPARAM, so the increment is
                // stored there and DOCUMENTTYPE is left unchanged.
                updatepar = true;
            }
        }

        for (int i = 0; i < SonNo.Length; i++)
        {
            string tmpStr = SonNo.Substring(i, 1);
            if (tmpStr == "0" || tmpStr == "1" || tmpStr == "2" || tmpStr == "3" || tmpStr == "4" || tmpStr == "5" || tmpStr == "6" || tmpStr == "7" || tmpStr == "8" || tmpStr == "9")
            {
                sifiriscat2 += tmpStr;
            }
            else
            {
                harfiscat2 += tmpStr;
            }
        }

        SonNo = sifiriscat2;

        SonNo = (StrToInt(SonNo) + 1).ToString();
        while (SonNo.Length < sifiriscat2.Length)
        {
            SonNo = "0" + SonNo;
        }

        SonNo = harfiscat2 + SonNo;

        // When neither source has a value, updatepar stays false and the result is written to
        // DOCUMENTTYPE.
        if (!updatepar)
            RunCommand_("UPDATE DOCUMENTTYPE SET RECEIPTNO = '" + SonNo.Replace("'", "''") + "' WHERE " + CompanyWhere() + " AND DOCUMENTTYPEID = " + VReceiptType, null);
        else
            RunCommand_("UPDATE UPSYSPARAM SET PARAMVALUE = '" + SonNo.Replace("'", "''") + "' WHERE " + CompPeriodWhere() + " AND PARAMNAME = 'RECEIPTNO_" + Root + "'", null);

        return SonNo;
    }

    /// <summary>
    /// Opens the search dialog with VisibleEkstre set to false.
    /// </summary>
    public string AlanAra(string VTableName, string VShowFields, string VReturnField, string VFieldsWidth, string VShowFieldsCaption, string VLocateField, string VAraText, bool Online)
    {
        return AlanAra(VTableName, VShowFields, VReturnField, VFieldsWidth, VShowFieldsCaption, VLocateField, VAraText, Online, false);
    }

    /// <summary>
    /// Shows a modal frmArama search over VTableName and returns the VReturnField value of the
    /// chosen row, or "" when the dialog ends with any result other than OK. The form is kept in
    /// the FRMArama field.
    /// </summary>
    public string AlanAra(string VTableName, string VShowFields, string VReturnField, string VFieldsWidth, string VShowFieldsCaption, string VLocateField, string VAraText, bool Online, bool VisibleEkstre)
    {
        // Table, field list, widths, return field, locate field and captions are all set on the
        // form before SetGridField, Init and SetSql run on it. SetSql gets VAraText as the
        // starting search text.
        FRMArama = new dalreRex.frmArama();
        FRMArama.SrvLib = this;
        FRMArama.onlineAra = Online;
        FRMArama.VTableName = VTableName;
        FRMArama.VShowFields = VShowFields;
        FRMArama.VFieldsWidth = VFieldsWidth;
        FRMArama.VReturnField = VReturnField;
        FRMArama.VLocateField = VLocateField;
        FRMArama.VShowFieldsCaption = VShowFieldsCaption;
        FRMArama.SetGridField();
        FRMArama.dgArama.Tag = VTableName;
        FRMArama.Init();
        FRMArama.SetSql(VAraText);
        if (FRMArama.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The grid's current row index is used as an index into dsData, so this relies on the
            // grid rows being in the same order as the dsData rows.
            string A_ = FRMArama.dsData.Rows[FRMArama.dgArama.CurrentRow.Index][VReturnField].ToString();
            return A_;
        }
        else
            return "";
    }
    /// <summary>
    /// Returns the full pixel height of the primary screen's bounds.
    /// </summary>
    public int ScreenHeight()
    {
        return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
    }

    /// <summary>
    /// Returns the full pixel width of the primary screen's bounds.
    /// </summary>
    public int ScreenWidth()
    {
        return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
    }
    /// <summary>
    /// Sets the system clock to NewDate. It returns false for a year before 2010 or when building
    /// the SYSTEMTIME fails, and true otherwise.
    /// </summary>
    public bool MySetTime(DateTime NewDate)
    {
        try
        {
            if (NewDate.Year < 2010) return false;
            // Only the date fields and hour, minute and second are filled. Milliseconds and day of
            // week keep their default values.
            SYSTEMTIME st_ = new SYSTEMTIME();
            st_.wYear = Convert.ToInt16(NewDate.Year);
            st_.wMonth = Convert.ToInt16(NewDate.Month);
            st_.wDay = Convert.ToInt16(NewDate.Day);
            st_.wHour = Convert.ToInt16(NewDate.Hour);
            st_.wMinute = Convert.ToInt16(NewDate.Minute);
            st_.wSecond = Convert.ToInt16(NewDate.Second);

            // An exception from SetSystemTime is only logged through WriteLog, and the method
            // still returns true below.
            try
            {
                SetSystemTime(ref st_); // invoke the extern function
            }
            catch
            {
                WriteLog("Saat Güncellenmedi", null);
            }
            return true;

        }

        catch
        {

            return false;
        }
    }
    /// <summary>
    /// Replaces the Turkish letters İ, ı, ğ, Ğ, ü, Ü, ç, Ç, ö, Ö, ş and Ş with plain ASCII letters
    /// and copies every other character unchanged, so "Işık" becomes "Isik".
    /// </summary>
    public string TurkceWinToWin(string Deger)
    {
        string geri_ = "";
        // A null Deger throws on Length, and the empty catch then returns "". Any exception
        // returns whatever was built up to that point.
        try
        {
            for (int i = 0; i < Deger.Length; i++)
            {
                if (Deger.Substring(i, 1) == "İ")
                    geri_ = geri_ + "I";
                else if (Deger.Substring(i, 1) == "ı")
                    geri_ = geri_ + "i";
                else if (Deger.Substring(i, 1) == "ğ")
                    geri_ = geri_ + "g";
                else if (Deger.Substring(i, 1) == "Ğ")
                    geri_ = geri_ + "G";
                else if (Deger.Substring(i, 1) == "Ü")
                    geri_ = geri_ + "U";
                else if (Deger.Substring(i, 1) == "ü")
                    geri_ = geri_ + "u";
                else if (Deger.Substring(i, 1) == "Ç")
                    geri_ = geri_ + "C";
                else if (Deger.Substring(i, 1) == "ç")
                    geri_ = geri_ + "c";
                else if (Deger.Substring(i, 1) == "Ö")
                    geri_ = geri_ + "O";
                else if (Deger.Substring(i, 1) == "ö")
                    geri_ = geri_ + "o";
                else if (Deger.Substring(i, 1) == "Ş")
                    geri_ = geri_ + "S";
                else if (Deger.Substring(i, 1) == "ş")
                    geri_ = geri_ + "s";
                else geri_ = geri_ + Deger.Substring(i, 1);
            }

        }
        catch
        {

        }
        return geri_;
    }

    /// <summary>
    /// Reads the file ProgramPath + FileName line by line and returns the value of the first line
    /// whose key equals VBaslik, or "" if none matches. The StreamReader is kept in the Rsysini
    /// field, and the using block disposes it, including on the early return.
    /// </summary>
    public string GetSystemSatirValue(string FileName, string VBaslik)
    {
        string addr_;
        using (Rsysini = new StreamReader(ProgramPath + FileName))
        {
            while (!Rsysini.EndOfStream)
            {
                addr_ = Rsysini.ReadLine();
                // Lines without '=' are skipped. The value is only the text between the first and
                // second '=', so "Server=a=b" returns "a".
                string[] fmm_ = addr_.Split('=');
                if (fmm_.Length > 1)
                {
                    // Keys must match exactly: no trimming is done and case counts, so "Server =
                    // x" has the key "Server " and does not match "Server".
                    if (fmm_[0] == VBaslik)
                        return fmm_[1];
                }

            }
            Rsysini.Close();
        }
        return "";
    }


}
