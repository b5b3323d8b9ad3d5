/*
 * Copies matching columns between data rows and builds package and shipment records. PaketOlustur
 * inserts a PPACKAGE header and one PPACKAGEITEM per input row, and can post exit and entry stock
 * movements through PaketStokHareketOlustur. PaketSevkiyatOlustur first unlinks the given packages
 * from any delivery that already holds them. It then inserts a PDELIVERY header, one PDELIVERYPACK
 * row per package and one PDELIVERYITEM row per package item, and sets each package to STATUS 3.
 * Both builders number items from 1 across all rows of one call and return 0 when they catch an
 * exception.
 */
using System;
using System.Data;
using System.Collections;

    public partial class trexLib
    {
        /// <summary>
        /// Sets each Dest column whose type name matches a listed name to 0 or an empty string,
        /// then overwrites every Dest column that shares a name with a Source column with that
        /// Source value. Columns of other types, such as DateTime or Boolean, keep their earlier
        /// value unless Source supplies one. Column names are compared with case-sensitive string
        /// equality.
        /// </summary>
        public void KarsilikliAlanYaz(DataRow Source, DataRow Dest)
        {
            int i, j;
            for (j = 0; j < Dest.Table.Columns.Count; j++)
            {
                var alanadi = Dest.Table.Columns[j].ColumnName;
                if (Dest.Table.Columns[j].DataType.Name == "Int32") Dest[alanadi] = 0;
                if (Dest.Table.Columns[j].DataType.Name == "Int16") Dest[alanadi] = 0;
                if (Dest.Table.Columns[j].DataType.Name == "short") Dest[alanadi] = 0;
                if (Dest.Table.Columns[j].DataType.Name == "int") Dest[alanadi] = 0;
                if (Dest.Table.Columns[j].DataType.Name == "Int64") Dest[alanadi] = 0;
                if (Dest.Table.Columns[j].DataType.Name == "float") Dest[alanadi] = 0;
                if (Dest.Table.Columns[j].DataType.Name == "Double") Dest[alanadi] = 0;
                if (Dest.Table.Columns[j].DataType.Name == "Decimal") Dest[alanadi] = 0;
                if (Dest.Table.Columns[j].DataType.Name == "String") Dest[alanadi] = "";
            }

            // Both loops cover every column of Source and Dest.
            for (i = 0; i < Source.Table.Columns.Count; i++)
            {
                var alanadi = Source.Table.Columns[i].ColumnName;
                for (j = 0; j < Dest.Table.Columns.Count; j++)
                {
                    // The whole inner loop runs for every Source column, so a Source value is
                    // copied only where Dest has a column with exactly the same name.
                    if (Dest.Table.Columns[j].ColumnName == alanadi) Dest[alanadi] = Source[alanadi];
                }
            }
        }
        /// <summary>
        /// Passes both names to CeLib.CeAlanVarmi and returns its result unchanged.
        /// </summary>
        public bool CeAlanVarmi(string TableName,string FieldName)
        {
            return CeLib.CeAlanVarmi(TableName, FieldName);
        }
        /// <summary>
        /// On success this returns the new PPACKAGEID and sets paketNo to the generated number. On
        /// any exception it logs and returns 0, and paketNo keeps its previous value. ACTID is read
        /// from the first detail row, so an empty dspaketDetay throws at Rows[0] and the method
        /// returns 0.
        /// </summary>
        public int PaketOlustur(DataTable dspaketDetay,ref string paketNo,int VRoot,int cDepotID,int gDepotID,int receiptTypeID,bool doPaketStokhareket)
        {
            try
            {
                ArrayList Vparam = new ArrayList();
                AddParams_(Vparam, "COMPANYID", Companyid);
                AddParams_(Vparam, "CPERIODID", Cperiodid);
                AddParams_(Vparam, "ACTID", dspaketDetay.Rows[0]["ACTID"]);
                // This id is fetched before the header insert and reused as the PPACKAGEID of
                // every item row and stock movement.
                int VPpackaheId = GetTableMaxValue_("PPACKAGE", "PPACKAGEID");
                AddParams_(Vparam, "PPACKAGEID", VPpackaheId);
                string VPPackageNo = GetLastEvrakFisNo_(VRoot, receiptTypeID);
                AddParams_(Vparam, "PPACKAGENO", VPPackageNo);
                AddParams_(Vparam, "TRANSDATE", GetDate());
                AddParams_(Vparam, "INSERTDATE", DateTime.Now);
                AddParams_(Vparam, "STATUS", 2);
                AddParams_(Vparam, "DEPOTIDEXIT", cDepotID);
                AddParams_(Vparam, "DEPOTIDENTRY", gDepotID);
                InsertTable_("PPACKAGE", Vparam);

                int itemno = 1;
                foreach (DataRow dRow in dspaketDetay.Rows)
                {

                    // Vparam is shared with the header insert, so it must be cleared before each
                    // item's parameters are added.
                    Vparam.Clear();
                    AddParams_(Vparam, "COMPANYID", Companyid);
                    AddParams_(Vparam, "CPERIODID", Cperiodid);
                    AddParams_(Vparam, "PPACKAGEID", VPpackaheId);
                    AddParams_(Vparam, "ITEMNO", itemno);
                    AddParams_(Vparam, "STOCKID", dRow["STOCKID"]);
                    AddParams_(Vparam, "QUANTITY", dRow["QUANTITY"]);
                    AddParams_(Vparam, "ORDERSID", dRow["SIPID"]);
                    AddParams_(Vparam, "ORDERSITEMNO", dRow["ITEMNO"]);
                    AddParams_(Vparam, "INSERTDATE", DateTime.Now);
                    AddParams_(Vparam, "STATUS", 2);
                    AddParams_(Vparam, "STOCKLOTSID", dRow["STOCKLOTSID"]);
                    AddParams_(Vparam, "PJOBENTRYID", dRow["PJOBENTRYID"]);
                    // PPACKAGEIDSOURCE is optional in the input table, while every other column
                    // read here must exist.
                    if (dRow.Table.Columns["PPACKAGEIDSOURCE"] != null) AddParams_(Vparam, "PPACKAGEIDSOURCE", dRow["PPACKAGEIDSOURCE"]);
                    AddParams_(Vparam, "STOCKSERIESID", dRow["STOCKSERIESID"]);
                    InsertTable_("PPACKAGEITEM", Vparam);

                    // The stock movement carries the same item number as the package line.
                    if (doPaketStokhareket)
                    {

                        // cDepotID gets an exit movement (Giris false) and gDepotID gets an entry
                        // movement. Both use type 3539 and the first row's ACTID, and a depot id
                        // of -1 skips that side. For example, cDepotID 5 and gDepotID -1 post only
                        // the exit from depot 5.
                        if (cDepotID != -1)  PaketStokHareketOlustur(dRow, VRoot, VPpackaheId, VPPackageNo, itemno, StrToInt(dspaketDetay.Rows[0]["ACTID"].ToString()), cDepotID, 3539, false);
                        if (gDepotID != -1)  PaketStokHareketOlustur(dRow, VRoot, VPpackaheId, VPPackageNo, itemno, StrToInt(dspaketDetay.Rows[0]["ACTID"].ToString()), gDepotID, 3539, true);
                    }
                    itemno++;
                }
                paketNo = VPPackageNo;
                return VPpackaheId;
            }
            catch (Exception ex)

            {
                WriteLog("PaketOlustur" + ex.Message, ex);
                return 0;
            }

        }
        /// <summary>
        /// Builds one StockTrans for a single row and passes it to AddStockTrans. Giris decides
        /// whether QUANTITY goes to QEntry or QExit, and the other side is set to 0. The method
        /// returns true when it completes, and exceptions propagate to the caller.
        /// </summary>
        public bool PaketStokHareketOlustur(DataRow dRow, int VRoot,int VRootId,string VRootReceiptNo,int VRootItemNo,int actID, int depotID, int ttype, bool Giris = false)
        {

            StockTrans Sl = new StockTrans();

            Sl.ActId = actID;
            Sl.DepotId = depotID;
            if (Giris)
            {
                Sl.QEntry = StrToFloat(dRow["QUANTITY"].ToString());
                Sl.QExit = 0;
            }
            else
            {
                Sl.QExit = StrToFloat(dRow["QUANTITY"].ToString());
                Sl.QEntry = 0;
            }

            Sl.Root = VRoot;
            Sl.RootId = VRootId;
            Sl.RootReceiptNo = VRootReceiptNo;
            Sl.RootReceiptItemNo = VRootItemNo;
            Sl.StockId = StrToInt(dRow["STOCKID"].ToString());
            // When the row has no STOCKLOTSID column, the INSERTUSERID value is stored in
            // StockLotsId instead.
            if (dRow.Table.Columns["STOCKLOTSID"] != null) Sl.StockLotsId = StrToInt(dRow["STOCKLOTSID"].ToString());
            else Sl.StockLotsId = StrToInt(dRow["INSERTUSERID"].ToString());
            Sl.TransDate = GetDate();
            Sl.TransType = ttype;
            // Description depends on ttype, and for 3521 also on VRoot. A VRoot other than 101 or
            // 102 leaves Description unset.
            if (ttype == 3539)
                Sl.Description = "paketleme no " + VRootReceiptNo;
            else if(ttype == 3521)  // 102- İrsaliye   101- fatura
                {
                if (VRoot == 102)
                    Sl.Description = "irsaliye no " + VRootReceiptNo;
                else if (VRoot == 101)
                    Sl.Description = "fatura no " + VRootReceiptNo;
            }
            else
                Sl.Description = VRootReceiptNo;

            Sl.CurrCode = SystemDoviz;
            Sl.CurrDate = GetDate();

            ArrayList Vparam = new ArrayList();
            AddParams_(Vparam, "STOCKID", dRow["STOCKID"]);
            AddParams_(Vparam, "TRANSDATE", Sl.TransDate);
            // The next ItemNo is one above the highest ITEMNO already stored for this stock and
            // transaction date in the current company period. For example, an existing maximum of
            // 4 gives 5.
            dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE " + CompPeriodWhere() + " AND STOCKID = @STOCKID " +
            " AND TRANSDATE = @TRANSDATE", Vparam);
            Sl.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;

            AddStockTrans(Sl);
            return true;
        }

        /// <summary>
        /// Builds a StockLotTrans and hands it to AddStockLotTrans. QUANTITY, QUANTITY2 and
        /// QUANTITY3 must all exist in the row, and entryexit is stored as given. The lot id uses
        /// the same INSERTUSERID fallback as PaketStokHareketOlustur. The method returns true on
        /// completion.
        /// </summary>
        public bool PaketStokLotsHareketOlusturur(DataRow dRow, int VRoot, int VRootId, string VRootReceiptNo, int VRootItemNo, int depotID,int entryexit)
        {

            StockLotTrans Sl = new StockLotTrans();

            Sl.DepotId = depotID;
            Sl.Quantity = StrToFloat(dRow["QUANTITY"].ToString());
            Sl.Quantity2 = StrToFloat(dRow["QUANTITY2"].ToString());                
            Sl.Quantity3 = StrToFloat(dRow["QUANTITY3"].ToString());    
            Sl.entryexit = entryexit;
            Sl.Root = VRoot;
            Sl.RootId = VRootId;
            Sl.RootReceiptNo = VRootReceiptNo;
            Sl.RootReceiptItemNo = VRootItemNo;
            if (dRow.Table.Columns["STOCKLOTSID"] != null) Sl.StockLotsId = StrToInt(dRow["STOCKLOTSID"].ToString());
            else Sl.StockLotsId = StrToInt(dRow["INSERTUSERID"].ToString());
            Sl.TransDate = GetDate();

            AddStockLotTrans(Sl);

            return true;
        }

        /// <summary>
        /// Returns the new PDELIVERYID. It returns 0 when an exception is logged or when the
        /// balance check stops the run part way.
        /// </summary>
        public int PaketSevkiyatOlustur(DataTable dspaketList,int DepotID, string DepotNo, int nACTID,int SEVKDURUM)
        {

            try
            {
                foreach (DataRow dRow in dspaketList.Rows)
                {
                    // Only the first matching view row is used. Its delivery loses all of its
                    // PDELIVERYITEM rows, and then this package's PDELIVERYPACK row is removed.
                    DataTable dsPersonac = GetDataTable_("SELECT * FROM VE_PDELIVERYPACK WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid +
                        " AND PPACKAGEID=" + dRow["PPACKAGEID"]);
                    if (dsPersonac != null)
                        if (dsPersonac.Rows.Count > 0)
                        {
                            RunCommand_("DELETE PDELIVERYITEM WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid +
                                   " AND PDELIVERYID=" + dsPersonac.Rows[0]["PDELIVERYID"],null);
                            RunCommand_("DELETE PDELIVERYPACK WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid +
                                " AND PPACKAGEID=" + dRow["PPACKAGEID"], null);

                            // This batch must run after the pack row is deleted, because it counts
                            // the remaining pack rows of that delivery and deletes the PDELIVERY
                            // header only when the count is 0.
                            RunCommand_("DECLARE @ITEMCOUNT INT "+
                           " SELECT @ITEMCOUNT = COUNT(*) FROM PDELIVERYPACK WHERE PDELIVERYID=" + dsPersonac.Rows[0]["PDELIVERYID"] +
                            " AND COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid +
                            " IF @ITEMCOUNT=0 " +
                            " BEGIN"+
                            " DELETE PDELIVERY WHERE PDELIVERYID=" + dsPersonac.Rows[0]["PDELIVERYID"] +
                           " AND COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " END", null);
                    }
                }
                int DocumentIdRecipt = 0;
                // When the company has no default document type with ROOT 338, DocumentIdRecipt
                // stays 0 and is still passed to GetLastEvrakFisNo_.
                using(var dscagri=GetDataTable_("SELECT DOCUMENTTYPEID FROM DOCUMENTTYPE WHERE ROOT=338 AND DEFAULTDOCUMENTTYPE=1 AND COMPANYID="+Companyid))
                {
                    if(dscagri.Rows.Count>0)
                        DocumentIdRecipt = StrToInt(dscagri.Rows[0]["DOCUMENTTYPEID"].ToString());
                }

                ArrayList Vparam = new ArrayList();
                AddParams_(Vparam, "COMPANYID", Companyid);
                AddParams_(Vparam, "CPERIODID", Cperiodid);
                AddParams_(Vparam, "ACTID", nACTID);
                int VPdeliveryId = GetTableMaxValue_("PDELIVERY", "PDELIVERYID");
                AddParams_(Vparam, "PDELIVERYID", VPdeliveryId);
                string VPDeliveryNo = GetLastEvrakFisNo_(338, DocumentIdRecipt);
                AddParams_(Vparam, "PDELIVERYNO", VPDeliveryNo);
                AddParams_(Vparam, "TRANSDATE", GetDate());
                AddParams_(Vparam, "INSERTDATE", DateTime.Now);
                AddParams_(Vparam, "DELIVERYSTATUS",SEVKDURUM);
                AddParams_(Vparam, "DEPOTIDEXIT", DepotID);
                
                InsertTable_("PDELIVERY", Vparam);

                // itemno is not reset per package, so PDELIVERYITEM numbers run on across
                // packages. For example, packages with 3 and 2 items give numbers 1 to 5.
                int itemno = 1;
                foreach (DataRow dRow in dspaketList.Rows)
                {

                    Vparam.Clear();
                    AddParams_(Vparam, "COMPANYID", Companyid);
                    AddParams_(Vparam, "CPERIODID", Cperiodid);
                    AddParams_(Vparam, "PDELIVERYID", VPdeliveryId);
                    AddParams_(Vparam, "PPACKAGEID", dRow["PPACKAGEID"]);
                    AddParams_(Vparam, "STOCKREF", 0);
                    AddParams_(Vparam, "INSERTDATE", DateTime.Now);
                    InsertTable_("PDELIVERYPACK", Vparam);

                    DataTable dsPaketItem = GetDataTable_("SELECT ITEMNO,STOCKID,STOCKNO,QUANTITY,ORDERSID,ORDERSITEMNO,STOCKLOTSID " +
                        "FROM VE_PPACKAGEITEM WHERE " + CompPeriodWhere() + " AND PPACKAGEID=" + dRow["PPACKAGEID"]);
                    if (dsPaketItem.Rows.Count > 0)
                    {

                        for (int i = 0; i < dsPaketItem.Rows.Count; i++)
                        {

                            // When isLogoBakiye is "1", GetSevkiyatHazirMiktar is subtracted from
                            // the amount GetLogoBakiye returns for DepotNo. A failed lookup or a
                            // negative result rolls back, shows a message and returns 0. For
                            // example, 10 minus 12 gives -2 and stops the run. The item's own
                            // QUANTITY is not part of this check.
                            if (isLogoBakiye == "1")
                            {

                                double lmiktar = 0;
                                if (!GetLogoBakiye(dsPaketItem.Rows[i]["STOCKNO"].ToString(), DepotNo, ref lmiktar))
                                {
                                    RollBackTransaction("");
                                    MsgUyar("LOGO Sorgulamasında hata oluştu!\nLogo bağlantı Bilgilerinizi Kontrol Ediniz");
                                    return 0;
                                }
                                lmiktar -= GetSevkiyatHazirMiktar(dsPaketItem.Rows[i]["STOCKID"].ToString(), DepotID.ToString());
                                if (lmiktar < 0) {
                                    RollBackTransaction("");
                                    MsgUyar(dsPaketItem.Rows[i]["STOCKNO"].ToString() + "\nnolu stoğun\n" + DepotNo+"\n nolu Depo da \nLOGO da bakiye miktarı bulunamadı.");
                                    return 0;
                                }
                            }
                            Vparam.Clear();
                            AddParams_(Vparam, "COMPANYID", Companyid);
                            AddParams_(Vparam, "CPERIODID", Cperiodid);
                            AddParams_(Vparam, "PDELIVERYID", VPdeliveryId);
                            AddParams_(Vparam, "ITEMNO", itemno);
                            AddParams_(Vparam, "STOCKID", dsPaketItem.Rows[i]["STOCKID"]);
                            AddParams_(Vparam, "QUANTITY", dsPaketItem.Rows[i]["QUANTITY"]);
                            AddParams_(Vparam, "INSERTDATE", DateTime.Now);
                            // The order id, order line number and lot id are stored in the
                            // GLBALERTID, EDITUSERID and INSERTUSERID columns.
                            AddParams_(Vparam, "GLBALERTID", dsPaketItem.Rows[i]["ORDERSID"]);
                            AddParams_(Vparam, "EDITUSERID", dsPaketItem.Rows[i]["ORDERSITEMNO"]);
                            AddParams_(Vparam, "INSERTUSERID", dsPaketItem.Rows[i]["STOCKLOTSID"]);
                            InsertTable_("PDELIVERYITEM", Vparam);
                            itemno++;
                        }
                    }

                    // The package moves to STATUS 3 after its items are written, while
                    // PaketOlustur creates packages with STATUS 2.
                    RunCommand_("UPDATE PPACKAGE SET STATUS=3 WHERE " + CompPeriodWhere() +
                        " AND PPACKAGEID=" + dRow["PPACKAGEID"],null);
                }
                return VPdeliveryId;
            }
            catch (Exception ex)

            {
                WriteLog("PaketSevkiyatOlustur" + ex.Message, ex);
                return 0;
            }

        }
        /// <summary>
        /// Reads PARAMVALUE for VParamName in the current company period through GetDataTable_. It
        /// returns true only when the first row's text equals "921", and false when no row is
        /// found. Single quotes in the name are doubled, and a null name becomes an empty string in
        /// the query.
        /// </summary>
        public bool GetServerParamValue_(string VParamName)
        {
            using (DataTable dspvalue = GetDataTable_("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " +
                CompPeriodWhere() + " AND PARAMNAME = '" + VParamName?.Replace("'", "''") + "'"))
            {
                if (KayitVarmi(dspvalue))
                    return dspvalue.Rows[0]["PARAMVALUE"].ToString() == "921";
            }
            return false;
        }
        /// <summary>
        /// Works like GetServerParamValue_, but queries through CeGetDataTable and compares the
        /// value against "20".
        /// </summary>
        public bool GetServerParamValue(string VParamName)
        {
            using (DataTable dspvalue = CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " +
                CompPeriodWhere() + " AND PARAMNAME = '" + VParamName?.Replace("'", "''") + "'"))
            {
                if (KayitVarmi(dspvalue))
                    return dspvalue.Rows[0]["PARAMVALUE"].ToString() == "20";
            }
            return false;
        }
    }
