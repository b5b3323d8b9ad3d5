/*
 * Loads terminal settings, manages the server and local database connections, and provides
 * shift-logging, validation and small UI helpers for the partial trexLib class. GetSystemIni has
 * to run first, because Connectdb and ServerBaglantisiVar build their connection strings from
 * ServerName, DatabaseName, the SQL credentials and CihazAciklama, which it fills in. Connectdb
 * opens the shared dbGlobal connection, sets the Online and ServerConnect flags and, on the first
 * connect, fills Cperiodid and SystemDoviz through SetServerPeriodID. The Ce-prefixed methods go
 * through CeLib, which gets this instance as SrvLib. The shift methods read and write
 * EMPLOYEELOGINOUT and mirror the open shift's start time in VARDIYA.INI.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using INI;
using System.Data;
using System.Net.NetworkInformation;

public partial class trexLib
{
    /// <summary>
    /// Reads settings by key through XmlDegerAl(file, key[, default]), mostly from SYSTEM.json and
    /// partly from printerSettings.json. A flag is on only for the exact text "Checked". Flags set
    /// through a bare if-statement are only ever set to true, so calling this again never switches
    /// them off. The method always returns true.
    /// </summary>
    public bool GetSystemIni()
    {
        ServerName = XmlDegerAl("SYSTEM.json", "SERVERNAME");
        DatabaseName = XmlDegerAl("SYSTEM.json", "DATABASE");
        Sqluser = XmlDegerAl("SYSTEM.json", "SQLUSERNAME");
        Sqlpass = XmlDegerAl("SYSTEM.json", "SQLUSERPASS");
        if (XmlDegerAl("SYSTEM.json", "ISS") == "Checked")
            RDACalis = true;
        Deviceid = XmlDegerAl("SYSTEM.json", "TERMINALNO");
        SubeId = StrToInt(XmlDegerAl("SYSTEM.json", "VSUBEKODU"));
        Companyid = StrToInt(XmlDegerAl("SYSTEM.json", "COMPANYID"));
        yaziciPortNo = XmlDegerAl("SYSTEM.json", "PAKETLEMEPORTNO");
        etiketRef = StrToInt(XmlDegerAl("SYSTEM.json", "PAKETLEMEETIKETNO"));
        GetRota = XmlDegerAl("SYSTEM.json", "ROTAKULLAN");
        DefaultAccId = XmlDegerAl("SYSTEM.json", "DEFAULTACCID", "0");
        // With no stored value the default "false" is not "Checked", so manual reading stays off.
        // SatirSilinmesin below works the other way: its default "Checked" makes it true when the
        // key is missing.
        KartOkutManuel = XmlDegerAl("SYSTEM.json", "MANUELOKUT", "false") == "Checked";
        exprevReceiptTypeId = XmlDegerAl("SYSTEM.json", "EXPREVRECEIPTTYPEID", "0");
        EIslemler = XmlDegerAl("SYSTEM.json", "EISLEMLER") == "Checked";

        AppFont = XmlDegerAl("SYSTEM.json", "APPFONT", "Segoe UI");
        EFis = XmlDegerAl("SYSTEM.json", "EFIS") == "Checked";
        TeraziEkraniAcilsin = XmlDegerAl("SYSTEM.json", "TARTIMEKRANIKULLANMA") == "Checked";
        AraTolamCekmeceAc = XmlDegerAl("SYSTEM.json", "ARATOPLAMCEKMECEAC") == "Checked";
        ToplamTutarSatisYap = XmlDegerAl("SYSTEM.json", "TOPLAMTUARSATISYAP") == "Checked";
        SatirSilinmesin = XmlDegerAl("SYSTEM.json", "SALESROWDELETE", "Checked") == "Checked";
        IadeOnlyReceipt = XmlDegerAl("SYSTEM.json", "IADESADECEFIS", "unChecked") == "Checked";
        ActSelectEFis = XmlDegerAl("SYSTEM.json", "CARISECIMEFIS", "unChecked") == "Checked";
        UseSaveNumarator = XmlDegerAl("SYSTEM.json", "KAYDETNUMARASOR", "unChecked") == "Checked";
        VAutoSalesEndSendTo = XmlDegerAl("SYSTEM.json", "SATISTANSONRAVERIGONDER", "unChecked") == "Checked";
        CariBakiGoster = XmlDegerAl("SYSTEM.json", "CARIBAKIYEGOSTER") == "Unchecked";
        EvraklardaHareketOlusturma = XmlDegerAl("SYSTEM.json", "EVRAKALARDAHAREKETOLUSTURMA") == "Checked";

        OnlineCalis = XmlDegerAl("SYSTEM.json", "ONLINECALIS") == "Checked";
        ftpip = XmlDegerAl("SYSTEM.json", "FTPIP");
        ftpuser = XmlDegerAl("SYSTEM.json", "FTPKULLANICI");
        ftppass = XmlDegerAl("SYSTEM.json", "FTPSIFRE");
        TdsProgramPath = XmlDegerAl("SYSTEM.json", "TDSPROGRAMPATH");
        if (XmlDegerAl("SYSTEM.json", "USEWINPRINT") == "Checked")
            UseWinPrint = true;
        if (XmlDegerAl("SYSTEM.json", "SAVELASTBELGE") == "Checked")
            SaveLastBelge = true;
        UrunGruplariniKaldir = XmlDegerAl("SYSTEM.json", "URUNGRUPYOK");
        OflinePath = XmlDegerAl("SYSTEM.json", "OFFLINEPATH");
        LokasyonCihalari = XmlDegerAl("SYSTEM.json", "KOLASYONCIHAZLARI");
        GostergeTipi = XmlDegerAl("SYSTEM.json", "GOSTERGETIPI");
        TeraziModel = XmlDegerAl("SYSTEM.json", "TERAZIMODEL", "0");
        // True whenever the parsed model number is zero or more, so the default "0" turns weighed
        // sales on.
        TeraziliSatis = StrToInt(TeraziModel) >= 0;
        langid = XmlDegerAl("SYSTEM.json", "LANGID", "1");
        MusteriKoduBaslangic = XmlDegerAl("SYSTEM.json", "MUSTERIKODUBASLA");
        // Every value except "0" is shifted up by one, so "1", which is also the default, becomes
        // "2", and "0" stays "0".
        if (langid != "0")
            langid = (StrToInt(langid) + 1).ToString();
        ReklamImagePath = XmlDegerAl("SYSTEM.json", "REKLAMIMAGEPATH");
        TumFiyatlariGetirFiyatgor = XmlDegerAl("SYSTEM.json", "TUMFIYATLARGELSINFIYATGOR") == "Checked";
        EBelgeKdvDahilKes = XmlDegerAl("SYSTEM.json", "EBELGEKDVDAHIL") == "Checked";
        // EBelgeKdvDahilKes can only stay true when EIslemler is also on.
        if (!EIslemler)
            EBelgeKdvDahilKes = false;

        EfisOnayEkraniGelsin = XmlDegerAl("SYSTEM.json", "EFISONAYEKRANI") == "Checked";

        UseVeriFoneP400 = XmlDegerAl("SYSTEM.json", "USEVERIFONEP400") == "Checked";
        UseEntegratorOdeAl = XmlDegerAl("SYSTEM.json", "ODEALENTEGRATOR", "unChecked") == "Checked";

        UseOdeal = XmlDegerAl("SYSTEM.json", "USEODEAL") == "Checked";
        OdealEmail = XmlDegerAl("SYSTEM.json", "ODEALEMAIL");
        OdealPasswod = XmlDegerAl("SYSTEM.json", "ODEALPASSWORD");
        OdealVkn = XmlDegerAl("SYSTEM.json", "ODEALVKN");
        OdealCihazTipi = XmlDegerAl("SYSTEM.json", "ODEALCIHAZTIPI", "0").ToInt();
        OdealPrinSize = XmlDegerAl("SYSTEM.json", "ODEALPRINTSIZE", "0").ToInt();
        OdealCihazSicil = XmlDegerAl("SYSTEM.json", "ODEALCIHAZSICILNO");
        OdealApiBaseUrl = XmlDegerAl("SYSTEM.json", "ODEALBASEURL");

        UseDigitalSlip = XmlDegerAl("SYSTEM.json", "VERIFONEPDIGITALSLIP") == "Checked";
        SlipPrintOnPos = XmlDegerAl("SYSTEM.json", "VERIFONEPRINTSLIPONPOS") == "Checked";
        VeriFonePort = XmlDegerAl("SYSTEM.json", "VERIFONEP400PORT");
        // The default "True" picks the Ethernet connection type when the key is missing; any other
        // stored text picks serial.
        if (XmlDegerAl("SYSTEM.json", "VERIFONEP400ETH", "True") == "True")
            VeriFoneConnectionType = dalreRex.PaymentSystems.VerifoneD10.ConnectionType.Eth;
        else
            VeriFoneConnectionType = dalreRex.PaymentSystems.VerifoneD10.ConnectionType.Serial;


        if (XmlDegerAl("SYSTEM.json", "YAZARKASASATISVERIGONDER") == "Checked")
            yksatistablosunaverigonder = true;

        if (XmlDegerAl("SYSTEM.json", "STOKYAZICILARINIKULLAN") == "Checked")
            StokYazicilariniKullan = true;

        if (XmlDegerAl("SYSTEM.json", "TERAZIDARALIKULLAN") == "Checked")
            TeraziDaraliKullan = true;

        if (XmlDegerAl("SYSTEM.json", "FATURATOPTANKDV") == "Checked")
            faturatoptankdv = true;
        if (XmlDegerAl("SYSTEM.json", "MIKTARDANFIYATBUL") == "Checked")
            miktardanfiyatbul = true;

        if (XmlDegerAl("SYSTEM.json", "VERIALIRKENRESIMALMA") == "Checked")
            VeriResimAlma = true;
        if (XmlDegerAl("SYSTEM.json", "CARISECIMBELGESORMA") == "Checked")
            KasaBelgeSorma = true;
        if (XmlDegerAl("SYSTEM.json", "TURKCEYAZDIRMA") == "Checked")
            TurkceKarakterKaldir = true;
        if (XmlDegerAl("SYSTEM.json", "VARDIYALICALIS") == "Checked")
            VardiyaliCalis = true;
        if (XmlDegerAl("SYSTEM.json", "SIPARISBUTONUKULLAN") == "Checked")
            SiparisButonuKullan = true;
        if (XmlDegerAl("SYSTEM.json", "SESKULLAN") == "Checked")
            SesKullan = true;
        if (XmlDegerAl("SYSTEM.json", "STOKAC") == "Checked")
            StokAc = true;

        FisPortu = XmlDegerAl("printerSettings.json", "edtFisPortu");
        FaturaPortu = XmlDegerAl("printerSettings.json", "edtFaturaPortu");
        YazdirmaSecimi = StrToInt(XmlDegerAl("printerSettings.json", "cbYazdirmaSecimi"));


        FisKopyaPortu = XmlDegerAl("printerSettings.json", "edtFisPortuKopya");

        edtYazarKasaPortu = XmlDegerAl("printerSettings.json", "edtYazarKasaPortu");
        FisAdresPortu = XmlDegerAl("printerSettings.json", "edtadresportu");
        FisUsbCekmeceVar = XmlDegerAl("printerSettings.json", "ChkFisUsbCekmeceVar") == "Checked";
        cekmeceportu = XmlDegerAl("printerSettings.json", "edtCekmecePortu");
        chkyazKapat = XmlDegerAl("printerSettings.json", "chkyazKapat") == "Checked";


        // Empty values for GetRota, BagliEvrak, TamEkranWinMobile and PingKullan are replaced with
        // an explicit unchecked text. Code that compares with "Checked", such as Ping and
        // Connectdb for PingKullan, then treats them as off.
        if (GetRota == "")
            GetRota = "Unchecked";

        // Vdepotid is copied to UserDepotId only when it is positive, so zero or a negative value
        // leaves the earlier UserDepotId unchanged.
        if (Vdepotid > 0)
            UserDepotId = (int)Vdepotid;

        BagliEvrak = XmlDegerAl("SYSTEM.json", "BAGLIEVRAKGETIR");
        if (BagliEvrak == "")
            BagliEvrak = "UnChecked";

        TamEkranWinMobile = XmlDegerAl("SYSTEM.json", "TAMEKRANWINMOBILE");
        if (TamEkranWinMobile == "")
            TamEkranWinMobile = "UnChecked";

        PingKullan = XmlDegerAl("SYSTEM.json", "PING");
        if (PingKullan == "")
            PingKullan = "UnChecked";

        HelpFilePath = XmlDegerAl("SYSTEM.json", "HELPFILEPATH");

        // This becomes the WorkstationID in both connection strings, so Deviceid must be loaded
        // before either one is built.
        CihazAciklama = "SYSPOS_" + Deviceid;

        return true;
    }

    /// <summary>
    /// Picks which rate column to read from the stored value of UPSYSPARAM row 71, then returns the
    /// newest rate for VCurrCode on or before VKurDate. It returns 1 when no rate row exists.
    /// </summary>
    public double DovizKur(DateTime VKurDate, string VCurrCode)
    {
        string CKur = "";
        dsTemp = CeGetDataTable("SELECT UPSYSPARAMID, PARAMVALUE FROM UPSYSPARAM WHERE UPSYSPARAMID = 71 AND " + CompPeriodWhere());
        // CURRBUY is used when the parameter row is missing, when its value does not contain "95",
        // or when it is a 95 value other than 9502, 9503 or 9504. For example, 9503 selects
        // CURREFFBUY.
        if (dsTemp.Rows.Count == 0)
            CKur = "CURRBUY";
        else if (dsTemp.Rows[0]["PARAMVALUE"].ToString().IndexOf("95") < 0)
                CKur = "CURRBUY";
        else
        {
            CKur = "CURRBUY";
            if (dsTemp.Rows[0]["PARAMVALUE"].ToString() == "9501")
                CKur = "CURRBUY";
            if (dsTemp.Rows[0]["PARAMVALUE"].ToString() == "9502")
                CKur = "CURRSELL";
            if (dsTemp.Rows[0]["PARAMVALUE"].ToString() == "9503")
                CKur = "CURREFFBUY";
            if (dsTemp.Rows[0]["PARAMVALUE"].ToString() == "9504")
                CKur = "CURREFFSELL";
        }
        System.Collections.ArrayList CommParams = new System.Collections.ArrayList();
        CeAddParams(CommParams, "CURRCODE", VCurrCode);
        CeAddParams(CommParams, "CURRDATE", VKurDate);
        // The column name is concatenated into the SQL, so CKur may only hold one of the four
        // fixed names chosen above. The code and date go in as parameters.
        dsTemp = CeGetDataTableForParams("SELECT TOP (1) " + CKur + " FROM GLBCURRTRANS WHERE CURRDATE <= @CURRDATE  AND CURRCODE = @CURRCODE ORDER BY CURRDATE DESC", CommParams);
        if (dsTemp.Rows.Count > 0)
            return StrToFloat(dsTemp.Rows[0][CKur].ToString());
        return 1;
    }

    /// <summary>
    /// Returns an extra SQL condition that limits ROOTFIELD to the card ids listed in SUBECARDS for
    /// the current SubeId and ROOT. It returns an empty string when this branch has no rows for
    /// that ROOT, which leaves the query unrestricted. For example, ALIAS "S" and field "STOCKID"
    /// give " AND S.STOCKID IN (SELECT CARDID ...)".
    /// </summary>
    public string GetSubeVarmiSQLEkle(int ROOT, string ROOTFIELD, string ALIAS)
    {
        if (ALIAS != "")
            ROOTFIELD = ALIAS + "." + ROOTFIELD;
        using (DataTable CDt = CeGetDataTable("SELECT ROOT FROM SUBECARDS WHERE " + CompanyWhere() + " AND SUBEID=" + SubeId + " AND ROOT=" + ROOT))
        {
            if (CDt.Rows.Count > 0)
            {
                return " AND " + ROOTFIELD + " IN (SELECT CARDID FROM SUBECARDS WHERE " + CompanyWhere() + " AND SUBEID=" + SubeId + " AND ROOT=" + ROOT + ")";
            }
            return "";
        }
    }
    /// <summary>
    /// Returns the SHIFT value of the first dtShift row whose time window contains the current
    /// time. The window excludes STARTTIME and includes FINISHTIME. It returns an empty string when
    /// no row matches or when reading or parsing any row throws.
    /// </summary>
    public string GetSimdikiVardiya()
    {
        try
        {
            for (int i = 0; i < dtShift.Rows.Count; i++)
                if (GetDateTime() > StrToDateTime(dtShift.Rows[i]["STARTTIME"].ToString())
                    & GetDateTime() <= StrToDateTime(dtShift.Rows[i]["FINISHTIME"].ToString()))
                {
                    return dtShift.Rows[i]["SHIFT"].ToString();
                }

        }
        catch { }
        return "";

    }
    /// <summary>
    /// Accepts "11111111111" directly. Any other input must have 11 characters, and its last two
    /// digits must equal two check digits computed from the first nine. Null or non-numeric input
    /// throws inside the try and gives false.
    /// </summary>
    public bool TcDogrula(string tcKimlikNo)
    {
        try
        {
            if (tcKimlikNo == "11111111111") return true;
            bool isValid = false;
            if (tcKimlikNo.Length == 11)
            {
                long value;

                long c1, c2, c3, c4, c5, c6, c7, c8, c9;
                long digit10, digit11;
                long totalValue;
                long result;
                long tcno;

                value = long.Parse(tcKimlikNo);
                tcno = value;

                // Dropping the last two digits leaves the nine leading digits, and the loop below
                // peels them off from the right into c9 down to c1.
                value = value / 100;
                result = value;


                c9 = value % 10;
                value = value / 10;
                c8 = value % 10;
                value = value / 10;
                c7 = value % 10;
                value = value / 10;
                c6 = value % 10;
                value = value / 10;
                c5 = value % 10;
                value = value / 10;
                c4 = value % 10;
                value = value / 10;
                c3 = value % 10;
                value = value / 10;
                c2 = value % 10;
                value = value / 10;
                c1 = value % 10;

                // Worked example with first nine digits 123456789: the odd positions sum to 25 and
                // the even positions to 20, so 25*3+20=95 and digit10=(10-5)%10=5. Then
                // (20+5)*3+25=100 gives digit11=0, so "12345678950" passes.
                digit10 = (10 - ((((c1 + c3 + c5 + c7 + c9) * 3) + (c2 + c4 + c6 + c8)) % 10)) % 10;
                digit11 = (10 - ((((c2 + c4 + c6 + c8 + digit10) * 3) + (c1 + c3 + c5 + c7 + c9)) % 10)) % 10;

                isValid = (result * 100) + (digit10 * 10) + digit11 == tcno;
            }
            return isValid;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Checks a 10-character number: each of the first nine digits is shifted, weighted by a power
    /// of two modulo 9, and the sum decides the expected tenth digit. Any other length gives false,
    /// and a non-digit character throws and gives false.
    /// </summary>
    public bool VNoDogrula(string vkn)
    {
        try
        {
            if (vkn.Length == 10)
            {
                int[] v = new int[9];
                int[] vv = new int[9];
                for (int i = 0; i < 9; i++)
                {
                    // v is (digit + 9 - position) % 10. The weighted result is taken modulo 9 but
                    // forced to 9 when it comes out 0 from a non-zero v, so a non-zero v never
                    // contributes 0 to the sum.
                    v[i] = (int.Parse(vkn[i].ToString()) + 9 - i) % 10;
                    vv[i] = v[i] * (int)Math.Pow(2, 9 - i) % 9;
                    if ((v[i] != 0) && (vv[i] == 0))
                    {
                        vv[i] = 9;
                    }
                }
                // Example: in "1234567890" every digit equals its position plus one, so each v is
                // 10%10=0. The sum is 0, the expected check digit is (10-0)%10=0, and the last
                // character '0' matches.
                return (10 - (vv.Sum() % 10)) % 10 == int.Parse(vkn[9].ToString());
            }
            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }
    /// <summary>
    /// Clears the selection on every row of a DataGrid bound to a DataView, then selects rowno and
    /// makes it the current row. Null sources, empty views and negative indexes do nothing. Any
    /// exception is swallowed.
    /// </summary>
    public void GridRowSelect(DataGrid dg, int rowno)
    {
        try
        {
            if (dg.DataSource == null) return;
            if (((DataView)dg.DataSource).Count == 0)
                return;
            if (rowno < 0) return;

            for (int i = 0; i < ((DataView)dg.DataSource).Count; i++)
                dg.UnSelect(i);
            // An index equal to the row count is moved back to the last row, for example 5 in a
            // five-row view becomes 4. Larger indexes throw and are swallowed after the selection
            // has already been cleared.
            if (rowno == ((DataView)dg.DataSource).Count)
                rowno = rowno - 1;
            dg.CurrentRowIndex = rowno;
            dg.Select(rowno);
        }
        catch
        {
        }
    }
    /// <summary>
    /// Opens the label form in print-only mode with the price-type list filled from STOCKPRICETYPE
    /// rows of type 1700. After the modal dialog closes, it ends the whole application.
    /// </summary>
    public void EtiketEkRanıAc(trexLib Lib)
    {
        dalreRex.frmEtiket CEtiket = new dalreRex.frmEtiket();
        ScaleControl(CEtiket);
        CEtiket.SrvLib = Lib;
        DataTable CFiyatTipi = Lib.CeGetDataTable("SELECT STOCKPRICETYPEID, STOCKPRICETYPENAME FROM STOCKPRICETYPE WHERE " +
                                                                " STOCKPRICETYPETYPE=1700 AND" + CompanyWhere());
        CEtiket.cbFiyat.DisplayMember = "STOCKPRICETYPENAME";
        CEtiket.cbFiyat.ValueMember = "STOCKPRICETYPEID";
        CEtiket.cbFiyat.DataSource = CFiyatTipi;
        CEtiket.OnlyPrint = true;
        CEtiket.ShowDialog();
        Application.Exit();
    }
    /// <summary>
    /// Succeeds only if Connectdb succeeds first. It then opens a second pooled connection,
    /// dbConnectCont, built without MultipleActiveResultSets. Any failure while opening gives
    /// false.
    /// </summary>
    public bool ServerBaglantisiVar()
    {
        if (!Connectdb()) return false;
        try
        {

            SqlConnectionStringBuilder csBuilder = new SqlConnectionStringBuilder();
            csBuilder.InitialCatalog = DatabaseName;
            csBuilder.DataSource = ServerName;
            csBuilder.UserID = Sqluser;
            csBuilder.Password = Sqlpass;
            csBuilder.ApplicationName = AppName;
            csBuilder.WorkstationID = CihazAciklama;
            csBuilder.PacketSize = 4096;
            csBuilder.Pooling = true;
            csBuilder.MinPoolSize = 3;
            csBuilder.MaxPoolSize = 100;
            csBuilder.ConnectTimeout = 15;
            string SConnCont = csBuilder.ToString();

            // The connection object is created only once, so later changes to the settings do not
            // reach its connection string. The Close before Open forces a fresh open on every
            // check.
            if (dbConnectCont == null) dbConnectCont = new SqlConnection(SConnCont);
            dbConnectCont.Close();
            if (!(dbConnectCont.State == ConnectionState.Open))
                dbConnectCont.Open();
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Returns false for a null table as well as for an empty one, so callers can pass query
    /// results straight in without checking for null.
    /// </summary>
    public bool KayitVarmi(System.Data.DataTable VData)
    {
        if (VData == null) return false;
        return VData.Rows.Count > 0;
    }
    public void SetCeLib()
    {
        CeLib.SrvLib = this;
    }
    /// <summary>
    /// Always hands this instance to CeLib first. When OnlineCalis is set, it reports success
    /// without connecting the local database.
    /// </summary>
    public bool CeConnectdb()
    {
        SetCeLib();
        if (OnlineCalis) return true;
        return (CeLib.CeConnectdb());
    }
    public string CeConnectString()
    {
        return CeLib.CedbGlobal.ConnectionString;
    }
    /// <summary>
    /// Keeps calling Close until the local connection reports Closed.
    /// </summary>
    public void CeClosedb()
    {
        while (CeLib.CedbGlobal.State!= System.Data.ConnectionState.Closed)
        { CeLib.CedbGlobal.Close(); }

    }
    /// <summary>
    /// Pings only when PingKullan is "Checked"; otherwise it reports success without any network
    /// call. The timeout is 3000 ms, and an exception is logged and treated as unreachable.
    /// </summary>
    public bool Ping(string IpAdres)
    {
        if (PingKullan == "Checked")
        {
            try
            {
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(IpAdres, 3000);
                IPStatus durum = reply.Status;
                return durum.ToString() == "Success";
            }
            catch (Exception ec)
            {
                WriteLog("Ping Hata:" + ec.Message, ec);
                return false;
            }
        }
        else
            return true;
    }
    /// <summary>
    /// Scales the whole source image to exactly width x height, without keeping its aspect ratio,
    /// onto a new bitmap with the source's DPI. A null image gives null, and the caller owns the
    /// returned bitmap.
    /// </summary>
    public Bitmap ResizeImage(Image image, int width, int height)
    {
        if (image == null) return null;
        var destRect = new Rectangle(0, 0, width, height);
        var destImage = new Bitmap(width, height);
        destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);
        using (var graphics = Graphics.FromImage(destImage))
        {
            graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
            {
                // Tiling with flipped edges keeps high-quality interpolation from blending the
                // image's border pixels with empty space, which would leave a faint edge frame.
                wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
            }
        }

        return destImage;
    }
    /// <summary>
    /// Closes dbGlobal only when it is open. It returns true in every case, including when no
    /// connection exists.
    /// </summary>
    public bool DisConnectdb()
    {
        if (dbGlobal == null) return true;
        if (dbGlobal.State == ConnectionState.Open)
        {
            dbGlobal.Close();
            return true;
        }
        return true;
    }
    /// <summary>
    /// Compares two counts read from master.dbo.sysprocesses. The limit is the sum of the hostname
    /// values, read as integers, of sessions named 'TDSReportingService'. The usage is the number
    /// of distinct hosts of sessions whose name starts with PRGSYS.
    /// </summary>
    public bool MaxUserKontrol()
    {
        int OLMaxUser = 0;
        int OLUserCount = 0;


        OLMaxUser = Convert.ToInt32(GetScalarValue("select sum(convert(int,hostname)) usercount from master.dbo.sysprocesses p " +
                                                                            " join master.dbo.sysdatabases d on p.dbid = d.dbid where program_name = 'TDSReportingService'"));
        OLUserCount = (int)GetScalarValue("SELECT COUNT(DISTINCT HOSTNAME) usercount " +
                                                              "FROM master.dbo.sysprocesses p" +
                                                              " where program_name LIKE 'PRGSYS%'");
        // The minus one allows usage up to the limit itself: with a limit of 5, five hosts pass (4
        // >= 5 is false) and six hosts fail (5 >= 5).
        if (OLUserCount - 1 >= OLMaxUser)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Logs each error in the info message. Severity above 10 logs the whole message; lower
    /// severities log only the text before the first space.
    /// </summary>
    private void conn_InfoMessage(object sender, SqlInfoMessageEventArgs e)
    {
        foreach (SqlError err in e.Errors)
        {
            if (err.Class > 10)
            {
                WriteLog("conn_InfoMessage" + e.Message, null);
            }
            else
            {
                WriteLog("conn_InfoMessage İşlem :" + e.Message.Substring(0, e.Message.IndexOf(' ')), null);
            }

        }
    }
    /// <summary>
    /// Builds the main connection string with MultipleActiveResultSets and opens the shared
    /// dbGlobal connection. Success sets Online and ServerConnect, and any exception clears both
    /// and returns false. The finally block resets ConnectingDb on every exit path.
    /// </summary>
    public bool Connectdb()
    {
        try
        {
            CeLib.SrvLib=this;
            SqlConnectionStringBuilder csBuilder = new SqlConnectionStringBuilder();
            csBuilder.InitialCatalog = DatabaseName;
            csBuilder.DataSource = ServerName;
            csBuilder.UserID = Sqluser;
            csBuilder.Password = Sqlpass;
            csBuilder.ApplicationName = AppName;
            csBuilder.WorkstationID = CihazAciklama;
            csBuilder.MultipleActiveResultSets = true;
            csBuilder.PacketSize = 4096;
            csBuilder.Pooling = true;
            csBuilder.MinPoolSize = 3;
            csBuilder.MaxPoolSize = 100;
            csBuilder.ConnectTimeout = 15;
            SqlConnectionString = csBuilder.ToString();
            // An existing connection only gets the new string while it is closed, because an open
            // SqlConnection rejects a change to its connection string.
            if (dbGlobal == null) dbGlobal = new SqlConnection(SqlConnectionString);
            else if (dbGlobal.State == ConnectionState.Closed) dbGlobal.ConnectionString = SqlConnectionString;
            if (PingKullan == "Checked")
            {
                if ((GetIPAddress().Contains("127.0")) || (GetIPAddress().Contains("0.0.0.0")) || (GetIPAddress().Contains("169.254")) || (GetIPAddress() == ""))
                    return false;
            }

            if (ServerName == null)
                return false;
            // A failed ping closes dbGlobal even if it was open, and clears both online flags.
            if (!Ping(GetServerIP(ServerName)))
            {
                WriteLog("Connection Hata Ping ", null);
                Online = false;
                ServerConnect = false;
                dbGlobal.Close();
                return false;
            }
            if (!(dbGlobal.State == ConnectionState.Open))
            {
                dbGlobal.Open();
                if (dbGlobal.State == ConnectionState.Open)
                {
                    Online = true;
                    ServerConnect = true;
                    // Runs once per successful open, so every new physical session gets
                    // ANSI_WARNINGS OFF. A connection that was already open skips it.
                    RunCommand_("SET ANSI_WARNINGS OFF", null);
                }
                else
                {
                    Online = false; ServerConnect = false;

                }
            }
            else if (dbGlobal.State == ConnectionState.Open) { Online = true; ServerConnect = true; }
            // The period and currency are looked up only while Cperiodid is still 0, which is
            // normally just on the first connect.
            if (Cperiodid == 0) SetServerPeriodID();
            return true;
        }
        catch (SqlException ex)
        {
            WriteLog("Connection Hata Sql : " + ex.Message, ex);
            Online = false;
            ServerConnect = false;
            return false;

        }
        catch (Exception ex)
        {
            WriteLog("Connection Hata : " + ex.Message, ex);
            Online = false;
            ServerConnect = false;
            return false;
        }
        finally
        {
            ConnectingDb = false;
        }
    }

    /// <summary>
    /// Sets Cperiodid from the first company whose PARENTID is Companyid, and SystemDoviz from
    /// Companyid's own CURRCODE. It queries the server connection; SetCePeriodID does the same
    /// through the local one.
    /// </summary>
    public void SetServerPeriodID()
    {
        dsTemp = GetDataTable_("SELECT COMPANYID FROM COMPANY WHERE PARENTID = " + Companyid);
        if (KayitVarmi(dsTemp))
            Cperiodid = FieldToInt(dsTemp.Rows[0]["COMPANYID"]);
        dsTemp = GetDataTable_("SELECT CURRCODE FROM COMPANY WHERE COMPANYID = " + Companyid);
        if (KayitVarmi(dsTemp))
            SystemDoviz = dsTemp.Rows[0]["CURRCODE"].ToString();
    }
    /// <summary>
    /// Checks the COUNTRY of the first child company against four fixed spellings and switches
    /// YazarKaseBelgeSor on when one matches. It never switches the flag off.
    /// </summary>
    public void SetYazarKasaCountry()
    {
        dsTemp = CeGetDataTable("SELECT COMPANYID,COUNTRY FROM COMPANY WHERE PARENTID = " + Companyid);
        if (KayitVarmi(dsTemp))
            if (dsTemp.Rows[0]["COUNTRY"].ToString() == "KIBRIS" || dsTemp.Rows[0]["COUNTRY"].ToString() == "Kıbrıs" || dsTemp.Rows[0]["COUNTRY"].ToString() == "Cyprus" || dsTemp.Rows[0]["COUNTRY"].ToString() == "CYPRUS")
            {
                YazarKaseBelgeSor = true;
            }

    }
    /// <summary>
    /// An open shift is a row for this terminal with a STARTDATE and no ENDDATE. Query errors count
    /// as no open shift.
    /// </summary>
    public bool AddEmployeeLogAcikmi()
    {
        try
        {
            ArrayList CCommParams = new ArrayList();
            CeAddParams(CCommParams, "TERMINALNO", Deviceid);

            System.Data.DataTable dtTarih = CeGetDataTableForParams("SELECT * FROM EMPLOYEELOGINOUT    WHERE " + CompanyWhere() + " AND STARTDATE IS NOT NULL AND ENDDATE IS NULL AND TERMINALNO=@TERMINALNO ", CCommParams);
            if (KayitVarmi(dtTarih))
                return true;
            return false;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// When this terminal has no open shift but VARDIYA.INI still holds a start time, this inserts
    /// a new open row with that saved start time. The code treats 01.01.1900 as meaning no saved
    /// time and does nothing in that case.
    /// </summary>
    public void SonVardiyayiYoksaac()
    {
        ArrayList CCommParams = new ArrayList();
        CeAddParams(CCommParams, "TERMINALNO", Deviceid);

        System.Data.DataTable dtTarih = CeGetDataTableForParams("SELECT * FROM EMPLOYEELOGINOUT    WHERE " + CompanyWhere() + " AND STARTDATE IS NOT NULL AND ENDDATE IS NULL AND TERMINALNO=@TERMINALNO ", CCommParams);
        if (!KayitVarmi(dtTarih))
        {
            try
            {

                IniFile CIniFile = new IniFile(ProgramPath + "\\VARDIYA.INI");
                DateTime Tarih = (CIniFile.IniReadValue("VARDIYA", "SONVARDIYA")).ToDateTime();
                if (Tarih == "01.01.1900".ToDateTime()) return;
                // The new LOGID is the maximum over the whole table plus one, not per company. MAX
                // returns one row even on an empty table, so the ID comes from FieldToInt of that
                // value plus one.
                System.Data.DataTable dtMax = CeGetDataTable("SELECT MAX(LOGID) AS LOGID FROM EMPLOYEELOGINOUT");
                int ID = 1;
                if (KayitVarmi(dtMax)) ID = FieldToInt(dtMax.Rows[0]["LOGID"].ToString()) + 1;
                CCommParams.Clear();
                CeAddParams(CCommParams, "COMPANYID", Companyid);
                CeAddParams(CCommParams, "LOGID", ID);
                CeAddParams(CCommParams, "TERMINALNO", Deviceid);
                CeAddParams(CCommParams, "EMPLOYEEID", EmployeeId);
                CeAddParams(CCommParams, "STARTDATE", Tarih);
                CeBeginTransaction();
                CeInsertTable("EMPLOYEELOGINOUT", CCommParams);
                CeCommitTransaction();
                CIniFile.IniWriteValue("VARDIYA", "SONVARDIYA", Tarih.ToString());
                MsgUyar(msg.msg_vardiyaacilisiyapildi);
            }
            catch (Exception ec)
            {
                CeRollBackTransaction();
                MsgUyar(msg.msg_vardiyaacilisihata + ec.Message);
            }
        }
    }

    /// <summary>
    /// Toggles the terminal's shift. If a shift is open and VardiyaKapat is true, it sets ENDDATE
    /// to now and clears the INI entry. If a shift is open but VardiyaKapat is false, it warns and
    /// reports false. If none is open, it inserts a new open row. isAddEmployeeLog is assigned on
    /// every path, including failure.
    /// </summary>
    public void AddEmployeeLog(bool VardiyaKapat, out bool isAddEmployeeLog)
    {
        try
        {
            INI.IniFile CIniFile = new INI.IniFile(ProgramPath + "\\VARDIYA.INI");
            ArrayList CCommParams = new ArrayList();
            CeAddParams(CCommParams, "TERMINALNO", Deviceid);
            DateTime Tarih = GetDateTime();
            System.Data.DataTable dtTarih = CeGetDataTableForParams("SELECT * FROM EMPLOYEELOGINOUT    WHERE " + CompanyWhere() + " AND STARTDATE IS NOT NULL AND ENDDATE IS NULL AND TERMINALNO=@TERMINALNO ", CCommParams);
            if (KayitVarmi(dtTarih))
            {
                if (!VardiyaKapat)
                {
                    MsgUyar("Vardiya Açılışı Yapılmış Önce Vardiya Kapatmalısınız.");
                    isAddEmployeeLog = false;
                    return;
                }
                CCommParams.Clear();
                CeAddParams(CCommParams, "ENDDATE", Tarih);
                CeAddParams(CCommParams, "TERMINALNO", Deviceid);
                CeBeginTransaction();
                CeRunCommand("UPDATE EMPLOYEELOGINOUT SET ENDDATE = @ENDDATE  WHERE " + CompanyWhere() + " AND STARTDATE IS NOT NULL AND ENDDATE IS NULL AND TERMINALNO=@TERMINALNO", CCommParams);
                // The INI entry is cleared before the commit, so it is already empty if the commit
                // then throws and the catch rolls back.
                CIniFile.IniWriteValue("VARDIYA", "SONVARDIYA", "");
                CeCommitTransaction();
                MsgUyar("Vardiya Kapatma İşlemi Yapıldı..");
                isAddEmployeeLog = true;
                return;
            }

            System.Data.DataTable dtMax = CeGetDataTable("SELECT MAX(LOGID) AS LOGID FROM EMPLOYEELOGINOUT");
            int ID = 1;
            if (KayitVarmi(dtMax))
                ID = FieldToInt(dtMax.Rows[0]["LOGID"].ToString()) + 1;
            CCommParams.Clear();
            CeAddParams(CCommParams, "COMPANYID", Companyid);
            CeAddParams(CCommParams, "LOGID", ID);
            CeAddParams(CCommParams, "TERMINALNO", Deviceid);
            CeAddParams(CCommParams, "EMPLOYEEID", EmployeeId);
            CeAddParams(CCommParams, "STARTDATE", Tarih);
            CeBeginTransaction();
            CeInsertTable("EMPLOYEELOGINOUT", CCommParams);
            CeCommitTransaction();
            // The start time is saved only after the insert has committed. SonVardiyayiYoksaac
            // reads this value to recreate the shift later.
            CIniFile.IniWriteValue("VARDIYA", "SONVARDIYA", Tarih.ToString());
            isAddEmployeeLog = true;
            MsgUyar(msg.msg_vardiyaacilisiyapildi);
        }
        catch (Exception ec)
        {
            CeRollBackTransaction();
            isAddEmployeeLog = false;
            MsgUyar("AddEmployeeLog" + ec.Message);
            WriteLog("AddEmployeeLog" + ec.Message, ec);
        }
    }
    /// <summary>
    /// Returns true only when Cperiodid was still 0 and the local COMPANY table exists, so a lookup
    /// ran. It returns false when the ID was already set or the table is missing, even though
    /// nothing failed.
    /// </summary>
    public bool SetCePeriodID()
    {
        if (Cperiodid == 0)
        {
            if (CeLib.CeTabloVarmi("COMPANY"))
            {
                dsTemp = CeGetDataTable("SELECT COMPANYID FROM COMPANY WHERE PARENTID = " + Companyid);
                if (KayitVarmi(dsTemp))
                    Cperiodid = FieldToInt(dsTemp.Rows[0]["COMPANYID"]);
                dsTemp = CeGetDataTable("SELECT CURRCODE FROM COMPANY WHERE COMPANYID = " + Companyid);
                if (KayitVarmi(dsTemp))
                    SystemDoviz = dsTemp.Rows[0]["CURRCODE"].ToString();
                return true;
            }
            else
                return false;
        }
        else
            return false;
    }
    /// <summary>
    /// Opens the port only if its name is among the ports the system currently reports, closing it
    /// first if it is already open. Every failure is only logged, so callers must check sp.IsOpen.
    /// </summary>
    public void PortAc(System.IO.Ports.SerialPort sp)
    {
        try
        {
            string[] portListesi = System.IO.Ports.SerialPort.GetPortNames();
            if (portListesi == null)
                throw new Exception("Port Listesi Boş Geldi.");
            
            System.Collections.ArrayList listem = new ArrayList(portListesi);
            if (listem.Contains(sp.PortName))
            {
                if (sp.IsOpen) sp.Close();
                sp.Open();
                // Suppressing the stream's finalizer stops the garbage collector from running its
                // cleanup later. For a serial device that has been unplugged, that cleanup can
                // throw on the finalizer thread.
                GC.SuppressFinalize(sp.BaseStream);
            }
            else
                throw new Exception("Port Listede Bulunamadı. " + sp.PortName);
        }
        catch (Exception ec)
        {
            WriteLog("PortAc:" + ec.Message, ec);
        }
    }

    /// <summary>
    /// Returns the largest value of column FN converted with FieldToInt, starting from 0. An empty
    /// table or all-negative values give 0. A missing column throws, which is swallowed and returns
    /// the maximum found so far.
    /// </summary>
    public int MaxFieldForDataTable(System.Data.DataTable dt, string FN)
    {
        int RetVal = 0;
        try
        {
            for (int i = 0; i < dt.Rows.Count; i++)
                if (RetVal < FieldToInt(dt.Rows[i][FN]))
                    RetVal = FieldToInt(dt.Rows[i][FN]);
        }
        catch
        { }
        return RetVal;
    }
}
