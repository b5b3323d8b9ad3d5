using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using POS.Controls;

public partial class trexLib
{
    // Conversions: DBNull, null, "" and text that is no number give 0 / false / 01.01.1900.
    public double FieldToFloat(object Deger) { return Deger.ToFloat(); }
    public int FieldToInt(object Deger) { return Deger.ToInt(); }
    public bool FieldToBoolean(object Deger) { return Deger.ToBoolean(); }
    public DateTime FieldToDateTime(object Deger) { return Deger.ToDateTime(); }
    public double StrToFloat(string Deger) { return Deger.ToFloat(); }
    public int StrToInt(string Deger) { return Deger.ToInt(); }
    public DateTime StrToDateTime(string Deger) { return Deger.ToDateTime(); }

    /// <summary>
    /// Reads a number typed with either decimal separator (GetSeparatorChar is the machine's).
    /// </summary>
    public double StrToFloatWithDesSep(string Deger) { return Deger.ToFloat(); }

    /// <summary>
    /// Money rounding: 2 decimals, halves away from zero (2.675 gives 2.68).
    /// </summary>
    public double MyRound(double Deger) { return RoundTo(Deger, 2); }

    public double RoundTo(double Deger, int Basamak)
    {
        try
        {
            return (double)Math.Round((decimal)Deger, Basamak, MidpointRounding.AwayFromZero);
        }
        catch (OverflowException)
        {
            return Math.Round(Deger, Basamak, MidpointRounding.AwayFromZero);
        }
    }

    public string CompanyWhere() { return " COMPANYID = " + Companyid + " "; }
    public string CompPeriodWhere() { return " COMPANYID = " + Companyid + " AND CPERIODID = " + Cperiodid + " "; }

    /// <summary>
    /// Adds @Name to a server parameter list; a parameter of the same name already in the list only
    /// takes the new value (lists are reused in loops).
    /// </summary>
    public void AddParams_(ArrayList Params, string Name, object Value)
    {
        if (!Name.StartsWith("@")) Name = "@" + Name;
        foreach (SqlParameter p in Params)
            if (p.ParameterName == Name) { p.Value = Value ?? DBNull.Value; return; }
        Params.Add(new SqlParameter(Name, Value ?? DBNull.Value));
    }

    /// <summary>
    /// The same for the local database.
    /// </summary>
    public void CeAddParams(ArrayList Params, string Name, object Value)
    {
        if (!Name.StartsWith("@")) Name = "@" + Name;
        foreach (SQLiteParameter p in Params)
            if (p.ParameterName == Name) { p.Value = Value ?? DBNull.Value; return; }
        Params.Add(new SQLiteParameter(Name, Value ?? DBNull.Value));
    }

    /// <summary>
    /// A command on dbGlobal, in the open transaction if any, with copies of the parameters: a
    /// parameter can belong to one command only and the lists are reused.
    /// </summary>
    public SqlCommand CreateCommand(string sqlCommand, ArrayList SqlParams)
    {
        SqlCommand comm = new SqlCommand(sqlCommand, dbGlobal);
        if (HasTrans_) comm.Transaction = VTransaction;
        if (SqlParams != null)
            foreach (SqlParameter p in SqlParams)
                comm.Parameters.Add(new SqlParameter(p.ParameterName, p.Value));
        return comm;
    }

    /// <summary>
    /// Runs a command on the server; a failure is logged and thrown, so the callers roll back.
    /// </summary>
    public void RunCommand_(string sqlCommand, ArrayList SqlParams = null)
    {
        try
        {
            using (SqlCommand comm = CreateCommand(sqlCommand, SqlParams))
                comm.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            WriteLog("RunCommand_ : " + sqlCommand + " = " + ex.Message, ex);
            throw;
        }
    }

    public void InsertTable_(string TableName, ArrayList SqlParams)
    {
        RunCommand_(InsertSql(TableName, SqlParams), SqlParams);
    }

