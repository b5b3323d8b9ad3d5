using System;
using System.Net;
using System.IO;
using System.Data;
using System.Drawing;
using TrxControls;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;
using System.IO.Ports;
using System.Management;
using Newtonsoft.Json;
using System.Data.SqlClient;
using PopCalc;
using TaskbarHide;
using POS.Helpers;

public partial class trexLib
{
    StreamReader fileToPrint;
    FastReport.Report FReport;

    public TextBox ActiveControl;

    public Boolean ActSelectEFis = false;
    public bool inYazarKasaFisi = false;
    public bool KasaBelgeSorma = false;
    public double YazarKasaFislimiti = 0;
    public Boolean TeraziEkraniAcilsin = false;



    public DateTime StartPeriod = new DateTime(1900, 1, 1, 0, 0, 0, 0);
    public DateTime EndPeriod = new DateTime(2199, 1, 1, 0, 0, 0, 0); 


    public string FisPortu = "";
    public string FaturaPortu = "";
    public string FisKopyaPortu = "";
    public string FisAdresPortu = "";
    public string cekmeceportu;
    public string edtYazarKasaPortu;

    private StreamReader file;
    private Font printFont;
    public StreamWriter WriteIniFile;
    public DataView myDataView;

    [DllImport("user32.dll")]
    private static extern bool LockWindowUpdate(IntPtr hWndLock);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern int AnimateWindow(IntPtr hwand, int dwTime, int dwFlags);
    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool SetSystemTime([In] ref SYSTEMTIME st);

    [DllImport("user32.dll", SetLastError = true)]
    static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

    public void KontrolAnim(IntPtr hwand, int dwTime, int dwFlags)
    {
        AnimateWindow(hwand, dwTime, dwFlags);
    }

    /// <summary>
    /// Packs a device I/O control code: device type in bits 16 and up, access in bits 14-15,
    /// function in bits 2-13, method in bits 0-1. For example, FILE_DEVICE_HAL (0x101), function 1,
    /// method 0 and access 0 give 0x01010004.
    /// </summary>
    public uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
    {
        return (((DeviceType) << 16) | ((Access) << 14) | ((Function) << 2) | (Method));
    }

    public string[] getFiles(string SourceFolder, string Filter, System.IO.SearchOption searchOption)
    {

        if (Directory.Exists(SourceFolder))
        {
            ArrayList alFiles = new ArrayList();

            // Several patterns may be joined with '|', such as "*.txt|*.prn". Each pattern is
            // searched on its own, so a file matching two patterns is listed twice.
            string[] MultipleFilters = Filter.Split('|');

            foreach (string FileFilter in MultipleFilters)
            {
                // add file names to array list 
                alFiles.AddRange(Directory.GetFiles(SourceFolder, FileFilter, searchOption));
            }
            return (string[])alFiles.ToArray(typeof(string));
        }
        else
        {
            // Callers get null, not an empty array, when the folder does not exist.
            return null;
        }
    }

