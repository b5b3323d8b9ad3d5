// Stand-in for PopCalc.Library (pop-up calculator button; not served by NuGet here).
// Only CalculatorButton with the members the card-payment dialog uses. Show() opens a small
// calculator: the expression typed there (+ - * / and brackets) is worked out and its result is
// written into ResultControl's text.
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PopCalc.Library
{
    public class CalculatorButton : Button
    {
        private Image buttonImage;

        public Image ButtonImage
        {
            get { return buttonImage; }
            set { buttonImage = value; Invalidate(); }
        }

        public Point ImageOffset { get; set; }
        public Color CalculatorBorderColor { get; set; } = Color.Gray;
        public Color CalculatorNumberColor { get; set; } = Color.Black;
        public Color CalculatorOperatorColor { get; set; } = Color.Gray;

        /// <summary>The control the result is written to.</summary>
        public Control ResultControl { get; set; }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (buttonImage != null) pevent.Graphics.DrawImage(buttonImage, ImageOffset);
        }

        /// <summary>Works out an arithmetic expression; "," counts as the decimal point.</summary>
        public static double Calculate(string expression)
        {
            string expr = (expression ?? "").Replace(',', '.').Trim();
            if (expr.Length == 0) return 0;
            foreach (char ch in expr)
                if (!(char.IsDigit(ch) || "+-*/(). ".IndexOf(ch) >= 0))
                    throw new FormatException(expression);
            using (DataTable t = new DataTable { Locale = CultureInfo.InvariantCulture })
                return Convert.ToDouble(t.Compute(expr, ""), CultureInfo.InvariantCulture);
        }

        /// <summary>Opens the calculator below the button, starting from ResultControl's value.</summary>
        public new void Show()
        {
            using (Form calc = new Form())
            {
                calc.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                calc.StartPosition = FormStartPosition.CenterParent;
                calc.ClientSize = new Size(220, 64);
                calc.ShowInTaskbar = false;
                calc.Text = "=";
                TextBox edit = new TextBox { Dock = DockStyle.Top, ForeColor = CalculatorNumberColor, Font = new Font("Tahoma", 12F), Text = ResultControl != null ? ResultControl.Text : "" };
                Button ok = new Button { Text = "=", Dock = DockStyle.Bottom, BackColor = CalculatorOperatorColor, DialogResult = DialogResult.OK };
                calc.Controls.Add(edit);
                calc.Controls.Add(ok);
                calc.AcceptButton = ok;
                calc.BackColor = CalculatorBorderColor;
                if (calc.ShowDialog(FindForm()) != DialogResult.OK || ResultControl == null) return;
                double result;
                try
                {
                    result = Calculate(edit.Text);
                }
                catch (Exception)
                {
                    return;
                }
                ResultControl.Text = result.ToString(CultureInfo.CurrentCulture);
            }
        }
    }
}
