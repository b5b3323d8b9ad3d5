/*
 * Helpers shared by the partial trexLib class: receipt-number generation, report printing,
 * settings storage and small UI and formatting utilities. Two numbering schemes build receipt
 * numbers, one from per-terminal columns in ELTERMINALI and one from a daily counter in FisNo.INI,
 * and both probe the INVOICE table until a number is unused. FastYazdir and FastYazdirDs load a
 * template into the shared FReport field, register data tables and then design, preview or print
 * it; the text-export path writes a text file that winprint and printDocument1_PrintPage print
 * through the shared fileToPrint and printFont fields. Key/value settings live either in JSON
 * dictionaries (XmlDegerAl, XmlDegerYaz) or in DataSet XML files with a Settings table
 * (Xml_DegerAl, Xml_DegerYaz_).
 */
using FastReport;
using FastReport.Data;
using FastReport.Export.Text;
using FastReport.Utils;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ToastNotifications;

public partial class trexLib
{
    /// <summary>
    /// Builds a 16-character number from a 3-character group code, the current 4-digit year and a
    /// 9-digit sequence, continuing from the terminal's stored last number. Example: group "ABC"
    /// and a stored value of the current year followed by 000000041 give LastNo 42, so the result
    /// is "ABC", then the year, then "000000042", unless that number already exists in INVOICE. The
    /// method only reads ELTERMINALI; it does not store the number it returns.
    /// </summary>
    public string GetFisNoEIslem(string TerminalNo, int BelgeType) // Efatura Fiş No 
    {
        int LastNo = 0;
        string tmp = "";
        string Sene = "";
        string GroupCode = "";
        string ReceiptNo = "";

        ArrayList Params = new ArrayList();
        CeAddParams(Params, "ELTERMINALI", TerminalNo);
        // The two arrays are parallel: index n pairs a last-number column with its group-code
        // column. After the mapping below, BelgeType must be 0 to 3, or the array lookup throws
        // IndexOutOfRangeException before the query runs.
        string[] key = { "LASTRECEIPTNO", "LASTRECEIPTNOEAR", "LASTRECEIPTNOEFIS", "LASTRECEIPTNOGPS" };
        string[] key2 = { "GROUPCODE", "GROUPCODEEAR", "GROUPCODEEFIS", "GROUPCODEGPS" };

        // Codes 4, 5 and 6 are folded onto 0, 1 and 2, and 99 onto 3, so callers may pass either
        // form.
        if (BelgeType == 4)
            BelgeType = 0;
        else if (BelgeType == 5)
            BelgeType = 1;
        else if (BelgeType == 6)
            BelgeType = 2;
        if (BelgeType == 99)
            BelgeType = 3;

        // Only the terminal number is passed as a parameter. The column names are taken from the
        // fixed arrays by index.
        using (DataTable dt = CeGetDataTableForParams(string.Format("SELECT {0},{1} FROM ELTERMINALI WHERE ELTERMINALINO=@ELTERMINALI", key2[BelgeType], key[BelgeType]), Params))
        {
            if (KayitVarmi(dt))
            {
                // An empty stored number is treated as the current year followed by nine zeros.
                // The year check then passes with LastNo 0, so the first number issued ends in
                // 000000001.
                if (string.IsNullOrEmpty(dt.Rows[0][key[BelgeType]].ToString()))
                {
                    Sene = DateTime.Now.Year.ToString();
                    tmp = Sene + "000000000";
                }
                else
                {
                    // A stored number must be exactly 13 characters, a 4-character year plus a
                    // 9-digit sequence. Any other length throws. Type 0 gets the first message
                    // variant and every other type gets the second.
                    if (!(dt.Rows[0][key[BelgeType]].ToString().Length == 13))
                    {
                        throw new ArgumentException(string.Format(msg.msg_efaturabelgenouygundegil, BelgeType == 0 ? msg.msg_efatura : msg.msg_earsiv));
                    }
                    tmp = dt.Rows[0][key[BelgeType]].ToString();
                }
                // The sequence continues only within the same year. A stored number from an
                // earlier year resets LastNo to 0, so the new year starts at 1.
                Sene = tmp.Substring(0, 4);

                if (Sene == DateTime.Now.Year.ToString())
                {
                    tmp = tmp.Substring(tmp.Length - 9, 9);
                    LastNo = FieldToInt(tmp);
                }
                else
                {
                    Sene = DateTime.Now.Year.ToString();
                    LastNo = 0;
                }

                // Spaces are removed before the length check, so a stored " AB C" counts as the
                // valid code "ABC". Any result other than three characters throws.
                GroupCode = dt.Rows[0][key2[BelgeType]].ToString().Replace(" ", "");

                if (GroupCode.Length == 3)
                {
                    LastNo++;
                }
                else
                {
                    throw new ArgumentException(string.Format(msg.msg_subegrupkoduyok, BelgeType == 0 ? msg.msg_efatura : msg.msg_earsiv));
                }

                // Each candidate is checked against INVOICE.RECEIPTNO and bumped by one until no
                // row matches. Example: if ...000000042 and ...000000043 are both taken, the
                // method returns ...000000044.
                while (true)
                {
                    ReceiptNo = string.Format("{0}{1}{2}", GroupCode, Sene, LastNo.ToString().PadLeft(9, '0'));

                    ArrayList ReceiptParams = new ArrayList();
                    CeAddParams(ReceiptParams, "RECEIPTNO", ReceiptNo);
                    if (!KayitVarmi(CeGetDataTableForParams("SELECT RECEIPTNO FROM INVOICE WHERE RECEIPTNO =@RECEIPTNO", ReceiptParams)))
                    {
                        break;
                    }
                    else
                    {
                        LastNo++;
                    }
                }
                return ReceiptNo;
            }
            else
            {
                throw new ArgumentException(msg.msg_efaturatanimlariyok + TerminalNo);
            }
        }
    }

