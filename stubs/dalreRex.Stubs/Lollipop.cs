// Stand-in for the Lollipop material-design controls (not served by NuGet here).
// Only LollipopSmallCard, which the main window's drag and paint handlers cast their sender to
// (Parent, Tag, AccessibleName, Image, BackColor). It is declared in POS.Controls because that is
// the only namespace those files import.
using System.Drawing;
using System.Windows.Forms;

namespace POS.Controls
{
    public class LollipopSmallCard : Control
    {
        private Image image;

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null) e.Graphics.DrawImage(image, ClientRectangle);
        }
    }
}
