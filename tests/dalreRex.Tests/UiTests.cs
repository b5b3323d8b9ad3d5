using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using dalreRex;
using POS.Controls;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// The small dialogs and the rules of the program's own controls that the forms read back.
    /// </summary>
    public class UiTests
    {
        /// <summary>
        /// Shows the dialog modally and runs the action on it from a WinForms timer; the dialog is
        /// closed afterwards if the action left it open. Exceptions of the action are rethrown.
        /// </summary>
        internal static DialogResult ShowAndDo(Form dialog, Action act)
        {
            Exception failure = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    try { act(); }
                    catch (Exception ex) { failure = ex; }
                    if (dialog.Visible) dialog.Close();
                };
                timer.Start();
                DialogResult result = dialog.ShowDialog();
                if (failure != null) throw new Exception("dialog action failed", failure);
                return result;
            }
        }

        internal static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        [Fact]
        public void StokFiyat_KeypadPrice_ReturnsTypedPriceWithoutGrouping()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                using (frmStokFiyat f = new frmStokFiyat { SrvLib = new trexLib() })
                {
                    f.edtFiyat.Tag = "Price";
                    DialogResult r = ShowAndDo(f, () =>
                    {
                        foreach (string key in new[] { "ed1", "ed2", "ed3", "ed4" }) Click(f, key);
                        Click(f, "btnKaydet");
                    });
                    Assert.Equal(DialogResult.OK, r);
                    Assert.Equal("1234,00", f.edtFiyat.Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void StokFiyat_ClearKeyEmptiesAndCancelReturnsCancel()
        {
            using (frmStokFiyat f = new frmStokFiyat { SrvLib = new trexLib() })
            {
                string afterClear = null;
                DialogResult r = ShowAndDo(f, () =>
                {
                    Click(f, "ed7");
                    Click(f, "trxGradientObject1");
                    afterClear = f.edtFiyat.Text;
                    Click(f, "btnVazgec");
                });
                Assert.Equal("", afterClear);
                Assert.Equal(DialogResult.Cancel, r);
            }
        }

        [Fact]
        public void YKasaStatus_DevamContinues()
        {
            using (frmYKasaStatus f = new frmYKasaStatus { SrvLib = new trexLib() })
            {
                f.lblAlinan.Text = "50,00";
                f.lblkalan.Text = "25,00";
                Assert.Equal(DialogResult.OK, ShowAndDo(f, () => Click(f, "btnDevam")));
            }
        }

        [Fact]
        public void yMaliRapor_ReturnsBothDatesAsDayMonthYear()
        {
            using (frmyMaliRapor f = new frmyMaliRapor { SrvLib = new trexLib() })
            {
                DialogResult r = ShowAndDo(f, () =>
                {
                    ((DateTimePicker)f.Controls.Find("stdate", true)[0]).Value = new DateTime(2026, 3, 5);
                    ((DateTimePicker)f.Controls.Find("enddate", true)[0]).Value = new DateTime(2026, 12, 14);
                    Click(f, "btnTarihsaat");
                });
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal("05.03.2026", f.sdate);
                Assert.Equal("14.12.2026", f.edate);
            }
        }

        [Fact]
        public void LibProgressWindow_ShowsInsideTheFormThatRunsTheJob()
        {
            trexLib lib = new trexLib();
            using (Form owner = new Form { Width = 800, Height = 600 })
            {
                owner.Show();
                lib.FRMProgress.Parent = owner;
                lib.FRMProgress.ShowMe();
                Application.DoEvents();
                Assert.True(lib.FRMProgress.Visible);
                Assert.Same(owner, lib.FRMProgress.Parent);
                lib.FRMProgress.Hide();
                Assert.False(lib.FRMProgress.Visible);
            }
        }

        [Fact]
        public void ToggleSwitch_StateText_IsWhatTheSettingsStore()
        {
            using (CustomToggleSwitch sw = new CustomToggleSwitch())
            {
                Assert.Equal("unChecked", sw.GetCheckState());
                sw.Checked = true;
                Assert.Equal("Checked", sw.GetCheckState());
            }
        }

        [Fact]
        public void IconButton_BackgroundColor_FollowsStyleUntilSet()
        {
            using (OptimizedIconButton b = new OptimizedIconButton())
            {
                b.Style = OptimizedIconButton.ButtonStyle.Dark;
                Assert.Equal(Color.FromArgb(30, 41, 59).ToArgb(), b.BackgroundColor.ToArgb());
                b.Style = OptimizedIconButton.ButtonStyle.Normal;
                Assert.NotEqual(Color.FromArgb(30, 41, 59).ToArgb(), b.BackgroundColor.ToArgb());
                b.BackgroundColor = Color.Tomato;
                b.Style = OptimizedIconButton.ButtonStyle.Dark;
                Assert.Equal(Color.Tomato, b.BackgroundColor);
            }
        }

        [Fact]
        public void ProductCard_Click_RaisesProductClickedWithTheCard()
        {
            using (ProductCard card = new ProductCard { Tag = "125KG" })
            {
                object sender = null;
                card.ProductClicked += (s, e) => sender = s;
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(card, new object[] { EventArgs.Empty });
                Assert.Same(card, sender);
            }
        }
    }
}
