// Stand-in for RJCodeAdvance.RJControls (custom-drawn WinForms controls; not served by NuGet here).
// Only RJRadioButton with the members the settings form sets: a RadioButton whose check mark takes
// CheckedColor when on and UnCheckedColor when off.
using System.Drawing;
using System.Windows.Forms;

namespace RJCodeAdvance.RJControls
{
    public class RJRadioButton : RadioButton
    {
        private Color checkedColor = Color.MediumSlateBlue;
        private Color unCheckedColor = Color.Gray;

        public Color CheckedColor
        {
            get { return checkedColor; }
            set { checkedColor = value; Invalidate(); }
        }

        public Color UnCheckedColor
        {
            get { return unCheckedColor; }
            set { unCheckedColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor);
            int size = 16;
            Rectangle circle = new Rectangle(Padding.Left + 1, (Height - size) / 2, size, size);
            Color c = Checked ? checkedColor : unCheckedColor;
            using (Pen pen = new Pen(c, 1.6F)) g.DrawEllipse(pen, circle);
            if (Checked)
                using (Brush b = new SolidBrush(c)) g.FillEllipse(b, Rectangle.Inflate(circle, -4, -4));
            TextRenderer.DrawText(g, Text, Font, new Rectangle(circle.Right + 4, 0, Width - circle.Right - 4, Height), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