    /// <summary>
    /// INSERT INTO table (A,B) VALUES (@A,@B) from the parameter names.
    /// </summary>
    string InsertSql(string TableName, ArrayList Params)
    {
        List<string> alanlar = new List<string>();
        foreach (System.Data.Common.DbParameter p in Params)
            if (!alanlar.Contains(p.ParameterName)) alanlar.Add(p.ParameterName);
        return "INSERT INTO " + TableName + " (" + string.Join(",", alanlar).Replace("@", "") + ") VALUES (" + string.Join(",", alanlar) + ")";
    }

    public void BeginTransaction(string TransName = "")
    {
        if (HasTrans_) return;
        VTransaction = TransName == "" ? dbGlobal.BeginTransaction() : dbGlobal.BeginTransaction(TransName);
        HasTrans_ = true;
    }

    public void CommitTransaction()
    {
        if (!HasTrans_) return;
        try { VTransaction.Commit(); }
        finally { HasTrans_ = false; VTransaction = null; }
    }

    public void RollBackTransaction(string TransName = "")
    {
        if (!HasTrans_) return;
        try { VTransaction.Rollback(); }
        catch (Exception ex) { WriteLog("RollBackTransaction : " + ex.Message, ex); }
        finally { HasTrans_ = false; VTransaction = null; }
    }

    /// <summary>
    /// Returns "" or the error text.
    /// </summary>
    public string CeRunCommand(string sqlCommand, ArrayList SqlParams = null)
    {
        return CeLib.CeRunCommand(sqlCommand, SqlParams);
    }

    /// <summary>
    /// Throws SQLiteException when the row cannot be written.
    /// </summary>
    public void CeInsertTable(string TableName, ArrayList SqlParams)
    {
        CeLib.CeExecute(InsertSql(TableName, SqlParams), SqlParams);
    }

    public void CeUpdateTable(string TableName, ArrayList SqlParams, string Where)
    {
        List<string> alanlar = new List<string>();
        foreach (SQLiteParameter p in SqlParams)
            alanlar.Add(p.ParameterName.Substring(1) + " = " + p.ParameterName);
        CeLib.CeExecute("UPDATE " + TableName + " SET " + string.Join(",", alanlar) + " WHERE " + Where, SqlParams);
    }

    public bool CeTabloVarmi(string TableName)
    {
        return CeLib.CeTabloVarmi(TableName);
    }

    /// <summary>
    /// One local transaction at a time: a second begin joins the open one, commit and rollback
    /// without one do nothing. With OnlineCalis the server transaction is used.
    /// </summary>
    public void CeBeginTransaction()
    {
        if (OnlineCalis) { BeginTransaction(); return; }
        if (CeLib.CeTransaction != null) return;
        CeLib.CeConnectdb();
        CeLib.CeTransaction = CeLib.CedbGlobal.BeginTransaction();
    }

    public void CeCommitTransaction()
    {
        if (OnlineCalis) { CommitTransaction(); return; }
        if (CeLib.CeTransaction == null) return;
        try { CeLib.CeTransaction.Commit(); }
        finally { CeLib.CeTransaction = null; }
    }

    public void CeRollBackTransaction()
    {
        if (OnlineCalis) { RollBackTransaction(); return; }
        if (CeLib.CeTransaction == null) return;
        try { CeLib.CeTransaction.Rollback(); }
        catch (Exception ex) { WriteLog("CeRollBackTransaction : " + ex.Message, ex); }
        finally { CeLib.CeTransaction = null; }
    }

    static readonly object LogKilit = new object();

    /// <summary>
    /// Appends a line (and the exception) to ProgramPath\LogFiles\LogFile.txt; never throws.
    /// </summary>
    public void WriteLog(string Mesaj, Exception ex = null)
    {
        try
        {
            string klasor = ProgramPath + "LogFiles";
            if (Path.DirectorySeparatorChar != '\\') klasor = klasor.Replace('\\', Path.DirectorySeparatorChar);
            lock (LogKilit)
            {
                Directory.CreateDirectory(klasor);
                File.AppendAllText(Path.Combine(klasor, "LogFile.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + Mesaj
                    + (ex == null ? "" : Environment.NewLine + ex) + Environment.NewLine);
            }
        }
        catch
        {
        }
    }

    public void HafizaTemizle()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }

