using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;

/// <summary>
/// The local database engine behind every Ce* call of trexLib (field CeLib): one SQLite file,
/// ProgramPath\Data\BellavexLite.db, created from the shipped schema (embedded BellavexLite.sql)
/// when it is absent. The callers write their SQL for SQL Server; SqlCevir turns the T-SQL forms
/// they use into SQLite before each command runs, so the callers' SQL stays as written. With
/// OnlineCalis every Ce* call goes to the central server instead.
/// </summary>
public class trexLibCe
{
    public trexLib SrvLib;
    public SQLiteConnection CedbGlobal = new SQLiteConnection();
    public SQLiteTransaction CeTransaction = null;

    /// <summary>
    /// ACT columns copied from the server into the local table (GetServerRecord for ACT).
    /// </summary>
    public string[] tblACT = { "COMPANYID", "ACTID", "ACTNO", "ACTNAME", "ACTTYPE", "STATUS", "CURRCODE", "CONTACTNAME", "CITY", "TOWN",
        "REGION", "COUNTRY", "ADDRESS1", "ADDRESS2", "TAXOFFICE", "TAXNO", "TCNO", "PHONE1", "PHONE2", "GSM", "EMAIL", "NOTEID",
        "EFATURA", "GIBETIKET", "EFATURAREGISTERDATE", "WEBPASS", "PAYMENTDAY", "STOCKPRICETYPEID", "PSTOCKPRICETYPEID", "GROUPCODE",
        "SPECCODE1", "SPECCODE2", "SPECCODE3", "SPECCODE4", "INVOICEITEMDISCRATE1", "INVOICEITEMDISCRATE2", "INVOICEITEMDISCRATE3",
        "SALESDISCRATE", "INVOICEDISCRATE2", "CASHDISCOUNT", "DEBITRISK", "DEBIT", "CREDIT", "REMTOTAL", "REMTYPENAME", "EDITDATE" };

    public string CeDosyaYolu()
    {
        string yol = SrvLib.ProgramPath + "Data\\BellavexLite.db";
        return Path.DirectorySeparatorChar == '\\' ? yol : yol.Replace('\\', Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// Opens the local file, creating it and its tables from the schema on first run. Returns false
    /// (logged) when it cannot be opened.
    /// </summary>
    public bool CeConnectdb()
    {
        try
        {
            if (CedbGlobal.State == ConnectionState.Open) return true;
            string dosya = CeDosyaYolu();
            bool yeni = !File.Exists(dosya);
            if (yeni) Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(dosya)));
            CedbGlobal.ConnectionString = "Data Source=" + dosya + ";Pooling=False;";
            CedbGlobal.Open();
            if (yeni)
                using (Stream s = typeof(trexLibCe).Assembly.GetManifestResourceStream("BellavexLite.sql"))
                using (StreamReader sr = new StreamReader(s))
                using (SQLiteCommand cmd = new SQLiteCommand(sr.ReadToEnd(), CedbGlobal))
                    cmd.ExecuteNonQuery();
            return true;
        }
        catch (Exception ex)
        {
            SrvLib.WriteLog("CeConnectdb : " + ex.Message, ex);
            return false;
        }
    }

