using System.Drawing;
using System.Windows.Forms;

namespace POS.Controls
{
    /// <summary>
    /// Double-buffered TableLayoutPanel that can draw a line between its columns.
    /// </summary>
    public class TBLayoutDoubleBuffer : TableLayoutPanel
    {
        public TBLayoutDoubleBuffer()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Draws a vertical line in FormBorderColor between neighbouring columns.</summary>
        public bool DrawVerticalLines { get; set; }

        public Color FormBorderColor { get; set; } = SystemColors.ControlDark;

        public bool UseDarkTheme { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DrawVerticalLines) return;
            int[] widths = GetColumnWidths();
            int x = 0;
            using (Pen pen = new Pen(FormBorderColor))
                for (int i = 0; i < widths.Length - 1; i++)
                {
                    x += widths[i];
                    e.Graphics.DrawLine(pen, x, 0, x, Height);
                }
        }
    }
}
