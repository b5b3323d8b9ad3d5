using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// A cash sale of one item on the main window, with the report templates shipped beside the exe
    /// copied into the program folder; this machine has no printer installed.
    /// </summary>
    public class PrintTests : AnaPencereTesti
    {
        string onizleme = "";

        public PrintTests()
        {
            Baslat("");
            lib.YazdirmaSecimi = 0;
            Directory.CreateDirectory(Path.Combine(lib.ProgramPath, "Reports"));
            foreach (string d in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports")))
                File.Copy(d, Path.Combine(lib.ProgramPath, "Reports", Path.GetFileName(d)));
            diyalog = f =>
            {
                if (f is frmMainSysNakit n) n.btnKaydet_Click(null, null);
                if (f.Text.EndsWith(".frx")) onizleme = f.Controls[0].Text;
            };
            Okut("8690001");
            frm.btnNakit.PerformClick();
        }

        string FisNo()
        {
            return lib.CeGetDataTable("SELECT RECEIPTNO FROM INVOICE").Rows[0][0].ToString();
        }

        frmRaporlar Raporlar()
        {
            frmRaporlar f = new frmRaporlar { SrvLib = lib };
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void Fis_SatistanSonraRaporMotorunaBaslikVeSatirlarlaGider()
        {
            object rapor = typeof(trexLib).GetField("FReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lib);
            string metin = (string)rapor.GetType().GetProperty("PreparedText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rapor);
            Assert.StartsWith("SysFis.frx", metin);
            Assert.Contains(FisNo(), metin.Substring(metin.IndexOf("[QBaslik]")));
            Assert.Contains("8690001", metin.Substring(metin.IndexOf("[QDetay]")));
        }

        [Fact]
        public void Onizleme_SatisinSatirlariniGosterir()
        {
            using (frmRaporlar f = Raporlar())
            {
                Ctl<CheckBox>(f, "chkResmi").Checked = true; // sales without a register are listed with it
                Ctl<TabControl>(f, "tbMain").SelectedIndex = 1;
                Application.DoEvents();
                f.btnSorgula_Click(null, EventArgs.Empty);
                Ctl<Button>(f, "btntasarladetay").PerformClick();
                Assert.StartsWith("SysRaporDetayFis.frx", onizleme);
                Assert.Contains(FisNo(), onizleme);
            }
        }

        [Fact]
        public void Yazdir_YaziciYokken_HataLoglanirPencereAcikKalir()
        {
            string log = Path.Combine(lib.ProgramPath, "LogFiles", "LogFile.txt");
            File.Delete(log);
            using (frmRaporlar f = Raporlar())
            {
                f.btnSorgula_Click(null, EventArgs.Empty);
                Ctl<Button>(f, "btnOzetYaz").PerformClick();
                Assert.True(f.Visible);
                Assert.Contains("FastYazdıR:", File.ReadAllText(log));
            }
        }
    }
}
