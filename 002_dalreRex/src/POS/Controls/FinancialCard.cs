using System.Drawing;
using System.Windows.Forms;

namespace POS.Controls
{
    /// <summary>
    /// Card showing a figure under a title; FontManager rescales its two fonts.
    /// </summary>
    public class FinancialCard : Control
    {
        public Font TitleFont { get; set; } = new Font("Tahoma", 9F, FontStyle.Regular);
        public Font ValueFont { get; set; } = new Font("Tahoma", 14F, FontStyle.Bold);
    }
}