    /// <summary>
    /// Non-modal message over the owner's form. With OtomatikKapat it closes itself after two
    /// seconds; otherwise HideMesaj closes it.
    /// </summary>
    public void ShowMesaj(Control Owner, string Mesaj, Color Renk, bool OtomatikKapat = true, POSLoader.LoaderTheme Tema = POSLoader.LoaderTheme.Default)
    {
        LoaderManager.Show(Owner?.FindForm(), Mesaj, Tema, !OtomatikKapat);
        if (!OtomatikKapat) return;
        Timer t = new Timer { Interval = 2000 };
        t.Tick += (s, e) => { t.Stop(); t.Dispose(); LoaderManager.Hide(); };
        t.Start();
    }

    public void HideMesaj(Control Owner, bool Hemen = false)
    {
        LoaderManager.Hide();
    }

    /// <summary>
    /// Makes the control the target of the on-screen keypad and focuses it.
    /// </summary>
    public void SetTusTakimi(Form Frm, object Kontrol, bool TamKlavye = false, int X = 0, int Y = 0)
    {
        SetActiveKontrol(Kontrol);
        MainBSN._ActiveControl = Kontrol as Control;
        (Kontrol as Control)?.Focus();
    }

    public void SetActiveKontrol(object Kontrol)
    {
        if (Kontrol is TextBox) ActiveControl = (TextBox)Kontrol;
    }

    public void SetProgresBar(int Min, int Max)
    {
        FRMProgress.pBar.Minimum = Min;
        FRMProgress.pBar.Maximum = Max;
        FRMProgress.pBar.Value = Min;
    }

    public void GridSonSatiraGit(DataGrid Grid, int Satir, Color Arka, Color Yazi)
    {
        GridRowSelect(Grid, Satir);
        Grid.SelectionBackColor = Arka;
        Grid.SelectionForeColor = Yazi;
    }

    /// <summary>
    /// The translation file of a language: ProgramPath\Lang\&lt;langid&gt;.json, a list of Language.
    /// </summary>
    string DilDosyasi(string Dil)
    {
        string yol = ProgramPath + "Lang\\" + Dil + ".json";
        return Path.DirectorySeparatorChar == '\\' ? yol : yol.Replace('\\', Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// Applies a translation: each entry's text goes to the form's control of that name (type
    /// "control") or to the msg property of that name. Turkish ("0") or no file changes nothing.
    /// </summary>
    public void loadLangFile(string Dil, Form Frm)
    {
        try
        {
            if (Dil == "0" || string.IsNullOrEmpty(Dil) || !File.Exists(DilDosyasi(Dil))) return;
            List<Language> liste = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Language>>(File.ReadAllText(DilDosyasi(Dil)));
            foreach (Language l in liste ?? new List<Language>())
            {
                if (l.type == "control")
                {
                    Control[] c = Frm.Controls.Find(l.id, true);
                    if (c.Length > 0) c[0].Text = l.text;
                }
                else
                    typeof(SysPos.ClsMessageString).GetProperty(l.id)?.SetValue(msg, l.text);
            }
        }
        catch (Exception ex)
        {
            WriteLog("loadLangFile : " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Fetches a language file from the translation service into ProgramPath\Lang; failures are
    /// logged and the current file stays.
    /// </summary>
    public async System.Threading.Tasks.Task GetLanguagaFile(string Dil, string Uygulama)
    {
        try
        {
            using (System.Net.Http.HttpClient hc = new System.Net.Http.HttpClient())
            {
                string icerik = await hc.GetStringAsync(url + "?lang=" + Uri.EscapeDataString(Dil) + "&app=" + Uri.EscapeDataString(Uygulama) + "&token=" + Uri.EscapeDataString(token));
                Directory.CreateDirectory(Path.GetDirectoryName(DilDosyasi(Dil)));
                File.WriteAllText(DilDosyasi(Dil), icerik);
            }
        }
        catch (Exception ex)
        {
            WriteLog("GetLanguagaFile : " + ex.Message, ex);
        }
    }
}
