using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace POS.Controls
{
    /// <summary>
    /// CheckBox drawn as a sliding switch with its text beside it. The settings store its state as
    /// the text GetCheckState answers.
    /// </summary>
    public class CustomToggleSwitch : CheckBox
    {
        private bool _textOnRight = true;

        public CustomToggleSwitch()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color OnBackColor { get; set; } = Color.FromArgb(30, 41, 59);
        public Color OnToggleColor { get; set; } = Color.WhiteSmoke;
        public Color OnTextColor { get; set; } = Color.Empty;
        public Color OffBackColor { get; set; } = Color.Gray;
        public Color OffToggleColor { get; set; } = Color.Gainsboro;
        public Color OffTextColor { get; set; } = Color.Empty;
        /// <summary>Fill of the knob when no toggle colour is set.</summary>
        public Color EllipseColor { get; set; } = Color.White;
        public Color EllipseBorderColor { get; set; } = Color.Gray;

        /// <summary>True: switch on the left, text on its right; false: text first.</summary>
        public bool TextOnRight
        {
            get { return _textOnRight; }
            set { _textOnRight = value; Invalidate(); }
        }

        /// <summary>"Checked" when on, otherwise "unChecked".</summary>
        public string GetCheckState()
        {
            return Checked ? "Checked" : "unChecked";
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color back = BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor;
            g.Clear(back);

            int h = Math.Max(8, Math.Min(Height - 2, 22));
            int w = h * 2;
            int top = (Height - h) / 2;
            Rectangle track = new Rectangle(_textOnRight ? 1 : Width - w - 2, top, w, h);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(track.X, track.Y, h, h, 90, 180);
                path.AddArc(track.Right - h, track.Y, h, h, 270, 180);
                path.CloseFigure();
                using (Brush b = new SolidBrush(Checked ? OnBackColor : OffBackColor)) g.FillPath(b, path);
            }
            int knob = h - 4;
            Rectangle knobRect = new Rectangle(Checked ? track.Right - knob - 2 : track.X + 2, track.Y + 2, knob, knob);
            Color knobColor = Checked ? OnToggleColor : OffToggleColor;
            using (Brush b = new SolidBrush(knobColor.IsEmpty ? EllipseColor : knobColor)) g.FillEllipse(b, knobRect);
            using (Pen p = new Pen(EllipseBorderColor)) g.DrawEllipse(p, knobRect);

            if (string.IsNullOrEmpty(Text)) return;
            Color text = Checked ? OnTextColor : OffTextColor;
            if (text.IsEmpty || !Enabled) text = Enabled ? ForeColor : SystemColors.GrayText;
            Rectangle textRect = _textOnRight
                ? new Rectangle(track.Right + 6, 0, Math.Max(0, Width - track.Right - 6), Height)
                : new Rectangle(0, 0, Math.Max(0, track.X - 6), Height);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            if (TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.BottomCenter) flags |= TextFormatFlags.HorizontalCenter;
            else if (TextAlign == ContentAlignment.MiddleRight || TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.BottomRight) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, Text, Font, textRect, text, flags);
        }
    }
}
