using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>
    /// The main window as Program's start builds it, on a fresh local database with one branch, the
    /// retail customer and one item (barcode 8690001, price 10); every dialog that opens is handed
    /// to <see cref="diyalog"/>, then closed (message-box questions are answered yes, their text kept).
    /// </summary>
    public abstract class AnaPencereTesti : IDisposable
    {
        protected frmMainSys frm;
        protected trexLib lib;
        protected readonly Timer kapatici = new Timer { Interval = 100 };
        protected Action<Form> diyalog = f => { };
        protected string mesaj = "";

        /// <param name="ekAyarlar">more SYSTEM.json keys, each written as ,"KEY":"VALUE"</param>
        /// <param name="ekSatirlar">more rows for the local database</param>
        protected void Baslat(string ekAyarlar, params string[] ekSatirlar)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mainsys" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Data"));
            File.WriteAllText(Path.Combine(dir, "SYSTEM.json"), "{\"COMPANYID\":\"1\",\"VSUBEKODU\":\"1\",\"TERMINALNO\":\"1\",\"YAZARKASAMODEL\":\"0\"" + ekAyarlar + "}");
            File.WriteAllText(Path.Combine(dir, "printerSettings.json"), "{\"cbYazdirmaSecimi\":\"6\"}");
            lib = Program.SrvLibHazirla(dir);
            foreach (string sql in new[] {
                "INSERT INTO COMPANY (COMPANYID, PARENTID, CURRCODE, COMPANYTYPE) VALUES (1, 0, 'TL', 1)",
                "INSERT INTO COMPANY (COMPANYID, PARENTID, CURRCODE, COMPANYTYPE) VALUES (2, 1, 'TL', 2)",
                "INSERT INTO SUBE (COMPANYID, SUBEID, DEPOTID, CASHID, ACTID, STOCKPRICETYPEID) VALUES (1, 1, 1, 1, 1, 1)",
                "INSERT INTO ACT (COMPANYID, ACTID, ACTNO, ACTNAME, CURRCODE, STATUS) VALUES (1, 1, 'P', 'PERAKENDE', 'TL', 1)",
                "INSERT INTO STOCKUNIT (COMPANYID, UNITID, UNITNAME) VALUES (1, 1, 'ADET')",
                "INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, VATSALES, POSDEPARTMAN) VALUES (1, 1, 'S1', 'ÇAY', 1, 10, 1)",
                "INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, BARCODE, BARCODETYPE, UNITID) VALUES (1, 1, '8690001', 1, 1)",
                "INSERT INTO STOCKPRICE (COMPANYID, STOCKID, STOCKPRICETYPEID, GRADEID, PRICE, CURRCODE) VALUES (1, 1, 1, 0, 10, 'TL')",
                "INSERT INTO BANK (COMPANYID, BANKID, BANKNAME, CURRCODE) VALUES (1, 5, 'BANKA', 'TL')" }.Concat(ekSatirlar))
                lib.CeRunCommand(sql);
            lib.Cperiodid = 0;
            lib.SetCePeriodID();
            kapatici.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f != frm && f.Visible && f.Modal)
                    {
                        diyalog(f);
                        if (f.Visible && f.GetType().Name == "MessageBoxForm")
                        {
                            // Mono's message box keeps its text in a private field.
                            mesaj += string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                                .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)));
                            f.DialogResult = DialogResult.Yes;
                        }
                        if (f.Visible) f.Close();
                        break;
                    }
            };
            kapatici.Start();
            frm = Program.AnaPencere(lib);
            frm.Show();
            Application.DoEvents();
        }

        public virtual void Dispose()
        {
            kapatici.Stop();
            if (frm != null)
            {
                frm.ThreadDevam = false;
                frm.Close();
                frm.Dispose();
            }
        }

        protected static T Ctl<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        /// <summary>A click on a tile or button of the main window, shown or not at the test screen's size.</summary>
        protected void Tikla(string ad)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ctl<Control>(frm, ad), new object[] { EventArgs.Empty });
        }

        protected void Okut(string barkod, frmMainSys w = null)
        {
            w = w ?? frm;
            Ctl<TextBox>(w, "edtBarkod").Text = barkod;
            w.edtBarkod_KeyDown(Ctl<TextBox>(w, "edtBarkod"), new KeyEventArgs(Keys.Enter));
        }
    }
}
