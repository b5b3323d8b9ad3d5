using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Start of the program: builds the helper class every form receives as SrvLib, logs the
    /// employee in and runs the main window. Logging out restarts the exe (frmMainSys
    /// btnkilit_Click), so the login happens here.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            trexLib SrvLib = SrvLibHazirla(Path.GetDirectoryName(Application.ExecutablePath));
            if (SrvLib == null) return;
            if (!Giris(SrvLib)) return;
            Application.Run(AnaPencere(SrvLib));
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
                if (!SrvLib.KayitVarmi(dt)) return true;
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