    /// <summary>
    /// Produces Deviceid-yyMMdd-NNNN, with a "G-" prefix for type "104", from a counter kept per
    /// TransType in FisNo.INI under ProgramPath. Identity decides whether this call writes the
    /// counter forward. error steps the counter back by one.
    /// </summary>
    public string GetFisNoXml(string TransType, bool Identity, bool error = false)
    {
        // Two-digit year, two-digit month and two-digit day, six characters in all. This string is
        // both the date stamp stored in the INI and the middle part of the number.
        string Tarih = DateTime.Today.Year.ToString().Substring(2, 2) + DateTime.Today.Month.ToString("00") + DateTime.Today.Day.ToString("00");
        string TAkt;
        INI.IniFile ini = new INI.IniFile(ProgramPath + @"\FisNo.INI");
        TAkt = ini.IniReadValue("AKTIHTARIH" + TransType, "TARIH");
        // When the stored date differs from today, including when no date is stored yet, the date
        // is saved and that type's counter is reset to 1. Numbering therefore restarts every day.
        if (TAkt != Tarih)
        {
            ini.IniWriteValue("AKTIHTARIH" + TransType, "TARIH", Tarih);
            ini.IniWriteValue("FISNOLAR", TransType, 1.ToString());
        }

        int Number = StrToInt(ini.IniReadValue("FISNOLAR", TransType));
        // In error mode the counter is stepped back by one. Example: stored 6 gives Number 5, and
        // with Identity 5 is written back, so the number just handed out (…-0005) is returned and
        // will be handed out again by the next call.
        if (error)
            Number--;


        if (error)
        {
            if (Identity)
                ini.IniWriteValue("FISNOLAR", TransType, Number.ToString());
        }
        else
        {
            // In normal mode, Identity reserves the number by storing Number+1. Without Identity
            // the counter is not written here, so repeated calls return the same number unless it
            // collides below.
            if (Identity)
                ini.IniWriteValue("FISNOLAR", TransType, (Number + 1).ToString());
        }
        // KarakterTamamla brings the counter to four characters using "0" before it is joined with
        // Deviceid and the date.
        string ss = KarakterTamamla(Number.ToString(), "0", 4, false);
        string res = Deviceid + "-" + Tarih + "-" + ss;
        if (TransType == "104") res = "G-" + res;


        ArrayList Params = new ArrayList();
        CeAddParams(Params, "TRANSTYPE", TransType);
        CeAddParams(Params, "RECEIPTNO", res);
        // When the number already exists for this type, the counter is moved past it and the
        // method calls itself again.
        using (DataTable dt2 = CeGetDataTableForParams("SELECT RECEIPTNO FROM INVOICE WHERE TRANSTYPE=@TRANSTYPE AND RECEIPTNO=@RECEIPTNO", Params))
            if (KayitVarmi(dt2))
            {
                // With Identity the counter was already advanced above, so only the non-Identity
                // case advances it here. The recursive call then reads the advanced counter. It
                // passes error as false so the counter is not stepped back again, and it repeats
                // until a free number is found.
                if (!Identity)
                    ini.IniWriteValue("FISNOLAR", TransType, (Number + 1).ToString());
                return GetFisNoXml(TransType, Identity, false);
            }

        return res;
    }

    /// <summary>
    /// LockWindowUpdate stops redrawing of the given window. UnLockScreen passes IntPtr.Zero to
    /// release it, so calls should be paired.
    /// </summary>
    public void LockScreen(IntPtr mhandle)
    {
        try { LockWindowUpdate(mhandle); } catch (EntryPointNotFoundException) { } // not in mono's user32
    }

    public void UnLockScreen()
    {
        try { LockWindowUpdate(IntPtr.Zero); } catch (EntryPointNotFoundException) { }
    }

