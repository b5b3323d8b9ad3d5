using FontAwesome.Sharp;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace POS.Controls
{
    /// <summary>
    /// Flat button with rounded corners and an icon beside, above or in place of its text.
    /// A colour left empty falls back to the colour of the button's Style.
    /// </summary>
    public class OptimizedIconButton : Button
    {
        public enum IconPositionEnum
        {
            Left,
            Top,
            Center,
            Right
        }

        public enum ButtonStyle
        {
            Normal,
            Success,
            Dark
        }

        private const int ContentPadding = 6;

        private Color _backgroundColor = Color.Empty;
        private IconChar _iconChar = IconChar.None;
        private int _iconSize = 24;
        private int _iconSpacing = 6;
        private IconPositionEnum _iconPosition = IconPositionEnum.Left;
        private ButtonStyle _style = ButtonStyle.Normal;
        private int _borderRadius;
        private int _borderSize;
        private bool _hover;
        private bool _pressed;

        public OptimizedIconButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        /// <summary>Fill colour; when not set, the colour of the Style.</summary>
        public Color BackgroundColor
        {
            get { return _backgroundColor.IsEmpty ? StyleColor(_style) : _backgroundColor; }
            set { _backgroundColor = value; Invalidate(); }
        }

        public Color BorderColor { get; set; } = Color.Empty;
        public Color HoverBackColor { get; set; } = Color.Empty;
        public Color HoverBorderColor { get; set; } = Color.Empty;
        public Color HoverIconColor { get; set; } = Color.Empty;
        public Color HoverTextColor { get; set; } = Color.Empty;
        public Color PressedBackColor { get; set; } = Color.Empty;
        public Color PressedBorderColor { get; set; } = Color.Empty;
        public Color PressedTextColor { get; set; } = Color.Empty;
        /// <summary>Text colour; when not set, ForeColor.</summary>
        public Color TextColor { get; set; } = Color.Empty;
        /// <summary>Icon colour; when not set, the text colour.</summary>
        public Color IconColor { get; set; } = Color.Empty;

        public int BorderRadius
        {
            get { return _borderRadius; }
            set { _borderRadius = Math.Max(0, value); Invalidate(); }
        }

        public int BorderSize
        {
            get { return _borderSize; }
            set { _borderSize = Math.Max(0, value); Invalidate(); }
        }

        public IconChar IconChar
        {
            get { return _iconChar; }
            set { _iconChar = value; Invalidate(); }
        }

        public int IconSize
        {
            get { return _iconSize; }
            set { _iconSize = Math.Max(0, value); Invalidate(); }
        }

        public int IconSpacing
        {
            get { return _iconSpacing; }
            set { _iconSpacing = Math.Max(0, value); Invalidate(); }
        }

        public IconPositionEnum IconPosition
        {
            get { return _iconPosition; }
            set { _iconPosition = value; Invalidate(); }
        }

        public ButtonStyle Style
        {
            get { return _style; }
            set { _style = value; Invalidate(); }
        }

        private static Color StyleColor(ButtonStyle style)
        {
            switch (style)
            {
                case ButtonStyle.Success: return Color.FromArgb(40, 167, 69);
                case ButtonStyle.Dark: return Color.FromArgb(30, 41, 59);
                default: return Color.FromArgb(230, 230, 230);
            }
        }

        private static Color Pick(Color preferred, Color fallback)
        {
            return preferred.IsEmpty ? fallback : preferred;
        }

        private bool HasIcon
        {
            get { return _iconChar != IconChar.None && _iconSize > 0; }
        }

        /// <summary>Size that holds the icon, the spacing and the text on one line (Left/Right) or stacked (Top).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(Text, Font);
            int icon = HasIcon ? _iconSize : 0;
            int gap = HasIcon && text.Width > 0 ? _iconSpacing : 0;
            int pad = 2 * (ContentPadding + _borderSize);
            switch (_iconPosition)
            {
                case IconPositionEnum.Top:
                    return new Size(Math.Max(icon, text.Width) + pad, icon + gap + text.Height + pad);
                case IconPositionEnum.Center:
                    return new Size(Math.Max(icon, text.Width) + pad, Math.Max(icon, text.Height) + pad);
                default:
                    return new Size(icon + gap + text.Width + pad, Math.Max(icon, text.Height) + pad);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(Parent != null && BackColor == Color.Transparent ? Parent.BackColor : BackColor);

            Color back = BackgroundColor;
            Color border = Pick(BorderColor, back);
            Color text = Pick(TextColor, ForeColor);
            Color icon = Pick(IconColor, text);
            if (_pressed)
            {
                back = Pick(PressedBackColor, ControlPaint.Dark(back, 0.05f));
                border = Pick(PressedBorderColor, border);
                text = Pick(PressedTextColor, text);
            }
            else if (_hover)
            {
                back = Pick(HoverBackColor, ControlPaint.Light(back, 0.2f));
                border = Pick(HoverBorderColor, border);
                text = Pick(HoverTextColor, text);
                icon = Pick(HoverIconColor, icon);
            }
            if (!Enabled)
            {
                text = SystemColors.GrayText;
                icon = SystemColors.GrayText;
            }

            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = dalreRex.ControlPainter.RoundedRect(r, _borderRadius))
            {
                using (Brush b = new SolidBrush(back)) g.FillPath(b, path);
                if (_borderSize > 0)
                    using (Pen p = new Pen(border, _borderSize)) g.DrawPath(p, path);
            }

            Rectangle content = Rectangle.Inflate(ClientRectangle, -(ContentPadding + _borderSize), -(_borderSize + 2));
            Size textSize = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(g, Text, Font);
            int iconSize = HasIcon ? _iconSize : 0;
            int gap = HasIcon && textSize.Width > 0 ? _iconSpacing : 0;
            Rectangle iconRect = Rectangle.Empty;
            Rectangle textRect = content;
            switch (_iconPosition)
            {
                case IconPositionEnum.Top:
                    {
                        int top = content.Y + (content.Height - (iconSize + gap + textSize.Height)) / 2;
                        iconRect = new Rectangle(content.X + (content.Width - iconSize) / 2, top, iconSize, iconSize);
                        textRect = new Rectangle(content.X, top + iconSize + gap, content.Width, Math.Max(textSize.Height, content.Bottom - (top + iconSize + gap)));
                        break;
                    }
                case IconPositionEnum.Center:
                    iconRect = new Rectangle(content.X + (content.Width - iconSize) / 2, content.Y + (content.Height - iconSize) / 2, iconSize, iconSize);
                    break;
                case IconPositionEnum.Right:
                    {
                        int left = content.X + Math.Max(0, (content.Width - (iconSize + gap + textSize.Width)) / 2);
                        textRect = new Rectangle(left, content.Y, Math.Min(textSize.Width, content.Width - iconSize - gap), content.Height);
                        iconRect = new Rectangle(textRect.Right + gap, content.Y + (content.Height - iconSize) / 2, iconSize, iconSize);
                        break;
                    }
                default:
                    {
                        int left = content.X + Math.Max(0, (content.Width - (iconSize + gap + textSize.Width)) / 2);
                        iconRect = new Rectangle(left, content.Y + (content.Height - iconSize) / 2, iconSize, iconSize);
                        textRect = new Rectangle(iconRect.Right + gap, content.Y, Math.Max(0, content.Right - (iconRect.Right + gap)), content.Height);
                        break;
                    }
            }

            if (iconSize > 0)
                using (Bitmap bmp = _iconChar.ToBitmap(icon, iconSize))
                    g.DrawImage(bmp, iconRect);
            if (textSize.Width > 0)
            {
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
                flags |= _iconPosition == IconPositionEnum.Left || _iconPosition == IconPositionEnum.Right ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter;
                if (_iconPosition == IconPositionEnum.Top) flags = (flags & ~TextFormatFlags.VerticalCenter) | TextFormatFlags.Top;
                TextRenderer.DrawText(g, Text, Font, textRect, text, flags);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            _pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            _pressed = true;
            Invalidate();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }
    }
}
