/*
 * A date-range dialog. The print button stores both picker dates as text and closes with OK, while
 * Cancel leaves sdate and edate unset. SrvLib must be set before the dialog is shown, since Load
 * uses it.
 */
using System;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmyMaliRapor : Form
    {
        public trexLib SrvLib;
        public string sdate;
        public string edate;
        public frmyMaliRapor()
        {
            InitializeComponent();
        }

        private void btnVazgeç_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmyMaliRapor_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
        }

        private void btnTarihsaat_Click(object sender, EventArgs e)
        {
            // Day and month are padded to two digits and the year to four, joined by dots; for
            // example, day 5 and month 3 give "05.03." before the year.
            sdate = stdate.Value.Day.ToString("00") + "." + stdate.Value.Month.ToString("00") + "." + stdate.Value.Year.ToString("0000");
            edate = enddate.Value.Day.ToString("00") + "." + enddate.Value.Month.ToString("00") + "." + enddate.Value.Year.ToString("0000");
            DialogResult = DialogResult.OK;
        }
    }
}