    /// <summary>
    /// Spells an amount in Turkish words: the integer part in up to six three-digit groups, then "
    /// TL ", then the two decimal digits and "Kr.". Example: 1250.75 gives "BİNİKİYÜZELLİ TL
    /// YETMİŞBEŞ Kr.", 5 gives "BEŞ TL SIFIR Kr.", and 0 gives "SIFIR Kr.".
    /// </summary>
    public string yaziyaCevir(double tutar)
    {
        string cevir_son = "";
        string tl, kr;

        // "F2" rounds to two decimals with no group separators. Replacing '.' with ',' means the
        // split on ',' works whether the current culture uses a dot or a comma as the decimal
        // mark.
        string cevir_1 = tutar.ToString("F2").Replace('.', ',');

        tl = cevir_1.Substring(0, cevir_1.IndexOf(','));
        kr = cevir_1.Substring(cevir_1.IndexOf(',') + 1, 2);

        // Index 0 of each word array is empty, so a zero digit adds no word.
        string[] Birler = { "", "BİR", "İKİ", "Üç", "DÖRT", "BEŞ", "ALTI", "YEDİ", "SEKİZ", "DOKUZ" };
        string[] Onlar = { "", "ON", "YİRMİ", "OTUZ", "KIRK", "ELLİ", "ALTMIŞ", "YETMİŞ", "SEKSEN", "DOKSAN" };
        // The six suffixes line up with the six three-digit groups from left to right. The last,
        // units group has no suffix.
        string[] Binler = { "KATRİLYON", "TRİLYON", "MİLYAR", "MİLYON", "BİN", "" }; ;

        int sinir = 6;
        string Sonuc = "";

        // Padding to 18 digits gives six groups of three. Example: "1250" becomes fourteen zeros
        // followed by "1250", so the last two groups are "001" and "250".
        tl = tl.PadLeft(sinir * 3, '0');

        for (int i = 0; i < sinir * 3; i += 3)
        {
            Sonuc = "";
            if (tl.Substring(i, 1) != "0")
                Sonuc = Sonuc + Birler[Convert.ToInt32(tl.Substring(i, 1))] + "YÜZ";
            // A leading one is dropped before hundred, so 100 reads "YÜZ". The same applies to
            // thousand below, but only when the whole thousands group is "001"; 101000 still reads
            // "YÜZBİRBİN".
            if (Sonuc == "BİRYÜZ")
                Sonuc = "YÜZ";
            Sonuc += Onlar[Convert.ToInt32(tl.Substring(i + 1, 1))];
            Sonuc += Birler[Convert.ToInt32(tl.Substring(i + 2, 1))];
            // A suffix is added only to groups that produced words. For 1000000, the all-zero
            // thousands group therefore adds nothing.
            if (Sonuc != "")
                Sonuc += Binler[i / 3];
            if (Sonuc == "BİRBİN")
                Sonuc = "BİN";
            cevir_son += Sonuc;
        }
        // " TL " is added only when the integer part produced words. k records the length at this
        // point so the check below can tell whether any Kr. words were appended.
        if (cevir_son != "") cevir_son += " TL ";
        int k = cevir_son.Length;
        if (kr.Substring(0, 1) != "0") cevir_son += Onlar[Convert.ToInt32(kr.Substring(0, 1))];
        if (kr.Substring(1, 1) != "0") cevir_son += Birler[Convert.ToInt32(kr.Substring(1, 1))];
        // If neither decimal digit added a word, "SIFIR Kr." is appended instead of " Kr.".
        if (cevir_son.Length > k)
            cevir_son += " Kr.";
        else
            cevir_son += "SIFIR Kr.";
        return cevir_son;
    }

