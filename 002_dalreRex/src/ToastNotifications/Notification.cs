using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToastNotifications
{
    /// <summary>
    /// Small pop-up message in the lower right corner of the screen. It closes itself after the
    /// given number of seconds (-1 keeps it until clicked) and on a click.
    /// </summary>
    public class Notification : Form
    {
        private readonly Label lblTitle;
        private readonly Label lblBody;
        private readonly Timer lifeTimer;
        private readonly FormAnimator _animator;

        public Notification(string title, string body, int duration, FormAnimator.AnimationMethod animation, FormAnimator.AnimationDirection direction)
        {
            lblTitle = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font("Tahoma", 11F, FontStyle.Bold), ForeColor = Color.White, Text = title };
            lblBody = new Label { Dock = DockStyle.Fill, Font = new Font("Tahoma", 10F), ForeColor = Color.White, Text = body };
            Controls.Add(lblBody);
            Controls.Add(lblTitle);
            BackColor = Color.FromArgb(45, 62, 80);
            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(10);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(320, 110);
            TopMost = true;
            lblTitle.Click += (s, e) => Close();
            lblBody.Click += (s, e) => Close();
            Click += (s, e) => Close();

            lifeTimer = new Timer();
            if (duration > 0)
            {
                lifeTimer.Interval = duration * 1000;
                lifeTimer.Tick += (s, e) => { lifeTimer.Stop(); Close(); };
            }
            _animator = new FormAnimator(this, animation, direction, 500);
        }

        protected override void OnLoad(EventArgs e)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 8, area.Bottom - Height - 8);
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Region = Region.FromHrgn(NativeMethods.CreateRoundRectRgn(0, 0, Width, Height, 12, 12));
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (lifeTimer.Interval >= 1000) lifeTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            lifeTimer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
