/*
 * Posts stock movements for the package lines of a sales receipt and routes other receipt roots to
 * their movement creators, next to pricing, string, grid and pass-through helpers.
 * OnlineEntegrasyon is the entry point. For root RL.SatisFatura_101 with a status other than "4",
 * it runs the PERAKENDEFISIKAYDET procedure and then KarmaKoliEntegrasyon. That method writes
 * exits for each line's components and one entry for the line's own stock, pricing the components
 * through GetStokFifoPrice or GetStokSonAlis depending on ImalatMaliyetTipi. The queries are
 * scoped by the shared Companyid value, and most also by Cperiodid.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

public partial class trexLib
{
    /// <summary>
    /// For each receipt line with components, writes one exit per component (type 3540) and then
    /// one entry for the line's own stock (type 3546) valued at the summed exit cost. A single
    /// stSorc object is refilled for every write, so any field not set in a step keeps the value
    /// from the previous write. Nothing happens unless the root is 101 and the server parameter
    /// YESNO_SATISTAOTOURETIM is on.
    /// </summary>
    public void KarmaKoliEntegrasyon(int VRoot, int VRootId)
    {
        if (VRoot != 101)
            return;
        if (!GetServerParamValue("YESNO_SATISTAOTOURETIM"))
            return;
        // Header and item rows are joined on company, period and receipt id, so each result row is
        // one item of this receipt with the header's account, date, number and employee repeated
        // on it.
        DataTable dt = GetDataTable_("SELECT A.ACTID, A.TRANSDATE, A.RECEIPTNO, B.STOCKID, B.ITEMNO, A.DESCRIPTION, A.EMPLOYEEID, B.QUANTITY, B.PQUANTITY, B.TOTAL, B.STOCKNAME, B.DEPOTID FROM INVOICE A WITH(NOLOCK), VE_INVOICEITEM B WITH(NOLOCK) "
            + " WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID "
            + " AND A.COMPANYID = " + Companyid + " AND A.CPERIODID = " + Cperiodid + " AND A.RECEIPTID = " + VRootId);
        try
        {
            double MalKarmailiyeti;
            StockTrans stSorc = new StockTrans();
            ArrayList dbParamsSys = new ArrayList();
            int KarmaStokId = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                bool HasChild = false;
                // KarmaStokId keeps the line's own stock id for the closing entry, because
                // stSorc.StockId is overwritten by every exit.
                KarmaStokId = FieldToInt(dt.Rows[i]["STOCKID"]);
                // Loads the components of the line's stock with their per-unit quantities. The
                // left join keeps a component even when no STOCK row matches, and its name then
                // reads as empty.
                using (DataTable dt2 = GetDataTable_("SELECT A.STOCKIDOTHER, A.QUANTITY, B.STOCKNAME, B.DEPOTID, B.QREM " +
                        " FROM STOCKMIXEDPACKAGE A WITH(NOLOCK) LEFT OUTER JOIN STOCK B WITH(NOLOCK) ON A.COMPANYID = B.COMPANYID AND A.STOCKIDOTHER = B.STOCKID " +
                        " WHERE A.COMPANYID = " + Companyid + " AND A.STOCKID = " + KarmaStokId.ToString()))
                {
                    // Reset for each line. It collects the total cost of every exit written for
                    // this line and becomes the value of the line's closing entry.
                    MalKarmailiyeti = 0;
                    DataRow rowa;
                    int xxx = 0;
                    // A positive result is a stock id that gets its own exit before the component
                    // rows; zero or less skips this step.
                    xxx = getSTOCKMIXEDPACKAGEADD(VRootId, FieldToInt(dt.Rows[i]["PQUANTITY"]), KarmaStokId);
                    if (xxx > 0)
                    {
                        HasChild = true;
                        stSorc.StockId = xxx;
                        stSorc.ActId = FieldToInt(dt.Rows[i]["ACTID"]);
                        stSorc.TransDate = FieldToDateTime(dt.Rows[i]["TRANSDATE"]);
                        AddParams_(dbParamsSys, "COMPANYID", Companyid);
                        AddParams_(dbParamsSys, "CPERIODID", Cperiodid);
                        AddParams_(dbParamsSys, "STOCKID", stSorc.StockId);
                        AddParams_(dbParamsSys, "TRANSDATE", stSorc.TransDate);
                        // ItemNo is one past the highest ITEMNO already stored for this stock on
                        // this date, so the new movement takes the next number in that
                        // stock-and-date sequence.
                        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE COMPANYID = @COMPANYID " +
                            " AND CPERIODID = @CPERIODID " +
                            " AND STOCKID = @STOCKID AND TRANSDATE = @TRANSDATE", dbParamsSys);
                        stSorc.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                        stSorc.Debit = 0;
                        stSorc.Credit = 0;
                        stSorc.QEntry = 0;
                        stSorc.QExit = 0;
                        stSorc.Description = "İçecek Seçeneğinden Oluştu";
                        stSorc.EmployeeId = FieldToInt(dt.Rows[i]["EMPLOYEEID"]);
                        stSorc.Root = VRoot;
                        stSorc.RootId = VRootId;
                        stSorc.RootReceiptNo = dt.Rows[i]["RECEIPTNO"].ToString();
                        stSorc.RootReceiptItemNo = FieldToInt(dt.Rows[i]["ITEMNO"]);
                        stSorc.DepotId = FieldToInt(dt.Rows[i]["DEPOTID"]);
                        // This extra stock leaves in the line's own QUANTITY, with no component
                        // multiplier.
                        stSorc.QExit = FieldToFloat(dt.Rows[i]["QUANTITY"]);
                        // Cost type 3601 prices the stock by consuming earlier entries in order
                        // through GetStokFifoPrice; any other value takes the latest purchase
                        // price for the stock and depot.
                        switch (ImalatMaliyetTipi)
                        {
                            case 3601:
                                stSorc.Price = GetStokFifoPrice(stSorc.StockId, 0, 0, stSorc.TransDate, GetDateTime());
                                break;
                            default:
                                stSorc.Price = GetStokSonAlis(stSorc.StockId, stSorc.DepotId);
                                break;
                        }
                        stSorc.Total = stSorc.Price * stSorc.QExit;
                        MalKarmailiyeti += stSorc.Total;
                        stSorc.CurrPrice = stSorc.Price;
                        stSorc.CurrCode = SystemDoviz;
                        stSorc.CurrExc = 1;
                        stSorc.CurrDate = GetDate();
                        stSorc.StockLotsId = 0;
                        stSorc.TransType = 3540;
                        // Credit repeats Total as quantity × price, for example 4 × 2.5 = 10;
                        // Debit was zeroed above, so CurrTotal equals Credit. The currency is
                        // fixed to SystemDoviz at rate 1.
                        stSorc.Credit = stSorc.QExit * stSorc.Price;
                        stSorc.CurrTotal = stSorc.Debit + stSorc.Credit;
                        AddStockTrans(stSorc);
                    }

                    //Malzemesi Olanların altındaki ürünler
                    for (int a = 0; a < dt2.Rows.Count; a++)
                    {
                        // Any component row marks the line as having children, even when the
                        // extra-stock step above did not run.
                        HasChild = true;
                        rowa = dt2.Rows[a];
                        stSorc.StockId = StrToInt(rowa["STOCKIDOTHER"].ToString());
                        stSorc.ActId = FieldToInt(dt.Rows[i]["ACTID"]);
                        stSorc.TransDate = FieldToDateTime(dt.Rows[i]["TRANSDATE"]);
                        AddParams_(dbParamsSys, "COMPANYID", Companyid);
                        AddParams_(dbParamsSys, "CPERIODID", Cperiodid);
                        AddParams_(dbParamsSys, "STOCKID", stSorc.StockId);
                        AddParams_(dbParamsSys, "TRANSDATE", stSorc.TransDate);
                        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE COMPANYID = @COMPANYID " +
                            " AND CPERIODID = @CPERIODID " +
                            " AND STOCKID = @STOCKID AND TRANSDATE = @TRANSDATE", dbParamsSys);
                        stSorc.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                        stSorc.Debit = 0;
                        stSorc.Credit = 0;
                        stSorc.QEntry = 0;
                        stSorc.QExit = 0;
                        // The description is the component's STOCK name, which is empty when the
                        // left join found no STOCK row.
                        stSorc.Description = rowa["STOCKNAME"].ToString();
                        stSorc.EmployeeId = FieldToInt(dt.Rows[i]["EMPLOYEEID"]);
                        stSorc.Root = VRoot;
                        stSorc.RootId = VRootId;
                        stSorc.RootReceiptNo = dt.Rows[i]["RECEIPTNO"].ToString();
                        stSorc.RootReceiptItemNo = FieldToInt(dt.Rows[i]["ITEMNO"]);
                        // The depot comes from the invoice line, not from the component's STOCK
                        // row.
                        stSorc.DepotId = FieldToInt(dt.Rows[i]["DEPOTID"]);
                        // A component's exit quantity is its per-unit quantity times the sold
                        // quantity: 2 per package with 3 packages sold gives 6.
                        stSorc.QExit = FieldToFloat(rowa["QUANTITY"]) * FieldToFloat(dt.Rows[i]["QUANTITY"]);
                        switch (ImalatMaliyetTipi)
                        {
                            case 3601:
                                stSorc.Price = GetStokFifoPrice(stSorc.StockId, 0, 0, stSorc.TransDate, GetDateTime());
                                break;
                            default:
                                stSorc.Price = GetStokSonAlis(stSorc.StockId, stSorc.DepotId);
                                break;
                        }
                        stSorc.Total = stSorc.Price * stSorc.QExit;
                        MalKarmailiyeti += stSorc.Total;
                        stSorc.CurrPrice = stSorc.Price;
                        stSorc.CurrCode = SystemDoviz;
                        stSorc.CurrExc = 1;
                        stSorc.CurrDate = GetDate();
                        stSorc.StockLotsId = 0;
                        stSorc.TransType = 3540;
                        stSorc.Credit = stSorc.QExit * stSorc.Price;
                        stSorc.CurrTotal = stSorc.Debit + stSorc.Credit;
                        AddStockTrans(stSorc);
                    }
                }
                // The closing entry is written only when at least one exit was written for the
                // line, so lines without components produce no movements at all.
                if (HasChild)
                { //Malzemesi Olanların altındaki ürünler bitiş
                    // Only the stock id, item number, description, quantities, prices, totals and
                    // type are set here. ActId, TransDate, DepotId, EmployeeId, the root fields
                    // and the currency fields keep whatever the last exit for this line wrote.
                    stSorc.StockId = KarmaStokId;
                    AddParams_(dbParamsSys, "COMPANYID", Companyid);
                    AddParams_(dbParamsSys, "CPERIODID", Cperiodid);
                    AddParams_(dbParamsSys, "STOCKID", stSorc.StockId);
                    AddParams_(dbParamsSys, "TRANSDATE", stSorc.TransDate);
                    dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE COMPANYID = @COMPANYID " +
                        " AND CPERIODID = @CPERIODID " +
                        " AND STOCKID = @STOCKID AND TRANSDATE = @TRANSDATE", dbParamsSys);
                    stSorc.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                    stSorc.Description = dt.Rows[i]["STOCKNAME"].ToString();
                    stSorc.QEntry = FieldToFloat(dt.Rows[i]["QUANTITY"]);
                    stSorc.QExit = 0;
                    // When the exits added up to zero, for example because every price was 0, the
                    // line's invoice TOTAL is used as the value instead.
                    if (MalKarmailiyeti == 0)
                        MalKarmailiyeti = FieldToFloat(dt.Rows[i]["TOTAL"]);
                    stSorc.Total = MalKarmailiyeti;
                    // The unit price spreads the value over the entered quantity: a value of 18
                    // over 3 packages gives 6 each. A quantity of zero or less sets the price to 0
                    // instead of dividing.
                    if (stSorc.QEntry > 0)
                        stSorc.Price = MalKarmailiyeti / stSorc.QEntry;
                    else
                        stSorc.Price = 0;
                    // Debit recomputes the value from quantity × price, so it equals
                    // MalKarmailiyeti whenever QEntry is positive, and 0 otherwise.
                    stSorc.Debit = stSorc.QEntry * stSorc.Price;
                    stSorc.Credit = 0;
                    stSorc.CurrPrice = stSorc.Price;
                    stSorc.CurrTotal = stSorc.Debit + stSorc.Credit;
                    stSorc.TransType = 3546;
                    AddStockTrans(stSorc);
                }
            }
        }
        finally
        {
            // dt is released even when a query or AddStockTrans throws; dt2 is released by its own
            // using block.
            if (dt != null)
                dt.Dispose();
        }
    }

    /// <summary>
    /// Returns the PRICE of the newest movement by TRANSDATE for this stock and depot in the
    /// current company that came from root 201 or 301 and had a positive entry quantity, or 0 when
    /// there is none. The period is not filtered, so earlier periods count too.
    /// </summary>
    public double GetStokSonAlis(int StockId, int Depo)
    {
        using (DataTable dt = GetDataTable_("SELECT TOP (1) PRICE FROM STOCKTRANS WITH (NOLOCK) WHERE STOCKID=" + StockId + "AND DEPOTID=" + Depo + " AND COMPANYID=" + Companyid + " AND ROOT IN(201,301)  AND QENTRY >0 ORDER BY TRANSDATE DESC"))
        {
            if (KayitVarmi(dt))
                return FieldToFloat(dt.Rows[0]["PRICE"]);
            else
                return 0;
        }
    }

    /// <summary>
    /// Runs a single T-SQL batch that replays the stock's movements in date order. For each exit
    /// row, an inner cursor takes entries dated on or before it in ROWNO order, consumes from each
    /// the smaller of what the exit still needs and what the entry has left, and adds consumed ×
    /// entry price to the exit's COST until the exit is covered. Example: entries of 10 at 5 and 10
    /// at 7, then an exit of 15, give 10 × 5 + 5 × 7 = 85 with CIKILAN 15.
    /// </summary>
    public double GetStokFifoPrice(int StockId, int Gradeid, int DepotId, DateTime TransDate, DateTime InsertDate)
    {
        // Movements of this company and stock up to TransDate and InsertDate, excluding root 304,
        // are copied into #FIFO and numbered by ROWNO in TRANSDATE, INSERTDATE order. CIKILAN
        // tracks the consumed quantity, KALAN the remainder and COST the accumulated cost of exit
        // rows. TransDate is sent as dd.MM.yyyy, InsertDate with its time in the invariant
        // culture, and both are converted with style 104.
        using (DataTable dt = GetDataTable_(" DECLARE @STOCKID    int, " +
       "       @TRANSDATE   smalldatetime, " +
       "       @ITEMNO      smallint, " +
       "       @QEXIT float, " +
       "       @PRICE float, " +
       "       @CIKILAN     FLOAT, " +
       "       @KALAN FLOAT, " +
       "       @COST  NUMERIC(18,5), " +
       "       @COSTLIFO NUMERIC(18,5), " +
       "       @SATIRCIKILAN NUMERIC(18,5), " +
       "       @SENDERINSERTDATE DATETIME, " +
       "       @SENDERSTOCKID INTEGER, " +
       "       @SENDERTRANSDATE DATETIME, " +
       "       @SENDERCOMPANYID INTEGER  " +
       "  SELECT @SENDERCOMPANYID = " + Companyid + ", " +
       "       @SENDERSTOCKID = " + StockId + ", " +
       "       @SENDERTRANSDATE = CONVERT(DATETIME, '" + TransDate.ToString("dd.MM.yyyy") + "', 104), " +
       "       @SENDERINSERTDATE = CONVERT(DATETIME, '" + InsertDate.ToString("dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', 104) " +
       " SELECT ROW_NUMBER() OVER (ORDER BY TRANSDATE, INSERTDATE) ROWNO, STOCKID, TRANSDATE, ITEMNO, QENTRY ,QEXIT,PRICE,INSERTDATE, CAST(0 AS FLOAT) AS CIKILAN, CAST(0 AS FLOAT) AS KALAN, CAST(0 AS DECIMAL(18,2)) AS COST INTO #FIFO FROM STOCKTRANS WITH (NOLOCK) " +
       " WHERE COMPANYID = @SENDERCOMPANYID AND STOCKID  =  @SENDERSTOCKID AND TRANSDATE <= @SENDERTRANSDATE" +
       " AND INSERTDATE <= @SENDERINSERTDATE AND ROOT <> 304 ORDER BY TRANSDATE, INSERTDATE " +
       " DECLARE @ESTOCKID int, " +
       "       @ETRANSDATE  smalldatetime, " +
       "       @EITEMNO smallint, " +
       "       @EQENTRY float, " +
       "       @EPRICE      float, " +
       "       @ECIKILAN    FLOAT, " +
       "       @EKALAN      NUMERIC(18,2), " +
       "       @ECOST NUMERIC(18,2), " +
       "       @COSTTOTAL NUMERIC(18,2) " +
       "                                                                                   " +
       " DECLARE CurrLIFO SCROLL CURSOR FOR " +
       "  SELECT STOCKID, TRANSDATE, ITEMNO, QEXIT, CIKILAN, KALAN, COST " +
       "  FROM #FIFO WHERE QEXIT > 0  ORDER BY TRANSDATE, INSERTDATE OPEN CurrLIFO " +
       "  FETCH FIRST FROM CurrLIFO INTO @STOCKID, @TRANSDATE, @ITEMNO, @QEXIT, @CIKILAN, @KALAN, @COST " +
       "  WHILE @@FETCH_STATUS = 0 BEGIN " +
       "   DECLARE CurrELIFO SCROLL CURSOR FOR " +
       "      SELECT STOCKID, TRANSDATE, ITEMNO, QENTRY, PRICE, CIKILAN, KALAN, COST " +
       "      FROM #FIFO " +
       "      WHERE QENTRY > 0 AND CIKILAN < QENTRY AND TRANSDATE <= @TRANSDATE " +
       "      ORDER BY ROWNO " +
       "   OPEN CurrELIFO " +
       "   FETCH FIRST FROM CurrELIFO INTO @ESTOCKID, @ETRANSDATE, @EITEMNO, @EQENTRY, @EPRICE, @ECIKILAN,@EKALAN, @ECOST " +
       "    WHILE @@FETCH_STATUS = 0 AND  @CIKILAN <> @QEXIT " +
       "   BEGIN " +
       "     if (@QEXIT - @CIKILAN) > (@EQENTRY - @ECIKILAN) " +
       "      begin "  +
       "       SELECT @SATIRCIKILAN = (@EQENTRY - @ECIKILAN) "  +
       "       SELECT @ECIKILAN = @ECIKILAN + @SATIRCIKILAN "  +
       "       SELECT @CIKILAN = @CIKILAN + @SATIRCIKILAN " +
       "     end " +
       "     else " +
       "     begin " +
       "       SELECT @SATIRCIKILAN = (@QEXIT-@CIKILAN) "  +
       "       SELECT @ECIKILAN = @ECIKILAN + @SATIRCIKILAN "  +
       "       SELECT @CIKILAN = @CIKILAN + @SATIRCIKILAN " +
       "     end " +
       "      UPDATE #FIFO " +
       "        SET CIKILAN = @ECIKILAN, " +
       "            KALAN   = QENTRY - @ECIKILAN " +
       "      WHERE STOCKID = @ESTOCKID " +
       "      AND TRANSDATE = @ETRANSDATE " +
       "      AND ITEMNO = @EITEMNO " +
       "  " +
       "      UPDATE #FIFO " +
       "        SET CIKILAN =  @CIKILAN, " +
       "            KALAN = QEXIT - @CIKILAN, " +
       "            COST = COST + @SATIRCIKILAN * @EPRICE " +
       "      WHERE STOCKID = @STOCKID " +
       "      AND TRANSDATE = @TRANSDATE " +
       "      AND ITEMNO = @ITEMNO " +
       "     FETCH NEXT FROM CurrELIFO INTO @ESTOCKID, @ETRANSDATE,@EITEMNO, @EQENTRY, @EPRICE, @ECIKILAN,@EKALAN, @ECOST " +
       "    END " +
       "   CLOSE CurrELIFO " +
       "   DEALLOCATE CurrELIFO " +
       "   FETCH NEXT FROM CurrLIFO INTO @STOCKID, @TRANSDATE,@ITEMNO, @QEXIT, @CIKILAN,@KALAN, @COST " +
       "END " +
       "UPDATE #FIFO " +
       "  SET KALAN = QENTRY - CIKILAN WHERE QENTRY > 0 " +
       " CLOSE CurrLIFO " +
       " DEALLOCATE CurrLIFO " +
       " " +
       "SELECT TOP (1) CASE WHEN CIKILAN = 0 THEN 0 ELSE COST / CIKILAN END PRICE FROM #FIFO ORDER BY ROWNO DESC" +
       " DROP TABLE #FIFO"))
        {
            // The batch returns COST / CIKILAN from the row with the highest ROWNO; in the example
            // above that is 85 / 15 ≈ 5.67. Only exit rows gather COST, so when the latest
            // movement is an entry the result is 0. An empty #FIFO yields no row, and the method
            // falls through to 0.
            if (KayitVarmi(dt))
                return FieldToFloat(dt.Rows[0]["PRICE"]);
        }
        return 0;
    }

    /// <summary>
    /// Adds copies of chr until the count of added copies reaches kactane − STR.Length, at the
    /// front by default or at the end when SonunaEkle is true: ("7", "0", 3) gives "007", or "700"
    /// at the end. A STR already kactane long or longer is returned unchanged and never cut. A chr
    /// longer than one character is added whole each time, so the result can exceed kactane.
    /// </summary>
    public string KarakterTamamla(string STR, string chr, int kactane, bool SonunaEkle = false)
    {
        string ilavealanchr = "";
        string deger = "";
        for (int i = 0; i < kactane - STR.Length; i++)
        {
            ilavealanchr += chr;
        }
        if (!SonunaEkle)
        {
            ilavealanchr = ilavealanchr + STR;
            deger = ilavealanchr;
        }
        else
        {
            STR = STR + ilavealanchr;
            deger = STR;
        }
        return deger;
    }

    /// <summary>
    /// Shifts every character code by 128, up when Islem is "E" and down for any other value, so
    /// applying "E" and then another value returns the input. An empty input returns an empty
    /// string.
    /// </summary>
    public string GetSifre(string PassWord, string Islem)
    {
        if (PassWord == "")
            return "";
        string CrysKey = "";
        for (int i = 0; i < PassWord.Length; i++)
        {
            if (Islem == "E")
                CrysKey += ((Char)(PassWord[i] + 128)).ToString();
            else
                CrysKey += ((Char)(PassWord[i] - 128)).ToString();
        }
        return CrysKey;
    }

    /// <summary>
    /// Takes AlanBoyu characters of S starting at the 1-based position Baslangic. Each result
    /// character is that position's byte under Encoding.Default minus HexNumber, and the bytes are
    /// re-read from the whole substring on every pass. Substring throws when the range runs past
    /// the end of S.
    /// </summary>
    public string GetHexValue(string S, int Baslangic, int AlanBoyu, int HexNumber)
    {
        string TMPCrypt = S.Substring(Baslangic - 1, AlanBoyu);
        string Deger = "";
        for (int i = 0; i < AlanBoyu; i++)
        {
            if (i <= TMPCrypt.Length)
            {
                Deger += ((char)(System.Text.Encoding.Default.GetBytes(TMPCrypt)[i] - HexNumber)).ToString();
            }
        }
        return Deger;
    }
    /// <summary>
    /// Writes 0 into every cell of a column accepted by IsNumberField whenever the cell's text is
    /// empty, which includes DBNull because its ToString is empty. Other columns are left
    /// untouched.
    /// </summary>
    public void SetNullFields(ref System.Data.DataTable dt)
    {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                if (IsNumberField(dt.Columns[j]))
                    if (dt.Rows[i][dt.Columns[j].ColumnName].ToString() == "")
                        dt.Rows[i][dt.Columns[j].ColumnName] = 0;
            }
        }
    }
    public DateTime CeGetLastRefreshDate(string VTableName)
    {
        return CeLib.GetLastRefreshDate(VTableName);
    }
    /// <summary>
    /// Forwards to CeLib.GetServerRecord, always passing HareketZamanlari.Tumu as the last
    /// argument.
    /// </summary>
    public string GetServerRecord(string TableName, string[] KeyField, string[] ValueField, bool DeleteRecord, string ServerTableWhere, ArrayList VSqlParam)
    {
        return CeLib.GetServerRecord(TableName, KeyField, ValueField, DeleteRecord, ServerTableWhere, VSqlParam, HareketZamanlari.Tumu);
    }
    /// <summary>
    /// Both send wrappers call SendDosyaWithParam and differ only in its third argument: false
    /// here, true in SendDosyaRunProcedure.
    /// </summary>
    public bool SendDosya(string VTableName, string Keyfield)
    {
        return SendDosyaWithParam(VTableName, Keyfield, false);
    }
    public bool SendDosyaRunProcedure(string VTableName, string Keyfield)
    {
        return SendDosyaWithParam(VTableName, Keyfield, true);
    }

    /// <summary>
    /// When PerakendeSatisProcCalistir is false, the root decides which movement creators run, and
    /// several can run for one root: RL.KasaOdemeBanka_704 matches both the KasaHareketOlustur and
    /// the BankaHareketOlustur checks. The sales invoice step below runs regardless of the flag.
    /// </summary>
    public void OnlineEntegrasyon(int VRoot, int VRootId, string VTableName, bool PerakendeSatisProcCalistir)
    {
        if (!PerakendeSatisProcCalistir)
        {
            // CariHareketOlustur runs for every root except 325, 704, 301, 101, 104, 304 and 0.
            if (VRoot != 325 && VRoot != 704 && VRoot != 301 && VRoot != 101
                && VRoot != 104 && VRoot != 304 && VRoot != 0)
                CariHareketOlustur(VTableName, VRoot, VRootId);

            if (VRoot == RL.NakitTahsilat_406 || VRoot == RL.MusteriCekGiris_503 || VRoot == RL.MusteriSenetGiris_511
                || VRoot == RL.GiderFisi_803 || VRoot == RL.KasaOdemeBanka_704)
                KasaHareketOlustur(VTableName, VRoot, VRootId);
            if (VRoot == RL.KrediKartiTahsilat_605 || VRoot == RL.BankaGelenHavale_602 || VRoot == RL.KasaOdemeBanka_704)
                BankaHareketOlustur(VTableName, VRoot, VRootId);
            if (VRoot == RL.MusteriCekGiris_503 || VRoot == RL.MusteriSenetGiris_511)
                CekHareketOlustur(VTableName, VRoot, VRootId);
            if (VRoot == RL.GiderFisi_803)
                GiderHareketOlustur(VTableName, VRoot, VRootId);
        }

        // Reads the invoice's STATUS first. With status "4" nothing more happens; otherwise the
        // procedure runs and then KarmaKoliEntegrasyon, which rechecks root 101 and its server
        // parameter itself. If no invoice row is found, Rows is empty and Rows[0] throws.
        if (VRoot == RL.SatisFatura_101)
        {
            DataTable dt = GetDataTable_("SELECT STATUS FROM INVOICE WITH(NOLOCK) WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + VRootId);
            if (dt.Rows[0]["STATUS"].ToString() != "4")
            {
                // The procedure receives the company, period and receipt id followed by fixed code
                // arguments. It completes before KarmaKoliEntegrasyon writes the package
                // movements.
                RunCommand_("EXEC dbo.PERAKENDEFISIKAYDET " + Companyid + ", " + Cperiodid + ", " + VRootId + ", 3553, 3519, 3519, 3551, 3553, 0", null);
                KarmaKoliEntegrasyon(VRoot, VRootId);
            }
        }
    }
    /// <summary>
    /// Builds the parameter list for a series movement from an item row dr and its header row
    /// drbaslik. STOCKSERIESID comes from the item's VEHICLEID, and the dates use only the date
    /// part of the header TRANSDATE. A transaction at 14:30 gives WARRANTYSTART and INSERTDATE at
    /// that day's midnight and WARRANTYEND two days later.
    /// </summary>
    private ArrayList InsertSeriesTrans(DataRow dr, DataRow drbaslik, int VRoot, int RootId)
    {
        ArrayList dbParams = new ArrayList();
        AddParams_(dbParams, "COMPANYID", FieldToInt(dr["COMPANYID"]));
        AddParams_(dbParams, "CPERIODID", FieldToInt(dr["CPERIODID"]));
        AddParams_(dbParams, "STOCKID", FieldToInt(dr["STOCKID"]));
        AddParams_(dbParams, "STOCKSERIESID", FieldToInt(dr["VEHICLEID"]));
        AddParams_(dbParams, "TRANSDATE", FieldToDateTime(drbaslik["TRANSDATE"]).Date);
        AddParams_(dbParams, "WARRANTYSTART", FieldToDateTime(drbaslik["TRANSDATE"]).Date);
        AddParams_(dbParams, "WARRANTYEND", FieldToDateTime(drbaslik["TRANSDATE"]).AddDays(2).Date);
        AddParams_(dbParams, "ACTID", FieldToInt(drbaslik["ACTID"]));
        AddParams_(dbParams, "DEPOTID", FieldToInt(dr["DEPOTID"]));
        AddParams_(dbParams, "DESCRIPTION", "");
        AddParams_(dbParams, "ENTRYEXIT", FieldToFloat(dr["QUANTITY"]));
        AddParams_(dbParams, "ROOT", VRoot);
        AddParams_(dbParams, "ROOTID", RootId);
        AddParams_(dbParams, "ROOTRECEIPTNO", drbaslik["RECEIPTNO"].ToString());
        AddParams_(dbParams, "ROOTRECEIPTITEMNO", dr["ITEMNO"].ToString());
        AddParams_(dbParams, "INSERTUSERID", FieldToInt(dr["INSERTUSERID"]));
        AddParams_(dbParams, "INSERTDATE", FieldToDateTime(drbaslik["TRANSDATE"]).Date);
        AddParams_(dbParams, "EDITUSERID", 0);
        AddParams_(dbParams, "GLBALERTID", 0);
        return dbParams;
    }

    /// <summary>
    /// Enables resizing, then lists each grid column in the frmdgdesign dialog with its header
    /// text, its name as the second sub-item, and a check that mirrors its visibility. On OK, each
    /// item's check is written back to the matching column's Visible. On Cancel only the resize
    /// settings change.
    /// </summary>
    public void gridDesigner(DataGridView grid, trexLib SrvLib)
    {
        grid.AllowUserToResizeColumns = true;
        grid.AllowUserToResizeRows = true;
        using (dalreRex.frmdgdesign frmScriptEditor = new dalreRex.frmdgdesign())
        {
            frmScriptEditor.TopMost = true;
            for (int a = 0; a < grid.ColumnCount; a++)
            {
                grid.Columns[a].Resizable = DataGridViewTriState.True;
                frmScriptEditor.FieldList.Items.Add(grid.Columns[a].HeaderText);
                // Relies on FieldList being empty before the loop, so that item a is the one just
                // added for column a.
                frmScriptEditor.FieldList.Items[a].SubItems.Add(grid.Columns[a].Name);
                frmScriptEditor.FieldList.Items[a].Checked = grid.Columns[a].Visible;
            }
            frmScriptEditor.SrvLib = SrvLib;
            if (frmScriptEditor.ShowDialog() == DialogResult.OK)
            {
                for (int a = 0; a < frmScriptEditor.FieldList.Items.Count; a++)
                {
                    // Columns are looked up by the name sub-item, not by position, so reordering
                    // the items in the dialog still reaches the right column.
                    grid.Columns[frmScriptEditor.FieldList.Items[a].SubItems[1].Text].Visible = frmScriptEditor.FieldList.Items[a].Checked;
                }
            }
        }
    }
}
