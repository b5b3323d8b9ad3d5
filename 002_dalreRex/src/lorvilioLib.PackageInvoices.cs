/*
 * Turns one or more scanned packages into a single sales invoice, using the order that the first
 * package row points to as the source for the header's due terms, tax details and header
 * discounts. First the INVOICE header is written. Then each package's items become INVOICEITEM
 * rows, priced from their order lines, and serial-numbered items are marked as leaving stock.
 * After that, the invoice totals are worked out again from the written items. Those totals feed
 * one account movement, order-delivery updates, stock movements and delivery transactions, all
 * keyed by the new invoice's receipt id and number.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;

public partial class trexLib
{
    //PAKET TERMINAL
    public int PaketFaturaOlustur(DataTable dspaketList, int ReceiptType, int DepotID, string GrupKod, int deliveryID, DataTable dsSeciliSiparisListe, int nACTID)
    {
        // Returns the new invoice RECEIPTID on success. Returns 0 when anything throws: the outer
        // catch covers the header and item writing, and the inner catch covers totals and
        // follow-up postings. Both catches log the exception and return 0.
        try
        {
            bool bMergeSameStorck = false;
            // When this server flag is on, package items with the same stock and order line are
            // summed into one invoice line.
            bMergeSameStorck = GetServerParamValue("YESNO_MERGESAMESTOCKORD_102");
            int nDocumentType = 0;
            // Takes the default document type under root 101 for this company. nDocumentType stays
            // 0 if none exists, and that value drives both RECEIPTTYPE and the receipt number
            // series.
            using (DataTable ds = GetDataTable_("SELECT DOCUMENTTYPEID FROM DOCUMENTTYPE WHERE ROOT=101 AND DEFAULTDOCUMENTTYPE=1 AND COMPANYID=" + Companyid))
                if (ds.Rows.Count > 0)
                    nDocumentType = StrToInt(ds.Rows[0]["DOCUMENTTYPEID"].ToString());
            // These defaults are used only when the source order row is not found. In that case
            // the due date text is still handed to DateTime.Parse below.
            var nDueDay = "0";
            var dtDueDate = "01.01.2000";
            double allVatTotal = 0.0;
            double allTotal = 0.0;
            double allDiscountTotal = 0.0;
            double allBreakTotal = 0.0;
            double allCurrTotal = 0.0;
            double allGrandTotal = 0.0;
            double disTotal1 = 0.0, disTotal2 = 0.0;
            double disTotal3 = 0.0, disTotal4 = 0.0;
            string taxOffice = "", taxNo = "", taxCity = "";
            ArrayList orderParams = new ArrayList();
            // The order header is taken from the first package row only, so every package in
            // dspaketList is treated as belonging to that order's terms.
            AddParams_(orderParams, "RECEIPTID", dspaketList.Rows[0]["ORDERSID"]);
            using (DataTable dt = GetDataTableForParams_("SELECT DUEDATE,DUEDAY,VATSUM, PRODUCTSUM, DISCOUNTSUM, BREAKTOTAL, CURRTOTAL, TOTAL, DISCOUNTTOTAL1, DISCOUNTTOTAL2,DISCOUNT1,DISCOUNT2,TAXOFFICE,TAXNO,TAXCITY FROM ORDERS WHERE RECEIPTID=@RECEIPTID AND COMPANYID=" + Companyid, orderParams))
            {
                if (dt.Rows.Count > 0)
                {
                    nDueDay = dt.Rows[0]["DUEDAY"].ToString();
                    // The due date is kept as text and parsed only when the header is built, so a
                    // value that cannot be parsed ends in the outer catch.
                    dtDueDate = dt.Rows[0]["DUEDATE"].ToString();
                    allVatTotal = StrToFloat(dt.Rows[0]["VATSUM"].ToString());
                    // These order totals are read here, but PRODUCTSUM, VATSUM, DISCOUNTSUM and
                    // CURRTOTAL are reset and summed again from the written invoice items further
                    // down. Only the four discount fields read below are copied to the invoice
                    // unchanged.
                    allTotal = StrToFloat(dt.Rows[0]["PRODUCTSUM"].ToString());
                    allDiscountTotal = StrToFloat(dt.Rows[0]["DISCOUNTSUM"].ToString());
                    allBreakTotal = StrToFloat(dt.Rows[0]["BREAKTOTAL"].ToString());
                    allCurrTotal = StrToFloat(dt.Rows[0]["CURRTOTAL"].ToString());
                    allGrandTotal = StrToFloat(dt.Rows[0]["TOTAL"].ToString());
                    disTotal1 = StrToFloat(dt.Rows[0]["DISCOUNTTOTAL1"].ToString());
                    disTotal2 = StrToFloat(dt.Rows[0]["DISCOUNTTOTAL2"].ToString());
                    disTotal3 = StrToFloat(dt.Rows[0]["DISCOUNT1"].ToString());
                    disTotal4 = StrToFloat(dt.Rows[0]["DISCOUNT2"].ToString());
                    taxOffice = dt.Rows[0]["TAXOFFICE"].ToString();
                    taxNo = dt.Rows[0]["TAXNO"].ToString();
                    taxCity = dt.Rows[0]["TAXCITY"].ToString();
                }
            }
			// fatura başlığı kaydı
			ArrayList fields = new ArrayList();
            AddParams_(fields, "COMPANYID", Companyid);
            AddParams_(fields, "CPERIODID", Cperiodid);
            AddParams_(fields, "ACTID", nACTID);
            // nReceiptId and sReceiptNo identify the invoice in every later write: items, series
            // transactions, account, order and delivery postings.
            var nReceiptId = GetTableMaxValue_("INVOICE", "RECEIPTID");
            AddParams_(fields, "RECEIPTID", nReceiptId);
            var sReceiptNo = GetLastEvrakFisNo_(101, nDocumentType);
            AddParams_(fields, "RECEIPTNO", sReceiptNo);
            AddParams_(fields, "TRANSDATE", GetDate());
            AddParams_(fields, "TRANSTYPE", 101);//satış faturası
            AddParams_(fields, "INSERTDATE", DateTime.Now);
            AddParams_(fields, "STATUS", 2);
            AddParams_(fields, "CURRCODE", SystemDoviz);
            AddParams_(fields, "CURREXC", 1);
            // transDate is captured once so the due date, series transactions, warranty dates and
            // delivery transactions share the same date.
            DateTime transDate = GetDate();
            AddParams_(fields, "TRANSDATE", transDate);
            AddParams_(fields, "CURRDATE", GetDate());
            AddParams_(fields, "DEPOTID", DepotID);
            AddParams_(fields, "RECEIPTTYPE", nDocumentType);
            AddParams_(fields, "PAYMENTTYPE", 5000);
            AddParams_(fields, "DUEDAY", 1);
            AddParams_(fields, "DUEDATE", transDate.AddDays(1));
            AddParams_(fields, "DESCRIPTION", Deviceid + " Nolu Term.");
            AddParams_(fields, "GROUPCODE", GrupKod);
            // The order's due day and due date are added here. If the parse fails, the exception
            // reaches the outer catch and the method returns 0.
            AddParams_(fields, "DUEDAY", StrToInt(nDueDay));
            AddParams_(fields, "DUEDATE", DateTime.Parse(dtDueDate));
            AddParams_(fields, "TAXOFFICE", taxOffice);
            AddParams_(fields, "TAXNO", taxNo);
            AddParams_(fields, "TAXCITY", taxCity);
            // The header row must exist before items are written, because every INVOICEITEM row
            // refers to nReceiptId.
            InsertTable_("INVOICE", fields);

            // itemNo is shared by all packets, so line numbers keep rising across packages instead
            // of restarting for each one. It is raised at the start of each packet and again after
            // each written item.
            int itemNo = 0;
            for (var k = 0; k < dspaketList.Rows.Count; k++)
            {
                DataRow rPacket = dspaketList.Rows[k];
                itemNo++;
                // The default query returns one row per package item, including its lot id.
                string selectItems = "SELECT ITEMNO,STOCKID,STOCKNO,STOCKNAME,QUANTITY,ORDERSID,ORDERSITEMNO,STOCKLOTSID FROM VE_PPACKAGEITEM WHERE " + CompPeriodWhere() + " AND PPACKAGEID=@PPACKAGEID";
                // The grouped query sums QUANTITY per stock and order line and drops the lot id.
                // For example, two package rows of 3 and 2 units of the same order line give one
                // row of 5.
                if (bMergeSameStorck)
                    selectItems = "SELECT STOCKID,STOCKNO,STOCKNAME,SUM(QUANTITY) AS QUANTITY,ORDERSID,ORDERSITEMNO FROM VE_PPACKAGEITEM  WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND PPACKAGEID=@PPACKAGEID GROUP BY STOCKID,STOCKNO,STOCKNAME,ORDERSID,ORDERSITEMNO ";
                ArrayList packetParams = new ArrayList();
                AddParams_(packetParams, "PPACKAGEID", rPacket["PPACKAGEID"]);
                using (DataTable dt = GetDataTableForParams_(selectItems, packetParams))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var nReceiptOrdersId = dt.Rows[i]["ORDERSID"].ToString();
                        var nItemNoOrders = dt.Rows[i]["ORDERSITEMNO"].ToString();
                        // A package item that was scanned without an order link has ORDERSID or
                        // ORDERSITEMNO "0". In that case the first checked row for the same
                        // STOCKID in the selected-order list supplies the order receipt and item.
                        // If no such row exists, both values stay "0".
                        if (nReceiptOrdersId == "0" || nItemNoOrders == "0")//seçili siparişten stok seçip yazılmışsa onu bulmaya çalış
                        {
                            var rSS = dsSeciliSiparisListe.Select("(STOCKID = " + dt.Rows[i]["STOCKID"] + ") AND CHECKCOL=True");
                            if (rSS.Length > 0)
                            {
                                nReceiptOrdersId = rSS[0]["RECEIPTID"].ToString();
                                nItemNoOrders = rSS[0]["ITEMNO"].ToString();
                            }
                        }
                        ArrayList orderItemParams = new ArrayList();
                        AddParams_(orderItemParams, "RECEIPTID", nReceiptOrdersId);
                        AddParams_(orderItemParams, "ITEMNO", nItemNoOrders);
                        AddParams_(orderItemParams, "STOCKID", dt.Rows[i]["STOCKID"]);
                        // The order line must match receipt, item number and stock. When it is not
                        // found, rOrdersItem stays null and the invoice line is written without
                        // price, VAT, currency or discount fields.
                        using (DataTable dsOrderItem = GetDataTableForParams_("SELECT * FROM ORDERSITEM WHERE COMPANYID = " + Companyid + " AND CPERIODID =" + Cperiodid + " AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO AND STOCKID=@STOCKID", orderItemParams))
                        {
                            DataRow rOrdersItem = null;
                            if (dsOrderItem.Rows.Count != 0)
                                rOrdersItem = dsOrderItem.Rows[0];

                            //---Fatura Ürünlerini Yaz
                            double quantity = 0, quantity2 = 0;
                            quantity = StrToFloat(dt.Rows[i]["QUANTITY"].ToString());
                            // fields is reused for every insert, so it is cleared before each new
                            // row's parameters are added.
                            fields.Clear();
                            AddParams_(fields, "COMPANYID", Companyid);
                            AddParams_(fields, "CPERIODID", Cperiodid);
                            AddParams_(fields, "RECEIPTID", nReceiptId);
                            AddParams_(fields, "ITEMNO", itemNo);
                            AddParams_(fields, "STOCKID", dt.Rows[i]["STOCKID"]);
                            AddParams_(fields, "DESCRIPTION", dt.Rows[i]["STOCKNAME"]);
                            AddParams_(fields, "DEPOTID", DepotID);
                            AddParams_(fields, "QUANTITY", quantity);
                            AddParams_(fields, "QUANTITY2", quantity2);
                            if (rOrdersItem != null)
                            {
                                AddParams_(fields, "PRICE", rOrdersItem["CURRPRICE"]);
                                // The gross line total is the packed quantity times the order's
                                // currency price.
                                AddParams_(fields, "TOTAL", quantity * StrToFloat(rOrdersItem["CURRPRICE"].ToString()));
                                AddParams_(fields, "VAT", rOrdersItem["VAT"]);
                                AddParams_(fields, "VATINOUT", rOrdersItem["VATINOUT"]);
                                AddParams_(fields, "CURRCODE", rOrdersItem["CURRCODE"]);
                                AddParams_(fields, "CURREXC", rOrdersItem["CURREXC"]);
                                AddParams_(fields, "CURRDATE", rOrdersItem["CURRDATE"]);
                                AddParams_(fields, "CURRPRICE", rOrdersItem["CURRPRICE"]);
                                AddParams_(fields, "CURRTOTAL", quantity * StrToFloat(rOrdersItem["CURRPRICE"].ToString()));
                                // The order line's discount is spread per unit and then applied to
                                // the packed quantity. For example, an order line of 10 units with
                                // a discount of 20 and a price of 50, packed at 4 units, gives
                                // DISCOUNTTOTAL 8, TOTAL 200, NETTOTAL 4*(50-2)=192 and NETPRICE
                                // 48.
                                AddParams_(fields, "DISCOUNTTOTAL", StrToFloat(rOrdersItem["DISCOUNTTOTAL"].ToString()) / StrToFloat(rOrdersItem["QUANTITY"].ToString()) * quantity);
                                AddParams_(fields, "NETTOTAL", quantity * (StrToFloat(rOrdersItem["CURRPRICE"].ToString()) - StrToFloat(rOrdersItem["DISCOUNTTOTAL"].ToString()) / StrToFloat(rOrdersItem["QUANTITY"].ToString())));
                                AddParams_(fields, "NETPRICE", quantity * (StrToFloat(rOrdersItem["CURRPRICE"].ToString()) - StrToFloat(rOrdersItem["DISCOUNTTOTAL"].ToString()) / StrToFloat(rOrdersItem["QUANTITY"].ToString())) / quantity);
                                // VAT is computed on the net amount. In the example above, VAT 18
                                // gives 192*18/100 = 34.56.
                                AddParams_(fields, "VATTOTAL", quantity * (StrToFloat(rOrdersItem["CURRPRICE"].ToString()) - StrToFloat(rOrdersItem["DISCOUNTTOTAL"].ToString()) / StrToFloat(rOrdersItem["QUANTITY"].ToString())) * StrToFloat(rOrdersItem["VAT"].ToString()) / 100);
                                AddParams_(fields, "DISCOUNT1", rOrdersItem["DISCOUNT1"]);
                                AddParams_(fields, "DISCOUNT2", rOrdersItem["DISCOUNT2"]);
                                AddParams_(fields, "DISCOUNT3", rOrdersItem["DISCOUNT3"]);
                                AddParams_(fields, "DISCOUNT4", rOrdersItem["DISCOUNT4"]);
                                AddParams_(fields, "DISCOUNT5", rOrdersItem["DISCOUNT5"]);
                                AddParams_(fields, "UNITID", rOrdersItem["UNITID"]);
                            }
                            AddParams_(fields, "INSERTDATE", DateTime.Now);
                            AddParams_(fields, "GLBALERTID", rPacket["ACTID"]);
                            // EDITUSERID and INSERTUSERID carry the source order item number and
                            // order receipt id. The order-transaction loop later reads them back
                            // to find the order line for each invoice row.
                            AddParams_(fields, "EDITUSERID", rOrdersItem != null ? rOrdersItem["ITEMNO"] : (object)StrToInt(nItemNoOrders));
                            AddParams_(fields, "INSERTUSERID", rOrdersItem != null ? rOrdersItem["RECEIPTID"] : (object)StrToInt(nReceiptOrdersId));
                            InsertTable_("INVOICEITEM", fields);
                            // This second increment moves the numbering past the line just
                            // written.
                            itemNo++;
                        }
                    }
                }
                //--Stok Serisini işaretle
                selectItems = "SELECT ITEMNO,STOCKID,STOCKNO,STOCKNAME,QUANTITY,ORDERSID,ORDERSITEMNO,STOCKLOTSID,STOCKSERIESID FROM VE_PPACKAGEITEM WHERE " + CompPeriodWhere() + " AND PPACKAGEID=@PPACKAGEID";
                ArrayList seriesPacketParams = new ArrayList();
                AddParams_(seriesPacketParams, "PPACKAGEID", rPacket["PPACKAGEID"]);
                using (DataTable dt = GetDataTableForParams_(selectItems, seriesPacketParams))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                        if (dt.Rows[i]["STOCKSERIESID"].ToString() != "0")
                        {
                            fields.Clear();
                            AddParams_(fields, "COMPANYID", Companyid);
                            AddParams_(fields, "CPERIODID", Cperiodid);
                            AddParams_(fields, "STOCKID", dt.Rows[i]["STOCKID"]);
                            AddParams_(fields, "STOCKSERIESID", dt.Rows[i]["STOCKSERIESID"]);
                            AddParams_(fields, "TRANSDATE", transDate);
                            AddParams_(fields, "DEPOTID", DepotID);
                            AddParams_(fields, "ACTID", nACTID);
                            AddParams_(fields, "ROOT", "101");
                            AddParams_(fields, "ROOTID", nReceiptId);
                            AddParams_(fields, "ROOTRECEIPTNO", sReceiptNo);
                            // The series movement is recorded as ENTRYEXIT 2 under root 101, and
                            // it carries the invoice id and receipt number.
                            AddParams_(fields, "ENTRYEXIT", 2);
                            AddParams_(fields, "INSERTDATE", System.DateTime.Now);
                            AddParams_(fields, "WARRANTYSTART", transDate);
                            ArrayList stockParams = new ArrayList();
                            AddParams_(stockParams, "STOCKID", dt.Rows[i]["STOCKID"]);
                            using (DataTable ds = GetDataTableForParams_("SELECT WARRANTY,WARRANTYTYPE FROM STOCK WITH(NOLOCK) WHERE COMPANYID=" + Companyid + " AND STOCKID=@STOCKID", stockParams))
                            {
                                if (ds.Rows.Count > 0)
                                {
                                    // If the stock has no warranty length or no warranty type, the
                                    // warranty runs two years from transDate.
                                    if (ds.Rows[0]["WARRANTY"].ToString() == "" || ds.Rows[0]["WARRANTY"].ToString() == "0" || ds.Rows[0]["WARRANTYTYPE"].ToString() == "" || ds.Rows[0]["WARRANTYTYPE"].ToString() == "0")
                                        AddParams_(fields, "WARRANTYEND", transDate.AddYears(2));
                                    else
                                    {
                                        int tipi = StrToInt(ds.Rows[0]["WARRANTYTYPE"].ToString());
                                        int gun = StrToInt(ds.Rows[0]["WARRANTY"].ToString());
                                        // Type 1300 counts WARRANTY in days, 1301 in months and
                                        // 1302 in years. For example, a WARRANTY of 6 with type
                                        // 1301 ends six months after transDate. Any other type, or
                                        // a missing STOCK row, leaves WARRANTYEND unset.
                                        if (tipi == 1300) AddParams_(fields, "WARRANTYEND", transDate.AddDays(gun));
                                        else if (tipi == 1301) AddParams_(fields, "WARRANTYEND", transDate.AddMonths(gun));
                                        else if (tipi == 1302) AddParams_(fields, "WARRANTYEND", transDate.AddYears(gun));
                                    }
                                }
                            }
                            InsertTable_("STOCKSERIESTRANS", fields);
                            ArrayList seriesParams = new ArrayList();
                            AddParams_(seriesParams, "STOCKSERIESID", dt.Rows[i]["STOCKSERIESID"]);
                            // After its transaction is recorded, the serial number itself is set
                            // to STATUS 3.
                            RunCommand_("UPDATE STOCKSERIES SET STATUS = 3 WHERE COMPANYID = " + Companyid + " AND STOCKSERIESID=@STOCKSERIESID", seriesParams);
                        }
                }
            }

            //fatura toplamlarını kaydet		
            DataTable dsInvoiceItemList = GetDataTable_("SELECT * FROM INVOICEITEM  WITH(NOLOCK) WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + nReceiptId + "");
            fields.Clear();
            try
            {
                allTotal = 0;
                allVatTotal = 0;
                allDiscountTotal = 0;
                allCurrTotal = 0;
                DataRow rownn = null;
                for (var m = 0; m < dsInvoiceItemList.Rows.Count; m++)//fatura toplamlarını güncelle
                {
                    rownn = dsInvoiceItemList.Rows[m];
                    allTotal = allTotal + StrToFloat(rownn["TOTAL"].ToString());
                    // VAT is added only for lines whose VATINOUT reads "False". Lines marked
                    // otherwise contribute no VAT to the sum.
                    if (rownn["VATINOUT"].ToString() == "False")
                        allVatTotal = allVatTotal + StrToFloat(rownn["VATTOTAL"].ToString());
                    allDiscountTotal = allDiscountTotal + StrToFloat(rownn["DISCOUNTTOTAL"].ToString());
                    allCurrTotal = allCurrTotal + StrToFloat(rownn["CURRTOTAL"].ToString());
                }
                fields.Clear();
                AddParams_(fields, "VATSUM", allVatTotal);
                AddParams_(fields, "PRODUCTSUM", allTotal);
                AddParams_(fields, "DISCOUNTSUM", allDiscountTotal);
                // For example, if items total 100 with a discount of 10 and VAT of 18 is added,
                // BREAKTOTAL is 90 and both CURRTOTAL and TOTAL are 108.
                AddParams_(fields, "BREAKTOTAL", (allTotal - allDiscountTotal));
                AddParams_(fields, "CURRTOTAL", (allTotal + allVatTotal - allDiscountTotal));
               
                AddParams_(fields, "TOTAL", (allTotal + allVatTotal - allDiscountTotal));
                
                // The four header discount fields are copied from the source order as read at the
                // start, not recalculated.
                AddParams_(fields, "DISCOUNTTOTAL1", disTotal1);
                AddParams_(fields, "DISCOUNTTOTAL2", disTotal2);
                AddParams_(fields, "DISCOUNT1", disTotal3);
                AddParams_(fields, "DISCOUNT2", disTotal4);
                RunCommand_("UPDATE INVOICE SET VATSUM=@VATSUM,PRODUCTSUM=@PRODUCTSUM,DISCOUNTSUM=@DISCOUNTSUM,BREAKTOTAL=@BREAKTOTAL,CURRTOTAL=@CURRTOTAL,TOTAL=@TOTAL,DISCOUNTTOTAL1=@DISCOUNTTOTAL1,DISCOUNTTOTAL2=@DISCOUNTTOTAL2,DISCOUNT1=@DISCOUNT1,DISCOUNT2=@DISCOUNT2 WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + nReceiptId, fields);
                {
                    //Needed structures ACTTRANS
                    ActTrans actTrans = new ActTrans();
                    // The account movement uses the ACTID of the first package row, while the
                    // invoice header uses nACTID.
                    actTrans.ActId = StrToInt(dspaketList.Rows[0]["ACTID"].ToString());
                    actTrans.TransDate = GetDate();
                    actTrans.TransType = 0;
                    actTrans.Debit = 0;
                    actTrans.Credit = 0;
                    // The account is debited with the invoice's VAT-inclusive net total, the same
                    // figure as TOTAL above.
                    actTrans.TransType = 3522; actTrans.Debit = (allTotal + allVatTotal - allDiscountTotal);
                    fields.Clear();
                    AddParams_(fields, "COMPANYID", Companyid);
                    AddParams_(fields, "CPERIODID", Cperiodid);
                    AddParams_(fields, "ACTID", actTrans.ActId);
                    AddParams_(fields, "TRANSDATE", actTrans.TransDate);
                    // dsTemp is a member, not a local, and each lookup in this block overwrites
                    // it. The new ITEMNO is one above the highest existing number for this account
                    // and date.
                    dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM ACTTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND ACTID = @ACTID AND TRANSDATE = @TRANSDATE", fields);
                    actTrans.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                    actTrans.Description = Deviceid + " Nolu Term.den Fatura";
                    actTrans.EmployeeId = 0;
                    actTrans.CurrCode = SystemDoviz;
                    actTrans.CurrDate = GetDate();
                    actTrans.CurrExc = 1;
                    actTrans.DepotId = DepotID;
                    actTrans.CurrDebit = actTrans.Debit;
                    actTrans.CurrCredit = actTrans.Credit;
                    actTrans.Root = 101;
                    actTrans.RootId = nReceiptId;
                    actTrans.RootReceiptItemNo = 1;
                    actTrans.RootReceiptNo = sReceiptNo;
                    // The movement is tied back to the invoice through Root 101, RootId and
                    // RootReceiptNo.
                    AddActTrans(actTrans);
                }

                //ORDERSTRANS
                for (var i = 0; i < dsInvoiceItemList.Rows.Count; i++)
                {
                    DataRow row = dsInvoiceItemList.Rows[i];
                    fields.Clear();
                    // INSERTUSERID holds the order receipt id that was stored on the invoice line,
                    // so the next TRANSITEMNO is counted per order.
                    AddParams_(fields, "RECEIPTID", dsInvoiceItemList.Rows[i]["INSERTUSERID"]);
                    dsTemp = GetDataTableForParams_("SELECT MAX(TRANSITEMNO) ITEMNO FROM ORDERSTRANS WHERE " + CompPeriodWhere() + " AND RECEIPTID = @RECEIPTID", fields);
                    OrdersTrans ordersTrans = new OrdersTrans();
                    ordersTrans.ReceiptId = StrToInt(dsInvoiceItemList.Rows[i]["INSERTUSERID"].ToString());
                    ordersTrans.ItemNo = StrToInt(dsInvoiceItemList.Rows[i]["EDITUSERID"].ToString());
                    ordersTrans.Root = 101;
                    ordersTrans.RootId = nReceiptId;
                    ordersTrans.TransItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                    ordersTrans.RootReceiptNo = sReceiptNo;
                    ordersTrans.RootReceiptItemNo = dsInvoiceItemList.Rows[i]["ITEMNO"].ToString();
                    ordersTrans.Quantity = StrToFloat(dsInvoiceItemList.Rows[i]["QUANTITY"].ToString());
                    ordersTrans.Quantity2 = StrToFloat(dsInvoiceItemList.Rows[i]["QUANTITY2"].ToString());
                    ordersTrans.Quantity3 = StrToFloat(dsInvoiceItemList.Rows[i]["QUANTITY3"].ToString());
                    ordersTrans.TransDate = GetDate();
                    // Each invoice line produces one order transaction carrying its invoiced
                    // quantities.
                    AddOrdersTrans(ordersTrans, "ORDERS");
                    dsTemp = GetDataTable_("SELECT QUANTITY,ISNULL(DQUANTITY,0) AS DQUANTITY FROM ORDERSITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + ordersTrans.ReceiptId + " AND ITEMNO=" + ordersTrans.ItemNo);
                    if (dsTemp.Rows.Count > 0)
                    {
                        fields.Clear();
                        // The remaining quantity is ordered minus already delivered minus this
                        // invoice's quantity. For example, 10 - 6 - 4 = 0 marks the line delivered
                        // (STATUS 3). When 10 - 6 - 3 = 1, only DQUANTITY grows.
                        if (StrToFloat(dsTemp.Rows[0]["QUANTITY"].ToString()) - StrToFloat(dsTemp.Rows[0]["DQUANTITY"].ToString()) - ordersTrans.Quantity <= 0)//miktar eşitse teslim edildi olur
                        {
                            AddParams_(fields, "COMPANYID", Companyid);
                            AddParams_(fields, "CPERIODID", Cperiodid);
                            AddParams_(fields, "RECEIPTID", ordersTrans.ReceiptId);
                            AddParams_(fields, "ITEMNO", ordersTrans.ItemNo);
                            AddParams_(fields, "DQUANTITY", ordersTrans.Quantity);
                            RunCommand_("UPDATE ORDERSITEM SET STATUS = 3, DQUANTITY=ISNULL(DQUANTITY,0)+@DQUANTITY  WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO", fields);
                        }
                        else
                        {
                            AddParams_(fields, "COMPANYID", Companyid);
                            AddParams_(fields, "CPERIODID", Cperiodid);
                            AddParams_(fields, "RECEIPTID", ordersTrans.ReceiptId);
                            AddParams_(fields, "ITEMNO", ordersTrans.ItemNo);
                            AddParams_(fields, "DQUANTITY", ordersTrans.Quantity);
                            RunCommand_("UPDATE ORDERSITEM SET DQUANTITY=ISNULL(DQUANTITY,0)+@DQUANTITY WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO", fields);
                        }
                    }
                    // Once no line of the order still has STATUS 2, the whole order is set to
                    // STATUS 3. This is checked after every invoice line, so the last line that
                    // clears the order closes it.
                    dsTemp = GetDataTable_("SELECT STATUS FROM ORDERSITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + ordersTrans.ReceiptId + " AND STATUS=2");
                    if (dsTemp.Rows.Count == 0)
                    {
                        RunCommand_("UPDATE ORDERS SET STATUS = 3 WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + ordersTrans.ReceiptId);
                    }
                    // Each invoice row also gets a stock movement, numbered i+1 in invoice-row
                    // order and booked to the first package row's account.
                    PaketStokHareketOlustur(dsInvoiceItemList.Rows[i], 101, nReceiptId, sReceiptNo, i + 1, StrToInt(dspaketList.Rows[0]["ACTID"].ToString()), DepotID, 3521);
                }
                // Every item of the given delivery gets one PDELIVERYTRANS row linking it to this
                // invoice.
                DataTable dsDeliveryItems = GetDataTable_("SELECT * FROM PDELIVERYITEM WHERE " + CompPeriodWhere() + " AND PDELIVERYID=" + deliveryID);
                for (var i = 0; i < dsDeliveryItems.Rows.Count; i++)
                {
                    fields.Clear();
                    AddParams_(fields, "RECEIPTID", deliveryID);
                    AddParams_(fields, "TRANSDATE", transDate);
                    // The delivery transaction ITEMNO is one above the highest for this delivery
                    // on transDate. It is looked up inside the loop, so each inserted row raises
                    // the next number.
                    dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM PDELIVERYTRANS WHERE " + CompPeriodWhere() + " AND TRANSDATE = @TRANSDATE AND RECEIPTID = @RECEIPTID", fields);
                    fields.Clear();
                    AddParams_(fields, "COMPANYID", Companyid);
                    AddParams_(fields, "CPERIODID", Cperiodid);
                    AddParams_(fields, "RECEIPTID", deliveryID);
                    AddParams_(fields, "ROOT", 101);
                    AddParams_(fields, "ROOTID", nReceiptId);
                    AddParams_(fields, "ROOTRECEIPTNO", nReceiptId.ToString());
                    AddParams_(fields, "ROOTRECEIPTITEMNO", dsDeliveryItems.Rows[i]["ITEMNO"]);
                    AddParams_(fields, "ITEMNO", StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1);
                    AddParams_(fields, "TRANSITEMNO", 1);
                    AddParams_(fields, "TRANSDATE", transDate);
                    AddParams_(fields, "QUANTITY", dsDeliveryItems.Rows[i]["QUANTITY"]);
                    AddParams_(fields, "QUANTITYTRANS", 0);
                    InsertTable_("PDELIVERYTRANS", fields);
                }
            }
            catch (Exception ex)
            {
                // A failure after the header and items were written still returns 0 here, the same
                // result as a failure before them.
                WriteLog("BaslikHesapla" + ex.Message, ex);
                return 0;
            }
            return nReceiptId;
        }
        catch (Exception ex)
        {
            WriteLog("PaketFaturaOlustur" + ex.Message, ex);
            return 0;
        }
    }
}
