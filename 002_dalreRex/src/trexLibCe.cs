/*
 * Extends trexLib with stock pricing, stock balance lookups, and assorted control, log-file and
 * system helpers. GetFiyat runs a chain of queries that each may replace the price type, price or
 * discounts found so far. All of those queries share the dsTemp field, so each step reads its
 * result before the next query overwrites it. The balance methods aggregate STOCKTRANS rows and
 * return -1 when no row qualifies. ScaleControl and SetSplashForm recurse through control trees,
 * the log methods rotate numbered files under ProgramPath\LogFiles, and the remaining methods pass
 * work to CeLib or call the registry, WMI or a second SQL Server database.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Globalization;
using Microsoft.Win32;
using TrxControls;

public partial class trexLib
{

    /// <summary>
    /// Resolves a unit price for one stock and ActId, and fills the six discount strings through
    /// ref. When FiyatTipiKullan is false and a prior delivery line exists, that line decides
    /// everything. Otherwise a price type comes from the document type, a system parameter, a
    /// contract, a group contract, the ACT row or the stock card, with later sources overriding
    /// earlier ones. A positive STOCKPRICE entry for the final type then replaces any price found
    /// so far.
    /// </summary>
    public double GetFiyat(int ActId, int StockId, int Root, int ReceiptType, ref String Isk1, ref String Isk2, ref String Isk3, ref String Isk4, ref String Isk5, ref String Isk6)
    {
        try
        {
            /*
            Fiyatları     bulmak için  öncelikle Stokun Act stok ta hangi fiyat tipi ile  eşleştiğini aratacağız 
            Act tanımında varsa o  fiyatşmlanacak 
            Stok Listesinde varsa onunla alınacak  
            yoksa variyabledaki fiyat alınacak 
            */
            int PriceTypeID = 0;
            // Stays 0 unless a delivery line, contract row or price list supplies a value, so
            // callers also see 0 when nothing matches.
            double result = 0;
           

            // Takes the price and the first four discounts from the newest delivery line (highest
            // RECEIPTID) with the same TRANSTYPE for this stock in the current company and period.
            // Isk5 and Isk6 keep whatever the caller passed in.
            if (!FiyatTipiKullan)
            {
                dsTemp = CeGetDataTable("SELECT B.PRICE, B.DISCOUNT1, B.DISCOUNT2, B.DISCOUNT3, B.DISCOUNT4  FROM DELIVERY A, DELIVERYITEM B " +
                                  " WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID " +
                                  " AND A.COMPANYID = " + Companyid.ToString() + " AND A.CPERIODID = " + Cperiodid.ToString() + " AND A.TRANSTYPE = " + Root.ToString() +
                                  " AND B.STOCKID = " + StockId.ToString()
                                  + " ORDER BY A.RECEIPTID DESC");
                if (KayitVarmi(dsTemp))
                {
                    result = double.Parse(dsTemp.Rows[0]["PRICE"].ToString());
                    Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                    Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                    Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                    Isk4 = dsTemp.Rows[0]["DISCOUNT4"].ToString();
                    return result;
                }
            }

            //Belge tipinde var mi bak
            
            dsTemp = CeGetDataTable("SELECT STOCKPRICETYPE FROM DOCUMENTTYPE WHERE " + CompanyWhere() + " AND DOCUMENTTYPEID = " + ReceiptType.ToString());
            // A document-type price type is used only when positive; otherwise PriceTypeID stays 0
            // and the system parameter is tried next.
            if (KayitVarmi(dsTemp))
                if (StrToInt(dsTemp.Rows[0]["STOCKPRICETYPE"].ToString()) > 0)
                    PriceTypeID = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPE"].ToString());
             
            //Belgede  Yoksa sistem  parametrelerinde var mı bak

            if (PriceTypeID == 0)
            {
                // The parameter name carries Root as a suffix, e.g. Root 203 reads
                // 'STOCKPRICETYPE_203'. Its value is assigned without a positive check, and the
                // final PriceTypeID > 0 test filters it.
                dsTemp = CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + CompanyWhere() + " AND PARAMNAME = 'STOCKPRICETYPE_" + Root.ToString() + "'");
                if (KayitVarmi(dsTemp))
                    PriceTypeID =  StrToInt( dsTemp.Rows[0]["PARAMVALUE"].ToString()) ;                
            }

            //Cari  Stok İskontolarını alalım 
          
            Isk1 = "0";
            Isk2 = "0";
            Isk3 = "0";
            Isk4 = "0";
            Isk5 = "0";
            Isk6 = "0";


            // Reads DISCOUNT1 to 3 from the first row matching both the stock's GROUPCODE and the
            // ACT row's GROUPCODE.
            dsTemp = CeGetDataTable("SELECT DISCOUNT1, DISCOUNT2, DISCOUNT3 FROM GROUPCODEDISCOUNT WHERE " + CompanyWhere() + 
                                " AND STOCKGROUPCODE IN (SELECT GROUPCODE FROM STOCK WHERE " + CompanyWhere() + " AND STOCKID = " + StockId.ToString() + ")" + 
                                " AND ACTGROUPCODE IN (SELECT GROUPCODE FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId.ToString() + ")");
            if (KayitVarmi(dsTemp))
             {
                 Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                 Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                 Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
             }
    
             dsTemp = CeGetDataTable("SELECT INVOICEITEMDISCRATE1, INVOICEITEMDISCRATE2, INVOICEITEMDISCRATE3 FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId.ToString() );
             if (KayitVarmi(dsTemp))
             {
                 // ACT rates fill only slots still holding the exact string "0", so a group
                 // discount takes precedence over INVOICEITEMDISCRATE values.
                 if (Isk1 == "0") Isk1 = dsTemp.Rows[0]["INVOICEITEMDISCRATE1"].ToString();
                 if (Isk2 == "0") Isk2 = dsTemp.Rows[0]["INVOICEITEMDISCRATE2"].ToString();
                 if (Isk3 == "0") Isk3 = dsTemp.Rows[0]["INVOICEITEMDISCRATE3"].ToString();
             }
    
          //      karttan(ACTSTOCKCONT fiyat tipi veya hazır bir fiyat gelmiyorsa) Fiyatı almanın yeni  yolu
          //      ActSTockCont tablosuna bakar 
          
            
            // First Priority ACTSTOCKCONT ile alınacak yoksa 

            ArrayList Param = new ArrayList();
            // TARIH and TARIH1 both carry GetDate(), so the start and finish tests see the same
            // moment. GRADEID 0 limits the search to ungraded stock.
            CeAddParams(Param, "COMPANYID", Companyid);
            CeAddParams(Param, "TARIH", GetDate());
            CeAddParams(Param, "TARIH1", GetDate());
            CeAddParams(Param, "STOCKID", StockId);
            CeAddParams(Param, "GRADEID", 0);
            CeAddParams(Param, "ACTID", ActId);

        
            // A null CONTSTARTDATE or CONTFINISHDATE counts as open-ended. Ordering by start date
            // descending puts the most recently started valid contract first, and that row is the
            // one read below.
            dsTemp = CeGetDataTableForParams("SELECT * FROM ACTSTOCKCONT WITH (INDEX(PK_ACTSTOCKCONT)) WHERE COMPANYID = @COMPANYID " +
                                      " AND CASE WHEN CONTSTARTDATE IS NULL THEN 1 ELSE " +
                                      " CASE WHEN @TARIH >= CONTSTARTDATE THEN 1 ELSE 0 END END = 1 " +
                                      " AND CASE WHEN CONTFINISHDATE IS NULL THEN 1 ELSE " +
                                      " CASE WHEN @TARIH1 <= CONTFINISHDATE THEN 1 ELSE 0 END END = 1 " +
                                      " AND STOCKID = @STOCKID " +
                                      " AND GRADEID = @GRADEID " +
                                      " AND ACTID = @ACTID " +
                                      " ORDER BY CONTSTARTDATE DESC",Param);
            
            
            
            
            
            // Once any contract row exists, the group-contract, ACT and stock-card fallbacks are
            // all skipped, even when the row has neither a price type nor a price. In that case
            // the document or parameter type found above is kept.
            if (KayitVarmi(dsTemp))
            {   
                //bu  cari için verilmiş fiyat mı
                if (StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0 | StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0)
                {
                    // When only PRICE is positive, this sets PriceTypeID to 0, so the price-list
                    // step is skipped and the contract price stands. Example: a contract with
                    // PRICE 10, type 3 and a STOCKPRICE of 12 for type 3 returns 12.
                    PriceTypeID = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                    result = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
                    // A price in another currency is multiplied by the DovizKur rate for the
                    // current date and time; e.g. 10 at a rate of 30 becomes 300.
                    if (dsTemp.Rows[0]["CURRCODE"].ToString() != SystemDoviz)
                        result = DovizKur(GetDateTime(), dsTemp.Rows[0]["CURRCODE"].ToString()) * result;
                }
                    
            }
            else
            {
                //ACT için verilmiş gruplandırma var mı

                /*ACT için verilmiş gruplandırma var mı arat varsa stok fiyat tipi arat */
                dsTemp = CeGetDataTable("SELECT A.* FROM ACTSTOCKCONTGP A, STOCK B WHERE A.COMPANYID = B.COMPANYID " +
                                        " AND A.STOCKGROUP = B.GROUPCODE " +
                                        " AND A.COMPANYID= " + Companyid.ToString() + " AND A.ACTID = " + ActId.ToString() + " AND B.STOCKID = " + StockId.ToString());
                // A group contract for the ActId and the stock's group overwrites all six
                // discounts, replacing the group and ACT rates set above. Its price and type are
                // taken only if one of them is positive, and no currency conversion is applied on
                // this path.
                if (KayitVarmi(dsTemp))
                {
                    Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                    Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                    Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                    Isk4 = dsTemp.Rows[0]["DISCOUNT4"].ToString();
                    Isk5 = dsTemp.Rows[0]["DISCOUNT5"].ToString();
                    Isk6 = dsTemp.Rows[0]["DISCOUNT6"].ToString();
                    if (StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0 | StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0)
                    {
                        PriceTypeID = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                        result = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
                    }                   

                }
                else   //ART ile  stok fiyatendirmesi yoksa act tanımında var mı bak varsa onu al 
                {
                    // For Root 201, RL.SatinalmaIrs_202 and RL.SatinalmaSip_203, PSTOCKPRICETYPEID
                    // is read but aliased to STOCKPRICETYPEID, so the same column name works in
                    // both cases.
                    String SQL = "";
                    if (Root == 201 | Root == RL.SatinalmaIrs_202 | Root == RL.SatinalmaSip_203)
                        SQL = "SELECT PSTOCKPRICETYPEID AS STOCKPRICETYPEID";
                    else
                        SQL = "SELECT STOCKPRICETYPEID ";
                    
                    SQL = SQL + " FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId.ToString();
            
                    dsTemp = CeGetDataTable(SQL);
                    // The else pairs with the inner if. So the stock card is consulted only when
                    // the ACT row exists but its type is 0 or less; with no ACT row, the earlier
                    // PriceTypeID is kept.
                    if (KayitVarmi(dsTemp))
                        if (StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0)
                            PriceTypeID = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                        else
                        {
                            /*Hala fiyat yoksa Stok listesinde var mı bak */
                            dsTemp = CeGetDataTable("SELECT STOCKPRICETYPEID, PSTOCKPRICETYPEID FROM STOCK WHERE " + CompanyWhere() + " AND STOCKID = " + StockId.ToString());
                            // Applies the same Root test to choose PSTOCKPRICETYPEID or
                            // STOCKPRICETYPEID from the stock card, again only when the value is
                            // positive.
                            if (Root == 201 | Root == RL.SatinalmaIrs_202 | Root == RL.SatinalmaSip_203)
                            {
                                if (KayitVarmi(dsTemp))
                                    if (StrToInt(dsTemp.Rows[0]["PSTOCKPRICETYPEID"].ToString()) > 0)
                                        PriceTypeID = StrToInt(dsTemp.Rows[0]["PSTOCKPRICETYPEID"].ToString());
                            }
                            else
                            {
                                if (KayitVarmi(dsTemp))
                                    if (StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0)
                                        PriceTypeID = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                            }
                        }
                }

            }            

  
            //Fiyat Tipi Bulunduktan Sonra Stok Fiyat Kartından Fiyatı Alalım
            if (PriceTypeID > 0)
            {
                // Reads only grade 0 prices. A zero or missing price leaves result as it is, so a
                // contract or group price survives when the list has no usable entry.
                dsTemp = CeGetDataTable("SELECT PRICE FROM STOCKPRICE WHERE " + CompanyWhere() + " AND STOCKID = " + StockId.ToString() + " AND GRADEID = 0 " +
                                        " AND STOCKPRICETYPEID = " + PriceTypeID.ToString());
                if (KayitVarmi(dsTemp))
                    if (StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0)
                        result = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
            }

        

            return result;

        }
        catch (Exception e)
        {
            // Any failure is logged and yields 0, though the ref discounts may already hold values
            // from the steps that ran.
            WriteLog("GetFiyat" + e.Message, e);
            return 0;
        }

    }

    /// <summary>
    /// Returns the quantity remaining in one lot at one depot and grade, and passes back the
    /// QUANTITY2 and QUANTITY3 remainders through ref. Example: entries of 10 and exits of 4 give
    /// 6.
    /// </summary>
    public double GetStokLotBakiyeNitelik(int stockID, int GradeID, int depotID, int lotsID, ref double Bakiye2, ref double Bakiye3)
    {
        double result = -1;

        // For QREM2 and QREM3, a line's secondary quantity counts as incoming when QENTRY is
        // positive or its ROOT/TRANSTYPE matches the listed codes, and as outgoing on the mirrored
        // conditions. The HAVING clause drops groups whose primary balance is zero.
        DataTable dsSTOCKTRANS = GetDataTable_(
            "SELECT 0 AS CPERIODID, T.STOCKLOTSID, L.DESCRIPTION, T.DEPOTID, SUM(isNull(T.QENTRY,0)) ENTRYSUM, SUM(ISNULL(T.QEXIT,0)) EXITSUM, "
            + "SUM(ISNULL(T.QENTRY,0)) - SUM(ISNULL(T.QEXIT,0)) QREM, "
            + " SUM(CASE WHEN T.QENTRY > 0 OR T.ROOT = 302 OR (T.TRANSTYPE = 3547 AND T.ROOT = 325) "
            + "THEN T.QUANTITY2 ELSE 0 END) - SUM(CASE WHEN T.QEXIT > 0 OR T.ROOT = 303 OR (T.TRANSTYPE = 3548 AND T.ROOT = 325) "
            + "THEN T.QUANTITY2 ELSE 0 END) AS QREM2, "
            + "SUM(CASE WHEN T.QENTRY > 0 OR T.ROOT = 302 OR (T.TRANSTYPE = 3547 AND T.ROOT = 325) "
            + "THEN T.QUANTITY3 ELSE 0 END) - SUM(CASE WHEN T.QEXIT > 0 OR T.ROOT = 303 OR (T.TRANSTYPE = 3548 AND T.ROOT = 325) "
            + "THEN T.QUANTITY3 ELSE 0 END) AS QREM3 "
            + "FROM STOCKTRANS T, VE_STOCKLOTS L WHERE T.STOCKLOTSID = L.STOCKLOTSID AND L.STOCKID = " + stockID.ToString() + " AND T.DEPOTID = " + depotID.ToString() +
            " AND T.STOCKLOTSID = " + lotsID.ToString() + " AND T.GRADEID = " + GradeID.ToString() +
            " AND L.COMPANYID =" + Companyid.ToString() + " AND T.COMPANYID = L.COMPANYID AND T.STOCKID = L.STOCKID" +
            " GROUP BY T.STOCKLOTSID, L.DESCRIPTION, T.DEPOTID, L.LOTNO, L.OPPLOTNO, L.BATCHNO," +
            "L.ACTID,L.ACTNO,L.ACTNAME,L.ROOTPORDERSID,L.GRADEID, L.GRADENAME,QUALITYDOCNO, OPPQUALITYDOCNO" +
            " HAVING ISNULL(SUM(ISNULL(T.QENTRY,0)) - Sum(ISNULL(T.QEXIT,0)),0) <> 0");
        // With no row, including a lot that nets to zero, the result stays -1 and Bakiye2 and
        // Bakiye3 keep their incoming values. Grouping by lot attributes can yield several rows;
        // only the first is read.
        if (dsSTOCKTRANS.Rows.Count > 0)
        {
            result = StrToFloat(dsSTOCKTRANS.Rows[0]["QREM"].ToString());
            Bakiye2 = StrToFloat(dsSTOCKTRANS.Rows[0]["QREM2"].ToString());
            Bakiye3 = StrToFloat(dsSTOCKTRANS.Rows[0]["QREM3"].ToString());
            
        }
        return result;
    }

    /// <summary>
    /// Computes the same lot balance without the grade filter or secondary quantities, returning -1
    /// when no group has a non-zero balance.
    /// </summary>
    public double GetStokLotBakiye(int stockID, int depotID, int lotsID)
    {
        double result = -1;

        
        DataTable dsSTOCKTRANS = GetDataTable_("SELECT 0 AS CPERIODID, T.STOCKLOTSID, L.DESCRIPTION, T.DEPOTID, SUM(isNull(T.QENTRY,0)) ENTRYSUM, SUM(IsNull(T.QEXIT,0)) EXITSUM, SUM(isNull(T.QENTRY,0)) - Sum(IsNull(T.QEXIT,0)) QREM " +
            " FROM STOCKTRANS T, VE_STOCKLOTS L WHERE T.STOCKLOTSID = L.STOCKLOTSID AND L.STOCKID = " + stockID.ToString() + " AND T.DEPOTID = " + depotID.ToString() +
            " AND T.STOCKLOTSID = " + lotsID.ToString() + " AND L.COMPANYID =" + Companyid.ToString() + " AND T.COMPANYID = L.COMPANYID AND T.STOCKID = L.STOCKID" +
            " GROUP BY T.STOCKLOTSID, L.DESCRIPTION, T.DEPOTID, L.LOTNO, L.OPPLOTNO, L.BATCHNO,L.ACTID,L.ACTNO,L.ACTNAME,L.ROOTPORDERSID,L.GRADEID, L.GRADENAME,QUALITYDOCNO, OPPQUALITYDOCNO" +
            " HAVING ISNULL(SUM(isNull(T.QENTRY,0)) - Sum(IsNull(T.QEXIT,0)),0) <> 0");
        if (dsSTOCKTRANS.Rows.Count > 0)
            result = StrToFloat(dsSTOCKTRANS.Rows[0]["QREM"].ToString());
        return result;
    }

    /// <summary>
    /// Returns the balance of ungraded stock (GRADEID null or 0) in one depot across all lots.
    /// There is no HAVING here, so entries and exits that cancel return 0, while -1 means there
    /// were no matching transactions.
    /// </summary>
    public double GetStockBakiye(int stockID, int depotID)
    {
        double result = -1;
        DataTable dsSTOCKTRANS = GetDataTable_("SELECT 0 AS CPERIODID,  ISNULL(S.DEPOTID, 0) AS DPOTID, D.DEPOTNO, D.DEPOTNAME, SUM(S.QENTRY) AS QENTRY, SUM(S.QEXIT) AS QEXIT, SUM(S.QENTRY)-SUM(S.QEXIT) AS QREM " +
           " FROM STOCKTRANS AS S LEFT OUTER JOIN DEPOT AS D ON S.COMPANYID = D.COMPANYID AND S.DEPOTID = D.DEPOTID" +
           " WHERE S.STOCKID = " + stockID.ToString() + " AND S.COMPANYID =" + Companyid.ToString() + " AND S.DEPOTID = " + depotID.ToString() + " AND ISNULL(GRADEID, 0) = 0 GROUP BY ISNULL(S.DEPOTID, 0), D.DEPOTNO, D.DEPOTNAME");
        if (dsSTOCKTRANS.Rows.Count > 0)
            result = StrToFloat(dsSTOCKTRANS.Rows[0]["QREM"].ToString());
        return result;
    }

    
    public void ScaleForm(Form vFORM)
    {
    }

    /// <summary>
    /// Gives FRMProgress to gradient objects in the tree, then passes the control to ScaleForm. The
    /// first check matches classes whose base type is named Form; the second matches an instance of
    /// Form itself.
    /// </summary>
    public void ScaleControl(Control VControl)
    {        
        SetSplashForm(VControl);
        
        if (VControl.GetType().BaseType.Name ==  "Form")
            ScaleForm((Form)VControl);

        if (VControl.GetType().Name == "Form")
            ScaleForm((Form)VControl);
    }

    /// <summary>
    /// Walks depth-first over every nested child: each child's own subtree is visited before the
    /// child itself is tested. The test compares the exact runtime type name, so a subclass of
    /// trxGradientObject is not matched.
    /// </summary>
    public void SetSplashForm(Control VSahip)
    {        
        foreach (Control ITM in VSahip.Controls)
        {
            if (ITM.Controls.Count > 0)
                    SetSplashForm(ITM);
            
            if (ITM.GetType().Name == "trxGradientObject")
            {
                ((trxGradientObject)ITM).ProgressForm = FRMProgress;
            }
        }
    }

    /// <summary>
    /// Scales a control tree by the ratio of the target size to ProjeEkranWidth/ProjeEkranHeight
    /// and marks each scaled control with Tag "99".
    /// </summary>
    public void ScaleControl(Control VControl, int SWidth, int SHeight)
    {
        
        SetSplashForm(VControl);

        // A control whose base type is named Form is first moved to the origin, has AutoScroll
        // turned off and is sized to the primary screen.
        if (VControl.GetType().BaseType.Name == "Form")
        {
            ((Form)VControl).AutoScroll = false;
            VControl.Left = 0;
            VControl.Top = 0;
            VControl.Width = Screen.PrimaryScreen.Bounds.Width;
            VControl.Height = Screen.PrimaryScreen.Bounds.Height;
            
        }
            
        
        // Tag "99" marks a control as already scaled, so a repeated call returns here; the form
        // sizing above still runs on such a call. Any other Tag value is overwritten below.
        if (VControl.Tag != null)
            if (VControl.Tag.ToString() == "99")
                return;

        SizeF size = new SizeF();
        float px = 0;
        // Float division keeps fractions: SWidth 480 over ProjeEkranWidth 240 gives px 2.0, and
        // SHeight 320 over 640 gives py 0.5.
        px = (float)SWidth / (float)ProjeEkranWidth;
        float py = (float)SHeight / (float)ProjeEkranHeight;

        size.Width = px;
        size.Height = py;
        VControl.Scale(size);

        // Skips Refresh for controls whose base type is named WebBrowserBase.
        if (VControl.GetType().BaseType.Name != "WebBrowserBase")
            VControl.Refresh();
        
        VControl.Tag = "99";

        
        // Applies the same ratio to each direct child; each recursive call also repeats
        // SetSplashForm on that child's subtree.
        for (int i = 0; i < VControl.Controls.Count; i++)
        {
            ScaleControl(VControl.Controls[i], SWidth, SHeight);
        }
    }


    /// <summary>
    /// Writes the path of dalreRexStart.exe to value Launch120 of the HKLM key "Init", opened
    /// writable. If the key does not exist, nothing is written, and every exception, including
    /// denied access, is swallowed.
    /// </summary>
    public void SetStartupProsess()
    {
        try
        {
            RegistryKey rk = Registry.LocalMachine.OpenSubKey("Init", true);
            string exeLocation = ProgramPath + "dalreRexStart.exe";

            if (rk != null)
                rk.SetValue("Launch120", exeLocation);

        }
        catch { }
    }

    /// <summary>
    /// Reads the on-hand quantity for a stock code and depot number from a second SQL Server
    /// database described by the LogoSQL* fields, returning true after setting Bakiye. When there
    /// is no match, it shows a warning and returns false. Only SqlException is caught, and Bakiye
    /// is unchanged on failure.
    /// </summary>
    public Boolean GetLogoBakiye(string LogoStockNo, string LogoDepoNo, ref double Bakiye)
    {
        String SQLStr;
        String ConnectStr;
        String resultStr;
        String StokRef;
        try
        {

            // Table names are built from LogoSQLSirket and LogoSQLDonem, while the stock code and
            // depot are passed as parameters. Because @DEPONO is VARCHAR(3), SQL Server truncates
            // a longer depot number to three characters.
            SQLStr = " DECLARE @STOKNO VARCHAR(50), @DEPONO VARCHAR(3)"
            + " SELECT  @STOKNO = @PSTOKNO ,@DEPONO = @PDEPONO"
            + " SELECT TOP (1) SOURCEINDEX AS LOGODEPOTNO,STOCKREF AS LOGOSTOCKNO "
            + " FROM LG_" + LogoSQLSirket + "_" + LogoSQLDonem + "_STLINE L INNER JOIN LG_" + LogoSQLSirket + "_ITEMS  I ON I.LOGICALREF = L.STOCKREF "
            + " WHERE CODE  = @STOKNO AND SOURCEINDEX= @DEPONO";


            ConnectStr = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};Connection Timeout=15;", LogoSQLServerName, LogoSQLDatabase, LogoSQLUser, LogoSQLpass);
            // The connection string given to the constructor is replaced by ConnectStr before
            // Open, so the LogoSQL* settings decide the target.
            using (SqlConnection Conn_1 = new SqlConnection(SqlConnectionString))
            {
                Conn_1.ConnectionString = ConnectStr;
                Conn_1.Open();
                using (SqlCommand Com_1 = new SqlCommand())
                {
                    Com_1.CommandTimeout = 500;
                    Com_1.CommandType = CommandType.Text;
                    Com_1.Connection = Conn_1;
                    Com_1.CommandText = SQLStr;
                    Com_1.Parameters.AddWithValue("@PSTOKNO", (object)LogoStockNo ?? "");
                    Com_1.Parameters.AddWithValue("@PDEPONO", (object)LogoDepoNo ?? "");
                    // ExecuteScalar runs the lookup once as an existence test; the reader then
                    // runs it again to read both columns of the first row.
                    if (Com_1.ExecuteScalar() != null)
                    {
                        SqlDataReader Red_1 = Com_1.ExecuteReader(CommandBehavior.Default);
                        Red_1.Read();
                        resultStr = Red_1.GetValue(0).ToString();
                        StokRef = Red_1.GetValue(1).ToString();

                        // The follow-up query reuses the same command and connection, with the
                        // depot index and item reference from the first query inlined. The first
                        // reader is closed before the next one runs, since without
                        // MultipleActiveResultSets a connection serves one open reader at a time.
                        Com_1.CommandText = " SELECT ONHAND FROM LV_" + LogoSQLSirket + "_" + LogoSQLDonem + "_GNTOTST WHERE STOCKREF=" + StokRef + " AND INVENNO =" + resultStr;

                        Red_1.Close();
                        Red_1 = Com_1.ExecuteReader(CommandBehavior.Default);
                        Red_1.Read();
                        Bakiye = StrToFloat(Red_1.GetValue(0).ToString());
                        Red_1.Close();

                    }
                    else
                    {
                        MsgUyar("LOGO tarafında stok veya depo eşleşmiyor, Logo bakiyesi alınamadı!");
                        return false;
                    }

                }
            }

            return true;
        }
        catch (SqlException Ex)
        {
            WriteLog("LOGO Connection Hatası : " + Ex.Message, Ex);
            return false;
        }
    }

    /// <summary>
    /// Sums PDELIVERYITEM quantities of the stock on deliveries leaving the given depot with
    /// DELIVERYSTATUS 15076, in the current company and period. Both IDs arrive as strings and pass
    /// through StrToInt. Returns 0 when there are no such lines.
    /// </summary>
    public double GetSevkiyatHazirMiktar(string stockID, string depotID)
    {
        using (System.Data.DataTable dsDeliveryItems = GetDataTable_("SELECT DI.STOCKID,SUM(DI.QUANTITY)AS QSUM FROM VE_PDELIVERY D,PDELIVERYITEM DI WHERE D.COMPANYID = DI.COMPANYID AND D.CPERIODID = DI.CPERIODID" +
                                                                    " AND D.PDELIVERYID = DI.PDELIVERYID AND  D.DELIVERYSTATUS = 15076" +
                                                                    " AND DI.STOCKID =" + StrToInt(stockID).ToString() + " AND D.DEPOTIDEXIT=" + StrToInt(depotID).ToString() + " AND D.COMPANYID=" + Companyid + " AND D.CPERIODID=" + Cperiodid +
                                                                    " GROUP BY D.DEPOTIDEXIT,DI.STOCKID"))
        {
            if (dsDeliveryItems.Rows.Count > 0)
                return StrToFloat(dsDeliveryItems.Rows[0]["QSUM"].ToString());
            else return 0;
        }
    }

    /// <summary>
    /// Splits a barcode at fixed positions: four characters for ROOT, then six for ROOTID, then six
    /// for ITEMNOLOTREF. For example, "0012345678901234" yields "0012", "345678" and "901234"
    /// before StrToInt. Characters past the sixteenth are ignored. A null or shorter string throws,
    /// which becomes false, but ref values already set stay set.
    /// </summary>
    public bool Get16HaneBarkodIcerik(string barkod, ref int ROOT, ref int ROOTID, ref int ITEMNOLOTREF)
    {
        try
        {
            ROOT = StrToInt(barkod.Substring(0, 4));
            ROOTID = StrToInt(barkod.Substring(4, 6));
            ITEMNOLOTREF = StrToInt(barkod.Substring(10, 6));
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Searches only the direct children of frm, not nested containers, and returns the first exact
    /// Name match, or null.
    /// </summary>
    public Control FindControlByName(Control frm, string ControlName)
    {
        for (int i = 0; i < frm.Controls.Count; i++)
        {
            if (frm.Controls[i].Name == ControlName)
                return frm.Controls[i];
        }
        return null;
    }

    /// <summary>
    /// These three methods pass their arguments straight to CeLib and add no logic of their own.
    /// </summary>
    public void CeCariHareketOlustur(DataRow dr, int VRoot, double Total)
    {
        CeLib.CariHareketOlustur(dr, VRoot, Total);
    }

    public void CeStokHareketOlustur(int VRoot, int VRootId, int VRootItemNo, Boolean Giris)
    {
        CeLib.StokHareketOlustur(VRoot, VRootId, VRootItemNo, Giris);
    }

    public void UpdateAct(ActTrans ActTrans_)
    {
        CeLib.UpdateAct(ActTrans_);
    }

    /// <summary>
    /// Returns a bare file name, not a full path, for the next log with the given extension,
    /// creating the folder if needed. With no files it returns LogFiles1; with fewer than 19 it
    /// returns the count plus one (5 files give LogFiles6); otherwise it rotates the files.
    /// </summary>
    public string LogDosyasiAl(string filetype)
    {
        if (!Directory.Exists(ProgramPath + "LogFiles"))
            Directory.CreateDirectory(ProgramPath + "LogFiles");

        string[] files = Directory.GetFiles(ProgramPath + "LogFiles", "*." + filetype);

        if (files.Length == 0)
            return "LogFiles1." + filetype;
        else
        {
            if (files.Length < 19)
            {
                return "LogFiles" + (files.Length + 1).ToString() + "." + filetype;
            }
            else
            {
                // Drops LogFiles20, then renames each LogFilesN to N+1, working down from 19, so
                // each target name is already free when its file moves. This leaves LogFiles1
                // unused for the caller.
                FileInfo fi;
                fi = new FileInfo(ProgramPath + "LogFiles\\LogFiles20." + filetype);
                if (fi.Exists)
                    fi.Delete();
                for (int i = 19; i > -1; i--)
                {
                    fi = new FileInfo(ProgramPath + "LogFiles\\LogFiles" + i.ToString() + "." + filetype);
                    if (fi.Exists)
                    {
                        fi.MoveTo(ProgramPath + "LogFiles\\LogFiles" + (i + 1).ToString() + "." + filetype);
                    }
                }
                return "LogFiles1." + filetype;
            }
        }
    }

    /// <summary>
    /// Returns the first character of the current culture's decimal separator, e.g. ',' for a
    /// culture that writes decimals with a comma.
    /// </summary>
    public char GetSeparatorChar()
    {
        CultureInfo ci = CultureInfo.CurrentCulture;
        string separator = ci.NumberFormat.NumberDecimalSeparator;

        if (string.IsNullOrEmpty(separator))  // Eğer separator null veya boşsa
            return '.'; // Varsayılan olarak '.' döndür, örneğin.
        else
            return separator[0];  // Separator geçerli bir değerse, ilk karakteri döndür
    }

    /// <summary>
    /// Uses the prefix LogFile, not LogFiles. Drops LogFile20 and shifts backups 1–19 up to 2–20.
    /// Step i == 0 then moves the file at ProgramPath + "LogFile" + filetype into slot 1, which has
    /// just been emptied.
    /// </summary>
    public void LogDosyalariniDuzenle(string filetype)
    {
        if (!Directory.Exists(ProgramPath + "LogFiles"))
            Directory.CreateDirectory(ProgramPath + "LogFiles");
        
        FileInfo fi;
        fi = new FileInfo(ProgramPath + "LogFiles\\LogFile20." + filetype);
        if (fi.Exists)
            fi.Delete();
        
        for (int i = 19; i > -1; i--)
        {
            if (i == 0)
            {
                fi = new FileInfo(ProgramPath + "LogFile" + filetype);
                if (fi.Exists)
                    fi.MoveTo(ProgramPath + "LogFiles\\LogFile1." + filetype);
            }
            else
            {
                fi = new FileInfo(ProgramPath + "LogFiles\\LogFile" + i.ToString() + "." + filetype);
                if (fi.Exists)
                {
                    fi.MoveTo(ProgramPath + "LogFiles\\LogFile" + (i + 1).ToString() + "." + filetype);
                }
            }
        }
    }
    /// <summary>
    /// Calls WMI's Win32Shutdown with Flags "1" on each Win32_OperatingSystem instance.
    /// EnablePrivileges is set before the call so the process can use the shutdown privilege it
    /// holds.
    /// </summary>
    public void Shutdown()
    {
        ManagementBaseObject outParams = null;
        ManagementClass sysOS = new ManagementClass("Win32_OperatingSystem");
        sysOS.Get();
        sysOS.Scope.Options.EnablePrivileges = true;
        ManagementBaseObject sysOSParams = sysOS.GetMethodParameters("Win32Shutdown");


        sysOSParams["Flags"] = "1";
        sysOSParams["Reserved"] = "0";
        foreach (ManagementObject manObj in sysOS.GetInstances())
        {
          outParams = manObj.InvokeMethod("Win32Shutdown", sysOSParams, null);
        }
        
    }

    /// <summary>
    /// The pattern is not anchored, so any run of eight hex digits anywhere counts. "12345678"
    /// passes, and so do "zz0000ABCDzz" and longer hex strings.
    /// </summary>
    public bool IsHex8(string val)
    {
        System.Text.RegularExpressions.Regex isHex = new System.Text.RegularExpressions.Regex("[0-9a-fA-F]{8}");
        return isHex.IsMatch(val);
    }
    /// <summary>
    /// Throws FormatException when the text is not valid Base64.
    /// </summary>
    public Image Base64ToImage(string base64String)
    {
        // Convert Base64 String to byte[]
        byte[] imageBytes = Convert.FromBase64String(base64String);
        // The stream stays open for the lifetime of the image, as GDI+ reads from it lazily.
        var ms = new MemoryStream(imageBytes);
        return Image.FromStream(ms);
    }

    /// <summary>
    /// Matches by table name only, across every schema of the current database. Single quotes are
    /// doubled, a null name becomes empty, and a null result table counts as absent.
    /// </summary>
    public bool TabloVarmi(string TableName)
    {
        using (DataTable tb = GetDataTable_("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + (TableName ?? "").Replace("'", "''") + "'"))
        {
            if (tb == null)
                return false;
            else
                return tb.Rows.Count > 0;
        }
    }

}
