/*
 * Shows an app-wide busy indicator: a dimmed full-screen black overlay plus a borderless rounded
 * panel with a message and a spinning arc, both kept topmost. POSLoader is a lazily built
 * singleton whose forms are created once in the constructor and then only shown, hidden and
 * restyled, so every show reuses the same label, picture box and timer. A WinForms timer repaints
 * the picture box on each tick, and the paint handler takes the arc angle from the system tick
 * count, so the spin speed follows elapsed time rather than how often the timer fires.
 * LoaderManager is a static facade that forwards each call to the singleton, and
 * TransparentOverlay is a separate dimming form for the primary screen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using POS.Helpers;

namespace POS.Controls
{
    public class POSLoader
    {
        private static POSLoader _instance;
        private static readonly object _lock = new object();
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from each building their own forms.
        /// </summary>
        public static POSLoader Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new POSLoader();
                        }
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// True between a ShowLoader that got past its early return and the next HideLoader;
        /// SetTheme and SetSpinnerVisibility only touch the timer and picture box while it is set.
        /// </summary>
        private bool isShowing = false;
        private bool _showSpinner = true;
        private Form loaderForm;
        private Form overlayForm;
        private Label messageLabel;
        private PictureBox animationBox;
        private System.Windows.Forms.Timer spinnerTimer;
        
        /// <summary>
        /// The enum value is cast to int to index both colour arrays below, so the enum order and
        /// the six array entries must stay in step.
        /// </summary>
        private LoaderTheme _currentTheme = LoaderTheme.Default;

        /// <summary>
        /// Arc colour per theme, indexed by (int)LoaderTheme; a seventh enum member without a
        /// seventh colour here would throw IndexOutOfRangeException in the paint handler.
        /// </summary>
        private readonly Color[] _spinnerColors = { 
            Color.FromArgb(80, 80, 80),        // Default
            Color.FromArgb(30, 110, 190),      // Primary
            Color.FromArgb(30, 150, 70),       // Success
            Color.FromArgb(200, 50, 50),       // Danger
            Color.FromArgb(220, 130, 10),      // Warning
            Color.FromArgb(30, 120, 190)       // Info
        };

        /// <summary>
        /// Panel background per theme, indexed the same way as the spinner colours.
        /// </summary>
        private readonly Color[] _backgroundColors = { 
            Color.FromArgb(240, 240, 240),     // Default
            Color.FromArgb(225, 240, 255),     // Primary
            Color.FromArgb(220, 248, 220),     // Success
            Color.FromArgb(255, 225, 225),     // Danger
            Color.FromArgb(255, 243, 205),     // Warning
            Color.FromArgb(220, 235, 250)      // Info
        };

        public enum LoaderTheme
        {
            Default,
            Primary,
            Success,
            Danger,
            Warning,
            Info
        }

        /// <summary>
        /// Builds every control up front, then hooks Load and VisibleChanged so the spinner timer
        /// is started by whichever event arrives when the panel is first or later shown.
        /// </summary>
        private POSLoader()
        {
            CreateForms();
            
            loaderForm.Load += LoaderForm_Load;
            loaderForm.VisibleChanged += LoaderForm_VisibleChanged;
        }
        
        /// <summary>
        /// Runs once, on the first Show of the panel: applies the font named by FontManager to the
        /// panel's controls, then starts the timer even when the spinner is turned off; the paint
        /// handler then simply draws nothing.
        /// </summary>
        private void LoaderForm_Load(object sender, EventArgs e)
        {
            // Apply the current font and make sure the spinner is running
            FontFamily fontt = FontManager.GetFontFamily(FontManager.currentFontName);
            FontManager.ApplyFontToControls(this.loaderForm.Controls, fontt);
            if (spinnerTimer != null && !spinnerTimer.Enabled)
            {
                spinnerTimer.Start();
            }
        }
        
        /// <summary>
        /// Load fires only once, so this handler restarts the timer on every later show; it also
        /// fires on hide, which the Visible test ignores.
        /// </summary>
        private void LoaderForm_VisibleChanged(object sender, EventArgs e)
        {
            // Ensure the timer is running whenever the loader becomes visible
            if (loaderForm.Visible && spinnerTimer != null)
            {
                spinnerTimer.Start();
            }
        }

        /// <summary>
        /// The overlay covers the target screen at 65 percent opacity in black; its size and
        /// location are set in ShowLoader, not here.
        /// </summary>
        private void CreateForms()
        {
            // Create the overlay form
            overlayForm = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                BackColor = Color.Black,
                Opacity = 0.65,
                ShowInTaskbar = false,
                TopMost = true,
                Enabled = false
            };
            overlayForm.Click += (s, e) => { overlayForm.SendToBack(); };
            
            // Create the loader form with rounded corners
            loaderForm = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                BackColor = _backgroundColors[(int)_currentTheme],
                Size = new Size(600, 350),
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual
            };
            
            // Set rounded corners
            loaderForm.Region = GetRoundedRegion(loaderForm.ClientRectangle, 20);

            // Create animation box
            animationBox = new PictureBox
            {
                Size = new Size(40, 40),
                Location = new Point(550, 10),
                BackColor = Color.Transparent
            };
            animationBox.Paint += AnimationBox_Paint;
            // The panel is 600x350 and the box sits at x 550, so the 40-pixel spinner ends 10
            // pixels from the right edge.
            loaderForm.Controls.Add(animationBox);
            
            // Create spinner timer
            spinnerTimer = new System.Windows.Forms.Timer { Interval = 20, Enabled = false };
            spinnerTimer.Tick += (s, e) => {
                if (animationBox != null && !animationBox.IsDisposed)
                {
                    animationBox.Invalidate();
                    // Force UI update
                    Application.DoEvents();
                }
            };
            
            // Set rounded corners
            loaderForm.Region = GetRoundedRegion(loaderForm.ClientRectangle, 20);

            // Create animation box
            loaderForm.Controls.Remove(animationBox);
            animationBox.Dispose();
            animationBox = new PictureBox
            {
                Size = new Size(40, 40),
                Location = new Point(550, 10),
                BackColor = Color.Transparent
            };
            animationBox.Paint += AnimationBox_Paint;
            // Only this last picture box stays in the field and on the panel; the earlier one is
            // removed and disposed just above.
            loaderForm.Controls.Add(animationBox);

            // Create message label
            messageLabel = new Label
            {
                AutoSize = false,
                ForeColor = Color.FromArgb(30, 41, 59),
                Font = new Font("Segoe UI", 18, FontStyle.Regular),
                Location = new Point(50, 140),
                Size = new Size(500, 100),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "İşlem yapılıyor...",
                BackColor = Color.Transparent
            };
            // A 500x100 label at x 50 leaves 50 pixels on both sides of the 600-pixel panel,
            // centring the text horizontally.
            loaderForm.Controls.Add(messageLabel);
            
            // Create spinner timer
            spinnerTimer = new System.Windows.Forms.Timer { Interval = 30, Enabled = false };
            // This is the timer kept in spinnerTimer, ticking every 30 ms; each tick invalidates
            // the picture box and pumps pending messages so the arc keeps moving while the UI
            // thread is in a long loop that calls into this class.
            spinnerTimer.Tick += (s, e) => {
                if (animationBox != null && !animationBox.IsDisposed)
                {
                    animationBox.Invalidate();
                    // Force UI update
                    Application.DoEvents();
                }
            };
        }

        /// <summary>
        /// SmoothingMode is set before the early return, so with the spinner off the box still
        /// paints, just with nothing drawn.
        /// </summary>
        private void AnimationBox_Paint(object sender, PaintEventArgs e)
        {
            // Draw loading animation using current theme colors
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            
            // Return if no spinner needed
            if (!_showSpinner) return;

            // Get colors for current theme
            Color spinnerColor = _spinnerColors[(int)_currentTheme];
            
            // Draw circle background
            using (Pen backgroundPen = new Pen(Color.FromArgb(30, spinnerColor), 3))
            {
                // A 34-pixel circle at offset 3 inside the 40-pixel box leaves room for the
                // 3-pixel pen, so the stroke is not clipped at the edges.
                Rectangle circleRect = new Rectangle(3, 3, 34, 34);
                e.Graphics.DrawEllipse(backgroundPen, circleRect);
            }
            
            // Draw spinning arc
            using (Pen arcPen = new Pen(spinnerColor, 3))
            {
                arcPen.StartCap = LineCap.Round;
                arcPen.EndCap = LineCap.Round;
                
                Rectangle circleRect = new Rectangle(3, 3, 34, 34);
                // Speed up the rotation
                int startAngle = (Environment.TickCount / 10) % 360;
                // Sweeps 100 degrees from the start angle, over the faint full ring drawn just
                // above in the same colour at alpha 30.
                e.Graphics.DrawArc(arcPen, circleRect, startAngle, 100);
            }
        }

        /// <summary>
        /// Traces four quarter-circle corners clockwise from top-left; with radius 20 the diameter
        /// is 40, so on the 600x350 panel the top-right arc box starts at x 560 and the bottom ones
        /// at y 310, and CloseFigure joins them with straight edges.
        /// </summary>
        private Region GetRoundedRegion(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = radius * 2;
            
            path.AddArc(rect.Left, rect.Top, diameter, diameter, 180, 90);
            path.AddArc(rect.Right - diameter, rect.Top, diameter, diameter, 270, 90);
            path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            
            return new Region(path);
        }

        /// <summary>
        /// The theme is stored at once for the next paint, while the background change is
        /// marshalled to the panel's thread when called from another thread.
        /// </summary>
        public void SetTheme(LoaderTheme theme)
        {
            _currentTheme = theme;
            if (loaderForm != null && !loaderForm.IsDisposed)
            {
                if (loaderForm.InvokeRequired)
                {
                    loaderForm.Invoke(new Action(() => {
                        loaderForm.BackColor = _backgroundColors[(int)theme];
                        loaderForm.Refresh();
                    }));
                }
                else
                {
                    loaderForm.BackColor = _backgroundColors[(int)theme];
                    loaderForm.Refresh();
                }
            }
            
            // Force animation update to reflect new colors
            if (isShowing && animationBox != null)
            {
                animationBox.Invalidate();
            }
        }
        
        /// <summary>
        /// When the loader is hidden the value is only stored, and ShowLoader overwrites it with
        /// its own showSpinner argument, so calling this before showing has no lasting effect.
        /// </summary>
        public void SetSpinnerVisibility(bool showSpinner)
        {
            _showSpinner = showSpinner;
            
            if (isShowing)
            {
                // Start or stop the spinner timer based on visibility
                if (!_showSpinner && spinnerTimer != null && spinnerTimer.Enabled)
                {
                    spinnerTimer.Stop();
                }
                else if (_showSpinner && spinnerTimer != null && !spinnerTimer.Enabled)
                {
                    spinnerTimer.Start();
                }
                
                if (animationBox != null)
                {
                    animationBox.Invalidate();
                }
            }
        }

        public void ShowLoader(Form parent = null, string message = "İşlem yapılıyor...", 
            LoaderTheme theme = LoaderTheme.Default, bool showSpinner = true)
        {
            // A second show while visible only swaps the message; the theme and spinner arguments
            // of that call are ignored.
            if (isShowing)
            {
                // Just update message if already showing
                UpdateMessage(message);
                return;
            }

            try
            {
                // Update theme and settings
                _currentTheme = theme;
                _showSpinner = showSpinner;
                // The flag is set before any form is shown, so if a later step throws it stays
                // true until HideLoader, and later shows only update the message.
                isShowing = true;
                
                // First update message and colors
                if (messageLabel != null && !messageLabel.IsDisposed)
                {
                    if (messageLabel.InvokeRequired)
                    {
                        messageLabel.Invoke(new Action(() => {
                            messageLabel.Text = message;
                            messageLabel.Refresh();
                        }));
                    }
                    else
                    {
                        messageLabel.Text = message;
                        messageLabel.Refresh();
                    }
                }

                // Update theme colors
                if (loaderForm.InvokeRequired)
                {
                    loaderForm.Invoke(new Action(() => {
                        loaderForm.BackColor = _backgroundColors[(int)theme];
                        loaderForm.Refresh();
                    }));
                }
                else
                {
                    loaderForm.BackColor = _backgroundColors[(int)theme];
                    loaderForm.Refresh();
                }

                // Position calculation
                Screen targetScreen = GetTargetScreen(parent);

                overlayForm.Location = targetScreen.Bounds.Location;
                overlayForm.Size = targetScreen.Bounds.Size;
                
                // Centres the panel on the chosen screen; on a 1920x1080 screen at 0,0 this gives
                // x = (1920 - 600) / 2 = 660 and y = (1080 - 350) / 2 = 365.
                int x = targetScreen.Bounds.X + (targetScreen.Bounds.Width - loaderForm.Width) / 2;
                int y = targetScreen.Bounds.Y + (targetScreen.Bounds.Height - loaderForm.Height) / 2;
                loaderForm.Location = new Point(x, y);

                // Show forms
                overlayForm.Show();
                // The overlay is shown first so the panel, shown second and then brought to front,
                // stacks above it even though both are topmost.
                loaderForm.Show();
                loaderForm.BringToFront();
                
                // Process messages immediately and start the spinner timer
                Application.DoEvents();
                if (_showSpinner && spinnerTimer != null)
                {
                    // Stop then Start restarts the interval, so the first spin frame comes a full
                    // interval after the forms appear.
                    spinnerTimer.Stop();
                    spinnerTimer.Start();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of thrown, so callers never see a failure
                // from this method.
                MessageBox.Show("Error showing loader: " + ex.Message);
            }
        }

        private Screen GetTargetScreen(Form parent)
        {
            if (parent != null) return Screen.FromControl(parent);
            if (Form.ActiveForm != null) return Screen.FromControl(Form.ActiveForm);
            return Screen.FromPoint(Cursor.Position);
        }

        /// <summary>
        /// The forms are hidden, not closed or disposed, so the singleton can show them again;
        /// calling this while nothing is showing is harmless since each hide is guarded by Visible.
        /// </summary>
        public void HideLoader()
        {
            try
            {
                // Update state first
                isShowing = false;
                
                // Stop spinner timer
                if (spinnerTimer != null)
                {
                    // Stopping the timer first means no tick can repaint the box after the panel
                    // is hidden.
                    spinnerTimer.Stop();
                }
                
                // Hide forms directly without using Invoke
                if (loaderForm != null && loaderForm.Visible)
                {
                    loaderForm.Hide();
                }
                if (overlayForm != null && overlayForm.Visible)
                {
                    overlayForm.Hide();
                }
                
                // Process events one last time
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error hiding loader: " + ex.Message);
            }
        }

        /// <summary>
        /// Works whether or not the loader is visible; the text stays on the label, but the next
        /// ShowLoader replaces it with its own message argument.
        /// </summary>
        public void UpdateMessage(string message)
        {
            if (messageLabel != null && !messageLabel.IsDisposed)
            {
                if (messageLabel.InvokeRequired)
                {
                    messageLabel.Invoke(new Action(() => {
                        messageLabel.Text = message;
                        messageLabel.Refresh();
                        loaderForm?.Refresh();
                    }));
                }
                else
                {
                    messageLabel.Text = message;
                    messageLabel.Refresh();
                    loaderForm?.Refresh();
                }
                
                // Force immediate UI update
                Application.DoEvents();
            }
        }
    }

    // Editor'de çalışması için anlık erişebileceğimiz bir sınıf
    public static class LoaderManager
    {
        /// <summary>
        /// The first call through any member here builds the singleton and all its forms.
        /// </summary>
        public static void Show(Form parent = null, string message = "İşlem yapılıyor...", 
            POSLoader.LoaderTheme theme = POSLoader.LoaderTheme.Default, bool showSpinner = true)
        {
            POSLoader.Instance.ShowLoader(parent, message, theme, showSpinner);
        }

        public static void Hide()
        {
            POSLoader.Instance.HideLoader();
        }

        public static void UpdateMessage(string message)
        {
            POSLoader.Instance.UpdateMessage(message);
        }
        
        public static void SetTheme(POSLoader.LoaderTheme theme)
        {
            POSLoader.Instance.SetTheme(theme);
        }
        
        public static void SetSpinnerVisibility(bool showSpinner)
        {
            POSLoader.Instance.SetSpinnerVisibility(showSpinner);
        }
    }

    /// <summary>
    /// Dims only the primary screen at 80 percent opacity, unlike POSLoader's overlay, which is
    /// sized to whichever screen ShowLoader picks.
    /// </summary>
    public class TransparentOverlay : Form
    {
        public TransparentOverlay()
        {
            this.BackColor = Color.Black;
            Opacity = 0.8;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = Screen.PrimaryScreen.Bounds.Location;
            Size = Screen.PrimaryScreen.Bounds.Size;
            TopMost = true;
            DoubleBuffered = true;
            // A disabled form takes no keyboard or mouse input for its own controls, so it only
            // darkens what lies underneath.
            Enabled = false; // Make non-interactive
            
            // Set click handler to push to back instead of closing
            this.Click += (s, e) => { this.SendToBack(); };
        }
    }
}
