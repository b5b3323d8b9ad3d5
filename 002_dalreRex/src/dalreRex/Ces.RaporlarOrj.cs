/*
 * Lets the user review sales reports, print or design report layouts, send local records to the
 * server or pull server data, and export VAT totals as a per-device XML file. Tab changes drive
 * which action buttons show, and permission 100021 gates the sales summary panel and the tab the
 * form will stay on. The send and receive handlers each open the server connection through SrvLib,
 * run one transfer, then mark it offline and close the global database, so every action reconnects
 * from scratch. The two XML buttons run the same grouped VAT query against different sources, bind
 * it to the VAT grid and, when rows come back, write them through XMLCreate and createNode.
 */
using POS.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace dalreRex
{
    public partial class frmRaporlar : Form
    {
        private void btnGeri_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and hands Cancel back to the
            // caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void tbMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Tag check lets a button marked "YY" keep whatever visibility it already has;
            // otherwise the fetch button is offered only on main tab 1.
            if (btnFisiGetir.Tag != "YY")
                btnFisiGetir.Visible = tbMain.SelectedIndex == 1;
            // The fetch button is disabled while cbServer is checked, whatever its visibility.
            btnFisiGetir.Enabled = !cbServer.Checked;
            // Sending and receiving data are offered only on main tab 0.
            btnSendVeri.Visible = tbMain.SelectedIndex == 0;
            btnVeriAl.Visible = tbMain.SelectedIndex == 0;
            // A second pass narrows visibility further, so the fetch button needs both main tab 1
            // and sales tab 0.
            if (btnFisiGetir.Tag != "YY")
                if (btnFisiGetir.Visible) btnFisiGetir.Visible = tbSatis.SelectedIndex == 0;

            // Repaints at once so the button changes show before further input.
            this.Refresh();
        }

        private void btnFisiGetir_Click(object sender, EventArgs e)
        {
            // Returns OK to the caller, which is how the caller learns that a receipt should be
            // fetched.
            this.DialogResult = DialogResult.OK;
        }

        private void tbSatis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The four count labels are reset to "0" on every sales tab change.
            lblirsaliye.Text = "0";
            lblsiparis.Text = "0";
            lbliade.Text = "0";
            lblsatis.Text = "0";
            // The summary panel is hidden on sales tab 2; on tabs 0 and 1 it still needs
            // permission 100021.
            if (tbSatis.SelectedIndex == 2)
                pnlSatisOzet.Visible = false;
            else
                pnlSatisOzet.Visible = true;
            if (pnlSatisOzet.Visible) pnlSatisOzet.Visible = SrvLib.GetYetkisiVar(100021, false);
            // Unless the Tag check holds the button, fetching a receipt is offered only on sales
            // tab 0.
            if (btnFisiGetir.Tag != "YY")
                btnFisiGetir.Visible = tbSatis.SelectedIndex == 0;

        }
        private void btnSendVeri_Click(object sender, EventArgs e)
        {
            // Connectdb sets SrvLib.Online, which is read right after to decide whether to go on.
            SrvLib.Connectdb();
            if (!SrvLib.Online)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_sunucubaglantisiyok);
                return;
            }
            // The send needs the local database file under the program's data folder; without it
            // the user is told to receive data first.
            if (!System.IO.File.Exists(SrvLib.ProgramPath + @"data\BellavexLite.db"))
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_verialinmamis);
                return;
            }
            // The progress window is parented to this form and stays up for the whole send.
            SrvLib.FRMProgress.Parent = this;
            SrvLib.FRMProgress.ShowMe();
            SrvLib.EntegrasyonSendRecordToServer(true, true, true);
            SrvLib.FRMProgress.Hide();
            // Marks the connection offline and closes the shared database so the next action
            // reconnects through Connectdb.
            SrvLib.Online = false;
            SrvLib.dbGlobal.Close();

        }

        private void btnVeriAl_Click(object sender, EventArgs e)
        {
            SrvLib.Connectdb();
            if (!SrvLib.Online)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_sunucubaglantisiyok);
                return;
            }
            // After the server connection, the local database connection is opened too, since the
            // server data is written there.
            SrvLib.CeConnectdb();
            // The user's depot is saved here and restored below; if the user says yes to the
            // prompt, depot 0 is used for this receive only.
            int depo = SrvLib.UserDepotId;
            if (SrvLib.MsgSor(SrvLib.msg.msg_kullanşicidepohareketleri)) SrvLib.UserDepotId = 0;

            // Every EntParamInfo field this call relies on is set here, so it does not depend on
            // values left in the shared object by earlier callers.
            SrvLib.EntParamInfo.prnt = this;

            SrvLib.EntParamInfo.IslemSon = true;
            SrvLib.EntParamInfo.VStokBakiye = true;
            SrvLib.EntParamInfo.VCariBakiye = true;
            SrvLib.EntParamInfo.VStokHareket = true;
            SrvLib.EntParamInfo.VCariHareket = true;
            // Movements of every time range are requested, along with stock and account balances
            // and movements and general definitions. Depot balances and transfers that were not
            // accepted are left out.
            SrvLib.EntParamInfo.hz = trexLib.HareketZamanlari.Tumu;
            SrvLib.EntParamInfo.ShowProgress = true;
            SrvLib.EntParamInfo.VDepoBakiye = false;
            SrvLib.EntParamInfo.VGenelTanimlar = true;
            SrvLib.EntParamInfo.VKabulOlmamisTransfer = false;
            SrvLib.EntParamInfo.RunThread = false;
            SrvLib.EntegrasyonGetServerInfo(SrvLib.EntParamInfo);
            // The main window rebuilds its group buttons after the reports close.
            FRMMainSys.YeniVeriAlindi = true;

            // Restores the depot saved before the prompt, then drops the connection the same way
            // as the send handler.
            SrvLib.UserDepotId = depo;
            SrvLib.Online = false;
            SrvLib.dbGlobal.Close();

        }

        private void btnozetTasarla_Click(object sender, EventArgs e)
        {
            // The expense grid is bound to the expense DataTable. It replaces RaporDataBos so the
            // summary layout receives the expense rows.
            if (dggiderdetay.DataSource != null)
                RaporDataBos = (DataTable)dggiderdetay.DataSource;
            // Prints the summary layout from the report table, the currency table, the expense
            // rows and the VAT totals. It differs from btnOzetYaz_Click only in the fifth
            // argument, true here.
            SrvLib.FastYazdir(RaporData, dtTempDoviz, RaporDataBos, "SysRaporOzet.frx", true, false, SrvLib.FisPortu, false, false, false, 1, RaporDataKdvToplam);
        }

        private void btnOzetYaz_Click(object sender, EventArgs e)
        {
            // Same expense-row swap as in btnozetTasarla_Click, so both summary buttons hand the
            // layout the same data.
            if (dggiderdetay.DataSource != null)
                RaporDataBos = (DataTable)dggiderdetay.DataSource;
            SrvLib.FastYazdir(RaporData, dtTempDoviz, RaporDataBos, "SysRaporOzet.frx", false, false, SrvLib.FisPortu, false, false, false, 1, RaporDataKdvToplam);
        }

        private void btnyazdirdetay_Click(object sender, EventArgs e)
        {
            // The sales tab picks data and layout: tab 0 gives dtFis with the receipt layout, tab
            // 1 gives dtFisDetay with the product layout, tab 2 gives dtFisDetay with the stock
            // summary layout. Any other index prints nothing.
            if (tbSatis.SelectedIndex == 0) SrvLib.FastYazdir(dtFis, RaporDataBos, RaporDataBos, "SysRaporDetayFis.frx", false, false, SrvLib.FisPortu, true, true, false);
            if (tbSatis.SelectedIndex == 1) SrvLib.FastYazdir(dtFisDetay, RaporDataBos, RaporDataBos, "SysRaporDetayUrun.frx", false, false, SrvLib.FisPortu, true, true, false);
            if (tbSatis.SelectedIndex == 2) SrvLib.FastYazdir(dtFisDetay, RaporDataBos, RaporDataBos, "SysRaporOzetStok.frx", false, false, SrvLib.FisPortu, true, true, false);
        }

        private void btntasarladetay_Click(object sender, EventArgs e)
        {
            // Same tab-to-layout mapping as btnyazdirdetay_Click; only the fifth argument differs,
            // true here.
            if (tbSatis.SelectedIndex == 0) SrvLib.FastYazdir(dtFis, RaporDataBos, RaporDataBos, "SysRaporDetayFis.frx", true, false, SrvLib.FisPortu, true, true, false);
            if (tbSatis.SelectedIndex == 1) SrvLib.FastYazdir(dtFisDetay, RaporDataBos, RaporDataBos, "SysRaporDetayUrun.frx", true, false, SrvLib.FisPortu, true, true, false);
            if (tbSatis.SelectedIndex == 2) SrvLib.FastYazdir(dtFisDetay, RaporDataBos, RaporDataBos, "SysRaporOzetStok.frx", true, false, SrvLib.FisPortu, true, true, false);
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {
            // Clicking the tab page reveals chkResmi when SrvLib.EFis is false. Nothing in this
            // file hides it again.
            if (!SrvLib.EFis) chkResmi.Visible = true;
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            if (!SrvLib.EFis) chkResmi.Visible = true;
        }

        private void tbMain_Selected(object sender, TabControlEventArgs e)
        {
            // When SrvLib.yksatistablosunaverigonder is set, selecting main tab 1 sends the user
            // back to tab 0.
            if (SrvLib.yksatistablosunaverigonder)
            {
                if (tbMain.SelectedIndex == 1) tbMain.SelectedIndex = 0;
            }

            // The permission check runs last, so it wins. With the flag set and no permission
            // 100021, choosing tab 1 moves to 0 and then back to 1.
            if (!SrvLib.GetYetkisiVar(100021, false))
            {
                tbMain.SelectedIndex = 1;
            }

        }
        /// <summary>
        /// Writes one Satis_Bildirimi element with seven child elements in a fixed order: Sube,
        /// VERGI_NUMARASI, POSNO, TARIH, NET_TUTAR, KDV_ORANI and KDV_TUTAR. Each value is written
        /// as text, so the writer escapes markup characters.
        /// </summary>
        private void createNode(string Sube, string VERGI_NUMARASI, string POSNO, string TARIH, string NET_TUTAR, string KDV_ORANI, string KDV_TUTAR, System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("Satis_Bildirimi");

            writer.WriteStartElement("Sube");
            writer.WriteString(Sube);

            writer.WriteEndElement();
            writer.WriteStartElement("VERGI_NUMARASI");
            writer.WriteString(VERGI_NUMARASI);

            writer.WriteEndElement();
            writer.WriteStartElement("POSNO");
            writer.WriteString(POSNO);

            writer.WriteEndElement();
            writer.WriteStartElement("TARIH");
            writer.WriteString(TARIH);

            writer.WriteEndElement();
            writer.WriteStartElement("NET_TUTAR");
            writer.WriteString(NET_TUTAR);

            writer.WriteEndElement();
            writer.WriteStartElement("KDV_ORANI");
            writer.WriteString(KDV_ORANI);

            writer.WriteEndElement();
            writer.WriteStartElement("KDV_TUTAR");
            writer.WriteString(KDV_TUTAR);

            writer.WriteEndElement();

            // Closes Satis_Bildirimi. Every child above is closed before it, so the element pairs
            // stay balanced.
            writer.WriteEndElement();
        }

        private void frmRaporlar_Shown(object sender, EventArgs e)
        {
            // Sizes tab pages 2 to 5 to the whole form.
            tabPage5.Size = this.Size;
            tabPage4.Size = this.Size;
            tabPage3.Size = this.Size;
            tabPage2.Size = this.Size;


            // Each grid gets the Silver theme and a font fitted to its rows and headers. It also
            // gets a rounded shadow border whose shadow is the grid's selection color at alpha 120
            // of 255.
            DataGridViewThemes.ApplyTheme(dgKartSatislari, DataGridViewThemes.ThemeType.Silver);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgKartSatislari);
            ControlPainter.SetRoundedShadowWithBorder(dgKartSatislari, 3, 10
            , Color.FromArgb(120, dgKartSatislari.DefaultCellStyle.SelectionBackColor)
            , dgKartSatislari.DefaultCellStyle.SelectionBackColor
            , 1);

            DataGridViewThemes.ApplyTheme(dggiderdetay, DataGridViewThemes.ThemeType.Silver);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dggiderdetay);
            ControlPainter.SetRoundedShadowWithBorder(dggiderdetay, 3, 10
                , Color.FromArgb(120, dggiderdetay.DefaultCellStyle.SelectionBackColor)
                , dggiderdetay.DefaultCellStyle.SelectionBackColor
                , 1);


            DataGridViewThemes.ApplyTheme(dgdoviztahsilat, DataGridViewThemes.ThemeType.Silver);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgdoviztahsilat);
            ControlPainter.SetRoundedShadowWithBorder(dgdoviztahsilat, 3, 10
                , Color.FromArgb(120, dgdoviztahsilat.DefaultCellStyle.SelectionBackColor)
                , dgdoviztahsilat.DefaultCellStyle.SelectionBackColor
                , 1);


            DataGridViewThemes.ApplyTheme(dgkdvdokum, DataGridViewThemes.ThemeType.Silver);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgkdvdokum);
            ControlPainter.SetRoundedShadowWithBorder(dgkdvdokum, 3, 10
                , Color.FromArgb(120, dgkdvdokum.DefaultCellStyle.SelectionBackColor)
                , dgkdvdokum.DefaultCellStyle.SelectionBackColor
                , 1);

            // Panels use fixed colors and the labels below use their own back color, with the same
            // radius, shadow alpha and border width as the grids.
            ControlPainter.SetRoundedShadowWithBorder(pnlsatislarrakam, 3, 10
                , Color.FromArgb(120, Color.Blue)
                , Color.Blue
                , 1);
            ControlPainter.SetRoundedShadowWithBorder(pmlMain, 3, 10
                , Color.FromArgb(120, Color.Purple)
                , Color.Purple
                , 1);

            ControlPainter.SetRoundedShadowWithBorder(label4, 3, 10
                , Color.FromArgb(120, label4.BackColor)
                , label4.BackColor
                , 1);
            ControlPainter.SetRoundedShadowWithBorder(label23, 3, 10
                , Color.FromArgb(120, label23.BackColor)
                , label23.BackColor
                , 1);
            ControlPainter.SetRoundedShadowWithBorder(label5, 3, 10
                , Color.FromArgb(120, label5.BackColor)
                , label5.BackColor
                , 1);


            DataGridViewThemes.ApplyTheme(dgSatisFisBaslik, DataGridViewThemes.ThemeType.Silver);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgSatisFisBaslik);
            ControlPainter.SetRoundedShadowWithBorder(dgSatisFisBaslik, 3, 10
            , Color.FromArgb(120, dgSatisFisBaslik.DefaultCellStyle.SelectionBackColor)
            , dgSatisFisBaslik.DefaultCellStyle.SelectionBackColor
            , 1);

            DataGridViewThemes.ApplyTheme(dgSatisFisDetay, DataGridViewThemes.ThemeType.Silver);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgSatisFisDetay);
            ControlPainter.SetRoundedShadowWithBorder(dgSatisFisDetay, 3, 10
            , Color.FromArgb(120, dgSatisFisDetay.DefaultCellStyle.SelectionBackColor)
            , dgSatisFisDetay.DefaultCellStyle.SelectionBackColor
            , 1);
            DataGridViewThemes.ApplyTheme(dgStokBazindaSatis, DataGridViewThemes.ThemeType.Silver);
            DataGridViewThemes.AutoFitFontToRowAndHeader(dgStokBazindaSatis);
            ControlPainter.SetRoundedShadowWithBorder(dgStokBazindaSatis, 3, 10
            , Color.FromArgb(120, dgStokBazindaSatis.DefaultCellStyle.SelectionBackColor)
            , dgStokBazindaSatis.DefaultCellStyle.SelectionBackColor
            , 1);

        }

        private void CbSatici_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The seller revenue field shows only while a seller value is selected.
            edtsaticiciro.Visible = cbSatici.SelectedValue != null ? true : false;
        }

        private void XMLCreate(DataTable Data, string FileName)
        {
            // The XmlTextWriter constructor creates the file or overwrites it, so a second export
            // on the same day replaces that day's file for the device.
            System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(FileName, System.Text.Encoding.UTF8);
            writer.WriteStartDocument();
            writer.Formatting = System.Xml.Formatting.Indented;
            writer.Indentation = 2;
            writer.WriteStartElement("Expo2016");
            writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

            // When KayitVarmi reports no records, the file holds only the empty Expo2016 root
            // element.
            if (SrvLib.KayitVarmi(Data))
            {
                for (int i = 0; i < Data.Rows.Count; i++)
                {
                    // The date is written as yyyy.MM.dd. Amounts use "##0.00000" and the VAT rate
                    // "##0.00", in the current culture. With a period separator, 12.5 gives
                    // "12.50000", 0.3 gives "0.30000" and a rate of 18 gives "18.00".
                    createNode(Data.Rows[i]["COMPANYNAME"].ToString(),
                                                        Data.Rows[i]["TAXNO"].ToString(),
                                                        Data.Rows[i]["TERMINALNO"].ToString(),
                                                        SrvLib.FieldToDateTime(Data.Rows[i]["TRANSDATE"]).ToString("yyyy.MM.dd"),
                                                        SrvLib.FieldToFloat(Data.Rows[i]["NETTOTAL"]).ToString("##0.00000"),
                                                        SrvLib.FieldToFloat(Data.Rows[i]["VAT"]).ToString("##0.00"),
                                                        SrvLib.FieldToFloat(Data.Rows[i]["VATTOTAL"]).ToString("##0.00000"), writer);
                }
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }


        /// <summary>
        /// Exports VAT totals from the local database through CeGetDataTable.
        /// </summary>
        private void lollipopButton1_Click(object sender, EventArgs e)
        {
            string tipfiltres;
            // With chkResmi unchecked, only rows with TRANSCODE 'Y.K.' or SALESTYPE 4, 5 or 6 are
            // counted; with it checked, no extra filter is added.
            if (chkResmi.Checked == false)
            {
                tipfiltres = " AND (A.TRANSCODE='Y.K.' OR A.SALESTYPE IN(4,5,6))";
            }
            else
            {
                tipfiltres = "";
            }
            if (SrvLib.MsgSor(SrvLib.msg.msg_xmldosyasiolusturulsunmu))
            {
                // Single quotes are doubled so these values fit inside the SQL string literals
                // built below.
                string deviceId = ("" + SrvLib.Deviceid).Replace("'", "''");
                string basTarih = ("" + edtBasTarih.Text).Replace("'", "''");
                string bitisTarih = ("" + edtBitisTarih.Text).Replace("'", "''");
                // Groups by VAT rate, transaction date, company name and tax number, giving one
                // row per rate per day with summed net, VAT and gross totals. TERMINALNO is the
                // device id as a constant column. The dates are parsed with style 104,
                // day.month.year, and compared with INSERTDATE.
                using (DataTable Data = SrvLib.CeGetDataTable(@"SELECT C.COMPANYNAME,C.TAXNO, B.TRANSDATE, A.VAT,SUM(A.NETTOTAL) NETTOTAL,SUM(A.VATTOTAL) VATTOTAL,SUM(A.TOTAL) TOTAL ,'" + deviceId + @"' as TERMINALNO FROM INVOICEITEM A,INVOICE B,COMPANY C
                                                      WHERE
                                                      A.COMPANYID = B.COMPANYID AND
                                                      A.RECEIPTID = B.RECEIPTID AND
                                                      A.COMPANYID = C.COMPANYID AND
                                                      A.COMPANYID=" + SrvLib.Companyid.ToString() + " AND A.CPERIODID=" + SrvLib.Cperiodid.ToString() + @" AND B.PAYMENTTYPE = 5001
                                                      AND B.TRANSTYPE = 101
                                                      AND YKDEVICENO = '" + deviceId + "'" + tipfiltres + @" AND B.INSERTDATE BETWEEN CONVERT(DATETIME, '" + basTarih + @"', 104) AND CONVERT(DATETIME, '" + bitisTarih + @"', 104)
                                                      GROUP BY A.VAT,B.TRANSDATE,C.COMPANYNAME,C.TAXNO
                                                      ORDER BY TRANSDATE"))
                {
                    // The grid keeps its designer columns and is bound even when the query returns
                    // no rows.
                    dgkdvdokum.AutoGenerateColumns = false;
                    dgkdvdokum.DataSource = Data;

                    // A file is written and reported only when rows exist; an empty result leaves
                    // the grid empty and writes no file.
                    if (Data.Rows.Count > 0)
                    {
                        if (!System.IO.Directory.Exists(SrvLib.ProgramPath + "\\XML"))
                        {
                            System.IO.Directory.CreateDirectory(SrvLib.ProgramPath + "\\XML");
                        }
                        // The name is the device id, an underscore and today's date as yyyy-MM-dd,
                        // inside the XML folder.
                        string FileName = SrvLib.ProgramPath + @"\XML\" + SrvLib.Deviceid + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                        XMLCreate(Data, FileName);
                        SrvLib.MsgUyar(SrvLib.msg.msg_dosyaolustu + "\r\n" + FileName, true);
                    }
                }

            }
        }

        /// <summary>
        /// Same export as lollipopButton1_Click, but the local records are sent to the server first
        /// and the query then runs through GetDataTable_.
        /// </summary>
        private void lollipopButton2_Click(object sender, EventArgs e)
        {
            string tipfiltres;
            if (chkResmi.Checked == false)
            {
                tipfiltres = " AND (A.TRANSCODE='Y.K.' OR A.SALESTYPE IN(4,5,6))";
            }
            else
            {
                tipfiltres = "";
            }
            if (SrvLib.MsgSor(SrvLib.msg.msg_xmldosyasiolusturulsunmu))
            {
                // Runs the full send handler, including its own connection checks, messages and
                // closing of the shared database, before the query below.
                btnSendVeri_Click(sender, e);
                string deviceId = ("" + SrvLib.Deviceid).Replace("'", "''");
                string basTarih = ("" + edtBasTarih.Text).Replace("'", "''");
                string bitisTarih = ("" + edtBitisTarih.Text).Replace("'", "''");
                using (DataTable Data = SrvLib.GetDataTable_(@"SELECT C.COMPANYNAME,C.TAXNO, B.TRANSDATE, A.VAT,SUM(A.NETTOTAL) NETTOTAL,SUM(A.VATTOTAL) VATTOTAL,SUM(A.TOTAL) TOTAL ,'" + deviceId + @"' as TERMINALNO FROM INVOICEITEM A,INVOICE B,COMPANY C
                                                      WHERE
                                                      A.COMPANYID = B.COMPANYID AND
                                                      A.RECEIPTID = B.RECEIPTID AND
                                                      A.COMPANYID = C.COMPANYID AND
                                                      A.COMPANYID=" + SrvLib.Companyid.ToString() + " AND A.CPERIODID=" + SrvLib.Cperiodid.ToString() + @" AND B.PAYMENTTYPE = 5001
                                                      AND B.TRANSTYPE = 101
                                                      AND YKDEVICENO = '" + deviceId + "'" + tipfiltres + @" AND B.INSERTDATE BETWEEN CONVERT(DATETIME, '" + basTarih + @"', 104) AND CONVERT(DATETIME, '" + bitisTarih + @"', 104)
                                                      GROUP BY A.VAT,B.TRANSDATE,C.COMPANYNAME,C.TAXNO
                                                      ORDER BY TRANSDATE"))
                {
                    dgkdvdokum.AutoGenerateColumns = false;
                    dgkdvdokum.DataSource = Data;

                    if (Data.Rows.Count > 0)
                    {
                        if (!System.IO.Directory.Exists(SrvLib.ProgramPath + "\\XML"))
                        {
                            System.IO.Directory.CreateDirectory(SrvLib.ProgramPath + "\\XML");
                        }
                        string FileName = SrvLib.ProgramPath + @"\XML\" + SrvLib.Deviceid + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                        XMLCreate(Data, FileName);
                        SrvLib.MsgUyar(SrvLib.msg.msg_dosyaolustu + "\r\n" + FileName, true);
                    }
                }

            }
        }



        /// <summary>
        /// Disposes the designer components when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
