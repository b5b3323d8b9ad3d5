/*
 * Form helper code for the sales screen. Small lookups query the database through
 * SrvLib.CeGetDataTable and return a unit name or code, an account name or a bank name, falling
 * back to a fixed default or "" when nothing is found. Edit copies a stored header row and its
 * detail rows into drBaslik and dtFisDetay and fills the header controls. CreateGrupList builds up
 * to 28 group buttons in pnlGrupList, coloured from GROUPCOLOR.XML. mainGetSystemIni reads
 * SYSTEM.json and printerSettings.json into form fields and SrvLib flags. GetActName, GetBankName,
 * Edit and CreateGrupList all write the shared dtTemp field, so each call replaces the table the
 * previous one left there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FontAwesome.Sharp;
namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        #region "Fonksiyonlar"

        /// <summary>
        /// Joins STOCK to STOCKUNIT on company and unit id for the current SrvLib.Companyid,
        /// converting the string stockid with StrToInt. It returns the first row's UNITNAME, or
        /// "ADET" when KayitVarmi does not accept the result.
        /// </summary>
        private string GetUnitName(string stockid)
        {
            DataTable dtStokUnit = SrvLib.CeGetDataTable
                ("SELECT SU.UNITNAME FROM STOCK S , STOCKUNIT SU WHERE S.COMPANYID = SU.COMPANYID AND S.UNITID = SU.UNITID " +
                " AND S.COMPANYID =" + SrvLib.Companyid + " AND S.STOCKID = " + SrvLib.StrToInt(stockid));

            if (SrvLib.KayitVarmi(dtStokUnit))
            {
                if(dtStokUnit.Rows[0]["UNITNAME"].ToString() != null)
                    return dtStokUnit.Rows[0]["UNITNAME"].ToString();
                else
                    return "ADET";
            }
            else return "ADET";
        }

        /// <summary>
        /// Runs the same query as GetUnitName but reads UNITCODE and falls back to "C62". The two
        /// methods differ only in column and default, so a change to the join must be made in both.
        /// </summary>
        private string GetUnitCode(string stockid)
        {
            DataTable dtStokUnit = SrvLib.CeGetDataTable
                ("SELECT SU.UNITCODE FROM STOCK S , STOCKUNIT SU WHERE S.COMPANYID = SU.COMPANYID AND S.UNITID = SU.UNITID " +
                " AND S.COMPANYID =" + SrvLib.Companyid + " AND S.STOCKID = " + SrvLib.StrToInt(stockid));

            if (SrvLib.KayitVarmi(dtStokUnit))
            {
                if (dtStokUnit.Rows[0]["UNITCODE"].ToString() != null)
                    return dtStokUnit.Rows[0]["UNITCODE"].ToString();
                else
                    return "C62";
            }
            else return "C62";
        }


        private void grdStokHarFisDetay_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes edtMiktar itself rather than sender. KeyDown fires before the pressed key's
        /// character reaches the box, so the check sees the text as it stood before this key.
        /// </summary>
        private void edtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            BarkodYanlisYerdeOkutuldu(edtMiktar);
        }

        /// <summary>
        /// The sender must be a TextBox or the cast throws. More than 7 characters is taken as a
        /// scanned barcode: "1234567" passes, while "12345678" shows the warning, empties the box
        /// and moves focus to edtBarkod. Because of the else-if, only one warning is shown per call
        /// and the length check wins.
        /// </summary>
        void BarkodYanlisYerdeOkutuldu(object sender)
        {
            if (((TextBox)sender).Text.Length > 7)
            {

                SrvLib.MsgUyar(SrvLib.msg.msg_yanlisalandabarkodokutuldu);
                ((TextBox)sender).Text = "";
                edtBarkod.Focus();
            }
            else if (SrvLib.StrToFloat(((TextBox)sender).Text) < 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_eksirakamgirilmez);
                ((TextBox)sender).Text = "";
                edtBarkod.Focus();
            }
        }

        private void miSonFaturaKayitlari_Click(object sender, EventArgs e)
        {
            // Nothing happens when LastDoc.xml is missing under ProgramPath + Root. When it
            // exists, its rows are read into dtFisDetay and then LoadTempDetailRecord runs.
            if (File.Exists(SrvLib.ProgramPath + Root + "LastDoc.xml"))
            {
                dtFisDetay.ReadXml(SrvLib.ProgramPath + Root + "LastDoc.xml");
                LoadTempDetailRecord();
            }
        }


        private void edtKdv_KeyDown(object sender, KeyEventArgs e)
        {
            // Unlike edtMiktar_KeyDown, this passes sender through, so it works only while it is
            // attached to a TextBox.
            BarkodYanlisYerdeOkutuldu(sender);
        }

        private void btnSipSecTumu_Click(object sender, EventArgs e)
        {

        }

        private void btnSipSecHicbiri_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads ACTNAME for the given id within the current company into the shared dtTemp. It
        /// returns "" both when no row is accepted and when the query throws; the exception is
        /// logged through WriteLog.
        /// </summary>
        string GetActName(int ActId)
        {
            try
            {
                dtTemp = SrvLib.CeGetDataTable("SELECT ACTID, ACTNAME, ACTNO " +
                    "FROM ACT WHERE COMPANYID = " + SrvLib.Companyid + " AND ACTID = " + ActId);

                if (SrvLib.KayitVarmi(dtTemp))
                {
                    return dtTemp.Rows[0]["ACTNAME"].ToString();
                }
                else return "";

            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("GetActName :" + ex.Message, ex);
            }

            return "";
        }
        /// <summary>
        /// Same pattern as GetActName, applied to BANK and BANKNAME. It also overwrites dtTemp.
        /// </summary>
        string GetBankName(int BankId)
        {
            try
            {
                dtTemp = SrvLib.CeGetDataTable("SELECT  BANKNAME, BANKNO FROM BANK " +
                    "WHERE COMPANYID = " + SrvLib.Companyid + " AND BANKID = " + BankId);

                if (SrvLib.KayitVarmi(dtTemp))
                {
                    return dtTemp.Rows[0]["BANKNAME"].ToString();
                }
                else return "";
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("GetBankName :" + ex.Message, ex);
            }

            return "";
        }

        /// <summary>
        /// Copies row `selected` of dtFB into drBaslik with KarsilikliAlanYaz. Each dtFD row
        /// becomes a new row added to dtFisDetay, which is not cleared first, so the detail rows
        /// are appended to any already present.
        /// </summary>
        public void Edit(DataTable dtFB, DataTable dtFD, int selected, int transtype)
        {
            try
            {
                SrvLib.KarsilikliAlanYaz(dtFB.Rows[selected], drBaslik);
               // YKZNO and YKFISNO are blanked after the copy, so the loaded document does not
               // carry the stored values of these fields.
               drBaslik["YKZNO"] = "";
                drBaslik["YKFISNO"] = "";


                Belge_Descrition_Name1 = drBaslik["NAME1"].ToString();
                YKBelgeTipi = drBaslik["SALESTYPE"].ToInt();

                for (int i = 0; i < dtFD.Rows.Count; i++)
                {
                    drDetay = dtFisDetay.NewRow();
                    SrvLib.KarsilikliAlanYaz(dtFD.Rows[i], drDetay);
                    // A failed STOCKNO lookup, such as an empty result where Rows[0] throws, is
                    // swallowed. The row is still added, with _Temp_STOCKNO left unset.
                    try
                    {
                        drDetay["_Temp_STOCKNO"] = SrvLib.CeGetDataTable(string.Format("SELECT STOCKNO FROM STOCK WHERE " +
                            "STOCKID = {0}", dtFD.Rows[i]["STOCKID"].ToInt())).Rows[0][0].ToString();
                    }
                    catch (Exception)
                    {
                    }
                 
                    dtFisDetay.Rows.Add(drDetay);
                }
                // The account row is read below through Rows[0] without a row check. If the
                // account is missing, the exception goes to the outer catch and is logged. The
                // detail rows added above remain, but the header controls and StokResimRefresh are
                // skipped.
                dtTemp = SrvLib.CeGetDataTable("SELECT ACTID, ACTNAME, ACTNO, PAYMENTDAY " +
                    "FROM ACT WHERE COMPANYID = " + SrvLib.Companyid + " AND ACTID = " + drBaslik["ACTID"]);

                ActId = SrvLib.StrToInt(drBaslik["ACTID"].ToString());
                ActPaymentDay = SrvLib.StrToInt(dtTemp.Rows[0]["PAYMENTDAY"].ToString());
                YKBelgeTipi = drBaslik["SALESTYPE"].ToInt();
                // Only the listed transtype values fill the account name and number, the receipt
                // type and the depot. Any other value leaves those controls as they were and goes
                // straight to StokResimRefresh.
                switch (transtype)
                {
                    case 101:
                    case 102:
                    case 103:
                    case 104:
                    case 201:
                    case 202:
                    case 203:
                    case 204:
                    case 302:
                    case 303:

                        edtCariAdi.Text = dtTemp.Rows[0]["ACTNAME"].ToString();
                        edtCariNo.Text = dtTemp.Rows[0]["ACTNO"].ToString();

                        SetDefaultReceiptTypeId(SrvLib.FieldToInt(drBaslik["RECEIPTTYPE"]));

                        // Assigns the raw DEPOTID field value as the selected item. It is matched
                        // by equality against the items in cbDepo.
                        cbDepo.SelectedItem = drBaslik["DEPOTID"];
                        break;
                }
                StokResimRefresh();
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("Edit :" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Clears YeniVeriAlindi, then reads the distinct non-empty SPECCODE10 values of stocks
        /// linked in SUBECARDS with ROOT 301 for the current SubeId and company. GrupSayisi keeps
        /// the full count, even when it exceeds the number of buttons built.
        /// </summary>
        void CreateGrupList()
        {


            try
            {
                YeniVeriAlindi = false;
                dtTemp = SrvLib.CeGetDataTable
                    ("SELECT DISTINCT STOCK.SPECCODE10 FROM " +
                    "STOCK INNER JOIN SUBECARDS ON STOCK.COMPANYID = SUBECARDS.COMPANYID AND STOCK.STOCKID = SUBECARDS.CARDID WHERE " +
                    "SUBECARDS.ROOT = 301 AND STOCK.SPECCODE10 <> '' " +
                    " AND SUBECARDS.SUBEID = " + SrvLib.SubeId + " AND STOCK.COMPANYID =" + SrvLib.Companyid);

                GrupSayisi = dtTemp.Rows.Count;
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    // Stops after index 27, so at most 28 buttons are built, named btnGrup1 to
                    // btnGrup28.
                    if (i > 27)
                    {
                        break;
                    }
                    if (dtTemp.Rows[i]["SPECCODE10"].ToString() != "")
                    {

                        // A button that already has this name is left untouched. Rerunning the
                        // method therefore never duplicates buttons, but it also never updates an
                        // existing button's text or colour. If the group order changes, btnGrup3
                        // keeps its old caption.
                        Control control = SrvLib.FindControlByName(pnlGrupList, "btnGrup" + (i + 1).ToString());
                        if (control == null)
                        {

                            var btn = new POS.Controls.OptimizedIconButton
                            {
                                Name = "btnGrup" + (i + 1).ToString(),
                                Parent = pnlGrupList,
                                Text = dtTemp.Rows[i]["SPECCODE10"].ToString(),
                                
                                //  Settings 
                                Font = new Font("Tahoma", 7, FontStyle.Bold),
                                Width = 120,
                                Height = 35,
                                BackColor = pnlGrupList.BackColor,
                                ForeColor = Color.WhiteSmoke,
                                BorderRadius = 5,
                                IconChar = IconChar.ArrowCircleRight,
                                IconSize = 14,
                                IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Right,
                                IconColor = Color.White,
                                Style = POS.Controls.OptimizedIconButton.ButtonStyle.Dark
                            };

                            // Every group button shares the btnGrup1 click and mouse-down
                            // handlers, so those handlers must identify the button from sender.
                            btn.Click += new EventHandler(btnGrup1_Click);
                            btn.MouseDown += new MouseEventHandler(btnGrup1_MouseDown);
                           
                            AdjustControlWidth(btn);

                            pnlGrupList.Controls.Add(btn);
                            // Applies only when the primary screen is exactly 1024 pixels wide.
                            // More than 19 groups gives a height of 18, 16 to 19 groups gives 29,
                            // and fewer keep 35. The full row count is used here, not the capped
                            // 28.
                            if (Screen.AllScreens[0].Bounds.Width == 1024 && dtTemp.Rows.Count > 19) btn.Height = 18;
                            if (Screen.AllScreens[0].Bounds.Width == 1024 && dtTemp.Rows.Count > 15 && !(dtTemp.Rows.Count > 19)) btn.Height = 29;
                            // Colours are stored under "S" plus and "E" plus the button text. Each
                            // value has the "Color [" and "]" wrapping removed. If a comma
                            // remains, the characters =, A, R, G and B are also removed. For
                            // example, "Color [A=255, R=10, G=20, B=30]" becomes "255, 10, 20,
                            // 30". A named colour such as "Color [Red]" becomes "Red", and because
                            // it has no comma its letters are kept.
                            if (SrvLib.XmlDegerAl("GROUPCOLOR.XML", "S" + btn.Text, "") != "")
                            {
                                string bc = SrvLib.XmlDegerAl("GROUPCOLOR.XML", "S" + btn.Text, "");
                                string bc2 = SrvLib.XmlDegerAl("GROUPCOLOR.XML", "E" + btn.Text, "");

                                bc = bc.Replace("Color [", "");
                                bc = bc.Replace("]", "");
                                if (bc.IndexOf(",") != -1)
                                {
                                    bc = bc.Replace("=", "");
                                    bc = bc.Replace("A", "");
                                    bc = bc.Replace("R", "");
                                    bc = bc.Replace("G", "");
                                    bc = bc.Replace("B", "");
                                }

                                bc2 = bc2.Replace("Color [", "");
                                bc2 = bc2.Replace("]", "");
                                if (bc2.IndexOf(",") != -1)
                                {
                                    bc2 = bc2.Replace("=", "");
                                    bc2 = bc2.Replace("A", "");
                                    bc2 = bc2.Replace("R", "");
                                    bc2 = bc2.Replace("G", "");
                                    bc2 = bc2.Replace("B", "");
                                }
                                string[] colorarr = bc.Split(',');
                                string[] colorarr2 = bc2.Split(',');

                                // More than one part means ARGB values. Both arrays then need at
                                // least four parts, or the indexing throws into the catch below.
                                // This branch also switches the font to Tahoma 8 regular.
                                if (colorarr.Length != 1)
                                {
                                    btn.BackgroundColor = Color.FromArgb(SrvLib.StrToInt(colorarr[0]), SrvLib.StrToInt(colorarr[1]), SrvLib.StrToInt(colorarr[2]), SrvLib.StrToInt(colorarr[3]));
                                    btn.BackgroundColor = Color.FromArgb(SrvLib.StrToInt(colorarr2[0]), SrvLib.StrToInt(colorarr2[1]), SrvLib.StrToInt(colorarr2[2]), SrvLib.StrToInt(colorarr2[3]));
                                    btn.ForeColor = Color.White;
                                    btn.Font = new Font("Tahoma", 8, FontStyle.Regular);

                                }
                                else
                                {
                                    // A single part is looked up with Color.FromName. The font
                                    // stays Tahoma 7 bold.
                                    btn.BackgroundColor = Color.FromName(colorarr[0]);
                                    btn.ForeColor = Color.White;
                                }

                            }
                           
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception shows a message and stops the loop. Buttons created before the
                // failure stay in the panel.
                SrvLib.MsgUyar("CreateGrupList" + ex.Message);
            }
           
        }

        /// <summary>
        /// Matches the UnhandledExceptionEventHandler signature. It logs the exception and shows it
        /// in a message box. If ExceptionObject is not an Exception, the cast throws and the catch
        /// rethrows that error.
        /// </summary>
        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            try
            {
                Exception e = (Exception)args.ExceptionObject;
                SrvLib.WriteLog("MyHandler caught : " + e.Message + "\nRuntime terminating: " + args.IsTerminating.ToString(), e);
                System.Windows.Forms.MessageBox.Show("MyHandler caught : " + e.Message + "\nRuntime terminating: " + args.IsTerminating.ToString());

            }
            catch (Exception)
            {

                throw;
            }
           
        }

        /// <summary>
        /// Runs only when DGSATISCELLFONTSIZE is set. A value above 32 is ignored, so fsize keeps
        /// its previous value, yet the fonts are still rebuilt: "40" leaves fsize unchanged. Sizes
        /// are in pixels. Each column keeps its own style, or takes the grid default style when it
        /// has no font.
        /// </summary>
        private void UpdateFont()
        {
            if (SrvLib.XmlDegerAl("SYSTEM.json", "DGSATISCELLFONTSIZE", "") != "")
            {
                if (SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "DGSATISCELLFONTSIZE", "")) <= 32)
                    fsize = SrvLib.StrToInt(SrvLib.XmlDegerAl("SYSTEM.json", "DGSATISCELLFONTSIZE", ""));

                dgSatis.Font = new Font(dgSatis.Font.Name, fsize, (dgSatis.Font == null ? dgSatis.Font.Style : dgSatis.Font.Style), GraphicsUnit.Pixel);
                foreach (DataGridViewColumn col in dgSatis.Columns)
                {
                    col.DefaultCellStyle.Font = new Font(dgSatis.DefaultCellStyle.Font.Name, fsize, (col.DefaultCellStyle.Font == null ? dgSatis.DefaultCellStyle.Font.Style : col.DefaultCellStyle.Font.Style), GraphicsUnit.Pixel);
                }
                dgSatis.Refresh();
            }
        }
        #endregion

        private void radialMenuItem_MouseUp(object sender, MouseEventArgs e)
        {

        }

        # region "MainProgram"
        /// <summary>
        /// Most flags here are true only when the stored value is exactly "Checked". Any other
        /// value, an empty one included, leaves them false.
        /// </summary>
        public void mainGetSystemIni()
        {
            MusteriSatir1 = SrvLib.XmlDegerAl("printerSettings.json", "edtvfdSatir1", "");
            MusteriSatir2 = SrvLib.XmlDegerAl("printerSettings.json", "edtvfdSatir2", "");
            GostergePortu = SrvLib.XmlDegerAl("printerSettings.json", "edtGostergePortu", "");

            SrvLib.KantinUygulamasi = SrvLib.XmlDegerAl("SYSTEM.json", "KANTINUYGULAMASI", "") == "Checked";
            SrvLib.KasaMusteriGostergesi = SrvLib.XmlDegerAl("SYSTEM.json", "KASAGOSTERGE", "") == "Checked";
            SrvLib.KartOkuyucuVar = SrvLib.XmlDegerAl("SYSTEM.json", "KARTOKUYUCU", "") == "Checked";
            // The same key is read again for YazarKasaSicilNo below, with "0" instead of "" as the
            // third argument.
            YKasaSicilNo = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202KASASICILNO", "");
            EFTPOSKullan = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAEFTPOSKULLAN", "") == "Checked" ? 1 : 0;
            JSonYaz = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINJSON", "") == "Checked";
            SrvLib.IniYazarKasaModel = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAMODEL", "");
            YazarKasaIp = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202IP", "0.0.0.0");
            YazarKasaSicilNo = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202KASASICILNO", "0");
            YazarKasaKasiyer = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202KASIYER", "1");
            YazarKasaKasiyerSifre = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202KASIYERSIFRE", "1234");
            YazarKasaPort = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINFT202PORT", "59000");

            pnlOrnekStokWidth = SrvLib.XmlDegerAl("SYSTEM.json", "URUNKURUWITH", "120");
            pnlOrnekStokHeight = SrvLib.XmlDegerAl("SYSTEM.json", "URUNKURUHEIGHT", "52");
            URUNKISAYOLFIYAT = SrvLib.XmlDegerAl("SYSTEM.json", "URUNKISAYOLFIYAT", "unChecked");
            // Unlike the flags above, anything other than "unChecked" (what the settings form stores when off), an empty value included,
            // turns this on.
            SrvLib.Kurekrani = SrvLib.XmlDegerAl("SYSTEM.json", "KUREKRANI", "unChecked") != "unChecked";
            SrvLib.langid = SrvLib.XmlDegerAl("SYSTEM.json", "LANGID", "2");
            SrvLib.YazarKasaFislimiti = SrvLib.StrToFloat(SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAFISLIMITI", ""));
            // A limit of 0 is replaced by 900.
            if (SrvLib.YazarKasaFislimiti == 0) SrvLib.YazarKasaFislimiti = 900;
            fistekiurunebarkodyaz = SrvLib.XmlDegerAl("SYSTEM.json", "YAZARKASAHUGINURUNEBARKODYAZ", "") == "Checked";
            AcilistaGrupYukle = SrvLib.XmlDegerAl("SYSTEM.json", "AcilistaGrupYukle", "") == "Checked";
            YeniKayitCariSec = SrvLib.XmlDegerAl("SYSTEM.json", "YeniKayitCariSec", "") == "Checked";

            DosyaYoluTerazi = SrvLib.XmlDegerAl("printerSettings.json", "DosyaYoluTerazi", "");
            SrvLib.chkFatUsb = SrvLib.XmlDegerAl("printerSettings.json", "chkFatUsb", "");
            SrvLib.chkFisUsb = SrvLib.XmlDegerAl("printerSettings.json", "chkFisUsb", "");
            SrvLib.PortBilgiText = SrvLib.XmlDegerAl("printerSettings.json", "edtTeraziPortu", "");
            SrvLib.BilgiBasBitText = SrvLib.XmlDegerAl("printerSettings.json", "edtTeraziBilgiBasBit", "");
            SrvLib.MiktarBolen = SrvLib.StrToFloat(SrvLib.XmlDegerAl("printerSettings.json", "edtTeraziKgBolen", "1000"));

            // The N0 format shows QUANTITY without decimals, so 1.25 is displayed as "1". The
            // stored value is unchanged.
            if ((SrvLib.XmlDegerAl("SYSTEM.json", "GRIDMIKTARDECIMALYOK", "") == "Checked"))
                dgSatis.Columns["QUANTITY"].DefaultCellStyle.Format = "N0";
            musteriekranikullan = SrvLib.XmlDegerAl("SYSTEM.json", "MUSTERIEKRANIKULKAN", "") == "Checked";


            // With no scale file path, the four hold-and-recall and counter controls are hidden.
            // Nothing in this method makes them visible again.
            if (SrvLib.XmlDegerAl("printerSettings.json", "DosyaYoluTerazi", "").ToString() == "")
            {
                btndbeklet.Visible = false;
                btndcagir.Visible = false;
                btncounter.Visible = false;
                pnlCounter.Visible = false;
            }

            // Runs after the settings above are read. The SEQUENCE_COUNTER file under ProgramPath
            // is then deleted on every call.
            UpdateFont();
            if (File.Exists(SrvLib.ProgramPath + "SEQUENCE_COUNTER"))
                File.Delete(SrvLib.ProgramPath + "SEQUENCE_COUNTER");
        }
        #endregion
    }

}
