using System.Drawing;
using System.Windows.Forms;

namespace POS.Controls
{
    /// <summary>
    /// TabControl whose tab headers are drawn in their own font.
    /// </summary>
    public class TabControlExtender : TabControl
    {
        private Font _headerFont;

        public TabControlExtender()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>Font of the tab headers; the control's Font when not set.</summary>
        public Font HeaderFont
        {
            get { return _headerFont ?? Font; }
            set { _headerFont = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabPages.Count) return;
            bool selected = e.Index == SelectedIndex;
            using (Brush b = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
                e.Graphics.FillRectangle(b, e.Bounds);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, HeaderFont, e.Bounds, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
