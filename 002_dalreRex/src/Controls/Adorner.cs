using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Small count badge in the top-right corner of a control (the item count of a group button).
    /// </summary>
    public static class Adorner
    {
        private const string BadgeName = "__badge";

        public static void AddBadgeTo(Control control, string text, Color backColor, Color foreColor)
        {
            if (control == null) return;
            RemoveBadgeFrom(control);
            Label badge = new Label
            {
                Name = BadgeName,
                Text = text,
                AutoSize = true,
                BackColor = backColor,
                ForeColor = foreColor,
                Font = new Font("Tahoma", 7F, FontStyle.Bold),
                Padding = new Padding(2, 0, 2, 0),
                Enabled = false
            };
            control.Controls.Add(badge);
            badge.Location = new Point(control.Width - badge.PreferredWidth - 1, 1);
            badge.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            badge.BringToFront();
        }

        public static void RemoveBadgeFrom(Control control)
        {
            if (control == null) return;
            Control[] found = control.Controls.Find(BadgeName, false);
            foreach (Control badge in found)
            {
                control.Controls.Remove(badge);
                badge.Dispose();
            }
        }
    }
}
