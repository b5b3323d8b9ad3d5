/*
 * Turns a packing delivery plan into a stored delivery document inside one transaction, and
 * separately looks up group discounts for an account and stock. PaketIrsaliyeOlustur writes a
 * header, one line per package item (or per stock and order line when merging is on), lot
 * movements and serial transactions for serial-tracked items, then recomputes the header totals
 * from the stored lines. For each stored line it also writes a delivery-plan transaction, an order
 * transaction, updates the order line's delivered quantity and statuses, and posts stock
 * movements. The header's new RECEIPTID ties all of these rows together and is returned, with 0
 * meaning nothing was written. GetGroupDiscount fills three discount strings from the group
 * discount table, defaulting each to "0".
 */
using System;
using System.Collections;
using System.Data;

public partial class trexLib
{
    /// <summary>
    /// Returns the new delivery RECEIPTID, or 0 when the plan has no items or any step throws.
    /// dspaketList must have at least one row, because its first ORDERSID supplies the header's
    /// order values. dsSeciliSiparisListe is searched by STOCKID and CHECKCOL to link package items
    /// that carry no order reference. The ReceiptType argument is replaced whenever a default
    /// document type exists.
    /// </summary>
    public int PaketIrsaliyeOlustur(DataTable dspaketList, int pdeliveryID, int actID, int ReceiptType, int DepotID, DataTable dsSeciliSiparisListe)
    {
        try
        {
            bool MERGESAMESTOCKORD = false;
            // When this server parameter is on, package items with the same stock and order line
            // are summed into one delivery line instead of one line per package item.
            MERGESAMESTOCKORD = GetServerParamValue("YESNO_MERGESAMESTOCKORD_102");


            DataTable dsPdeliverItem;
            // These are the delivery-plan items. If there are none, nothing is written and 0 is
            // returned. Otherwise they supply INSERTUSERID for each new line further down.
            string sql = "SELECT PDELIVERYID,ITEMNO,STOCKID,STOCKNAME,QUANTITY,GLBALERTID,EDITUSERID,INSERTUSERID FROM VE_PDELIVERYITEM WHERE " + CompPeriodWhere() + " AND PDELIVERYID=" + pdeliveryID;
            dsPdeliverItem = GetDataTable_(sql);

            if (dsPdeliverItem.Rows.Count > 0)
            {
                // The header, lines and order updates are written in one transaction, rolled back
                // on any failure. A transaction the caller opened is left to it to commit.
                bool cagiraninIslemi = HasTrans_;
                BeginTransaction();
                // The company's default document type for root 102 overrides the ReceiptType
                // argument when one is found. Otherwise the passed value is kept, and it is used
                // for the receipt number below.
                using (DataTable dsdoc = GetDataTable_("SELECT DOCUMENTTYPEID FROM DOCUMENTTYPE WHERE ROOT=102 AND DEFAULTDOCUMENTTYPE=1 AND COMPANYID=" + Companyid))
                    if (dsdoc != null)
                        if (dsdoc.Rows.Count > 0)
                            ReceiptType = StrToInt(dsdoc.Rows[0]["DOCUMENTTYPEID"].ToString());

                // This one parameter list is reused throughout: first for the header insert, then
                // cleared and refilled for each line, each serial transaction, the totals update
                // and each trans row.
                ArrayList sqlList = new ArrayList();

                AddParams_(sqlList, "COMPANYID", Companyid);
                AddParams_(sqlList, "CPERIODID", Cperiodid);
                AddParams_(sqlList, "ACTID", actID);

                // The value returned here becomes the new header's RECEIPTID. It is reused as the
                // key of every line, as ROOTID of the serial and trans rows, and as the method's
                // result.
                int maxReceiptId = GetTableMaxValue_("DELIVERY", "RECEIPTID");
                AddParams_(sqlList, "RECEIPTID", maxReceiptId);

                string receiptNo = GetLastEvrakFisNo_(102, ReceiptType);
                AddParams_(sqlList, "RECEIPTNO", receiptNo);

                //Transdate      
                AddParams_(sqlList, "TRANSDATE", GetDate());

                AddParams_(sqlList, "TRANSTYPE", 102);
                AddParams_(sqlList, "INSERTDATE", DateTime.Now);
                AddParams_(sqlList, "STATUS", 2);

                //Currency
                AddParams_(sqlList, "CURRCODE", SystemDoviz);
                AddParams_(sqlList, "CURREXC", 1);
                // This date is read once and reused for serial movements, warranty start and the
                // delivery-plan trans rows, so they share one date. The order trans record below
                // takes a fresh GetDate value instead.
                DateTime transdate = (DateTime)GetDate();
                AddParams_(sqlList, "TRANSDATE", transdate);
                AddParams_(sqlList, "CURRDATE", GetDate());

                AddParams_(sqlList, "DEPOTID", DepotID);

                AddParams_(sqlList, "PAYMENTTYPE", 5000);

                // These defaults stay in place when the order below is not found. Of these values,
                // only DISCOUNTTOTAL1/2 and DISCOUNT1/2 reach the final header update.
                string DUEDAY = "0";
                string DUEDATE = "01.01.2000";
                double VATSUM = 0;
                double PRODUCTSUM = 0;
                double DISCOUNTSUM = 0;
                double BREAKTOTAL = 0;
                double CURRTOTAL = 0;
                double TOTAL = 0;
                double DISCOUNTTOTAL1 = 0;
                double DISCOUNTTOTAL2 = 0;
                double DISCOUNT1 = 0;
                double DISCOUNT2 = 0;
                ArrayList ordersParams = new ArrayList();
                // Header descriptions, special codes and discounts come only from the order of the
                // first package row, even when the delivery spans several orders. An empty
                // dspaketList throws here, and the outer catch then rolls back and returns 0.
                AddParams_(ordersParams, "RECEIPTID", dspaketList.Rows[0]["ORDERSID"].ToString());
                using (DataTable dsOrders = GetDataTableForParams_("SELECT DUEDATE,DUEDAY,VATSUM, PRODUCTSUM, DISCOUNTSUM, BREAKTOTAL, CURRTOTAL, TOTAL, DISCOUNTTOTAL1, DISCOUNTTOTAL2,DISCOUNT1,DISCOUNT2,DESCRIPTION,DESCRIPTION1,DESCRIPTION2,SPECCODE1,SPECCODE2 FROM ORDERS WHERE RECEIPTID=@RECEIPTID AND COMPANYID=" + Companyid, ordersParams))
                {
                    if (dsOrders.Rows.Count > 0)
                    {
                        DUEDAY = dsOrders.Rows[0]["DUEDAY"].ToString();
                        DUEDATE = dsOrders.Rows[0]["DUEDATE"].ToString();
                        VATSUM = StrToFloat(dsOrders.Rows[0]["VATSUM"].ToString());
                        PRODUCTSUM = StrToFloat(dsOrders.Rows[0]["PRODUCTSUM"].ToString());
                        DISCOUNTSUM = StrToFloat(dsOrders.Rows[0]["DISCOUNTSUM"].ToString());
                        BREAKTOTAL = StrToFloat(dsOrders.Rows[0]["BREAKTOTAL"].ToString());
                        CURRTOTAL = StrToFloat(dsOrders.Rows[0]["CURRTOTAL"].ToString());
                        TOTAL = StrToFloat(dsOrders.Rows[0]["TOTAL"].ToString());
                        DISCOUNTTOTAL1 = StrToFloat(dsOrders.Rows[0]["DISCOUNTTOTAL1"].ToString());
                        DISCOUNTTOTAL2 = StrToFloat(dsOrders.Rows[0]["DISCOUNTTOTAL2"].ToString());
                        DISCOUNT1 = StrToFloat(dsOrders.Rows[0]["DISCOUNT1"].ToString());
                        DISCOUNT2 = StrToFloat(dsOrders.Rows[0]["DISCOUNT2"].ToString());
                        AddParams_(sqlList, "DESCRIPTION", dsOrders.Rows[0]["DESCRIPTION"].ToString());
                        AddParams_(sqlList, "DESCRIPTION1", dsOrders.Rows[0]["DESCRIPTION1"].ToString());
                        AddParams_(sqlList, "DESCRIPTION2", dsOrders.Rows[0]["DESCRIPTION2"].ToString());
                        AddParams_(sqlList, "SPECCODE1", dsOrders.Rows[0]["SPECCODE1"].ToString());
                        AddParams_(sqlList, "SPECCODE2", dsOrders.Rows[0]["SPECCODE2"].ToString());
                    }
                }

                // The header is inserted before its lines with no totals set. The sums are written
                // later by the UPDATE, once the lines are stored.
                InsertTable_("DELIVERY", sqlList);

                // Line numbers start at 1 and rise by one per inserted line. They are the line's
                // ITEMNO and later its ROOTRECEIPTITEMNO.
                int sItemno = 0;
                sItemno += 1;

                string sql1 = "SELECT PP.ITEMNO, PP.STOCKID, PP.STOCKNO, PP.STOCKNAME, PP.QUANTITY, PP.ORDERSID, PP.ORDERSITEMNO FROM VE_PPACKAGEITEM PP " +
                "INNER JOIN PDELIVERYPACK PD ON PP.COMPANYID = PD.COMPANYID AND PP.PPACKAGEID = PD.PPACKAGEID " +
                "WHERE PP.COMPANYID=" + Companyid + " AND PP.CPERIODID=" + Cperiodid + " AND PD.PDELIVERYID=" + pdeliveryID
                ;

                if (MERGESAMESTOCKORD)
                {
                    // The grouped form sums QUANTITY per stock and order line and drops the
                    // package ITEMNO. For example, two packages each holding 3 of one stock for
                    // the same order line give a single delivery line with quantity 6.
                    sql1 = "SELECT PP.STOCKID, PP.STOCKNO, PP.STOCKNAME, SUM(PP.QUANTITY) AS QUANTITY, PP.ORDERSID, PP.ORDERSITEMNO FROM " +
                       " VE_PPACKAGEITEM PP INNER JOIN PDELIVERYPACK PD ON PP.COMPANYID = PD.COMPANYID AND " +
                       " PP.PPACKAGEID = PD.PPACKAGEID " +
                       "WHERE PP.COMPANYID=" + Companyid + " AND PP.CPERIODID=" + Cperiodid + " AND PD.PDELIVERYID=" + pdeliveryID +
                  " GROUP BY\tPP.STOCKID, PP.STOCKNO, PP.STOCKNAME, PP.ORDERSID, PP.ORDERSITEMNO";
                }

                string sOrdersId = "0";
                string sOrdersItemNo = "0";

                using (DataTable dsDeliveryItem = GetDataTable_(sql1))
                {
                    for (int i = 0; i < dsDeliveryItem.Rows.Count; i++)
                    {
                        sOrdersId = dsDeliveryItem.Rows[i]["ORDERSID"].ToString();
                        sOrdersItemNo = dsDeliveryItem.Rows[i]["ORDERSITEMNO"].ToString();

                        // A package item with no order or order-line reference takes the first
                        // checked row for the same stock from the selected order list. If none
                        // matches, it keeps the "0" values.
                        if (sOrdersId == "0" || sOrdersItemNo == "0")
                        {
                            var dSRow = dsSeciliSiparisListe.Select("(STOCKID = " + dsDeliveryItem.Rows[i]["STOCKID"].ToString() + ") AND CHECKCOL=True");
                            if (dSRow.Length > 0)
                            {
                                sOrdersId = dSRow[0]["RECEIPTID"].ToString();
                                sOrdersItemNo = dSRow[0]["ITEMNO"].ToString();
                            }
                        }

                        ArrayList itemParams = new ArrayList();
                        AddParams_(itemParams, "RECEIPTID", sOrdersId);
                        AddParams_(itemParams, "ITEMNO", sOrdersItemNo);
                        AddParams_(itemParams, "STOCKID", dsDeliveryItem.Rows[i]["STOCKID"].ToString());

                        // The order line is matched on receipt, line number and stock. When none
                        // matches, drOrders stays null and the delivery line is inserted with
                        // quantities and identifiers but no prices, VAT or discounts.
                        using (DataTable dtOrdersItem = GetDataTableForParams_("SELECT * FROM ORDERSITEM WHERE COMPANYID = " + Companyid + " AND CPERIODID =" + Cperiodid + " AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO AND STOCKID=@STOCKID", itemParams))
                        {

                            DataRow drOrders = null; ;
                            if (dtOrdersItem.Rows.Count != 0)
                                drOrders = dtOrdersItem.Rows[0];

                            double Quantity = 0;
                            double Quantity1 = 0;

                            Quantity = StrToFloat(dsDeliveryItem.Rows[i]["QUANTITY"].ToString());

                            sqlList.Clear();
                            AddParams_(sqlList, "COMPANYID", Companyid);
                            AddParams_(sqlList, "CPERIODID", Cperiodid);
                            AddParams_(sqlList, "RECEIPTID", maxReceiptId);
                            AddParams_(sqlList, "ITEMNO", sItemno);


                            AddParams_(sqlList, "STOCKID", dsDeliveryItem.Rows[i]["STOCKID"]);
                            AddParams_(sqlList, "DESCRIPTION", dsDeliveryItem.Rows[i]["STOCKNAME"]);
                            AddParams_(sqlList, "DEPOTID", DepotID);
                            AddParams_(sqlList, "QUANTITY", Quantity);
                            // QUANTITY2 is always written as 0 here.
                            AddParams_(sqlList, "QUANTITY2", Quantity1);

                            if (drOrders != null)
                            {
                                AddParams_(sqlList, "PRICE", drOrders["CURRPRICE"]);
                                // Prices use the order line's CURRPRICE for both TOTAL and
                                // CURRTOTAL. The order's discount is spread per unit:
                                // DISCOUNTTOTAL / order QUANTITY × delivered quantity.
                                AddParams_(sqlList, "TOTAL", ((Quantity * StrToFloat(drOrders["CURRPRICE"].ToString()))));
                                AddParams_(sqlList, "VAT", drOrders["VAT"]);

                                AddParams_(sqlList, "VATINOUT", drOrders["VATINOUT"]);

                                AddParams_(sqlList, "CURRCODE", drOrders["CURRCODE"]);
                                AddParams_(sqlList, "CURREXC", drOrders["CURREXC"]);
                                AddParams_(sqlList, "CURRDATE", drOrders["CURRDATE"]);
                                AddParams_(sqlList, "CURRPRICE", drOrders["CURRPRICE"]);

                                AddParams_(sqlList, "CURRTOTAL", Quantity * StrToFloat(drOrders["CURRPRICE"].ToString()));

                                // Worked example: 4 delivered at CURRPRICE 10, with an order
                                // DISCOUNTTOTAL of 6 over 12 ordered. The unit discount is 0.5, so
                                // DISCOUNTTOTAL is 2, NETTOTAL is 40 − 2 = 38 and NETPRICE is 9.5.
                                AddParams_(sqlList, "DISCOUNTTOTAL", StrToFloat(drOrders["DISCOUNTTOTAL"].ToString()) / StrToFloat(drOrders["QUANTITY"].ToString()) * Quantity);

                                AddParams_(sqlList, "NETTOTAL",
                                    Quantity * StrToFloat(drOrders["CURRPRICE"].ToString()) -
                                    (StrToFloat(drOrders["DISCOUNTTOTAL"].ToString()) / StrToFloat(drOrders["QUANTITY"].ToString()) * Quantity));

                                // NETPRICE divides by the delivered quantity, so a zero quantity
                                // is written as 0 instead of dividing.
                                if (Quantity == 0)
                                    AddParams_(sqlList, "NETPRICE", 0);
                                else
                                    AddParams_(sqlList, "NETPRICE",
                                    (Quantity * StrToFloat(drOrders["CURRPRICE"].ToString()) -
                                    (StrToFloat(drOrders["DISCOUNTTOTAL"].ToString()) / StrToFloat(drOrders["QUANTITY"].ToString()) * Quantity)
                                     ) / Quantity);

                                // VAT is charged on the discounted unit price. In the example
                                // above with VAT 18: 4 × (10 − 0.5) × 18 / 100 = 6.84.
                                AddParams_(sqlList, "VATTOTAL", Quantity * (StrToFloat(drOrders["CURRPRICE"].ToString()) -
                                    (StrToFloat(drOrders["DISCOUNTTOTAL"].ToString()) / StrToFloat(drOrders["QUANTITY"].ToString()))
                                    )
                                    * StrToFloat(drOrders["VAT"].ToString()) / 100);

                                AddParams_(sqlList, "DISCOUNT1", drOrders["DISCOUNT1"]);
                                AddParams_(sqlList, "DISCOUNT2", drOrders["DISCOUNT2"]);
                                AddParams_(sqlList, "DISCOUNT3", drOrders["DISCOUNT3"]);
                                AddParams_(sqlList, "DISCOUNT4", drOrders["DISCOUNT4"]);
                                AddParams_(sqlList, "DISCOUNT5", drOrders["DISCOUNT5"]);

                                AddParams_(sqlList, "UNITID", drOrders["UNITID"]);
                                AddParams_(sqlList, "DESCRIPTION", drOrders["DESCRIPTION"]);

                                AddParams_(sqlList, "SPECCODE1", drOrders["SPECCODE1"]);
                                AddParams_(sqlList, "SPECCODE2", drOrders["SPECCODE2"]);

                                AddParams_(sqlList, "REZERVE1", drOrders["REZERVE1"]);
                                AddParams_(sqlList, "REZERVE2", drOrders["REZERVE2"]);
                            }

                            AddParams_(sqlList, "INSERTDATE", DateTime.Now);

                            // GLBALERTID carries the order RECEIPTID and EDITUSERID the order line
                            // number. Both are read back from the stored lines to post order
                            // transactions and update ORDERSITEM.
                            AddParams_(sqlList, "GLBALERTID", sOrdersId);
                            AddParams_(sqlList, "EDITUSERID", sOrdersItemNo);

                            // This takes INSERTUSERID from the delivery-plan item with the same
                            // stock. A value other than "0" later decides
                            // whether lot movements are posted for this line.
                            DataRow[] planRows = dsPdeliverItem.Select("STOCKID = " + dsDeliveryItem.Rows[i]["STOCKID"].ToString());
                            AddParams_(sqlList, "INSERTUSERID", planRows.Length > 0 ? planRows[0]["INSERTUSERID"] : (object)0);

                            InsertTable_("DELIVERYITEM", sqlList);

                            sItemno += 1;
                        }
                    }
                }

                // This second pass always uses the ungrouped query with STOCKSERIESID, whatever
                // the merge setting. That way every serial-tracked package item gets its own
                // serial transaction.
                sql1 = "SELECT PP.ITEMNO, PP.STOCKID, PP.STOCKNO, PP.STOCKNAME, PP.QUANTITY, PP.ORDERSID, PP.ORDERSITEMNO, PP.STOCKSERIESID FROM VE_PPACKAGEITEM PP " +
                "INNER JOIN PDELIVERYPACK PD ON PP.COMPANYID = PD.COMPANYID AND PP.PPACKAGEID = PD.PPACKAGEID " +
                "WHERE PP.COMPANYID=" + Companyid + " AND PP.CPERIODID=" + Cperiodid + " AND PD.PDELIVERYID=" + pdeliveryID
                ;

                using (DataTable dsDeliveryItem = GetDataTable_(sql1))
                {
                    for (int i = 0; i < dsDeliveryItem.Rows.Count; i++)
                    {
                        // A STOCKSERIESID of "0" means the item has no serial, so no serial
                        // transaction is written for it.
                        if (dsDeliveryItem.Rows[i]["STOCKSERIESID"].ToString() != "0")
                        {
                            sqlList.Clear();
                            AddParams_(sqlList, "COMPANYID", Companyid);
                            AddParams_(sqlList, "CPERIODID", Cperiodid);
                            AddParams_(sqlList, "STOCKID", dsDeliveryItem.Rows[i]["STOCKID"]);
                            AddParams_(sqlList, "STOCKSERIESID", dsDeliveryItem.Rows[i]["STOCKSERIESID"]);

                            AddParams_(sqlList, "TRANSDATE", transdate);

                            AddParams_(sqlList, "DEPOTID", DepotID);
                            AddParams_(sqlList, "ACTID", actID);
                            AddParams_(sqlList, "ROOT", "102");
                            AddParams_(sqlList, "ROOTID", maxReceiptId);
                            AddParams_(sqlList, "ROOTRECEIPTNO", receiptNo);
                            AddParams_(sqlList, "ENTRYEXIT", 2);
                            AddParams_(sqlList, "INSERTDATE", DateTime.Now);

                            AddParams_(sqlList, "WARRANTYSTART", transdate);
                            // Warranty end is counted from the delivery date. An empty or zero
                            // WARRANTY or WARRANTYTYPE gives two years. Type 1300 adds days, 1301
                            // months and 1302 years, so WARRANTY 18 with type 1301 ends 18 months
                            // later. Any other type, or a missing stock row, leaves WARRANTYEND
                            // unset.
                            using (DataTable dsstock = GetDataTable_("SELECT WARRANTY,WARRANTYTYPE FROM STOCK WITH(NOLOCK) WHERE COMPANYID=" + Companyid + " AND STOCKID=" + dsDeliveryItem.Rows[i]["STOCKID"].ToString()))
                            {
                                if (dsstock.Rows.Count > 0)
                                {
                                    if (dsstock.Rows[0]["WARRANTY"].ToString() == "" || dsstock.Rows[0]["WARRANTY"].ToString() == "0" || dsstock.Rows[0]["WARRANTYTYPE"].ToString() == "" || dsstock.Rows[0]["WARRANTYTYPE"].ToString() == "0")
                                    {
                                        AddParams_(sqlList, "WARRANTYEND", transdate.AddYears(2));
                                    }
                                    else
                                    {
                                        int wartype = StrToInt(dsstock.Rows[0]["WARRANTYTYPE"].ToString());
                                        int wartime = StrToInt(dsstock.Rows[0]["WARRANTY"].ToString());

                                        if (wartype == 1300)
                                        {
                                            AddParams_(sqlList, "WARRANTYEND", transdate.AddDays(wartime));
                                        }
                                        else if (wartype == 1301)
                                        {
                                            AddParams_(sqlList, "WARRANTYEND", transdate.AddMonths(wartime));
                                        }
                                        else if (wartype == 1302)
                                        {
                                            AddParams_(sqlList, "WARRANTYEND", transdate.AddYears(wartime));
                                        }
                                    }
                                }
                            }

                            // After the insert, the serial's STOCKSERIES row is set to STATUS 3.
                            InsertTable_("STOCKSERIESTRANS", sqlList);

                            //seri bitmiş oluyor
                            RunCommand_("UPDATE  STOCKSERIES SET STATUS=3 WHERE COMPANYID=" + Companyid + " AND STOCKSERIESID=" + dsDeliveryItem.Rows[i]["STOCKSERIESID"].ToString(), null);
                        }
                    }
                }

                // The lines are re-read from the database, so the header totals and order updates
                // below work from the values actually stored.
                DataTable dsDeliveryItem1 = GetDataTable_("SELECT * FROM DELIVERYITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + maxReceiptId);

                sqlList.Clear();

                // A failure in the totals or order updates is logged and rolled back here, and the
                // method returns 0 without reaching the commit.
                try
                {
                    double _PAKETTOTAL = 0;
                    double _PAKETVATTOTAL = 0;
                    double _PAKETDISCOUNTTOTAL = 0;
                    double _PAKETCURRTOTAL = 0;

                    DataRow drlist = null;
                    for (int i = 0; i < dsDeliveryItem1.Rows.Count; i++)
                    {
                        drlist = dsDeliveryItem1.Rows[i];

                        _PAKETTOTAL += StrToFloat(drlist["TOTAL"].ToString());

                        // VAT is added to the header only for lines whose VATINOUT reads "False".
                        // For a single line with TOTAL 40, discount 2 and VAT 6.84, that gives
                        // BREAKTOTAL 38 and CURRTOTAL = TOTAL = 44.84.
                        if (drlist["VATINOUT"].ToString() == "False")
                            _PAKETVATTOTAL += StrToFloat(drlist["VATTOTAL"].ToString());

                        _PAKETDISCOUNTTOTAL += StrToFloat(drlist["DISCOUNTTOTAL"].ToString());
                        _PAKETCURRTOTAL += StrToFloat(drlist["CURRTOTAL"].ToString());
                    }

                    sqlList.Clear();
                    AddParams_(sqlList, "VATSUM", _PAKETVATTOTAL);
                    AddParams_(sqlList, "PRODUCTSUM", _PAKETTOTAL);
                    AddParams_(sqlList, "DISCOUNTSUM", _PAKETDISCOUNTTOTAL);
                    AddParams_(sqlList, "BREAKTOTAL", _PAKETTOTAL - _PAKETDISCOUNTTOTAL);
                    AddParams_(sqlList, "CURRTOTAL", _PAKETTOTAL + _PAKETVATTOTAL - _PAKETDISCOUNTTOTAL);
                    AddParams_(sqlList, "TOTAL", _PAKETTOTAL + _PAKETVATTOTAL - _PAKETDISCOUNTTOTAL);

                    AddParams_(sqlList, "DISCOUNTTOTAL1", DISCOUNTTOTAL1);
                    AddParams_(sqlList, "DISCOUNTTOTAL2", DISCOUNTTOTAL2);
                    AddParams_(sqlList, "DISCOUNT1", DISCOUNT1);
                    AddParams_(sqlList, "DISCOUNT2", DISCOUNT2);

                    RunCommand_("UPDATE DELIVERY SET VATSUM=@VATSUM,PRODUCTSUM=@PRODUCTSUM,DISCOUNTSUM=@DISCOUNTSUM,BREAKTOTAL=@BREAKTOTAL,CURRTOTAL=@CURRTOTAL,TOTAL=@TOTAL,DISCOUNTTOTAL1=@DISCOUNTTOTAL1,DISCOUNTTOTAL2=@DISCOUNTTOTAL2,DISCOUNT1=@DISCOUNT1,DISCOUNT2=@DISCOUNT2 WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + maxReceiptId, sqlList);

                    //Siparişlerin açık miktarlarının azalması ve siparişlerin durumlarının değişmesi
                    for (int i = 0; i < dsDeliveryItem1.Rows.Count; i++)
                    {
                        sqlList.Clear();
                        AddParams_(sqlList, "RECEIPTID", pdeliveryID);
                        AddParams_(sqlList, "TRANSDATE", transdate);

                        // TRANSITEMNO is the current maximum for this plan and date plus one. It
                        // is re-read on every pass, so each row sees the one inserted just before
                        // it in the same transaction. dsTemp is a shared member and is overwritten
                        // at each query.
                        dsTemp = GetDataTableForParams_("SELECT MAX(TRANSITEMNO) MAXTRANSITEMNO FROM PDELIVERYTRANS WHERE " + CompPeriodWhere() + " AND TRANSDATE = @TRANSDATE AND RECEIPTID = @RECEIPTID", sqlList);

                        sqlList.Clear();
                        AddParams_(sqlList, "COMPANYID", Companyid);
                        AddParams_(sqlList, "CPERIODID", Cperiodid);
                        AddParams_(sqlList, "RECEIPTID", pdeliveryID);
                        AddParams_(sqlList, "ROOT", 102);
                        AddParams_(sqlList, "ROOTID", maxReceiptId);
                        AddParams_(sqlList, "ROOTRECEIPTNO", receiptNo);
                        AddParams_(sqlList, "ROOTRECEIPTITEMNO", dsDeliveryItem1.Rows[i]["ITEMNO"]);
                        // The plan trans row's ITEMNO is the order line number kept in EDITUSERID.
                        // ROOTRECEIPTITEMNO points back to the delivery line.
                        AddParams_(sqlList, "ITEMNO", StrToInt(dsDeliveryItem1.Rows[i]["EDITUSERID"].ToString()));
                        AddParams_(sqlList, "TRANSITEMNO", StrToInt(dsTemp.Rows[0]["MAXTRANSITEMNO"].ToString()) + 1);
                        AddParams_(sqlList, "TRANSDATE", transdate);
                        AddParams_(sqlList, "QUANTITY", dsDeliveryItem1.Rows[i]["QUANTITY"]);
                        AddParams_(sqlList, "QUANTITYTRANS", 0);
                        InsertTable_("PDELIVERYTRANS", sqlList);

                        sqlList.Clear();
                        AddParams_(sqlList, "RECEIPTID", dsDeliveryItem1.Rows[i]["GLBALERTID"]);
                        // The next order TRANSITEMNO is counted per order RECEIPTID, taken from
                        // GLBALERTID, with no date filter.
                        dsTemp = GetDataTableForParams_("SELECT MAX(TRANSITEMNO) MAXTRANSITEMNO FROM ORDERSTRANS WHERE " + CompPeriodWhere() + " AND RECEIPTID = @RECEIPTID", sqlList);

                        trexLib.OrdersTrans lists = new trexLib.OrdersTrans();
                        lists.ReceiptId = StrToInt(dsDeliveryItem1.Rows[i]["GLBALERTID"].ToString());
                        lists.ItemNo = StrToInt(dsDeliveryItem1.Rows[i]["EDITUSERID"].ToString());
                        lists.Root = 102;
                        lists.RootId = maxReceiptId;
                        lists.TransItemNo = StrToInt(dsTemp.Rows[0]["MAXTRANSITEMNO"].ToString()) + 1;
                        lists.RootReceiptNo = receiptNo;
                        lists.RootReceiptItemNo = dsDeliveryItem1.Rows[i]["ITEMNO"].ToString();
                        lists.Quantity = StrToFloat(dsDeliveryItem1.Rows[i]["QUANTITY"].ToString());
                        lists.Quantity2 = StrToFloat(dsDeliveryItem1.Rows[i]["QUANTITY2"].ToString());
                        lists.Quantity3 = StrToFloat(dsDeliveryItem1.Rows[i]["QUANTITY3"].ToString());
                        lists.TransDate = (DateTime)GetDate();

                        // The filled record goes to AddOrdersTrans with the "ORDERS" target.
                        AddOrdersTrans(lists, "ORDERS");

                        dsTemp = GetDataTable_("SELECT QUANTITY,ISNULL(DQUANTITY,0) AS DQUANTITY FROM ORDERSITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + lists.ReceiptId + " AND ITEMNO=" + lists.ItemNo);
                        if (dsTemp.Rows.Count > 0)
                        {
                            sqlList.Clear();

                            // The order line closes (STATUS 3) when ordered minus already
                            // delivered minus this delivery is at most zero. For example, 10 − 6 −
                            // 4 = 0 closes it. DQUANTITY grows by the delivered quantity in both
                            // branches.
                            if (StrToFloat(dsTemp.Rows[0]["QUANTITY"].ToString()) - StrToFloat(dsTemp.Rows[0]["DQUANTITY"].ToString()) - lists.Quantity <= 0)
                            {
                                AddParams_(sqlList, "COMPANYID", Companyid);
                                AddParams_(sqlList, "CPERIODID", Cperiodid);
                                AddParams_(sqlList, "RECEIPTID", lists.ReceiptId);
                                AddParams_(sqlList, "ITEMNO", lists.ItemNo);
                                AddParams_(sqlList, "DQUANTITY", lists.Quantity);
                                RunCommand_("UPDATE ORDERSITEM SET STATUS = 3, DQUANTITY=ISNULL(DQUANTITY,0)+@DQUANTITY " +
                                    " WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO", sqlList);
                            }
                            else
                            {
                                AddParams_(sqlList, "COMPANYID", Companyid);
                                AddParams_(sqlList, "CPERIODID", Cperiodid);
                                AddParams_(sqlList, "RECEIPTID", lists.ReceiptId);
                                AddParams_(sqlList, "ITEMNO", lists.ItemNo);

                                AddParams_(sqlList, "DQUANTITY", lists.Quantity);

                                RunCommand_("UPDATE ORDERSITEM SET DQUANTITY=ISNULL(DQUANTITY,0)+@DQUANTITY WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO", sqlList);
                            }
                        }

                        // The order header is set to STATUS 3 only once none of its lines remain
                        // at STATUS 2.
                        dsTemp = GetDataTable_("SELECT STATUS FROM ORDERSITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + lists.ReceiptId + " AND STATUS=2");

                        if (dsTemp.Rows.Count == 0)
                            RunCommand_("UPDATE ORDERS SET STATUS = 3 WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + lists.ReceiptId, null);

                        // A stock movement is posted for each stored line, using the line's
                        // position plus one, with fixed codes 102, 3521 and false.
                        PaketStokHareketOlustur(dsDeliveryItem1.Rows[i], 102, maxReceiptId, receiptNo, i + 1, actID, DepotID, 3521, false);

                        if (dsDeliveryItem1.Rows[i]["INSERTUSERID"].ToString() != "0")
                            PaketStokLotsHareketOlusturur(dsDeliveryItem1.Rows[i], 102, maxReceiptId, receiptNo, i + 1, DepotID, 2);
                    }
                }
                catch (System.Exception ex)
                {
                    WriteLog("İrsaliyeBaslikHesapla" + ex.Message, ex);
                    RollBackTransaction();
                    return 0;
                }

                // A transaction the caller already had open is left for the caller to commit.
                if (!cagiraninIslemi) CommitTransaction();
                return maxReceiptId;
            }

            // This is reached only when the plan had no items. Nothing was started or written.
            return 0;
        }
        catch (System.Exception ex)
        {
            // Errors outside the inner block, including an empty dspaketList, are logged, rolled
            // back and reported as 0.
            WriteLog("PaketİrsaliyeOlustur" + ex.Message, ex);
            RollBackTransaction();
            return 0;
        }
    }

    /// <summary>
    /// Resets all three discounts to "0", then overwrites them from the first group discount row
    /// whose account group code matches the account's GROUPCODE. That row must also match any one
    /// of the stock's non-empty group code or SPECCODE1–5 values. The values stay strings as
    /// stored, and the query result is left in the shared dsTemp member.
    /// </summary>
    public void GetGroupDiscount(int ActId, int StockId,
        ref string Isk1, ref string Isk2, ref string Isk3)
    {
        Isk1 = "0";
        Isk2 = "0";
        Isk3 = "0";

        dsTemp = CeGetDataTable(string.Format(@"SELECT DISCOUNT1, DISCOUNT2, DISCOUNT3 FROM GROUPCODEDISCOUNT WHERE {0}
                                     AND (STOCKGROUPCODE IN(SELECT GROUPCODE FROM STOCK WHERE {1} AND STOCKID = {2} AND GROUPCODE<>'')
                                     OR STOCKSPECCODE1 IN(SELECT SPECCODE1 FROM STOCK WHERE  {3} AND STOCKID = {4} AND SPECCODE1<>'')
                                     OR STOCKSPECCODE2 IN(SELECT SPECCODE2 FROM STOCK WHERE  {5} AND STOCKID = {6} AND SPECCODE2<>'')
                                     OR STOCKSPECCODE3 IN(SELECT SPECCODE3 FROM STOCK WHERE   {7} AND STOCKID = {8} AND SPECCODE3<>'')
                                     OR STOCKSPECCODE4 IN(SELECT SPECCODE4 FROM STOCK WHERE  {9} AND STOCKID = {10} AND SPECCODE4<>'')
                                     OR STOCKSPECCODE5 IN(SELECT SPECCODE5 FROM STOCK WHERE  {11} AND STOCKID = {12} AND SPECCODE5<>''))
                                     AND ACTGROUPCODE IN(SELECT GROUPCODE FROM ACT WHERE   {13}  AND ACTID = {14})",
                            CompanyWhere(), CompanyWhere(), StockId, CompanyWhere(), StockId, CompanyWhere(), StockId, CompanyWhere(),
                            StockId, CompanyWhere(), StockId, CompanyWhere(), StockId, CompanyWhere(), ActId));
        // The values are copied only when KayitVarmi(dsTemp) passes. Otherwise all three keep the
        // "0" set above.
        if (KayitVarmi(dsTemp))
        {
            Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
            Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
            Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
        }

    }
}
