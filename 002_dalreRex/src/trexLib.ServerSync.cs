using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

public partial class trexLib
{
    /// <summary>
    /// Stock of a scanned barcode (the callers cut quantity prefixes and weighed labels first):
    /// STOCKID, STOCKNO, STOCKNAME, VATSALES, VATPURCHASE, UNITID, UNITNAME, BARCODE, BARCODETYPE and
    /// QREM, the balance in DepotId (the card's balance when no depot is given). A code that is no
    /// barcode is also looked up as a stock number.
    /// </summary>
    public DataTable GetStockData(string Barkod, string DepotId)
    {
        ArrayList p = new ArrayList();
        CeAddParams(p, "BARCODE", Barkod ?? "");
        CeAddParams(p, "DEPOTID", StrToInt(DepotId));
        CeAddParams(p, "COMPANYID", Companyid);
        string qrem = DepotId == "" ? "A.QREM" : "(SELECT SUM(D.BAKIYE) FROM STOCKDEPOTREM D WHERE D.COMPANYID = A.COMPANYID AND D.STOCKID = A.STOCKID AND D.DEPOTID = @DEPOTID)";
        string sql = "SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, A.VATSALES, A.VATPURCHASE, A.UNITID, A.UNITNAME, B.BARCODE, B.BARCODETYPE, "
            + qrem + " QREM FROM STOCK A {0} STOCKBARCODES B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID WHERE A.COMPANYID = @COMPANYID AND {1}";
        DataTable dt = CeGetDataTableForParams(string.Format(sql, "INNER JOIN", "B.BARCODE = @BARCODE"), p);
        if (!KayitVarmi(dt))
            dt = CeGetDataTableForParams(string.Format(sql, "LEFT OUTER JOIN", "A.STOCKNO = @BARCODE"), p);
        return dt;
    }

    double Alan(DataRow Satir, string Ad)
    {
        return Satir.Table.Columns.Contains(Ad) ? FieldToFloat(Satir[Ad]) : 0;
    }

    void AlanYaz(DataRow Satir, string Ad, double Deger)
    {
        if (Satir.Table.Columns.Contains(Ad)) Satir[Ad] = MyRound(Deger);
    }

    /// <summary>
    /// Receipt totals from the lines. Each line's TOTAL (quantity x price) is lowered by its
    /// DISCOUNT1..6 percentages in turn (DISCOUNTTOTAL, NETTOTAL, NETPRICE). The general discount of
    /// the header, the amount DISCOUNTTOTAL1 or else DISCOUNT1 % of the net sum, plus DISCOUNTTOTAL2,
    /// is shared over the lines by their net. VAT is taken out of the price when VATINOUT is set
    /// (or the tables have no VATINOUT), else added on top; NETTOTAL and NETPRICE are net of VAT
    /// either way (a VAT-inclusive line's NETTOTAL is its share of TOTAL less its VAT). Header: DISCOUNTSUM, VATSUM,
    /// TAXPRIVATESUM and TOTAL, the amount to pay.
    /// </summary>
    public void BaslikHesapla(ref DataRow Baslik, ref DataTable Detay)
    {
        double netToplam = 0, satirIndirim = 0;
        double[] netler = new double[Detay.Rows.Count];
        for (int i = 0; i < Detay.Rows.Count; i++)
        {
            DataRow r = Detay.Rows[i];
            if (r.RowState == DataRowState.Deleted) continue;
            double brut = Alan(r, "TOTAL"), net = brut;
            for (int k = 1; k <= 6; k++)
                net -= net * Alan(r, "DISCOUNT" + k) / 100;
            netler[i] = MyRound(net);
            AlanYaz(r, "DISCOUNTTOTAL", brut - netler[i]);
            netToplam += netler[i];
            satirIndirim += brut - netler[i];
        }
        double genel = Alan(Baslik, "DISCOUNTTOTAL1") > 0 ? Alan(Baslik, "DISCOUNTTOTAL1") : MyRound(netToplam * Alan(Baslik, "DISCOUNT1") / 100);
        genel += Alan(Baslik, "DISCOUNTTOTAL2");
        double kdvToplam = 0, otvToplam = 0, odenecek = 0;
        for (int i = 0; i < Detay.Rows.Count; i++)
        {
            DataRow r = Detay.Rows[i];
            if (r.RowState == DataRowState.Deleted) continue;
            double tutar = netler[i] - (netToplam == 0 ? 0 : genel * netler[i] / netToplam);
            bool kdvDahil = r.Table.Columns.Contains("VATINOUT") ? FieldToBoolean(r["VATINOUT"])
                : !Baslik.Table.Columns.Contains("VATINOUT") || FieldToBoolean(Baslik["VATINOUT"]);
            double kdv = MyRound(kdvDahil ? tutar * Alan(r, "VAT") / (100 + Alan(r, "VAT")) : tutar * Alan(r, "VAT") / 100);
            double matrah = kdvDahil ? tutar - kdv : netler[i];
            AlanYaz(r, "NETTOTAL", matrah);
            if (Alan(r, "QUANTITY") != 0) AlanYaz(r, "NETPRICE", matrah / Alan(r, "QUANTITY"));
            AlanYaz(r, "VATTOTAL", kdv);
            kdvToplam += kdv;
            otvToplam += Alan(r, "TAXPRIVATETOTAL");
            odenecek += kdvDahil ? tutar : tutar + kdv;
        }
        AlanYaz(Baslik, "DISCOUNTSUM", satirIndirim + genel);
        AlanYaz(Baslik, "VATSUM", kdvToplam);
        AlanYaz(Baslik, "TAXPRIVATESUM", otvToplam);
        AlanYaz(Baslik, "TOTAL", odenecek);
    }