    /// <summary>
    /// Adds a column only when the table has none with that name; an existing column keeps its
    /// type. typeCode "string" or "double" picks the column type. The new column's caption is its
    /// name and its prefix is "NEWCOLUMN".
    /// </summary>
    public void DataTableAlanEkle(DataTable dt, string alanadi, string typeCode)
    {
        if (dt.Columns[alanadi] == null)
        {
            DataColumn dc = null;

            if (typeCode == "string")
                dc = new DataColumn(alanadi, typeof(string));
            else if (typeCode == "double")
                dc = new DataColumn(alanadi, typeof(double));
            dc.Caption = alanadi;
            dc.Prefix = "NEWCOLUMN";
            dt.Columns.Add(dc);
        }
    }
    /// <summary>
    /// Works in place and returns the same table instance. When TurkceKarakterKaldir is false the
    /// table is returned untouched; otherwise every cell of each column whose type name is "String"
    /// is rewritten through TurkceWinToWin.
    /// </summary>
    public DataTable DATATableTurkceKaldir(DataTable dt)
    {
        if (TurkceKarakterKaldir == true)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (dt.Columns[j].DataType.Name == "String")
                        dt.Rows[i][dt.Columns[j].ColumnName] = TurkceWinToWin(dt.Rows[i][dt.Columns[j].ColumnName].ToString());
                }
            }
        }
        return dt;
    }
    /// <summary>
    /// Sends a fixed five-byte sequence directly to the printer named in FisPortu, and does nothing
    /// when that name is empty.
    /// </summary>
    public void OpenCashDrawerWinPrint()
    {
        string printerName = FisPortu;
        if (printerName != "")
        {
            byte[] bytes = new byte[] { 27, 112, 0x30, 0x37, 0x79 };
            IntPtr ptrUnmanagedBytes = new System.IntPtr(0);
            // SendBytesToPrinter takes a pointer and a count, so the bytes are copied into an
            // unmanaged CoTaskMem buffer first. The buffer is freed after the send returns.
            ptrUnmanagedBytes = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(5);
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, ptrUnmanagedBytes, 5);
            dalreRex.RawPrinterHelper.SendBytesToPrinter(printerName, ptrUnmanagedBytes, 5);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrUnmanagedBytes);
        }
    }
    /// <summary>
    /// Prints a whole DataSet through the template ProgramPath\Reports\Dosya, registered under the
    /// name "Datas". Returns true only after an actual print; design mode, preview, a missing
    /// template and any exception all return false.
    /// </summary>
    public bool FastYazdirDs(DataSet Data, string Dosya, bool Dizayn, bool Onizle, string Yazici, bool YaziciSec, bool Status, bool textExport = false, int copies = 1)
    {
        try
        {
            string sablon = Path.Combine(ProgramPath, "Reports", Dosya);
            // FReport is a shared field reused across calls. It is created on first use and
            // cleared before each load.
            if (FReport == null)
                FReport = new Report();
            FReport.Clear();

            // Design mode starts from a fresh Report and, if the template file is missing, saves
            // an empty report to that path. The load below then succeeds and the designer edits
            // that file.
            if (Dizayn)
            {
                FReport = new Report();
                if (!File.Exists(sablon))
                    FReport.Save(sablon);
            }

            if (File.Exists(sablon))
            {
                FReport.Load(sablon);
            }
            else
            {
                return false;
            }

            MsSqlDataConnection conn = new MsSqlDataConnection { Name = "ConnectionMaster", ConnectionString = SqlConnectionString };

            bool iscontain = false;
            // Every connection in the template is cast to MsSqlDataConnection and given the
            // current SqlConnectionString. iscontain keeps only the result for the last connection
            // in the loop, so "ConnectionMaster" is added whenever the last connection has another
            // name or the template has none.
            foreach (object mdconn in FReport.Dictionary.Connections)
            {
                iscontain = (mdconn as FastReport.Data.MsSqlDataConnection).Name == conn.Name;
                (mdconn as FastReport.Data.MsSqlDataConnection).ConnectionString = SqlConnectionString;
            }
            if (!iscontain) FReport.Dictionary.Connections.Add(conn);

            FReport.RegisterData(Data, "Datas");

            // Printer, progress display and print dialog are set only when not designing.
            // ShowProgress sits on the global FastReport Config, so it applies to every report
            // from then on.
            if (!Dizayn)
            {
                FReport.PrintSettings.Printer = Yazici;
                Config.ReportSettings.ShowProgress = Status;
                FReport.PrintSettings.ShowDialog = YaziciSec;
            }
            if (Dizayn)
            {
                // After the designer closes, the report is disposed and the field set to null, so
                // the next call creates a new Report.
                FReport.Design();
                FReport.Dispose();
                FReport = null;
                return false;
            }
            else if (Onizle)
            {
                FReport.Show(true);
                return false;
            }
            else if (!Onizle && !Dizayn)
            {
                FReport.PrintSettings.Copies = copies;
                FReport.Print();
            }
            return true;
        }
        catch (Exception ex)
        {
            // Every exception is logged through both ExceptionLog and WriteLog and turned into a
            // false return.
            ExceptionLog(ex, false, "Fast Yazdır");
            WriteLog("FastYazdıR:" + ex.Message, ex);
            return false;
        }
    }

    /// <summary>
    /// Prints a header/detail/customer document from Reports\Dosya. It registers QBaslik, QDetay,
    /// QCari, the optional KDVDokum and Qcompany, and passes the connection string as report
    /// parameter "Conn". Return values follow FastYazdirDs: true only after printing or text-export
    /// printing.
    /// </summary>
    public bool FastYazdir(DataTable Baslik, DataTable Detay, DataTable Cari, string Dosya, bool Dizayn, bool Onizle, string Yazici, bool YaziciSec, bool Status, bool textExport = false, int copies = 1, DataTable KDVDokum = null)
    {
        try
        {
            string sablon = Path.Combine(ProgramPath, "Reports", Dosya);
            if (FReport == null)
                FReport = new Report();
            FReport.Clear();
            // Design mode replaces the shared report with a fresh one before loading. Unlike
            // FastYazdirDs, a missing template returns false here even in design mode.
            if (Dizayn)
                FReport = new Report();

            if (File.Exists(sablon))
            {
                FReport.Load(sablon);
                if (!Dizayn)
                {
                    FReport.PrintSettings.Printer = Yazici;
                    FReport.PrintSettings.ShowDialog = YaziciSec;
                    Config.ReportSettings.ShowProgress = Status;
                }
            }
            else
            {
                return false;
            }

            FReport.SetParameterValue("Conn", SqlConnectionString);

            // When the header has rows and a TOTAL column but no YAZIYLA column, YAZIYLA is added.
            // Only the first row gets the spelled-out total from yaziyaCevir; later rows stay
            // empty. Because the column is added to the caller's table, a second call on the same
            // table skips this step.
            if ((Baslik != null) && (Baslik.Rows.Count > 0))
                if (Baslik.Columns.IndexOf("TOTAL") != -1)
                {
                    if (Baslik.Columns.IndexOf("YAZIYLA") == -1)
                    {
                        Baslik.Columns.Add("YAZIYLA", typeof(string));
                        double TOTAL2 = StrToFloat(Baslik.Rows[0]["TOTAL"].ToString());
                        Baslik.Rows[0]["YAZIYLA"] = yaziyaCevir(TOTAL2);
                    }
                }

            if (Detay != null)
            {
                // Detail rows with QUANTITY equal to 0 are removed from the caller's table. The
                // loop runs backwards so RemoveAt does not shift rows that are still to be
                // checked. A DBNull QUANTITY makes Convert.ToDecimal throw, which ends in the
                // catch and a false return.
                for (int i = Detay.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = Detay.Rows[i];
                    if (Detay.Columns.IndexOf("QUANTITY") > -1)
                        if (Convert.ToDecimal(row["QUANTITY"]) == 0)
                            Detay.Rows.RemoveAt(i);
                }
                tblAcceptChanges(Detay);
            }

            // These registration names are the ones the template's data bands must use. Each table
            // goes through DATATableTurkceKaldir first, which can rewrite its string cells in
            // place.
            if (Baslik != null) FReport.RegisterData(DATATableTurkceKaldir(Baslik), "QBaslik");
            if (Detay != null) FReport.RegisterData(DATATableTurkceKaldir(Detay), "QDetay");
            if (Cari != null) FReport.RegisterData(DATATableTurkceKaldir(Cari), "QCari");
            if (KDVDokum != null) FReport.RegisterData(DATATableTurkceKaldir(KDVDokum), "KDVDokum");
            // Qcompany is the COMPANY row for the current Companyid with COMPANYTYPE 1, queried
            // fresh on every call.
            FReport.RegisterData(CeGetDataTable("SELECT * FROM COMPANY WHERE COMPANYID =" + Companyid.ToString() + " AND COMPANYTYPE=1"), "Qcompany");

            if (Dizayn)
            {
                FReport.Design(true);
                FReport.Dispose();
                FReport = null;
                return false;
            }
            else if (Onizle)
            {
                FReport.Show(true);
                return false;
            }
            else if (!Onizle && !Dizayn)
            {
                // The text path prepares the report and exports it with Unicode encoding and empty
                // lines kept to ProgramPath\YaziciText.TXT. winprint then prints that file at
                // width 210. The copies setting is not used on this path.
                if (textExport)
                {
                    FReport.Prepare();
                    TextExport export = new TextExport();
                    export.EmptyLines = true;
                    export.Encoding = Encoding.Unicode;
                    export.PrinterName = Yazici;
                    FReport.Export(export, Path.Combine(ProgramPath, "YaziciText.TXT"));
                    winprint(210, Yazici);
                    return true;
                }
                else
                {
                    FReport.PrintSettings.Copies = copies;
                    FReport.Print();
                }
            }
            return true;
        }
        catch (Exception ex)
        {
            ExceptionLog(ex, false, "Fast Yazdır");
            WriteLog("FastYazdıR:" + ex.Message, ex);
            return false;
        }
    }

  

    /// <summary>
    /// Prints ProgramPath\YaziciText.TXT on the named printer. fileToPrint and printFont are fields
    /// because printDocument1_PrintPage reads them for each page.
    /// </summary>
    private void winprint(int paperw, string printername)
    {
        PrintDocument pd = new PrintDocument();

        // Open the file to print.
        fileToPrint = new StreamReader(Path.Combine(ProgramPath, "YaziciText.TXT"));
        printFont = new Font("Courier New", 12, FontStyle.Bold);

        pd.DefaultPageSettings.Landscape = false;
        pd.PrinterSettings.PrinterName = printername;

        // The page is 2.10 by 6.20 inches. RawKind is set to the A4 code while the custom width
        // and height are kept.
        PaperSize paperSize = new PaperSize("Custom Paper Size", paperw, 620);    // value in hundredths of an inch
        paperSize.RawKind = (int)PaperKind.A4;
        pd.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
        pd.DefaultPageSettings.PaperSize = paperSize;

        pd.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
        // Print raises PrintPage for every page before it returns, so the reader is closed only
        // after all lines have been consumed.
        pd.Print();
        fileToPrint.Close();
        fileToPrint.Dispose();
    }

    /// <summary>
    /// Draws lines from fileToPrint starting 5 units from the top at x 1, so the page margins are
    /// not used for position. Each call continues from where the reader stopped on the previous
    /// page.
    /// </summary>
    private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
        float lineposition = 0;
        int charssonsatir = 0;
        float xleft = 1;
        float ytop = 5;

        string line = null;

        float linesPerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);
        while (charssonsatir < linesPerPage)
        {
            line = fileToPrint.ReadLine();

            if (line == null)
            {
                break;
            }
            lineposition = ytop + (charssonsatir * printFont.GetHeight(e.Graphics));

            e.Graphics.DrawString(line, printFont, Brushes.Black, xleft, lineposition, new StringFormat());
            charssonsatir++;
        }

        // Another page is requested when the loop stopped on a full page rather than on end of
        // file, which is detected by the last read line not being null.
        if (line != null)
        {
            e.HasMorePages = true;
        }
    }

    /// <summary>
    /// Empties dtHedef and appends one new row per source row, in source order, each filled from
    /// its source row by KarsilikliAlanYaz.
    /// </summary>
    public void LoadTemp(DataTable dtKaynak, DataTable dtHedef)
    {
        dtHedef.Rows.Clear();
        for (int i = 0; i < dtKaynak.Rows.Count; i++)
        {
            DataRow drKaynak = dtKaynak.Rows[i];
            DataRow drHedef = dtHedef.NewRow();
            KarsilikliAlanYaz(drKaynak, drHedef);
            dtHedef.Rows.Add(drHedef);
        }
        tblAcceptChanges(dtHedef);
    }

    /// <summary>
    /// Returns the check digit for a 7/8- or 12/13-digit string, or -1 for any other length or any
    /// non-digit character. Only the first 7 or 12 digits are used, so a given eighth or thirteenth
    /// digit is ignored rather than verified.
    /// </summary>
    public int CheckSum(string data)
    {
        if (data.Length != 7 && data.Length != 8 && data.Length != 12 && data.Length != 13)
            return -1;
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] < '0' || data[i] > '9')
                return -1;
        }
        int checkSum = 0;
        int highIndex = 6;
        if (data.Length == 12 || data.Length == 13)
            highIndex = 11;

        // For the 7-digit form, even indexes weigh 3 and odd indexes weigh 1. Example: "9638507"
        // gives 72 + 14 = 86, so the digit is 4.
        if (highIndex == 6)
        {
            for (int i = highIndex; i >= 0; i--)
            {
                int currentdigit = (data[i] - '0');
                if ((i & 0b1) == 0b1)
                    checkSum += currentdigit;
                else
                    checkSum += currentdigit * 3;
            }
        }
        // For the 12-digit form the weights swap: odd indexes weigh 3. Example: "400638133393"
        // gives 20 + 69 = 89, so the digit is 1.
        if (highIndex == 11)
        {
            for (int i = highIndex; i >= 0; i--)
            {
                int currentdigit = (data[i] - '0');
                if ((i & 0b1) == 0b1)
                    checkSum += currentdigit * 3;
                else
                    checkSum += currentdigit;
            }
        }
        // The check digit is whatever brings the sum up to a multiple of ten, with 0 when the sum
        // already is one.
        int digit = checkSum % 10;
        return digit == 0 ? 0 : 10 - digit;
    }

    /// <summary>
    /// Shows a toast that slides in from the left. A duration of zero or less is passed on as -1.
    /// </summary>
    public void ShowNotification(string Title, string VMessage, int vduration = 2)
    {
        int vd = vduration;
        if (vd <= 0)
        {
            vd = -1;
        }
        FormAnimator.AnimationMethod animationMethod = FormAnimator.AnimationMethod.Slide;
        // Both enums are searched by name. If "Slide" or "Left" is absent, the defaults Slide and
        // Up remain.
        foreach (FormAnimator.AnimationMethod method in Enum.GetValues(typeof(FormAnimator.AnimationMethod)))
        {
            if (string.Equals(method.ToString(), "Slide"))
            {
                animationMethod = method;
                break;
            }
        }
        FormAnimator.AnimationDirection animationDirection = FormAnimator.AnimationDirection.Up;
        foreach (FormAnimator.AnimationDirection dir in Enum.GetValues(typeof(FormAnimator.AnimationDirection)))
        {
            if (string.Equals(dir.ToString(), "Left"))
            {
                animationDirection = dir;
                break;
            }
        }
        ToastNotifications.Notification notification = new ToastNotifications.Notification(Title, VMessage, vd, animationMethod, animationDirection);
        notification.Show();
    }


    private static void PlayNotificationSound()
    {
        System.IO.Stream stream = dalreRex.Properties.Resources.cityscape;
        using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(stream))
        {
            player.Play();
        }
    }

    public void tblAcceptChanges(DataTable Table)
    {
    }

    /// <summary>
    /// Fills the box's suggest-append list with the CompleteField value of each row returned by
    /// sql. Any exception from the query or a missing column is swallowed before the box's settings
    /// are touched, leaving them as they were.
    /// </summary>
    public void AutoCompleteText(TextBox edttext, string sql, string CompleteField)
    {
        try
        {
            AutoCompleteStringCollection autocomplatetext = new AutoCompleteStringCollection();
            DataTable tmpListe = CeGetDataTable(sql);
            int i = 0;
            while (i < tmpListe.Rows.Count)
            {
                autocomplatetext.Add(tmpListe.Rows[i][CompleteField].ToString());
                i++;
            }
            edttext.AutoCompleteSource = AutoCompleteSource.CustomSource;
            edttext.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            edttext.AutoCompleteCustomSource = autocomplatetext;
        }
        catch
        {}
    }
    /// <summary>
    /// Like AutoCompleteText but takes rows already loaded. Autocomplete is switched off first, so
    /// an exception while reading rows leaves the box with no autocomplete at all.
    /// </summary>
    public void AutoCompleteTextData(TextBox edttext, DataTable tmpListe, string CompleteField)
    {
        try
        {
            edttext.AutoCompleteSource = AutoCompleteSource.None;
            edttext.AutoCompleteMode = AutoCompleteMode.None;
            edttext.AutoCompleteCustomSource = null;

            AutoCompleteStringCollection autocomplatetext = new AutoCompleteStringCollection();
            
            int i = 0;
            while (i < tmpListe.Rows.Count)
            {
                autocomplatetext.Add(tmpListe.Rows[i][CompleteField].ToString());
                i++;
            }
            edttext.AutoCompleteSource = AutoCompleteSource.CustomSource;
            edttext.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            edttext.AutoCompleteCustomSource = autocomplatetext;
        }
        catch
        { }
    }

    /// <summary>
    /// Same as AutoCompleteText but queries through GetDataTable_ and has no try block, so
    /// exceptions reach the caller.
    /// </summary>
    public void AutoCompleteText_(TextBox edttext, string sql, string CompleteField)
    {
        AutoCompleteStringCollection autocomplatetext = new AutoCompleteStringCollection();
        DataTable tmpListe = GetDataTable_(sql);
        int i = 0;
        while (i < tmpListe.Rows.Count)
        {
            autocomplatetext.Add(tmpListe.Rows[i][CompleteField].ToString());
            i++;
        }
        edttext.AutoCompleteSource = AutoCompleteSource.CustomSource;
        edttext.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        edttext.AutoCompleteCustomSource = autocomplatetext;
    }

    /// <summary>
    /// Offers the names of the printers installed on this machine as suggest-append completions.
    /// </summary>
    public void AutoCompletePrinter(TextBox edttext)
    {
        AutoCompleteStringCollection autocomplatetext2 = new AutoCompleteStringCollection();
        foreach (string PrinterName in PrinterSettings.InstalledPrinters)
        {
            autocomplatetext2.Add(PrinterName);
        }
        edttext.AutoCompleteSource = AutoCompleteSource.CustomSource;
        edttext.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        edttext.AutoCompleteCustomSource = autocomplatetext2;
    }

    /// <summary>
    /// Returns the installed printer names as strings in the order PrinterSettings reports them.
    /// </summary>
    public ArrayList GetSystemPrinterList()
    {
        ArrayList list = new ArrayList();
        foreach (string PrinterName in PrinterSettings.InstalledPrinters)
        {
            list.Add(PrinterName);
        }
        return list;
    }

    /// <summary>
    /// Finds the printer for a stock item. A row for the exact STOCKID with empty ACTGROUPCODE and
    /// GROUPCODE wins. Next comes a row whose non-empty GROUPCODE equals SGK. A null or empty SGK
    /// can never match that second query, and "" is returned when neither query finds a row.
    /// </summary>
    public string GetStokYazicisi(int SID, string SGK)
    {
        using (DataTable dt = CeGetDataTable("SELECT PRINTER FROM STOCKPRINTERS WHERE COMPANYID = " + Companyid + " AND ACTGROUPCODE = '' AND GROUPCODE = '' AND STOCKID = " + SID))
            if (KayitVarmi(dt))
                return dt.Rows[0]["PRINTER"].ToString();

        ArrayList Params = new ArrayList();
        CeAddParams(Params, "GROUPCODE", SGK ?? "");
        using (DataTable dt2 = CeGetDataTableForParams("SELECT PRINTER FROM STOCKPRINTERS WHERE COMPANYID = " + Companyid + " AND GROUPCODE = @GROUPCODE AND GROUPCODE <> ''", Params))
            if (KayitVarmi(dt2))
                return dt2.Rows[0]["PRINTER"].ToString();
        return "";
    }



    /// <summary>
    /// Reads one value from a flat JSON string dictionary at ProgramPath\jsonFile. A missing, empty
    /// or unreadable file behaves like an empty dictionary.
    /// </summary>
    public string XmlDegerAl(string jsonFile, string Key, string VDefault = "")
    {
        string result = string.Empty;
        string filePath = Path.Combine(ProgramPath, jsonFile);
        Dictionary<string, string> settings;

        if (File.Exists(filePath))
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        using (JsonTextReader reader = new JsonTextReader(sr))
                        {
                            var serializer = new JsonSerializer();
                            settings = serializer.Deserialize<Dictionary<string, string>>(reader) ?? new Dictionary<string, string>();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"JSON okuma hatası: {ex.Message}");
                settings = new Dictionary<string, string>();

                // Bozuk dosyayı backup'la
                if (File.Exists(filePath))
                {
                    try
                    {
                        // The copy goes to ".backup", the same name XmlDegerYaz uses for
                        // File.Replace, so a failed read overwrites the last write's backup.
                        File.Copy(filePath, filePath + ".backup", true);
                    }
                    catch { }
                }
            }
        }
        else
        {
            settings = new Dictionary<string, string>();
        }

        // A key that is present with a non-empty value wins. Otherwise a non-empty VDefault is
        // returned, else "".
        if (settings.TryGetValue(Key, out string foundValue) && !string.IsNullOrEmpty(foundValue))
        {
            result = foundValue;
        }
        else if (!string.IsNullOrEmpty(VDefault))
        {
            return VDefault;
        }

        return result;
    }


    /// <summary>
    /// Same as XmlDegerYaz except that jsonFile is used as given, without combining it with
    /// ProgramPath.
    /// </summary>
    public void XmlDegerYaz_(string jsonFile, string Key, string Value)
    {
        string filePath = jsonFile;
        string tempPath = filePath + ".tmp";
        Dictionary<string, string> settings;

        if (File.Exists(filePath))
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        using (JsonTextReader reader = new JsonTextReader(sr))
                        {
                            var serializer = new JsonSerializer();
                            settings = serializer.Deserialize<Dictionary<string, string>>(reader) ?? new Dictionary<string, string>();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"JSON okuma hatası: {ex.Message}");
                settings = new Dictionary<string, string>();

                // Bozuk dosyayı backup'la
                try
                {
                    if (File.Exists(filePath))
                    {
                        File.Copy(filePath, filePath + ".corrupted", true);
                    }
                }
                catch { }
            }
        }
        else
        {
            settings = new Dictionary<string, string>();
        }

        // Güncelle veya ekle
        settings[Key] = Value;

        try
        {
            // Dizin yoksa oluştur
            string directory = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Önce temp dosyaya yaz
            using (FileStream fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    using (JsonTextWriter writer = new JsonTextWriter(sw))
                    {
                        writer.Formatting = Formatting.Indented;
                        var serializer = new JsonSerializer();
                        serializer.Serialize(writer, settings);
                    }
                }
            }

            // Atomic write - temp'den gerçek dosyaya
            if (File.Exists(filePath))
            {
                // File.Replace swaps the temp file in and keeps the previous file as ".backup".
                // When there is no previous file, a plain move puts the temp file in place.
                File.Replace(tempPath, filePath, filePath + ".backup", true);
            }
            else
            {
                File.Move(tempPath, filePath);
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"JSON yazma hatası: {ex.Message}");

            // Temp dosyasını temizle
            try
            {
                if (File.Exists(tempPath))
                {
                    File.Delete(tempPath);
                }
            }
            catch { }

            // Read errors only reset the dictionary, but write errors delete the temp file and are
            // rethrown to the caller.
            throw;
        }
    }
    /// <summary>
    /// Sets one key in the JSON dictionary at ProgramPath\jsonFile, the file XmlDegerAl reads. An
    /// unreadable file is copied to ".corrupted" and replaced by a dictionary holding only this
    /// key. The data is written to ".tmp" first, so an interrupted write leaves the existing file
    /// in place.
    /// </summary>
    public void XmlDegerYaz(string jsonFile, string Key, string Value)
    {
        string filePath = Path.Combine(ProgramPath, jsonFile);
        string tempPath = filePath + ".tmp";
        Dictionary<string, string> settings;

        if (File.Exists(filePath))
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        using (JsonTextReader reader = new JsonTextReader(sr))
                        {
                            var serializer = new JsonSerializer();
                            settings = serializer.Deserialize<Dictionary<string, string>>(reader) ?? new Dictionary<string, string>();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"JSON okuma hatası: {ex.Message}");
                settings = new Dictionary<string, string>();

                // Bozuk dosyayı backup'la
                try
                {
                    if (File.Exists(filePath))
                    {
                        File.Copy(filePath, filePath + ".corrupted", true);
                    }
                }
                catch { }
            }
        }
        else
        {
            settings = new Dictionary<string, string>();
        }

        // Güncelle veya ekle
        settings[Key] = Value;

        try
        {
            // Dizin yoksa oluştur
            string directory = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Önce temp dosyaya yaz
            using (FileStream fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    using (JsonTextWriter writer = new JsonTextWriter(sw))
                    {
                        writer.Formatting = Formatting.Indented;
                        var serializer = new JsonSerializer();
                        serializer.Serialize(writer, settings);
                    }
                }
            }

            // Atomic write - temp'den gerçek dosyaya
            if (File.Exists(filePath))
            {
                File.Replace(tempPath, filePath, filePath + ".backup", true);
            }
            else
            {
                File.Move(tempPath, filePath);
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"JSON yazma hatası: {ex.Message}");

            // Temp dosyasını temizle
            try
            {
                if (File.Exists(tempPath))
                {
                    File.Delete(tempPath);
                }
            }
            catch { }

            throw;
        }
    }

    /// <summary>
    /// Reads a value from the "Settings" table (Key/Value columns) of a DataSet XML file under
    /// ProgramPath. A missing file yields an empty table, so the default applies.
    /// </summary>
    public string Xml_DegerAl(string xmlfile, string Key, string VDefault)
    {
        string result = string.Empty;
        using (DataSet ds3 = new DataSet())
        {
            if (File.Exists(Path.Combine(ProgramPath, xmlfile)))
            {
                ds3.ReadXml(Path.Combine(ProgramPath, xmlfile));
            }
            else
            {
                ds3.Tables.Add("Settings");
                ds3.Tables[0].Columns.Add("Key", typeof(string));
                ds3.Tables[0].Columns.Add("Value", typeof(string));
            }
            DataRow[] drArr = ds3.Tables["Settings"].Select("Key = '" + Key + "'");
            // A value is returned only when exactly one row has that key. Zero or several matches
            // leave result empty, which then falls back to VDefault.
            if (drArr.Length == 1)
                result = drArr[0]["Value"].ToString();
            if (result == "")
            {
                if (VDefault != "")
                    return VDefault;
                else
                    return result;
            }
            else
                return result;
        }
    }

    /// <summary>
    /// Writes a key into a DataSet XML file at the path given as is, creating the Settings table
    /// when the file is missing. The whole DataSet is rewritten on each call.
    /// </summary>
    public void Xml_DegerYaz_(string xmlFile, string Key, string Value)
    {
        using (DataSet ds = new DataSet())
        {
            if (File.Exists(xmlFile))
            {
                ds.ReadXml(xmlFile);
            }
            else
            {
                ds.Tables.Add("Settings");
                ds.Tables[0].Columns.Add("Key", typeof(string));
                ds.Tables[0].Columns.Add("Value", typeof(string));
            }
            DataRow[] drArr = ds.Tables[0].Select("Key = '" + Key + "'");
            // A single matching row is updated in place. Otherwise a new row is appended, so a key
            // that already appears twice gains a third row.
            if (drArr.Length == 1)
            {
                drArr[0]["Value"] = Value;
            }
            else
            {
                DataRow dr = ds.Tables["Settings"].NewRow();
                dr["Key"] = Key;
                dr["Value"] = Value;
                ds.Tables["Settings"].Rows.Add(dr);
            }
            ds.WriteXml(xmlFile);
            ds.Dispose();
        }
    }
}
