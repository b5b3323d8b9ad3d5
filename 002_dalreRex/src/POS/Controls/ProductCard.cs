using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace POS.Controls
{
    /// <summary>
    /// Product tile for the quick-sale panel: picture, name and a price badge. A click anywhere on
    /// the tile raises ProductClicked with the tile as sender.
    /// </summary>
    public class ProductCard : Control
    {
        // Public so that FontManager can rescale them; never null.
        public Font _titleFont = new Font("Tahoma", 8.25F, FontStyle.Bold);
        public Font _priceFont = new Font("Tahoma", 9F, FontStyle.Bold);
        public Font _unitFont = new Font("Tahoma", 6.75F, FontStyle.Regular);

        private decimal _price;
        private bool _showPrice = true;
        private string _productName = "";
        private Image _productImage;
        private float _imageOpacity = 1F;
        private CardStyle _style = CardStyle.Normal;

        public event EventHandler ProductClicked;

        public ProductCard()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        public decimal Price
        {
            get { return _price; }
            set { _price = value; Invalidate(); }
        }

        public bool ShowPrice
        {
            get { return _showPrice; }
            set { _showPrice = value; Invalidate(); }
        }

        public string ProductName
        {
            get { return _productName; }
            set { _productName = value ?? ""; Invalidate(); }
        }

        public Image ProductImage
        {
            get { return _productImage; }
            set { _productImage = value; Invalidate(); }
        }

        /// <summary>0 (invisible) to 1 (opaque).</summary>
        public float ImageOpacity
        {
            get { return _imageOpacity; }
            set { _imageOpacity = Math.Max(0F, Math.Min(1F, value)); Invalidate(); }
        }

        public CardStyle Style
        {
            get { return _style; }
            set { _style = value; Invalidate(); }
        }

        public string PriceCurrency { get; set; } = "";
        public Color CardColor { get; set; } = Color.Empty;
        public Color PriceBgColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public int BorderRadius { get; set; } = 4;
        public int BorderWidth { get; set; } = 1;

        private Color StyleColor()
        {
            switch (_style)
            {
                case CardStyle.Green: return Color.FromArgb(40, 167, 69);
                case CardStyle.Red: return Color.FromArgb(220, 53, 69);
                case CardStyle.Blue: return Color.FromArgb(0, 123, 255);
                case CardStyle.Dark: return Color.FromArgb(30, 41, 59);
                default: return Color.FromArgb(108, 117, 125);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ProductClicked?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            Color accent = StyleColor();
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = new GraphicsPath())
            {
                int d = Math.Min(BorderRadius * 2, Math.Min(r.Width, r.Height));
                if (d > 0)
                {
                    path.AddArc(r.X, r.Y, d, d, 180, 90);
                    path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
                    path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
                    path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
                    path.CloseFigure();
                }
                else path.AddRectangle(r);
                using (Brush b = new SolidBrush(CardColor.IsEmpty ? Color.White : CardColor)) g.FillPath(b, path);
                if (BorderWidth > 0)
                    using (Pen p = new Pen(BorderColor.IsEmpty ? accent : BorderColor, BorderWidth)) g.DrawPath(p, path);
            }

            int pad = Math.Max(2, BorderWidth + 1);
            int priceHeight = _showPrice ? _priceFont.Height + 2 : 0;
            int nameHeight = _titleFont.Height * 2;
            Rectangle imageRect = new Rectangle(pad, pad, Width - 2 * pad, Math.Max(0, Height - 2 * pad - nameHeight - priceHeight));
            if (_productImage != null && imageRect.Height > 0 && _imageOpacity > 0F)
            {
                using (ImageAttributes attr = new ImageAttributes())
                {
                    attr.SetColorMatrix(new ColorMatrix { Matrix33 = _imageOpacity });
                    g.DrawImage(_productImage, imageRect, 0, 0, _productImage.Width, _productImage.Height, GraphicsUnit.Pixel, attr);
                }
            }
            else
            {
                imageRect.Height = 0;
            }
            Rectangle nameRect = new Rectangle(pad, imageRect.Bottom, Width - 2 * pad, Height - imageRect.Bottom - pad - priceHeight);
            TextRenderer.DrawText(g, _productName, _titleFont, nameRect, ForeColor.IsEmpty ? Color.Black : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);

            if (!_showPrice) return;
            string price = _price.ToString("#,##0.00");
            Size priceSize = TextRenderer.MeasureText(price, _priceFont);
            Size unitSize = string.IsNullOrEmpty(PriceCurrency) ? Size.Empty : TextRenderer.MeasureText(PriceCurrency, _unitFont);
            Rectangle badge = new Rectangle(Width - pad - priceSize.Width - unitSize.Width - 4, Height - pad - priceHeight, priceSize.Width + unitSize.Width + 4, priceHeight);
            using (Brush b = new SolidBrush(PriceBgColor.IsEmpty ? accent : PriceBgColor)) g.FillRectangle(b, badge);
            TextRenderer.DrawText(g, price, _priceFont, new Point(badge.X + 2, badge.Y + 1), Color.White);
            if (unitSize.Width > 0)
                TextRenderer.DrawText(g, PriceCurrency, _unitFont, new Point(badge.X + 2 + priceSize.Width, badge.Bottom - unitSize.Height), Color.White);
        }
    }
}
