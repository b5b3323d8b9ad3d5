using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Rounds a control's corners and has its parent draw a soft shadow and a border around it.
    /// Calling it again on the same control replaces the earlier look.
    /// </summary>
    public static class ControlPainter
    {
        private class Look
        {
            public int CornerRadius;
            public int ShadowRadius;
            public Color ShadowColor;
            public Color BorderColor;
            public float BorderWidth;
        }

        private static readonly Dictionary<Control, Look> looks = new Dictionary<Control, Look>();

        public static void SetRoundedShadowWithBorder(this Control control, int cornerRadius, int shadowRadius, Color? shadowColor, Color? borderColor, float borderWidth)
        {
            if (control == null) return;
            bool known = looks.ContainsKey(control);
            looks[control] = new Look
            {
                CornerRadius = Math.Max(0, cornerRadius),
                ShadowRadius = Math.Max(0, shadowRadius),
                ShadowColor = shadowColor ?? Color.FromArgb(120, Color.Black),
                BorderColor = borderColor ?? Color.Empty,
                BorderWidth = Math.Max(0F, borderWidth)
            };
            if (!known)
            {
                control.SizeChanged += (s, e) => { ApplyRegion(control); InvalidateAround(control); };
                control.LocationChanged += (s, e) => InvalidateAround(control);
                control.ParentChanged += (s, e) => Attach(control);
                control.Disposed += (s, e) => looks.Remove(control);
                Attach(control);
            }
            ApplyRegion(control);
            InvalidateAround(control);
        }

        private static readonly HashSet<Control> hookedParents = new HashSet<Control>();

        private static void Attach(Control control)
        {
            Control parent = control.Parent;
            if (parent == null || hookedParents.Contains(parent)) return;
            hookedParents.Add(parent);
            parent.Paint += Parent_Paint;
            parent.Disposed += (s, e) => hookedParents.Remove(parent);
        }

        private static void ApplyRegion(Control control)
        {
            Look look;
            if (!looks.TryGetValue(control, out look) || look.CornerRadius == 0 || control.Width <= 0 || control.Height <= 0) return;
            using (GraphicsPath path = RoundedRect(new Rectangle(0, 0, control.Width, control.Height), look.CornerRadius))
                control.Region = new Region(path);
        }

        private static void InvalidateAround(Control control)
        {
            Look look;
            if (control.Parent == null || !looks.TryGetValue(control, out look)) return;
            int grow = look.ShadowRadius + (int)Math.Ceiling(look.BorderWidth) + 1;
            control.Parent.Invalidate(Rectangle.Inflate(control.Bounds, grow, grow));
        }

        private static void Parent_Paint(object sender, PaintEventArgs e)
        {
            Control parent = (Control)sender;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Control child in parent.Controls)
            {
                Look look;
                if (!child.Visible || !looks.TryGetValue(child, out look)) continue;
                Rectangle bounds = child.Bounds;
                // The shadow fades out in steps from the control's edge to shadowRadius pixels away.
                int steps = Math.Min(look.ShadowRadius, 10);
                for (int i = steps; i >= 1; i--)
                {
                    int grow = look.ShadowRadius * i / steps;
                    int alpha = look.ShadowColor.A * (steps - i + 1) / (steps * steps);
                    using (GraphicsPath path = RoundedRect(Rectangle.Inflate(bounds, grow, grow), look.CornerRadius + grow))
                    using (Brush b = new SolidBrush(Color.FromArgb(Math.Max(0, Math.Min(255, alpha)), look.ShadowColor)))
                        g.FillPath(b, path);
                }
                if (look.BorderWidth > 0 && !look.BorderColor.IsEmpty)
                {
                    int grow = (int)Math.Ceiling(look.BorderWidth / 2);
                    using (GraphicsPath path = RoundedRect(Rectangle.Inflate(bounds, grow, grow), look.CornerRadius + grow))
                    using (Pen p = new Pen(look.BorderColor, look.BorderWidth))
                        g.DrawPath(p, path);
                }
            }
        }

        internal static GraphicsPath RoundedRect(Rectangle r, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
            if (d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