    /// <summary>
    /// Rewrites the T-SQL forms the callers use into SQLite: TOP (n) -> LIMIT n, table hints
    /// (NOLOCK, INDEX) dropped, GETDATE(), N'..', CONVERT(DATETIME, 'dd.MM.yyyy', 104),
    /// DELETE table WHERE, ISNULL and LEN.
    /// </summary>
    public static string SqlCevir(string sql)
    {
        if (string.IsNullOrEmpty(sql)) return sql;
        sql = Regex.Replace(sql, @"\bWITH\s*\(\s*(NOLOCK|INDEX\s*\([^)]*\))\s*\)", " ", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\(\s*NOLOCK\s*\)", " ", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
        sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*DATETIME\s*,\s*'(\d{1,2})\.(\d{1,2})\.(\d{4})(?:\s+(\d{1,2}):(\d{2})(?::(\d{2}))?)?'\s*,\s*104\s*\)",
            m => string.Format("'{0}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}'", m.Groups[3].Value, int.Parse(m.Groups[2].Value), int.Parse(m.Groups[1].Value),
                m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0, m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0,
                m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0), RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"^\s*DELETE\s+(?!FROM\b)(\w+)", "DELETE FROM $1", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bLEN\s*\(", "LENGTH(", RegexOptions.IgnoreCase);
        Match top = Regex.Match(sql, @"\bTOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
        if (top.Success)
            sql = sql.Remove(top.Index, top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
        return sql;
    }

    SQLiteCommand CreateCommand(string sql, ArrayList prms)
    {
        CeConnectdb();
        SQLiteCommand cmd = new SQLiteCommand(SqlCevir(sql), CedbGlobal);
        if (CeTransaction != null) cmd.Transaction = CeTransaction;
        if (prms != null)
            foreach (SQLiteParameter p in prms)
                cmd.Parameters.Add(new SQLiteParameter(p.ParameterName, p.Value));
        return cmd;
    }

    public DataTable CeGetDataTable(string sql)
    {
        return CeGetDataTableForParams(sql, null);
    }

    public DataTable CeGetDataTableForParams(string sql, ArrayList prms)
    {
        if (SrvLib.OnlineCalis)
            return SrvLib.GetDataTableForParams_(sql, SrvLib.ConvertSqliteParamToSqlParam(prms));
        DataTable dt = new DataTable("Table"); // named, as DataAdapter.Fill(DataSet) names it: the forms WriteXml it
        using (SQLiteCommand cmd = CreateCommand(sql, prms))
        using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            da.Fill(dt);
        return dt;
    }

    /// <summary>
    /// Returns "" on success, else the error text (logged).
    /// </summary>
    public string CeRunCommand(string sql, ArrayList prms = null)
    {
        try
        {
            if (SrvLib.OnlineCalis)
            {
                SrvLib.RunCommand_(sql, SrvLib.ConvertSqliteParamToSqlParam(prms));
                return "";
            }
            using (SQLiteCommand cmd = CreateCommand(sql, prms))
                cmd.ExecuteNonQuery();
            return "";
        }
        catch (Exception ex)
        {
            SrvLib.WriteLog("CeRunCommand : " + sql + " = " + ex.Message, ex);
            return ex.Message;
        }
    }

    /// <summary>
    /// Like CeRunCommand, but a failure is thrown (CeInsertTable/CeUpdateTable callers catch it).
    /// </summary>
    public void CeExecute(string sql, ArrayList prms)
    {
        if (SrvLib.OnlineCalis)
        {
            SrvLib.RunCommand_(sql, SrvLib.ConvertSqliteParamToSqlParam(prms));
            return;
        }
        using (SQLiteCommand cmd = CreateCommand(sql, prms))
            cmd.ExecuteNonQuery();
    }

    public bool CeTabloVarmi(string TableName)
    {
        ArrayList p = new ArrayList();
        if (SrvLib.OnlineCalis)
        {
            SrvLib.AddParams_(p, "NAME", TableName);
            return SrvLib.KayitVarmi(SrvLib.GetDataTableForParams_("SELECT NAME FROM SYS.OBJECTS WHERE NAME = @NAME", p));
        }
        SrvLib.CeAddParams(p, "NAME", TableName);
        return CeGetDataTableForParams("SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name = @NAME COLLATE NOCASE", p).Rows.Count > 0;
    }

    public bool CeAlanVarmi(string TableName, string FieldName)
    {
        try
        {
            return CeGetDataTable("SELECT * FROM " + TableName + " WHERE 0 = 1").Columns.Contains(FieldName);
        }
        catch
        {
            return false;
        }
    }

    public bool CeColumnExistsAsync(string tableName, string columnName)
    {
        return CeAlanVarmi(tableName, columnName);
    }

    /// <summary>
    /// When the table was last copied from the server (SYNCINFO, kept by SqliteDataConverter),
    /// 01.01.1900 when never.
    /// </summary>
    public DateTime GetLastRefreshDate(string TableName)
    {
        try
        {
            ArrayList p = new ArrayList();
            SrvLib.CeAddParams(p, "TABLENAME", TableName.ToUpperInvariant());
            DataTable dt = CeGetDataTableForParams("SELECT LASTREFRESH FROM SYNCINFO WHERE TABLENAME = @TABLENAME", p);
            if (SrvLib.KayitVarmi(dt)) return SrvLib.FieldToDateTime(dt.Rows[0][0]);
        }
        catch (Exception ex)
        {
            SrvLib.WriteLog("GetLastRefreshDate : " + ex.Message, ex);
        }
        return new DateTime(1900, 1, 1);
    }

    /// <summary>
    /// Copies the server rows chosen by ServerTableWhere into the local table: each row replaces
    /// the local row with the same key columns (or, with DeleteRecord, the local table is emptied
    /// first). Returns "" or the error text.
    /// </summary>
    public string GetServerRecord(string TableName, string[] KeyField, string[] ValueField, bool DeleteRecord, string ServerTableWhere, ArrayList VSqlParam, trexLib.HareketZamanlari hz)
    {
        try
        {
            if (!SrvLib.Connectdb()) return SrvLib.msg.msg_sunucubaglantisiyok;
            DataTable dt = SrvLib.GetDataTableForParams_("SELECT " + string.Join(",", ValueField) + " FROM " + TableName + " " + ServerTableWhere, VSqlParam);
            SrvLib.CeBeginTransaction();
            if (DeleteRecord) CeExecute("DELETE FROM " + TableName, null);
            ArrayList p = new ArrayList();
            foreach (DataRow dr in dt.Rows)
            {
                p.Clear();
                string where = "";
                foreach (string k in KeyField)
                {
                    SrvLib.CeAddParams(p, k, dr[k]);
                    where += (where == "" ? "" : " AND ") + k + " = @" + k;
                }
                CeExecute("DELETE FROM " + TableName + " WHERE " + where, p);
                p.Clear();
                foreach (string f in ValueField)
                    SrvLib.CeAddParams(p, f, dr[f]);
                SrvLib.CeInsertTable(TableName, p);
            }
            SrvLib.CeCommitTransaction();
            return "";
        }
        catch (Exception ex)
        {
            SrvLib.CeRollBackTransaction();
            SrvLib.WriteLog("GetServerRecord : " + TableName + " = " + ex.Message, ex);
            return ex.Message;
        }
    }

    /// <summary>
    /// Copies today's currency rates (GLBCURRTRANS) from the server into the local table.
    /// </summary>
    public void GetGunlukDoviz()
    {
        ArrayList p = new ArrayList();
        SrvLib.AddParams_(p, "CURRDATE", SrvLib.GetDate());
        GetServerRecord("GLBCURRTRANS", new string[] { "CURRCODE", "CURRDATE" },
            new string[] { "CURRCODE", "CURRDATE", "CURRBUY", "CURRSELL", "CURREFFBUY", "CURREFFSELL" }, false, " WHERE CURRDATE = @CURRDATE", p, trexLib.HareketZamanlari.Tumu);
    }

    /// <summary>
    /// Local account balance of a document, as the server's CariHareketOlustur does it: skipped for
    /// cancelled (4) and suspended (5) documents and when EvraklardaHareketOlusturma is on. Sales
    /// (1xx) debit the account, purchases (2xx) credit it; a DEBIT/CREDIT on the row wins.
    /// </summary>
    public void CariHareketOlustur(DataRow dr, int VRoot, double Total)
    {
        if (SrvLib.EvraklardaHareketOlusturma) return;
        if (dr.Table.Columns.IndexOf("STATUS") > -1 && (dr["STATUS"].ToString() == "4" || dr["STATUS"].ToString() == "5")) return;
        trexLib.ActTrans obj = new trexLib.ActTrans();
        obj.ActId = SrvLib.FieldToInt(dr[VRoot != 852 ? "ACTID" : "CARDID"]);
        if (VRoot / 100 == 2) obj.Credit = Total; else obj.Debit = Total;
        if (dr.Table.Columns.IndexOf("DEBIT") > -1 && SrvLib.FieldToFloat(dr["DEBIT"]) > 0) { obj.Debit = SrvLib.FieldToFloat(dr["DEBIT"]); obj.Credit = 0; }
        if (dr.Table.Columns.IndexOf("CREDIT") > -1 && SrvLib.FieldToFloat(dr["CREDIT"]) > 0) { obj.Debit = 0; obj.Credit = SrvLib.FieldToFloat(dr["CREDIT"]); }
        UpdateAct(obj);
    }

    /// <summary>
    /// Local stock balance (STOCK.QREM) of one document line: an exit lowers it, an entry raises it.
    /// Orders and returns (103, 203, 104) move no stock, as on the server.
    /// </summary>
    public void StokHareketOlustur(int VRoot, int VRootId, int VRootItemNo, bool Giris)
    {
        if (SrvLib.EvraklardaHareketOlusturma) return;
        if (VRoot == 103 || VRoot == 203 || VRoot == 104) return;
        string tablo = VRoot == 102 || VRoot == 202 ? "DELIVERY" : (VRoot / 100 == 3 ? "STOCKRECEIPT" : "INVOICE");
        ArrayList p = new ArrayList();
        SrvLib.CeAddParams(p, "RECEIPTID", VRootId);
        SrvLib.CeAddParams(p, "ITEMNO", VRootItemNo);
        SrvLib.CeAddParams(p, "COMPANYID", SrvLib.Companyid);
        SrvLib.CeAddParams(p, "CPERIODID", SrvLib.Cperiodid);
        DataTable dt = CeGetDataTableForParams("SELECT STOCKID, QUANTITY FROM " + tablo + "ITEM WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND RECEIPTID = @RECEIPTID AND ITEMNO = @ITEMNO", p);
        if (!SrvLib.KayitVarmi(dt)) return;
        p.Clear();
        SrvLib.CeAddParams(p, "QUANTITY", (Giris ? 1 : -1) * SrvLib.FieldToFloat(dt.Rows[0]["QUANTITY"]));
        SrvLib.CeAddParams(p, "STOCKID", SrvLib.FieldToInt(dt.Rows[0]["STOCKID"]));
        SrvLib.CeAddParams(p, "COMPANYID", SrvLib.Companyid);
        CeExecute("UPDATE STOCK SET QREM = IFNULL(QREM, 0) + @QUANTITY WHERE COMPANYID = @COMPANYID AND STOCKID = @STOCKID", p);
    }

    public void UpdateAct(trexLib.ActTrans ActTrans_)
    {
        ArrayList p = new ArrayList();
        SrvLib.CeAddParams(p, "DEBIT", ActTrans_.Debit);
        SrvLib.CeAddParams(p, "CREDIT", ActTrans_.Credit);
        SrvLib.CeAddParams(p, "ACTID", ActTrans_.ActId);
        SrvLib.CeAddParams(p, "COMPANYID", SrvLib.Companyid);
        CeExecute("UPDATE ACT SET DEBIT = IFNULL(DEBIT, 0) + @DEBIT, CREDIT = IFNULL(CREDIT, 0) + @CREDIT, " +
            "REMTOTAL = IFNULL(REMTOTAL, 0) + @DEBIT - @CREDIT WHERE COMPANYID = @COMPANYID AND ACTID = @ACTID", p);
    }
}