    /// <summary>
    /// No rights table is kept on the terminal, so every right is held.
    /// </summary>
    public bool GetYetkisiVar(int YetkiId, bool MesajGoster = true)
    {
        return true;
    }

    public string GetErrors(SQLiteException Hata)
    {
        return Hata.Message;
    }

    /// <summary>
    /// First IPv4 address of this machine, "" when it has none.
    /// </summary>
    public string GetIPAddress()
    {
        try
        {
            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                if (ip.AddressFamily == AddressFamily.InterNetwork) return ip.ToString();
        }
        catch (Exception ex)
        {
            WriteLog("GetIPAddress : " + ex.Message, ex);
        }
        return "";
    }

    /// <summary>
    /// MAC address of the first working network card, "" when there is none.
    /// </summary>
    public string GetMacNIC()
    {
        try
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                if (nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    return nic.GetPhysicalAddress().ToString();
        }
        catch (Exception ex)
        {
            WriteLog("GetMacNIC : " + ex.Message, ex);
        }
        return "";
    }

    /// <summary>
    /// The product chosen at the sale for item n of a mixed package (local STOCKMIXEDPACKAGEADD),
    /// 0 when none was chosen.
    /// </summary>
    public int getSTOCKMIXEDPACKAGEADD(int ReceiptId, int ItemNo, int StockId)
    {
        try
        {
            if (!CeTabloVarmi("STOCKMIXEDPACKAGEADD")) return 0;
            ArrayList p = new ArrayList();
            CeAddParams(p, "RECEIPTID", ReceiptId);
            CeAddParams(p, "ITEMNO", ItemNo);
            CeAddParams(p, "STOCKID", StockId);
            DataTable dt = CeGetDataTableForParams("SELECT STOCKOTHERID FROM STOCKMIXEDPACKAGEADD WHERE RECEIPTID = @RECEIPTID AND ITEMNO = @ITEMNO AND STOCKID = @STOCKID", p);
            return KayitVarmi(dt) ? FieldToInt(dt.Rows[0][0]) : 0;
        }
        catch (Exception ex)
        {
            WriteLog("getSTOCKMIXEDPACKAGEADD : " + ex.Message, ex);
            return 0;
        }
    }

