using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SQLToLiteDb;

namespace dalreRex
{
    /// <summary>
    /// Data synchronisation with the central server: the local database gets the server's tables
    /// (SqliteDataConverter) while the window shows each table's progress. Without a server it
    /// only says that the server can't be reached.
    /// </summary>
    public partial class frmSenkronizasyon : LoaderForm
    {
        public trexLib SrvLib;

        public frmSenkronizasyon()
        {
            InitializeComponent();
        }

        private void frmSenkronizasyon_Shown(object sender, EventArgs e)
        {
            lblDurum.Text = "Sunucuya bağlanılıyor...";
            Application.DoEvents();
            if (!SrvLib.Connectdb())
            {
                lblDurum.Text = SrvLib.msg.msg_sunucubaglantisiyok;
                btnKapat.Enabled = true;
                return;
            }
            btnKapat.Enabled = false;
            SqliteDataHelpers.SetupSqliteDataConverterEvents(this);
            Worker.DoWork += Worker_DoWork;
            Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            Worker.RunWorkerAsync();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var config = new SqliteDataConverter.IncrementalSyncConfig
            {
                CompanyId = SrvLib.Companyid,
                SubeId = SrvLib.SubeId,
                IncludeTables = new List<string>(SQLiteTableUtilities.editPredefinedTables.Keys),
                IncrementalSync = true,
                MaxDegreeOfParallelism = 1,
                ApplyStatusFilter = true,
                BatchSize = 5000,
                BulkSize = 500,
                StockPictureNoTrans = SrvLib.VeriResimAlma
            };
            e.Result = SqliteDataConverter.SynchronizeDatabaseAsync(SrvLib.SqlConnectionString, SrvLib.ProgramPath + "\\Data\\BellavexLite.db", config).Result;
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SqliteDataHelpers.CleanupSqliteDataConverterEvents();
            if (e.Error != null) lblDurum.Text = e.Error.Message;
            pBar.Value = pBar.Maximum;
            btnKapat.Enabled = true;
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSenkronizasyon_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Worker.IsBusy) e.Cancel = true;
        }
    }
}
