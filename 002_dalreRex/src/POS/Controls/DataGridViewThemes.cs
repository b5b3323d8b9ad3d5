/*
 * Applies colour themes and a shared set of layout settings to WinForms DataGridView controls, and
 * offers helpers for column scaling, rounded corners, a bordered wrapper panel and font fitting.
 * ApplyTheme is the main path: it resets the colours to system defaults, lets one per-theme method
 * set nine colour properties, then applies common styles that also turn on double buffering
 * through reflection. The sizing helpers rest on what the grid already holds:
 * AutoFitFontToRowAndHeader reads the row-template and header heights and then calls
 * AdjustColumnWidths. The rounded-corner helpers clip a control with a Region and rebuild it on
 * every resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace POS.Controls
{
    public static class DataGridViewThemes
    {
        /// <summary>
        /// Each member has an explicit number, and ApplyTheme has a case for every one. An int cast
        /// to this enum outside 0–14 falls to ApplyTheme's default branch and gets the Light theme.
        /// </summary>
        public enum ThemeType
        {
            Dark = 0,
            Light = 1,
            Blue = 2,
            Green = 3,
            Purple = 4,
            Orange = 5,
            Turquoise = 6,
            Red = 7,
            Pink = 8,
            Teal = 9,
            Brown = 10,
            NavyBlue = 11,
            Lime = 12,
            Silver = 13,
            Gold = 14
        }

        /// <summary>
        /// The order of the three steps matters. The reset clears colours that no theme method
        /// sets, such as the rows' selection colours and the header selection colour, so they don't
        /// carry over from an earlier theme. The theme method then sets its nine colours, and the
        /// common styles run last so they can check the alternating-row colour the theme left
        /// behind.
        /// </summary>
        public static void ApplyTheme(DataGridView dataGridView, ThemeType themeType)
        {
            ResetStyles(dataGridView);
            switch (themeType)
            {
                case ThemeType.Dark:
                    ApplyDarkTheme(dataGridView);
                    break;
                case ThemeType.Light:
                    ApplyLightTheme(dataGridView);
                    break;
                case ThemeType.Blue:
                    ApplyBlueTheme(dataGridView);
                    break;
                case ThemeType.Green:
                    ApplyGreenTheme(dataGridView);
                    break;
                case ThemeType.Purple:
                    ApplyPurpleTheme(dataGridView);
                    break;
                case ThemeType.Orange:
                    ApplyOrangeTheme(dataGridView);
                    break;
                case ThemeType.Turquoise:
                    ApplyTurquoiseTheme(dataGridView);
                    break;
                case ThemeType.Red:
                    ApplyRedTheme(dataGridView);
                    break;
                case ThemeType.Pink:
                    ApplyPinkTheme(dataGridView);
                    break;
                case ThemeType.Teal:
                    ApplyTealTheme(dataGridView);
                    break;
                case ThemeType.Brown:
                    ApplyBrownTheme(dataGridView);
                    break;
                case ThemeType.NavyBlue:
                    ApplyNavyBlueTheme(dataGridView);
                    break;
                case ThemeType.Lime:
                    ApplyLimeTheme(dataGridView);
                    break;
                case ThemeType.Silver:
                    ApplySilverTheme(dataGridView);
                    break;
                case ThemeType.Gold:
                    ApplyGoldTheme(dataGridView);
                    break;
                // Reached only for values outside the declared members, which get the same look as
                // Light.
                default:
                    ApplyLightTheme(dataGridView);
                    break;
            }

            ApplyCommonStyles(dataGridView);
        }

        /// <summary>
        /// Scales column widths by the ratio of the primary screen's working-area width to a design
        /// width, which defaults to 1024×768. Only the width of the design size is read. For
        /// example, on a 1920-pixel working area the ratio is 1920 / 1024 = 1.875. The screen
        /// measured is always the primary one, whichever screen the grid is shown on.
        /// </summary>
        public static void AdjustColumnWidths(DataGridView dataGridView, Size? designResolution = null)
        {
            // The early return also keeps the Fill branch from dividing by a zero column count.
            if (dataGridView == null || dataGridView.Columns.Count == 0) return;
            var baseResolution = designResolution ?? new Size(1024, 768);
            int currentTotal = dataGridView.Width;
            var screen = Screen.PrimaryScreen.WorkingArea;
            int currentHorizontal = screen.Width;
            double resolutionRatio = (double)currentHorizontal / baseResolution.Width;
            switch (dataGridView.AutoSizeColumnsMode)
            {
                // In the cell-based auto-size modes each column grows by the screen ratio plus
                // 10%. For example, an 80-pixel column at ratio 1.875 becomes (int)(80 × 1.875 ×
                // 1.1) = 165.
                case DataGridViewAutoSizeColumnsMode.AllCells:
                case DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader:
                case DataGridViewAutoSizeColumnsMode.DisplayedCells:
                case DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader:
                    foreach (DataGridViewColumn column in dataGridView.Columns)
                    {
                        int baseWidth = column.Width;
                        column.Width = (int)(baseWidth * resolutionRatio * 1.1);
                    }
                    break;
                // Every column gets the same width: the grid width split evenly, then scaled. The
                // split is integer division before the scaling. For example, an 800-pixel grid
                // with 3 columns gives 266, and 266 × 1.875 = 498.75, which truncates to 498.
                case DataGridViewAutoSizeColumnsMode.Fill:
                    int columnCount = dataGridView.Columns.Count;
                    int baseColumnWidth = (int)(currentTotal / columnCount * resolutionRatio);
                    foreach (DataGridViewColumn column in dataGridView.Columns)
                    {
                        column.Width = baseColumnWidth;
                    }
                    break;
                // Keeps the columns' relative proportions. It stretches their sum to the grid
                // width, then applies the screen ratio. For example, a 600-pixel grid with columns
                // summing to 400 at ratio 1 gives 1.5, so a 100-pixel column becomes 150.
                default:
                    int totalWidth = 0;
                    foreach (DataGridViewColumn column in dataGridView.Columns)
                    {
                        totalWidth += column.Width;
                    }
                    // The whole ratio is computed in double before any column changes, so every
                    // column is scaled by the same factor.
                    double ratio = ((double)currentTotal / totalWidth) * resolutionRatio;
                    foreach (DataGridViewColumn column in dataGridView.Columns)
                    {
                        column.Width = (int)(column.Width * ratio);
                    }
                    break;
            }
            // Runs after every branch, so no column ends up narrower than 50 pixels, however small
            // the ratio is.
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (column.Width < 50) column.Width = 50;
            }
        }

        /// <summary>
        /// Sets layout and behaviour that are the same for every theme. It runs after the theme
        /// colours so that its alternating-row fallback sees the theme's value.
        /// </summary>
        private static void ApplyCommonStyles(DataGridView dataGridView)
        {
            dataGridView.BorderStyle = BorderStyle.None;
            dataGridView.AllowUserToResizeRows = false;
            // Unfreezes every column, so none stays pinned during horizontal scrolling.
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                col.Frozen = false;
            }
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.RowHeadersVisible = false;
            dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Header visual styles must be off for the header colours set by the theme methods to
            // show instead of the system-drawn header look.
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.ColumnHeadersVisible = true;
            dataGridView.ColumnHeadersHeight = 35;
            // The fixed 35-pixel header height can't be resized by the user.
            // AutoFitFontToRowAndHeader later measures text against this height.
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // The row template applies to rows the grid creates afterwards, and
            // AutoFitFontToRowAndHeader also compares against this 28-pixel value.
            dataGridView.RowTemplate.Height = 28;
            // Color.Empty means no alternating colour has been set. In that case one is derived
            // from the cell background. For example, a (45,45,45) background lightened by 0.95
            // gives 45 + 210 × 0.95 = 244.5, which becomes 244 on each channel.
            if (dataGridView.AlternatingRowsDefaultCellStyle.BackColor == Color.Empty)
            {
                dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Lighten(dataGridView.DefaultCellStyle.BackColor, 0.95f);
            }
            // The double-buffering step also disables row-header width resizing and row
            // auto-sizing. Refresh then repaints with all the new settings.
            SetDoubleBuffered(dataGridView);
            dataGridView.Refresh();
        }

        /// <summary>
        /// Returns the colour properties to system or Control defaults. Setting the rows' selection
        /// colours to Color.Empty means no row-level override, so they inherit from
        /// DefaultCellStyle. The alternating colour is also cleared to Empty, which is what lets
        /// ApplyCommonStyles detect whether a theme supplied one.
        /// </summary>
        private static void ResetStyles(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = SystemColors.Control;
            dataGridView.DefaultCellStyle.BackColor = SystemColors.Window;
            dataGridView.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            dataGridView.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridView.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Control.DefaultBackColor;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = Control.DefaultBackColor;
            dataGridView.RowsDefaultCellStyle.SelectionBackColor = Color.Empty;
            dataGridView.RowsDefaultCellStyle.SelectionForeColor = Color.Empty;
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Control.DefaultForeColor;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = Control.DefaultForeColor;
            dataGridView.GridColor = SystemColors.Control;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.Empty;
        }

        /// <summary>
        /// Every theme method sets the same nine properties: grid background, cell back and fore
        /// colours, header back and fore colours, grid lines, selection back and fore colours, and
        /// the alternating-row background. Dark is the only one with dark cells and white cell
        /// text. The others use white cells, dark text and a coloured header.
        /// </summary>
        private static void ApplyDarkTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(30, 30, 30);
            dataGridView.DefaultCellStyle.BackColor = Color.FromArgb(45, 45, 45);
            dataGridView.DefaultCellStyle.ForeColor = Color.White;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(30, 30, 30);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(60, 60, 60);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(64, 64, 64);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(50, 50, 50);
        }
        /// <summary>
        /// Also used by ApplyTheme's default branch. Its selection background is a pale grey with
        /// dark text, where the coloured themes use a mid-tone with white text.
        /// </summary>
        private static void ApplyLightTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.WhiteSmoke;
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(40, 40, 40);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(40, 40, 40);
            dataGridView.GridColor = Color.FromArgb(230, 230, 230);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.FromArgb(40, 40, 40);
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(249, 249, 249);
        }
        /// <summary>
        /// This method and the ones after it follow one pattern. A pale tint fills the background,
        /// the header is the strongest shade with white text, the selection is a lighter shade of
        /// it with white text, and alternate rows get a near-white tint.
        /// </summary>
        private static void ApplyBlueTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(225, 238, 250);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(40, 40, 40);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(51, 122, 183);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(200, 220, 240);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(125, 177, 222);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(237, 243, 250);
        }
        private static void ApplyGreenTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(220, 240, 220);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(46, 139, 87);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(200, 230, 200);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(107, 179, 107);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(235, 250, 235);
        }
        private static void ApplyPurpleTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(235, 225, 245);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(128, 57, 188);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(220, 210, 235);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(162, 110, 203);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(242, 235, 250);
        }
        private static void ApplyOrangeTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(255, 240, 230);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(240, 120, 24);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(255, 230, 200);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(250, 167, 87);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 245, 235);
        }
        private static void ApplyTurquoiseTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(220, 242, 242);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(26, 188, 156);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(200, 235, 235);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(83, 204, 187);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(230, 247, 245);
        }
        private static void ApplyRedTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(255, 230, 230);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(217, 83, 79);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(245, 215, 215);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 129, 129);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 240, 240);
        }
        private static void ApplyPinkTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(255, 235, 245);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(219, 112, 147);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(250, 220, 235);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(236, 155, 190);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 240, 250);
        }
        private static void ApplyTealTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(230, 245, 245);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(40, 40, 40);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(0, 128, 128);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(210, 240, 240);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 168, 168);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 250, 250);
        }
        private static void ApplyBrownTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(245, 235, 225);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(60, 40, 20);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(139, 69, 19);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(235, 225, 215);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(160, 100, 50);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(250, 245, 240);
        }
        private static void ApplyNavyBlueTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(235, 235, 245);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(35, 35, 50);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(0, 0, 128);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(220, 220, 240);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(60, 60, 150);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 250);
        }
        private static void ApplyLimeTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(240, 250, 230);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(40, 50, 30);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(100, 180, 20);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(230, 245, 210);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(140, 200, 60);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 255, 235);
        }
        private static void ApplySilverTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(240, 240, 245);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(40, 40, 40);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(138, 138, 138);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(220, 220, 225);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(170, 170, 180);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 250);
        }
        private static void ApplyGoldTheme(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = Color.FromArgb(250, 245, 225);
            dataGridView.DefaultCellStyle.BackColor = Color.White;
            dataGridView.DefaultCellStyle.ForeColor = Color.FromArgb(70, 50, 20);
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(218, 165, 32);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dataGridView.GridColor = Color.FromArgb(240, 235, 205);
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 190, 80);
            dataGridView.DefaultCellStyle.SelectionForeColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(252, 250, 235);
        }

        /// <summary>
        /// Clips the control to a rectangle with rounded corners. Each arc's bounding box is radius
        /// × radius, so the visible corner curve has a radius of radius / 2. The arcs go top-left
        /// (180°), top-right (270°), bottom-right (0°) and bottom-left (90°). GraphicsPath joins
        /// consecutive arcs with straight edges, and CloseAllFigures closes the last one back to
        /// the first.
        /// </summary>
        public static void ApplyRoundedCorners(Control control, int radius)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, radius, radius, 180, 90);
                path.AddArc(control.Width - radius, 0, radius, radius, 270, 90);
                path.AddArc(control.Width - radius, control.Height - radius, radius, radius, 0, 90);
                path.AddArc(0, control.Height - radius, radius, radius, 90, 90);
                path.CloseAllFigures();
                // A Region is fixed in pixel coordinates, so it won't follow the control when it
                // resizes. That is why the handler below rebuilds it.
                control.Region = new Region(path);
            }
            // Every call adds another handler. Calling this twice on one control leaves two
            // handlers that each rebuild the same region on every resize.
            control.SizeChanged += (sender, e) => {
                var ctrl = sender as Control;
                if (ctrl != null)
                {
                    using (GraphicsPath path2 = new GraphicsPath())
                    {
                        path2.AddArc(0, 0, radius, radius, 180, 90);
                        path2.AddArc(ctrl.Width - radius, 0, radius, radius, 270, 90);
                        path2.AddArc(ctrl.Width - radius, ctrl.Height - radius, radius, radius, 0, 90);
                        path2.AddArc(0, ctrl.Height - radius, radius, radius, 90, 90);
                        path2.CloseAllFigures();
                        ctrl.Region = new Region(path2);
                    }
                }
            };
        }

        /// <summary>
        /// Wraps the grid in a coloured panel whose 2-pixel padding shows as a border around the
        /// docked grid. The panel is 4 pixels wider and taller than the grid, because
        /// Padding.Horizontal and Padding.Vertical each sum two sides of 2. It takes the grid's old
        /// position.
        /// </summary>
        public static Panel CreateRoundedDataGridViewPanel(DataGridView dataGridView, int radius, Color borderColor)
        {
            Panel borderPanel = new Panel();
            borderPanel.Padding = new Padding(2);
            borderPanel.BackColor = borderColor;
            borderPanel.Size = new Size(dataGridView.Width + borderPanel.Padding.Horizontal,
                                      dataGridView.Height + borderPanel.Padding.Vertical);
            borderPanel.Location = dataGridView.Location;
            ApplyRoundedCorners(borderPanel, radius);
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.Location = new Point(0, 0);
            // The parent and child index are read before the grid moves, because adding it to the
            // panel's Controls removes it from its current parent.
            Control originalParent = dataGridView.Parent;
            int originalIndex = originalParent != null ? originalParent.Controls.GetChildIndex(dataGridView) : -1;
            borderPanel.Controls.Add(dataGridView);
            // SetChildIndex puts the panel at the grid's old z-order position, so overlap with
            // sibling controls is kept. If the grid had no parent, the caller must add the
            // returned panel itself.
            if (originalParent != null)
            {
                originalParent.Controls.Add(borderPanel);
                originalParent.Controls.SetChildIndex(borderPanel, originalIndex);
            }
            return borderPanel;
        }

        /// <summary>
        /// DoubleBuffered and ResizeRedraw are protected members of Control, so they are reached
        /// through reflection with NonPublic | Instance. Double buffering reduces flicker while the
        /// grid repaints. ResizeRedraw is turned off so the control is not fully redrawn on every
        /// resize.
        /// </summary>
        private static void SetDoubleBuffered(Control control)
        {
            try
            {
                var prop = control.GetType().GetProperty("DoubleBuffered",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (prop != null)
                {
                    prop.SetValue(control, true, null);
                }
                typeof(Control).GetProperty("ResizeRedraw",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    ?.SetValue(control, false, null);
                var dgv = control as DataGridView;
                if (dgv != null)
                {
                    dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                    dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                }
            }
            catch { }
        }

        /// <summary>
        /// Row ve header yüksekliğine göre font boyutunu ve kolon genişliklerini otomatik ayarlar.
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        public static void AutoFitFontToRowAndHeader(DataGridView dgv)
        {
            // Steps down from the current cell font size by 0.5 points until a sample line fits
            // both the row-template height and the header height. Each check uses the measured
            // text height plus 6 pixels of allowance, rounded up. For example, with rows of 28 and
            // headers of 35, a size whose text measures 20 pixels needs 26, which fits, so that
            // size is kept.
            float baseFontSize = dgv.DefaultCellStyle.Font.Size;
            float minFontSize = 6f;
            bool sigtti = false;
            using (Graphics g = dgv.CreateGraphics())
            {
                // If no size down to 6 fits, the loop ends only after the last decrement. The size
                // applied is then 5.5, half a point below the minimum.
                while (baseFontSize >= minFontSize)
                {
                    Font testFont = new Font(dgv.DefaultCellStyle.Font.FontFamily, baseFontSize);
                    SizeF cellSize = g.MeasureString("Test", testFont);
                    int cellHeight = (int)Math.Ceiling(cellSize.Height + 6);
                    SizeF headerSize = g.MeasureString("Header", testFont);
                    int headerHeight = (int)Math.Ceiling(headerSize.Height + 6);
                    if (cellHeight <= dgv.RowTemplate.Height && headerHeight <= dgv.ColumnHeadersHeight)
                    {
                        sigtti = true;
                        break;
                    }
                    baseFontSize -= 0.5f;
                }
                // The columns are rescaled while the old font is still set, because the new font
                // is applied only after this block. The resize therefore uses the screen ratio,
                // not the new text size.
                AdjustColumnWidths(dgv);
            }
            // The header gets the same font instance as the cells, so both keep the same size.
            // Refresh and Invalidate then repaint with it.
            Font finalFont = new Font(dgv.DefaultCellStyle.Font.FontFamily, baseFontSize);
            dgv.DefaultCellStyle.Font = finalFont;
            dgv.ColumnHeadersDefaultCellStyle.Font = finalFont;
            dgv.Refresh();
            dgv.Invalidate();
        }

        /// <summary>
        /// Moves each RGB channel the given fraction of the way toward 255 and keeps alpha as it
        /// is. A factor of 0 leaves the colour unchanged, and a factor of 1 gives white. Math.Min
        /// caps a channel at 255 when the factor is above 1. For example, a channel of 100 with
        /// factor 0.5 becomes 100 + 155 × 0.5 = 177.5, which truncates to 177.
        /// </summary>
        private static Color Lighten(Color color, float factor)
        {
            return Color.FromArgb(
                color.A,
                (int)Math.Min(255, color.R + (255 - color.R) * factor),
                (int)Math.Min(255, color.G + (255 - color.G) * factor),
                (int)Math.Min(255, color.B + (255 - color.B) * factor)
            );
        }
    }
}
