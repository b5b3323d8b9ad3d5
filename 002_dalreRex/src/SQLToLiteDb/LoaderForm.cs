using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SQLToLiteDb
{
    /// <summary>
    /// Progress of one table of the copy, reported by SqliteDataHelpers.
    /// </summary>
    public class ProgressInfo
    {
        public string TableName;
        public bool Success;
        public string ErrorMessage;
        public int CompletedTables;
        /// <summary>-1 when the number of tables is not known.</summary>
        public int TableCount;
    }

    /// <summary>
    /// Window that runs the copy on Worker and shows its progress: a percent moves the bar, a text
    /// goes to the status line and a ProgressInfo adds the finished table to the list.
    /// </summary>
    public class LoaderForm : Form
    {
        public BackgroundWorker Worker;
        public Label lblDurum;
        public ProgressBar pBar;
        public ListBox lsTablolar;

        public LoaderForm()
        {
            Worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            Worker.ProgressChanged += Worker_ProgressChanged;
            lblDurum = new Label { Dock = DockStyle.Top, Height = 48, Font = new Font("Tahoma", 12F), TextAlign = ContentAlignment.MiddleLeft };
            pBar = new ProgressBar { Dock = DockStyle.Top, Height = 24 };
            lsTablolar = new ListBox { Dock = DockStyle.Fill, Font = new Font("Tahoma", 10F) };
            Controls.Add(lsTablolar);
            Controls.Add(pBar);
            Controls.Add(lblDurum);
            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pBar.Value = Math.Max(pBar.Minimum, Math.Min(pBar.Maximum, e.ProgressPercentage));
            if (e.UserState is ProgressInfo info)
                lsTablolar.Items.Add(info.TableName + (info.Success ? " : Tamam" : " : Hata - " + info.ErrorMessage));
            else if (e.UserState != null)
                lblDurum.Text = e.UserState.ToString();
        }
    }
}
