using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TrxControls
{
    /// <summary>
    /// Panel filled with a vertical gradient of its BackColor; carries the progress window that
    /// the lib hands to it (trexLibCe.SetSplashForm).
    /// </summary>
    public class trxGradientObject : Panel
    {
        public trxGradientObject()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public trxSplash ProgressForm { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0) return;
            using (Brush b = new LinearGradientBrush(ClientRectangle, ControlPaint.Light(BackColor), BackColor, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, ClientRectangle);
        }
    }
}
