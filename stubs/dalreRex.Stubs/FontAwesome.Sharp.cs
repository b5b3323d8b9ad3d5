// Stand-in for FontAwesome.Sharp (icon font for WinForms; not served by NuGet here).
// Only the members the program calls: the IconChar names it uses, IconChar.ToBitmap and FlipOrientation.
// No icon font is shipped: an icon renders as the first letter of its name in the given colour.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace FontAwesome.Sharp
{
    public enum IconChar
    {
        None = 0,
        ArrowCircleRight,
        BalanceScale,
        Check,
        DoorClosed,
        DoorOpen,
        Edit,
        FileCirclePlus,
        FloppyDisk,
        FolderOpen,
        Keyboard,
        MoneyBill,
        NetworkWired,
        Plus,
        RotateLeft,
        Save,
        Searchengin,
        Trash,
        Usb
    }

    public enum FlipOrientation
    {
        Normal = 0
    }

    public static class IconHelper
    {
        /// <summary>Draws the icon into a square bitmap of the given size; None gives a blank one.</summary>
        public static Bitmap ToBitmap(this IconChar icon, Color color, int size = 48, double rotation = 0, FlipOrientation flip = FlipOrientation.Normal)
        {
            if (size < 1) size = 1;
            Bitmap bmp = new Bitmap(size, size);
            if (icon == IconChar.None) return bmp;
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, size * 0.6f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(color))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                if (rotation != 0)
                {
                    g.TranslateTransform(size / 2f, size / 2f);
                    g.RotateTransform((float)rotation);
                    g.TranslateTransform(-size / 2f, -size / 2f);
                }
                g.DrawString(icon.ToString().Substring(0, 1), font, brush, new RectangleF(0, 0, size, size), sf);
            }
            return bmp;
        }
    }
}
