using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Start of the program: builds the helper class every form receives as SrvLib, logs the
    /// employee in and runs the main window, or the label screen with the argument ETIKET.
    /// Logging out restarts the exe (frmMainSys btnkilit_Click), so the login happens here.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            trexLib SrvLib = SrvLibHazirla(Path.GetDirectoryName(Application.ExecutablePath));
            if (SrvLib == null) return;
            IlkKurulum(SrvLib);
            if (!Giris(SrvLib)) return;
            if (args.Length > 0 && args[0] == "ETIKET") SrvLib.EtiketEkRanıAc(SrvLib);
            else Application.Run(AnaPencere(SrvLib));
        }

        /// <summary>
        /// The helper as the forms expect it: program and report folders with their trailing
        /// separator, SYSTEM.json read (the connection settings are asked for first when it does
        /// not exist yet), the local database open and the period set.
        /// </summary>
        public static trexLib SrvLibHazirla(string Klasor)
        {
            trexLib SrvLib = new trexLib();
            SrvLib.SetCeLib();
            SrvLib.ProgramPath = Klasor.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            SrvLib.ReportPath = SrvLib.ProgramPath + "FORMLAR" + Path.DirectorySeparatorChar;
            if (!File.Exists(SrvLib.ProgramPath + "SYSTEM.json"))
                using (frmBaglantiAyarlari frm = new frmBaglantiAyarlari())
                {
                    frm.SrvLib = SrvLib;
                    frm.ShowDialog();
                }
            if (!File.Exists(SrvLib.ProgramPath + "SYSTEM.json")) return null;
            SrvLib.GetSystemIni();
            if (!SrvLib.CeConnectdb()) return null;
            SrvLib.SetCePeriodID();
            // The licence check that would clear this is not part of the program; without a
            // licence the demo limit applies.
            SrvLib.Demo = true;
            return SrvLib;
        }

        /// <summary>
        /// The local database of a new terminal is filled by a copy from the central server. Until
        /// that copy has run, the company of SYSTEM.json has no rows here and nothing can be sold:
        /// the plainest definitions a sale needs are then created (the company and its period, the
        /// branch with its depot, cash, retail customer and price type, the terminal, one unit and
        /// one department, ids 1 where SYSTEM.json names none). Working online, the server holds them.
        /// </summary>
        public static void IlkKurulum(trexLib SrvLib)
        {
            if (SrvLib.OnlineCalis || SrvLib.Companyid == 0) return;
            using (DataTable dt = SrvLib.CeGetDataTable("SELECT COMPANYID FROM COMPANY WHERE COMPANYID = " + SrvLib.Companyid.ToString()))
                if (SrvLib.KayitVarmi(dt)) return;
            int donemId = SrvLib.CeGetTableMaxValue("COMPANY", "COMPANYID");
            if (donemId <= SrvLib.Companyid) donemId = SrvLib.Companyid + 1;
            Ekle(SrvLib, "COMPANY", "COMPANYID", SrvLib.Companyid, "PARENTID", 0, "COMPANYNO", SrvLib.Companyid.ToString(), "COMPANYTYPE", 1, "COMPANYNAME", "Merkez", "CURRCODE", SrvLib.SystemDoviz);
            Ekle(SrvLib, "COMPANY", "COMPANYID", donemId, "PARENTID", SrvLib.Companyid, "COMPANYNAME", DateTime.Today.Year.ToString(), "CURRCODE", SrvLib.SystemDoviz);
            Ekle(SrvLib, "SUBE", "COMPANYID", SrvLib.Companyid, "SUBEID", SrvLib.SubeId, "SUBEADI", "Merkez", "DEPOTID", 1, "CASHID", 1, "ACTID", 1, "STOCKPRICETYPEID", 1);
            Ekle(SrvLib, "DEPOT", "COMPANYID", SrvLib.Companyid, "DEPOTID", 1, "DEPOTNAME", "Merkez");
            Ekle(SrvLib, "ACT", "COMPANYID", SrvLib.Companyid, "ACTID", 1, "ACTNO", "1", "ACTNAME", "Perakende Müşteri", "CURRCODE", SrvLib.SystemDoviz, "STATUS", 1);
            Ekle(SrvLib, "STOCKPRICETYPE", "COMPANYID", SrvLib.Companyid, "STOCKPRICETYPEID", 1, "STOCKPRICETYPENAME", "Perakende", "STOCKPRICETYPETYPE", 1700);
            Ekle(SrvLib, "ELTERMINALI", "COMPANYID", SrvLib.Companyid, "ELTERMINALINO", SrvLib.Deviceid);
            Ekle(SrvLib, "STOCKUNIT", "COMPANYID", SrvLib.Companyid, "UNITID", 1, "UNITNAME", "ADET");
            Ekle(SrvLib, "STOCKDEPARTMAN", "COMPANYID", SrvLib.Companyid, "POSDEPARTMAN", 1, "DESCRIPTION", "Genel", "VAT", 20);
            SrvLib.Cperiodid = 0;
            SrvLib.SetCePeriodID();
        }

        private static void Ekle(trexLib SrvLib, string Tablo, params object[] AlanDeger)
        {
            System.Collections.ArrayList alanlar = new System.Collections.ArrayList();
            for (int i = 0; i < AlanDeger.Length; i += 2)
                SrvLib.CeAddParams(alanlar, (string)AlanDeger[i], AlanDeger[i + 1]);
            SrvLib.CeInsertTable(Tablo, alanlar);
        }

        /// <summary>
        /// Asks for an employee password when employees with a password exist, and fills the
        /// user fields from that employee. False when the prompt is cancelled or the server
        /// refuses another user.
        /// </summary>
        public static bool Giris(trexLib SrvLib)
        {
            if (!string.IsNullOrEmpty(SrvLib.ServerName) && SrvLib.Connectdb() && !SrvLib.MaxUserKontrol())
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_kullanicigirisiyapilmadi);
                return false;
            }
            using (DataTable dt = SrvLib.CeGetDataTable("SELECT EMPLOYEEID FROM EMPLOYEE WHERE " + SrvLib.CompanyWhere() + " AND PASS <> ''"))
                if (!SrvLib.KayitVarmi(dt))
                {
                    // No employee can log in on this terminal: whoever runs it is its administrator
                    // (no supervisor password can be asked, e.g. for deleting a line).
                    SrvLib.UserAdminmi = true;
                    return true;
                }
            using (frmPersonelPass frm = new frmPersonelPass())
            {
                frm.SrvLib = SrvLib;
                frm.SatisSifreSor = true;
                DialogResult sonuc;
                while ((sonuc = frm.ShowDialog()) == DialogResult.Abort)
                    SrvLib.MsgUyar(SrvLib.msg.msg_kullanicibulunamadi);
                if (sonuc != DialogResult.OK) return false;
                using (DataTable dt = SrvLib.CeGetDataTable("SELECT * FROM EMPLOYEE WHERE " + SrvLib.CompanyWhere() + " AND EMPLOYEEID = " + frm.EmployeeId.ToString()))
                {
                    SrvLib.EmployeeId = frm.EmployeeId;
                    SrvLib.UserId = frm.EmployeeId;
                    SrvLib.EmployeeName = dt.Rows[0]["EMPLOYEENAME"].ToString();
                }
            }
            return true;
        }

        /// <summary>
        /// The main window with the helper handed over before it is shown.
        /// </summary>
        public static frmMainSys AnaPencere(trexLib SrvLib)
        {
            frmMainSys frm = new frmMainSys();
            frm.SrvLib = SrvLib;
            return frm;
        }
    }
}