    /// <summary>
    /// Uploads the local detail rows of a sent header (keyed by LocalId in KeyField, and by Root
    /// for ROOTID-keyed tables) with KeyField set to the server's id; DBNull columns are left to
    /// the server's defaults. Runs inside the caller's server transaction and throws on failure.
    /// </summary>
    public void InsertDetayDosya(DataRow Baslik, string DetayTablo, int LocalId, int Root, int ServerId, string KeyField, bool PerakendeSatis)
    {
        if (!CeLib.CeTabloVarmi(DetayTablo)) return;
        ArrayList cp = new ArrayList();
        CeAddParams(cp, "ID", LocalId);
        CeAddParams(cp, "ROOT", Root);
        CeAddParams(cp, "COMPANYID", Companyid);
        DataTable dt = CeGetDataTableForParams("SELECT * FROM " + DetayTablo + " WHERE COMPANYID = @COMPANYID AND " + KeyField + " = @ID" + (KeyField == "ROOTID" ? " AND ROOT = @ROOT" : ""), cp);
        ArrayList p = new ArrayList();
        foreach (DataRow r in dt.Rows)
        {
            p.Clear();
            foreach (DataColumn c in dt.Columns)
                if (!(r[c] is DBNull)) AddParams_(p, c.ColumnName, r[c]);
            AddParams_(p, KeyField, ServerId);
            InsertTable_(DetayTablo, p);
        }
    }

    /// <summary>
    /// Uploads the label print history rows not yet sent and marks them sent (COMPANYID = -1).
    /// </summary>
    public void SendLabelPrintHistory(string TableName)
    {
        if (!CeLib.CeTabloVarmi(TableName) || !Connectdb()) return;
        ArrayList cp = new ArrayList();
        CeAddParams(cp, "COMPANYID", Companyid);
        DataTable dt = CeGetDataTableForParams("SELECT * FROM " + TableName + " WHERE COMPANYID = @COMPANYID", cp);
        ArrayList p = new ArrayList();
        try
        {
            BeginTransaction("Syspos_" + TableName);
            foreach (DataRow r in dt.Rows)
            {
                p.Clear();
                foreach (DataColumn c in dt.Columns)
                    if (!(r[c] is DBNull)) AddParams_(p, c.ColumnName, r[c]);
                InsertTable_(TableName, p);
            }
            CommitTransaction();
            CeRunCommand("UPDATE " + TableName + " SET COMPANYID = -1 WHERE COMPANYID = @COMPANYID", cp);
        }
        catch (Exception ex)
        {
            RollBackTransaction("Syspos_" + TableName);
            WriteLog("SendLabelPrintHistory : " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Server to terminal: account cards and balances (VCariBakiye / VCariHareket), depot stock
    /// balances (VStokBakiye / VDepoBakiye) and today's currency rates (VGenelTanimlar).
    /// </summary>
    public void EntegrasyonGetServerInfo(EntegrasyonParamInfo Param)
    {
        if (!Connectdb())
        {
            if (Param.prnt != null) ShowMesaj(Param.prnt, msg.msg_sunucubaglantisiyok, Color.Red);
            return;
        }
        ArrayList p = new ArrayList();
        AddParams_(p, "COMPANYID", Companyid);
        string hata = "";
        if (Param.VCariBakiye || Param.VCariHareket)
            hata += GetServerRecord("ACT", new string[] { "COMPANYID", "ACTID" }, GetTblAct(), false, " WHERE COMPANYID = @COMPANYID", p);
        if (Param.VStokBakiye || Param.VDepoBakiye)
            hata += GetServerRecord("STOCKDEPOTREM", new string[] { "COMPANYID", "DEPOTID", "STOCKID" }, new string[] { "COMPANYID", "DEPOTID", "STOCKID", "BAKIYE" }, false, " WHERE COMPANYID = @COMPANYID", p);
        if (Param.VGenelTanimlar)
            GetGunlukDoviz();
        if (Param.IslemSon && Param.prnt != null)
            ShowMesaj(Param.prnt, hata == "" ? msg.msg_Islembasarili : hata, hata == "" ? Color.Green : Color.Red);
    }
}