    [DllImport("coredll")]
    private static extern uint GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX lpSystemPowerStatus, bool fUpdate);
    [DllImport("coredll")]
    private static extern uint GetSystemPowerStatusEx2(SYSTEM_POWER_STATUS_EX2 lpSystemPowerStatus, uint dwLen, bool fUpdate);

    public string SqlConnectionString;
    public string ServerName;
    public string AlertServerName;
    public string Deviceid;
    public string DatabaseName;
    public string Sqluser;
    public string Sqlpass;
    public string GostergeTipi;
    public string BarcodeActChar;
    public string TerminalPass;
    public string TdsProgramPath;
    public string CihazAciklama;

    public string exprevReceiptTypeId;

    public string DefaultAccId;

    public int etiketRef;
    public string LogoSQLServerName;
    public string LogoSQLDatabase;
    public string LogoSQLUser;
    public string LogoSQLpass;
    public string LogoSQLSirket;
    public string LogoSQLDonem;
    public string BagliEvrak;
    public string OflinePath;
    public string LokasyonCihalari;
    public DataTable dtPStopCause;
    public DataTable dtShift;
    public DataTable dsTemp;
    public DataTable dsInvPayBankail;
    public DataTable dsInvPayBank;
    public string BETransTable;
    public string TekUser;
    public string TekPass;
    public string chkFisUsb;
    public string chkFatUsb;

    public const uint FILE_DEVICE_HAL = 0x00000101;
    public const uint METHOD_BUFFECrimson = 0;
    public const uint FILE_ANY_ACCESS = 0;

    private void CreateGlobalContextMenu()
    {
        globalContextMenu = new ContextMenuStrip();

        var editViewItem = new ToolStripMenuItem("Liste Görünümünü Düzenle");
        editViewItem.Click += EditViewItem_Click;

        globalContextMenu.Items.Add(editViewItem);
    }

    public void ReadDataGridViewSetting(DataGridView dgv)
    {
        // Gridview.json nests a layout key, then the grid name, then one entry per column. The
        // same layout key is built here and in WriteGridViewSetting.
        string filePath = ProgramPath + "Gridview.json";

        if (!File.Exists(filePath))
            return;

        string json = File.ReadAllText(filePath);

        var dict = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, List<Dictionary<string, object>>>>>(json);


        if (dict == null)
            return;

        // The layout key is the grid name, then its Tag, then langid, so one grid keeps a separate
        // layout per Tag and per language. A null Tag adds nothing to the key.
        string formName = dgv.Name+ dgv.Tag?.ToString()+ langid;

        if (!dict.ContainsKey(formName))
            return;

        if (!dict[formName].ContainsKey(dgv.Name))
            return;

        var columnsData = dict[formName][dgv.Name];

        // Only columns found in both the file and the grid are changed. Saved names that no longer
        // exist are skipped, and columns missing from the file keep their designer settings.
        foreach (var item in columnsData)
        {
            string colName = item["Name"].ToString();

            if (!dgv.Columns.Contains(colName))
                continue;

            dgv.Columns[colName].Width = Convert.ToInt32(item["width"]);
            dgv.Columns[colName].HeaderText = item["headertext"].ToString();
            // Setting DisplayIndex one column at a time can move other columns, so the final order
            // depends on the order of the saved entries.
            dgv.Columns[colName].DisplayIndex = Convert.ToInt32(item["displayindex"]);
            dgv.Columns[colName].Visible = Convert.ToBoolean(item["visible"]);
        }
    }

    public void WriteGridViewSetting(DataGridView dgv)
    {
        string filePath = ProgramPath + "Gridview.json";
        Dictionary<string, Dictionary<string, List<Dictionary<string, object>>>> dict;

        // Dosya varsa oku, yoksa boş oluştur
        if (File.Exists(filePath))
        {
            string json = File.ReadAllText(filePath);
            // The whole file is read and written back, so layouts saved by other grids are kept.
            // Only this grid's entry is replaced.
            dict = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, List<Dictionary<string, object>>>>>(json)
                   ?? new();
        }
        else
        {
            dict = new();
        }

        string formName = dgv.Name + dgv.Tag?.ToString() + langid;

        if (!dict.ContainsKey(formName))
        {
            dict[formName] = new();
        }

        var colsList = new List<Dictionary<string, object>>();
        int count = dgv.Columns.Count;

        for (int i = 0; i < count; i++)
        {
            var colDict = new Dictionary<string, object>
            {
                { "Name", dgv.Columns[i].Name },
                { "width", dgv.Columns[i].Width },
                { "headertext", dgv.Columns[i].HeaderText },
                { "displayindex", dgv.Columns[i].DisplayIndex },
                { "visible", dgv.Columns[i].Visible }
            };
            colsList.Add(colDict);
        }

        // This replaces the whole column list for this grid, so every column is saved again,
        // hidden ones included.
        dict[formName][dgv.Name] = colsList;

        string jsonOut = JsonConvert.SerializeObject(dict, Newtonsoft.Json.Formatting.Indented);
        File.WriteAllText(filePath, jsonOut);
    }

    public void AttachContextMenuToGrid(DataGridView dgv)
    {
        // All grids share one menu. It is only filled the first time it is empty, so its item is
        // not added twice.
        if (globalContextMenu.Items.Count == 0)
            CreateGlobalContextMenu();

        dgv.ContextMenuStrip = globalContextMenu;

        // A right click records which grid opened the shared menu. EditViewItem_Click reads that
        // grid, because the menu itself does not carry its source grid.
        dgv.MouseDown += (s, e) =>
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuTargetGrid = s as DataGridView;
            }
        };
    }

    DataGridView contextMenuTargetGrid;

    private void EditViewItem_Click(object sender, EventArgs e)
    {
        var dgv = contextMenuTargetGrid;
        if (dgv != null)
        {
            // Nothing happens if no grid has been right-clicked yet.
            gridDesigner(dgv, this);
        }
    }

    public void ESC_VFD_TEKSATIR(double value, SerialPort sp, byte type = 0x31)
    {
        try
        {
            // The display is sent 0x0C, then a control sequence that includes the type byte,
            // before the value is written.
            byte[] bytes = new byte[] { 0x0C };
            sp.Write(bytes, 0, 1);
            bytes = new byte[] { 0x0C, 0x1B, 0x73, type, 0x1B, 0x51, 0x41 };
            sp.Write(bytes, 0, 7);

            string mesaj = "";
            // The value always has two decimals and a '.' separator, whatever the culture. For
            // example, 12.5 is sent as "12.50".
            mesaj = string.Format("{0:0.00}", value).Replace(",", ".");

            char[] chars = mesaj.ToCharArray();

            for (int i = 0; i < chars.Length; ++i)
            {
                sp.Write(chars[i] + "");
            }

            sp.Write(new byte[] { 0x0D }, 0, 1);
            // The port is closed here, so callers must open it again before the next call. On any
            // error the method returns without writing anything to the log.
            sp.Close();
        }
        catch (Exception ex)
        {
            return;
        }

    }

    //Com portlari yukler
    public void SeriPortYukle(ComboBox Combo)
    {
        foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
        {
            Combo.Items.Add(port);
        }

    }
    // Sacalasan bir contorl atiyoruz - Bu etrafa sale koyuyor
    public void Shake(Control form)
    {
        Point OriginalLocation = form.Location;
        Size Originalsize = form.Size;
        FormWindowState windowState = FormWindowState.Normal;

        // Form handling applies only to direct subclasses of Form. Deeper subclasses and plain
        // controls skip the window-state steps.
        if (form.GetType().BaseType == typeof(System.Windows.Forms.Form))
        {
            windowState = (form as System.Windows.Forms.Form).WindowState;
            form.Location = OriginalLocation;
        }


        if (form.GetType().BaseType == typeof(System.Windows.Forms.Form))
        {
            (form as System.Windows.Forms.Form).Location = new Point(0, 0);
            (form as System.Windows.Forms.Form).WindowState = FormWindowState.Normal;
            (form as System.Windows.Forms.Form).Size = Originalsize;
        }

        DockStyle Dock = form.Dock;
        // A docked control cannot be moved, so docking is turned off for the shake. It is only
        // restored when it was Fill.
        if (Dock != DockStyle.None)
        {
            form.Dock = DockStyle.None;
            form.Size = Originalsize;
        }

        // Seeding with the width gives the same shake pattern for controls of the same width. Each
        // step moves up to 10 pixels left or up and up to 9 right or down.
        Random Rand = new Random(form.Width);

        // Shake form for 10 times
        for (int i = 0; i < 10; ++i)
        {
            form.Location = new Point(OriginalLocation.X + Rand.Next(-10, 10), OriginalLocation.Y + Rand.Next(-10, 10));
            // Ten steps of 10 ms block the calling thread for about 100 ms.
            System.Threading.Thread.Sleep(10);
        }

        // Restore form position
        form.Location = OriginalLocation;
        // Restore form docking - if any
        if (Dock == DockStyle.Fill)
            form.Dock = Dock;

        if (form.GetType().BaseType == typeof(System.Windows.Forms.Form))
            (form as System.Windows.Forms.Form).WindowState = windowState;

    }
    //Grid Columnlarin genislik bilgisi kaydet
    public void WriteGridColumnView(DataGrid dg)
    {
        for (int j = 0; j < dg.TableStyles.Count; j++)
            for (int i = 0; i < dg.TableStyles[j].GridColumnStyles.Count; i++)
            {
                // Each saved key is the grid name, '_' and the column's MappingName.
                XmlDegerYaz("GRIDCOLUMNS.json", dg.Name + "_" + dg.TableStyles[j].GridColumnStyles[i].MappingName, dg.TableStyles[j].GridColumnStyles[i].Width.ToString());
            }
    }

    /// <summary>
    /// Fontu olabilecek en büyük boyutta otomatik olarak ayarlar.
    /// Label veya Button üzerinde ortalahlama da yapar.
    /// </summary>
    /// <param name="control">Font boyutu ayarlanacak kontrol</param>
    /// <param name="maxFontSize">Maksimum font boyutu (varsayılan: 30)</param>
    /// <param name="minFontSize">Minimum font boyutu (varsayılan: 5.5)</param>
    /// <param name="stepSize">Her denemede artan/azalan boyut (varsayılan: 0.5)</param>
    public static void AutoAdjustFontSizeAndCenter(Control control,
                                                    float maxFontSize = 30f,
                                                    float minFontSize = 5.5f,
                                                    float stepSize = 0.5f)
    {
        string text = control.Text;
        // The family comes from FontManager's current font, not from the control, so the control's
        // family is replaced. Only its style is kept.
        FontFamily fontFamily = FontManager.GetFontFamily(FontManager.currentFontName);
        FontStyle fontStyle = control.Font.Style;
        float currentSize = maxFontSize;
        bool fits = false;
        Size textSize = Size.Empty;

        // This tries sizes from the largest down. With the defaults (30, 5.5, step 0.5) it makes
        // at most 50 measurements before giving up.
        while (!fits && currentSize >= minFontSize)
        {
            using (Font testFont = new Font(fontFamily, currentSize, fontStyle))
            {
                Size size = TextRenderer.MeasureText(text, testFont);
                textSize = size;

                if (size.Width <= control.Width && size.Height <= control.Height)
                {
                    fits = true;
                }
                else
                {
                    currentSize -= stepSize;
                }
            }
        }

        // Eğer uygun boyut bulunamazsa minFontSize kullan
        if (!fits)
        {
            // If nothing fits, the minimum size is used even though the text overflows.
            currentSize = minFontSize;
            using (Font testFont = new Font(fontFamily, currentSize, fontStyle))
            {
                textSize = TextRenderer.MeasureText(text, testFont);
            }
        }

        // Yeni fontu oluştur
        Font newFont = new Font(fontFamily, currentSize, fontStyle);

        // Eski fontu sakla (dispose etmek için)
        Font oldFont = control.Font;

        // Fontu kontrole uygula
        control.Font = newFont;

        // Label veya Button ise ortalama yap
        ApplyVerticalCentering(control, textSize);

       
        // The old font is only disposed when the size really changed and it is not a system font.
        if (oldFont != null && !oldFont.IsSystemFont && Math.Abs(oldFont.Size - currentSize) > 0.01f)
        {
            oldFont.Dispose();
        }
    }

    /// <summary>
    /// Label, Button ve TextBox kontrolleri için dikey ortalama uygular
    /// </summary>
    private static void ApplyVerticalCentering(Control control, Size textSize)
    {
        // Label için
        if (control is Label lbl)
        {
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }
        // Button için
        else if (control is Button btn)
        {
            btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }
        // TextBox için
        else if (control is TextBox txt)
        {
            // TextBox single-line ise padding ile ortalama yap
            if (!txt.Multiline)
            {
                // The top padding is half the spare height, never negative. For example, a 40 px
                // box with 20 px text gets 10 px.
                int padding = Math.Max(0, (control.Height - textSize.Height) / 2);
                txt.Padding = new Padding(
                    txt.Padding.Left, 
                    padding, 
                    txt.Padding.Right, 
                    txt.Padding.Bottom
                );
            }
            // Multiline ise AutoResize ile ayarlanabilir ama biz height değiştirmiyoruz
            else
            {
                // ScrollBars.None ise
                if (txt.ScrollBars == ScrollBars.None)
                {
                    int padding = Math.Max(0, (control.Height - textSize.Height) / 2);
                    txt.Padding = new Padding(
                        txt.Padding.Left, 
                        padding, 
                        txt.Padding.Right, 
                        txt.Padding.Bottom
                    );
                }
            }
        }
        // Diğer kontroller için reflection ile TextAlign kontrolü
        else
        {
            // Other controls are centred through any public TextAlign property. A value of the
            // wrong type is ignored by the catch.
            var alignProperty = control.GetType().GetProperty("TextAlign");
            if (alignProperty != null)
            {
                try
                {
                    alignProperty.SetValue(control, System.Drawing.ContentAlignment.MiddleCenter, null);
                }
                catch
                {
                    // Property set edilemezse sessizce geç
                }
            }
        }
    }
    
    public void FontSizeA(Control Nesne)
    {
        AutoAdjustFontSizeAndCenter(Nesne);
    }
    public double GetBarkodBoleni(string MiktarBasla, string MiktarBolen)
    {
        ArrayList BaslaDeger = new ArrayList();
        ArrayList BolenDeger = new ArrayList();
        // The two lists are paired by position: the place of MiktarBasla in the first list picks
        // the divisor at the same place in the second.
        BaslaDeger.AddRange(MikBarBas.Split(','));
        BolenDeger.AddRange(MiktarBolen.Split(','));

        if (BolenDeger.Count == 0) return StrToFloat("1000");
        else if (BolenDeger.Count == 1) return StrToFloat(BolenDeger[0].ToString());
        else return StrToFloat(BolenDeger[BaslaDeger.IndexOf(MiktarBasla)].ToString());


    }

    //Grid Columnlarin genislik bilgisini yukle
    public void SetGridColumnView(DataGrid dg)
    {
        if (File.Exists(this.ProgramPath + "\\GRIDCOLUMNS.XML"))
            for (int j = 0; j < dg.TableStyles.Count; j++)
                for (int i = 0; i < dg.TableStyles[j].GridColumnStyles.Count; i++)
                {
                    // A stored width of 0, or a missing one, leaves the column unchanged.
                    if (StrToInt(XmlDegerAl("GRIDCOLUMNS.XML", dg.Name + "_" + dg.TableStyles[j].GridColumnStyles[i].MappingName, "")) != 0)
                        dg.TableStyles[j].GridColumnStyles[dg.TableStyles[j].GridColumnStyles[i].MappingName].Width = StrToInt(XmlDegerAl("GRIDCOLUMNS.XML", dg.Name + "_" + dg.TableStyles[j].GridColumnStyles[i].MappingName, ""));
                }
    }
    public static string TranslateTextViaScreenScraping(string input, string languagePair)
    {
        return "";
    }

    //Exceptionlari logla
    public void ExceptionLog(Exception ex, bool ShowMessage, String UserMesaj)
    {
        StackTrace st = new StackTrace(ex, true);
        StackFrame[] sf = st.GetFrames();
        string hatayeri;
        int frameCounter = 0;

        // The message is logged once on its own, then once for each stack frame, so one exception
        // produces several log lines.
        WriteLog(UserMesaj, ex);

        foreach (StackFrame frame in sf)
        {
            ++frameCounter;
            hatayeri = "Sayı : " + frameCounter.ToString() + " File : " + frame.GetFileName()
                       + " Metod : " + frame.GetMethod()?.Name + " Line : " + frame.GetFileLineNumber().ToString() +
                       " Col Number" + frame.GetFileColumnNumber().ToString();

            WriteLog(UserMesaj+" Exception "+ex.Message +  " Hata : " + hatayeri,ex);

        }
    }

    /// <summary>
    /// This matches TableName against the transaction name. GetSQLTransactionTableChek matches it
    /// against the last SQL text instead.
    /// </summary>
    public bool GetSQLTransactionTableChekSyspos(string TableName)

    {
        bool retVal = false;
        using (DataTable tempLiveSkuDt = GetDataTable_(@"SELECT at.name,
              GETDATE() as now,
              DATEDIFF(SECOND, transaction_begin_time, GETDATE()) as tran_elapsed_time_seconds,
              st.session_id,
              txt.text,
              status
            FROM
              sys.dm_tran_active_transactions at
              INNER JOIN sys.dm_tran_session_transactions st ON st.transaction_id = at.transaction_id
              LEFT OUTER JOIN sys.dm_exec_sessions sess ON st.session_id = sess.session_id
              LEFT OUTER JOIN sys.dm_exec_connections conn ON conn.session_id = sess.session_id
                OUTER APPLY sys.dm_exec_sql_text(conn.most_recent_sql_handle)  AS txt
            ORDER BY
              tran_elapsed_time_seconds DESC;"))
        {
            if (KayitVarmi(tempLiveSkuDt))
            {
                foreach (DataRow dr in tempLiveSkuDt.Rows)
                {
                    // Only transactions whose status is "running" count. The match is a substring
                    // match, so a table name that appears inside another name also counts.
                    if (dr["name"].ToString().Contains(TableName) && dr["status"].ToString() == "running")
                    {
                        retVal = true;
                        break;

                    }
                }
                return retVal;
            }
            else
                return false;
        }
    }

    public bool GetSQLTransactionTableChek(string TableName)

    {
        bool retVal = false;
        using (DataTable tempLiveSkuDt = GetDataTable_(@"SELECT at.name,
              GETDATE() as now,
              DATEDIFF(SECOND, transaction_begin_time, GETDATE()) as tran_elapsed_time_seconds,
              st.session_id,
              txt.text,
              status
            FROM
              sys.dm_tran_active_transactions at
              INNER JOIN sys.dm_tran_session_transactions st ON st.transaction_id = at.transaction_id
              LEFT OUTER JOIN sys.dm_exec_sessions sess ON st.session_id = sess.session_id
              LEFT OUTER JOIN sys.dm_exec_connections conn ON conn.session_id = sess.session_id
                OUTER APPLY sys.dm_exec_sql_text(conn.most_recent_sql_handle)  AS txt
            ORDER BY
              tran_elapsed_time_seconds DESC;"))
        {
            if (KayitVarmi(tempLiveSkuDt))
            {
                foreach (DataRow dr in tempLiveSkuDt.Rows)
                {
                    if (dr["text"].ToString().Contains(TableName) && dr["status"].ToString() == "running")
                    {
                        retVal = true;
                        break;

                    }
                }
                return retVal;
            }
            else
                return false;
        }
    }


    public void SqlExceptionLog(SqlException ex, bool ShowMessage, String UserMesaj)
    {
        StackTrace st = new StackTrace(ex, true);

        StackFrame[] sf = st.GetFrames();
        string hatayeri;
        int frameCounter = 0;

        foreach (StackFrame frame in sf)
        {
            ++frameCounter;
            hatayeri = "Sayı : " + frameCounter.ToString() + " File : " + frame.GetFileName()
                       + " Metod : " + frame.GetMethod()?.Name + " Line : " + frame.GetFileLineNumber().ToString() +
                       " Col Number" + frame.GetFileColumnNumber().ToString();

            WriteLog("Exception "+ex.Message +  " Hata : " + hatayeri, ex);

        }
    }

    //StartMenu goster
    public void ShowStartMenu()
    {
        // Taskbar changes are skipped when running from this exact startup path. The same check
        // guards the other lock-down methods.
        if (Application.StartupPath == @"D:\App3") return;


        try
        {
            Taskbar.Show();
        }
        catch (Exception ex)
        {
            WriteLog("ShowStartMenu :" + ex.Message,ex);
        }
    }

    //StartMenu gizle
    public void KillStartMenu()
    {
        if (Application.StartupPath == @"D:\App3") return;

        try
        {
            Taskbar.Hide();
        }
        catch (Exception ex)
        {
            WriteLog("KillStartMenu :" + ex.Message, ex);

        }
    }

    //Ctrl Alt Delete tuslarini ac
    public void EnableCTRLALTDEL()
    {
        if (Application.StartupPath == @"D:\App3") return;

        try
        {
            string keyValue = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
            RegistryKey rk = Registry.CurrentUser;
            RegistryKey key = rk.OpenSubKey(keyValue);
            if (key != null)
            {
                // The policy key is only removed when it has subkeys.
                if (key.SubKeyCount > 0) key.DeleteSubKeyTree(keyValue);
            }
        }
        catch (Exception EX)
        {
            WriteLog("EnableCTRLALTDEL :" + EX.Message, EX);
        }
    }

    public bool AcilistaCalissinmi(bool YazarKasaVar = false)
    {
        if (!YazarKasaVar)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            // The app counts as starting with Windows when a "SysPos" value exists under the
            // current user's Run key. With YazarKasaVar set, this always returns true.
            if (key.GetValue("SysPos") == null) return false;
            else return true;
        }
        else return true;
    }

    // Ctrl Alt Delete tuslarini kapat
    public void KillCtrlAltDelete()
    {

        if (Application.StartupPath == @"D:\App3") return;


        RegistryKey RegistryKey;
        string Value1 = "1";
        string keyPath = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";

        try
        {
            // Create or Retrieve a Subkey for HKCU\Software
            RegistryKey = Registry.CurrentUser.CreateSubKey(keyPath);

            // Set a registry key value
            RegistryKey.SetValue("DisableTaskMgr", Value1);
            RegistryKey.Close();

        }
        catch (Exception EX)
        {
        }
    }
    public String[] GetTblAct() { return CeLib.tblACT; }

    public void StoklariYazicilarinaYazdir(DataTable Baslik, DataTable Detay, string Dosya, DataTable Cari)
    {
        // Nothing is printed unless per-product printers are enabled.
        if (!StokYazicilariniKullan) return;

        try
        {
            ArrayList yazicilar = GetSystemPrinterList();
            DataTableAlanEkle(Detay, "YAZICI", "string");

            for (int i = 0; i < Detay.Rows.Count; i++)
            {
                // Each detail row is tagged with its printer, looked up by stock id and group
                // code, so rows can later be split by printer.
                Detay.Rows[i]["YAZICI"] = GetStokYazicisi(FieldToInt(Detay.Rows[i]["STOCKID"]), Detay.Rows[i]["GROUPCODE"].ToString());
            }
            tblAcceptChanges(Detay);

            for (int j = 0; j < yazicilar.Count; j++)
            {
                DataTable yaziciDetay = Detay.Clone();
                yaziciDetay.Rows.Clear();

                // Quotes are removed from the printer name so it can sit inside the quoted Select
                // filter. The comparison is made without them.
                DataRow[] satirlar = Detay.Select("YAZICI = '" + yazicilar[j].ToString().Replace("'", "") + "'");
                foreach (DataRow satir in satirlar)
                {
                    yaziciDetay.ImportRow(satir);
                    tblAcceptChanges(yaziciDetay);
                }

                // A slip is only printed for installed printers that have at least one row. Rows
                // tagged with a printer that is not installed are never printed.
                if (KayitVarmi(yaziciDetay))
                    FastYazdir(Baslik, yaziciDetay, Cari, Dosya, false, false, yazicilar[j].ToString(), false, false, false, 1, null);
            }
        }
        catch (Exception ex)
        {
            WriteLog("StoklariYazicilarinaYazdir:" + ex.Message, ex);
        }
    }

    public DataTable GetPtinterJobs(string Owner)
    {
        // The query only supplies the column layout. Its one row is cleared, so the table starts
        // empty.
        DataTable dtJobs = CeGetDataTable("SELECT '' DriverName,'' Document,'' JobStatus,'' JobId,'' Status");
        dtJobs.Clear();

        try
        {
            string machineName = "localhost";
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\CIMV2", machineName));
            scope.Connect();

            // Backslashes and single quotes are escaped for the WQL string literal. The owner is
            // matched as a prefix of the document name, and a null owner matches every job.
            string owner = (Owner ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            ObjectQuery jobQuery = new ObjectQuery("SELECT DriverName,Document,JobStatus,JobId,Status FROM Win32_PrintJob where document like '" + owner + "%'");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, jobQuery);

            foreach (ManagementObject job in searcher.Get())
            {
                DataRow dr = dtJobs.NewRow();
                dr["DriverName"] = job["DriverName"];
                dr["Document"] = job["Document"];
                dr["JobStatus"] = job["JobStatus"];
                dr["JobId"] = job["JobId"];
                dr["Status"] = job["Status"];
                dtJobs.Rows.Add(dr);
            }
        }
        catch (Exception)
        {
            // A failure returns null, while finding no jobs returns an empty table. Callers must
            // handle both.
            return null;
        }
        return dtJobs;
    }

    public void GetGunlukDoviz()
    {
        CeLib.GetGunlukDoviz();
    }

    public DateTime GetLastCurrDateCe()
    {
        try
        {
            DataTable dtKurTarihi = CeGetDataTable("SELECT MAX(CURRDATE) CURRDATE FROM GLBCURRTRANS");
            // With no rate rows the value converts to an early date, which GetCurrExc checks for
            // the year 1900.
            return StrToDateTime(dtKurTarihi.Rows[0]["CURRDATE"].ToString());
        }
        catch
        {
            return DateTime.Now;
        }
    }

    public double GetCurrExc(string VCurrCode, bool KurGuncellemeSor = true)
    {
        // The system currency always has a rate of 1.
        if (SystemDoviz == VCurrCode) return 1;

        try
        {
            DateTime kurTarihi = GetLastCurrDateCe();
            if (kurTarihi.ToString().Contains("1900")) kurTarihi = DateTime.Now.Date;

            ArrayList Parameters = new ArrayList();
            // The search window runs from the day before the latest stored rate date to that date.
            CeAddParams(Parameters, "TARIH1", kurTarihi.AddDays(-1));
            CeAddParams(Parameters, "TARIH2", kurTarihi);
            CeAddParams(Parameters, "CURRCODE", VCurrCode ?? "");

            string kurSorgu = "SELECT * FROM GLBCURRTRANS WHERE CURRCODE = @CURRCODE AND CURRDATE BETWEEN @TARIH1  AND @TARIH2";

            using (DataTable dtKur = CeGetDataTableForParams(kurSorgu, Parameters))
            {
                if (KayitVarmi(dtKur))
                {
                    // A stored buy rate of zero or less is treated as 1.
                    if (FieldToFloat(dtKur.Rows[0]["CURRBUY"]) > 0) return StrToFloat(dtKur.Rows[0]["CURRBUY"].ToString());
                    return 1;
                }

                if (KurGuncellemeSor && MsgSor(msg.msg_kurlaranamakinadanalinsinmi))
                {
                    GetGunlukDoviz();
                    using (DataTable dtYeniKur = CeGetDataTableForParams(kurSorgu, Parameters))
                    {
                        if (!KayitVarmi(dtYeniKur)) MsgUyar(msg.msg_kurlaranamakinadagunceldegil);
                        else return GetCurrExc(VCurrCode, true);
                    }
                }
            }
        }
        catch
        {
        }
        // Every path that finds no usable rate, including errors, returns 1.
        return 1;
    }

    public string GetServerIP(string hostname)
    {
        try
        {
            string serverIp = hostname;
            // An SQL server name such as "SRV\INST,1433" is reduced to its host part "SRV". "." is
            // treated as localhost.
            string[] parcalar = serverIp.Split(',');
            parcalar = parcalar[0].Split('\\');
            if (parcalar[0] == ".") parcalar[0] = "localhost";
            serverIp = parcalar[0];

            // A name with no dot, or one starting with a dot, is resolved through DNS to its first
            // IPv4 address. A name with a dot in a later position, such as an IP address, is
            // returned unchanged.
            if (parcalar[0].IndexOf('.') <= 0)
            {
                foreach (IPAddress adres in Dns.GetHostEntry(parcalar[0]).AddressList)
                {
                    if (adres.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        serverIp = adres.ToString();
                        break;
                    }
                }
            }
            return serverIp;
        }
        catch
        {
            // Any failure, including a DNS failure, returns an empty string.
            return "";
        }
    }

    public void FTPDosyaGonder(string ServerName, string UserName, string PassWord, string FileName)
    {
        OpenFTP.FTP ftp = new OpenFTP.FTP();
        ftp.Connect(ServerName, UserName, PassWord);
        // The file is stored on the server with ".txt" changed to ".PRN".
        ftp.Files.Upload(FileName.Replace(".txt", ".PRN"), ProgramPath + "\\" + FileName);

        // This loop polls without waiting and writes a log line on each pass until the upload
        // completes.
        while (!ftp.Files.UploadComplete)
        {
            WriteLog("Uploading: TotalBytes: " + ftp.Files.TotalBytes.ToString() + ", : PercentComplete: " + ftp.Files.PercentComplete.ToString(), null);
        }

        WriteLog("Upload Complete: TotalBytes: " + ftp.Files.TotalBytes.ToString() + ", : PercentComplete: " + ftp.Files.PercentComplete.ToString(), null);
        ftp.Disconnect();
    }
}
