using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// An incoming call, given to the caller-ID stand-in as a line of CallerID.txt beside the exe.
    /// </summary>
    public class CallerIdTests : AnaPencereTesti
    {
        [Fact]
        public void GelenArama_ShowsTheCustomerFoundByGsmAndLogsTheCall()
        {
            Baslat("", "INSERT INTO ACT (COMPANYID, ACTID, ACTNO, ACTNAME, CURRCODE, STATUS, GSM) VALUES (1, 7, 'C7', 'AYŞE', 'TL', 1, '05321112233')");
            lib.XmlDegerYaz("printerSettings.json", "chkCallerID", "Checked");
            string arama = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CallerID.txt");
            File.WriteAllText(arama, "CALL 05321112233 1\n");
            try
            {
                for (DateTime son = DateTime.Now.AddSeconds(10); !Ctl<Panel>(frm, "pnlcaller").Visible && DateTime.Now < son; )
                    Application.DoEvents();
            }
            finally { File.Delete(arama); }
            Assert.StartsWith("AYŞE\n", Ctl<Control>(frm, "lblmusteri").Text);
            string log = File.ReadAllText(Path.Combine(lib.ProgramPath, "CallerLogs", DateTime.Today.Day.ToString() + DateTime.Today.Month + DateTime.Today.Year + ".xml"));
            Assert.Contains("<ARAYANNO>05321112233=Hat:1Gelen Arama</ARAYANNO>", log);
            Assert.Contains("<MUSTERI>AYŞE</MUSTERI>", log);
        }
    }
}
