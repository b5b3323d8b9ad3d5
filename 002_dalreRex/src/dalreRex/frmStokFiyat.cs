/*
 * Collects a number through an on-screen keypad and three text boxes, then closes with
 * DialogResult OK or Cancel. Keypad buttons append to whichever box last received focus. Typing a
 * discount amount or a new sales price recomputes edtFiyat as a percentage of RowPrice. The Tag of
 * edtFiyat selects the mode: "Isk" allows only whole numbers, and "Price" reformats the value on
 * confirm. SrvLib must be set before the form loads, and RowPrice before the derived boxes are
 * used.
 */
using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Stok fiyat yöneticisi
    /// </summary>
    public partial class frmStokFiyat : Form
    {
        public trexLib SrvLib;
        /// <summary>
        /// Hides Form.ActiveControl. It is the box the keypad writes into, starts as edtFiyat and
        /// is reassigned by each Enter handler.
        /// </summary>
        private new Control ActiveControl;
        /// <summary>
        /// Zero or less disables the ceiling check in btnKaydet_Click.
        /// </summary>
        public double MaxFiyat = 0;
        /// <summary>
        /// When true, Load moves the form to the bottom-right corner of the primary screen.
        /// </summary>
        public bool ekranayarla = false;
        /// <summary>
        /// Base price used to turn a discount amount or sales price into a percentage.
        /// </summary>
        public double RowPrice = 0;

        public frmStokFiyat()
        {
            InitializeComponent();
            ActiveControl = edtFiyat;
        }

        private void ed1_Click(object sender, EventArgs e)
        {
            // Shared by every keypad button. Tag "clear" empties the target, and any other Tag is
            // appended, so "12" plus ed5 gives "125".
            if (((POS.Controls.OptimizedIconButton)sender).Tag.ToString() == "clear")
            {
                ActiveControl.Text = "";
            }
            else
                ActiveControl.Text = ActiveControl.Text + ((POS.Controls.OptimizedIconButton)sender).Tag.ToString();
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Any input of nine or more characters is refused before parsing.
            if (edtFiyat.Text.Length >= 9)
            {
                SrvLib.MsgUyar("Çok Yüksek Değer Girdiniz Devam Edilemiyor..");
                return;
            }

            // For example, with MaxFiyat 100 and input "150", a warning is shown and the dialog
            // stays open.
            if (MaxFiyat > 0)
                if (SrvLib.StrToFloat(edtFiyat.Text) > MaxFiyat)
                {
                    SrvLib.MsgUyar(MaxFiyat.ToString() + SrvLib.msg.msg_maksimumfiyat);
                    return;
                }

            if (edtFiyat.Text == "")
                return;

            // With comma decimals and dot grouping, "1234.5" becomes 1234,5, then "1.234,50", and
            // is stored as "1234,50".
            if (edtFiyat.Tag?.ToString() == "Price")
            {
                // Decimal.TryParse ile stringi sayı formatına dönüştürme
                if (decimal.TryParse(edtFiyat.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out decimal fiyat))
                {
                    // Değeri "N2" formatıyla biçimlendiriyoruz
                    edtFiyat.Text = fiyat.ToString("N2").Replace(".", "");
                }
                else
                {
                    // Geçersiz sayı formatı, hata mesajı gösterilebilir
                    MessageBox.Show("Lütfen geçerli bir sayı girin.");
                    edtFiyat.Focus(); // Hatalı girişte fokus tekrar text alanına verilir
                    return;
                }
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            // Refuses values below 0.001, as well as empty input or "0", so this button can only
            // confirm a positive amount.
            if (edtFiyat.Text.Replace(".", ",").ToFloat() < 0.001) return;
            if (edtFiyat.Text == "" || edtFiyat.Text == "0") return;
            this.DialogResult = DialogResult.OK;
        }

        private void edtFiyat_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same checks as the Tamam button.
            if (e.KeyCode == Keys.Enter)
                btnKaydet_Click(sender, e);
        }

        private void frmStokFiyat_Load(object sender, EventArgs e)
        {
            // Needs SrvLib to be assigned, otherwise the language load fails.
            SrvLib.loadLangFile(SrvLib.langid, this);
            if (ekranayarla)
            {
                this.Left = Screen.PrimaryScreen.Bounds.Width - this.Width;
                this.Top = Screen.PrimaryScreen.Bounds.Height - this.Height;
            }
            edtFiyat.Focus();
        }

        private void edtDiscountPrice_TextChanged(object sender, EventArgs e)
        {
            // The percentage is the discount divided by RowPrice, times 100: a discount of 50 on a
            // RowPrice of 200 gives "% 25". Writing edtFiyat also fires its TextChanged check.
            lblRateCalc.Text = "% " + Math.Round(edtDiscountPrice.Text.ToFloat() / RowPrice * 100, 5);
            if (edtFiyat.Tag?.ToString() == "Isk")
                edtFiyat.Text = Math.Round(edtDiscountPrice.Text.ToFloat() / RowPrice * 100, 0).ToString();
            else
                edtFiyat.Text = Math.Round(edtDiscountPrice.Text.ToFloat() / RowPrice * 100, 5).ToString();
        }

        private void edtDiscountPrice_Enter(object sender, EventArgs e)
        {
            ActiveControl = edtDiscountPrice;
        }

        private void edtFiyat_Enter(object sender, EventArgs e)
        {
            ActiveControl = edtFiyat;
        }

        private void edtFiyat_TextChanged(object sender, EventArgs e)
        {
            if (edtFiyat.Tag?.ToString() == "Isk")
            {
                // In "Isk" mode a non-digit drops the last character, which fires this handler
                // again.
                if (System.Text.RegularExpressions.Regex.IsMatch(edtFiyat.Text, "[^0-9]"))
                {
                    MessageBox.Show("Yalnızca TamSayı Girilebilir");
                    edtFiyat.Text = edtFiyat.Text.Remove(edtFiyat.Text.Length - 1);
                };
            }
        }

        private void edtSalesPrice_TextChanged(object sender, EventArgs e)
        {
            // A sales price above RowPrice is cleared. Otherwise a price of 150 against a RowPrice
            // of 200 gives a discount rate of 25.
            if (RowPrice < edtSalesPrice.Text.ToFloat())
            {
                edtSalesPrice.Text = "";
            }
            else
            {
                var discountrate = (RowPrice - edtSalesPrice.Text.ToFloat()) / RowPrice * 100;
                edtFiyat.Text = Math.Round(discountrate, edtFiyat.Tag?.ToString() == "Isk" ? 0 : 5).ToString();
            }
        }

        private void edtSalesPrice_Enter(object sender, EventArgs e)
        {
            ActiveControl = edtSalesPrice;
        }

        private void edtFiyat_Leave(object sender, EventArgs e)
        {

        }
    }
}
