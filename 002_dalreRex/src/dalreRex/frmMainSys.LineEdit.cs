/*
 * Handles user actions on a point-of-sale form: cell clicks on the sales grid, button handlers, a
 * painted card label and a menu. A cell click opens the shared frmStokFiyat dialog to edit a
 * line's discount, price, foreign price or quantity, or it shows a stock picture or picks an
 * employee. Each accepted line edit writes into dtFisDetay, clears edtBarkod and edtStokAdi and
 * calls SatirSonuIslemleri. The click handler always ends by accepting the table's changes and
 * saving it to LASTBELGE. Other handlers park the current sale as an XML file in DosyaYoluTerazi
 * and recall it later, apply loyalty points to the receipt header, run synchronization or restart
 * the application. Several of them pause tmrZaman or the background threads around modal dialogs,
 * and they refuse to run while ThreadsBusy is set or dtFisDetay still has rows.
 */
using D10IntegrationLib.Communication;
using POS.Controls;
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Sends a grid cell click to the branch for its column. Most branches edit the row at
        /// dgSatis.CurrentRow, but the IMAGE branch uses e.RowIndex. Every early return passes
        /// through the finally block, so LASTBELGE is rewritten even when nothing changed. Any
        /// exception ends the handler without a message, and the finally block still runs.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        
            try
            {
              // With no current row there is nothing to edit. The finally block still saves the
              // table.
              if (dgSatis.CurrentRow == null) return;
              // Alan names the quantity column used when totals are recomputed below. It starts as
              // QUANTITY.
              string Alan = "QUANTITY";
              if (SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]) == 0) return;
              // The QTYSELECT value is appended to the column name. For example, QTYSELECT 2 gives
              // "QUANTITY2", so TOTAL and CURRTOTAL are then computed from the second quantity
              // column.
              if (SrvLib.FieldToInt(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QTYSELECT"]) > 1) Alan += dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QTYSELECT"];

              // The ISK1 column edits the line's DISCOUNT1 value. This only happens when the
              // URUNISK setting in SYSTEM.json is "Checked".
              if (e.ColumnIndex == dgSatis.Columns["ISK1"].Index)
              {
                  // A click on the header row has RowIndex -1 and is ignored.
                  if (e.RowIndex < 0) return;
                  if (SrvLib.XmlDegerAl("SYSTEM.json", "URUNISK", "") == "Checked")
                  {
                      // When Root is 101, the discount can only be edited if VEHICLECOUNTEND
                      // equals PRICE. btnbekletbarkodyaz_Click sets Root to 101 after it parks a
                      // sale.
                      if (Root == 101)
                          if (ObjectExtension.ToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["VEHICLECOUNTEND"]) != ObjectExtension.ToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"])) return;

                      // The dialog shows the current DISCOUNT1 in lblFiyat, and the description
                      // followed by the line price in lblStokAdi.
                      using (frmStokFiyat frm = new frmStokFiyat())
                      {
                          frm.SrvLib = SrvLib;
                          frm.lblFiyat.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DISCOUNT1"].ToString()));
                          frm.RowPrice = SrvLib.StrToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"].ToString());
                          frm.lblStokAdi.Text = dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DESCRIPTION"].ToString();
                          frm.lbcaption.Text = "İndirim %";
                          frm.lblStokAdi.Text += " Fiyat :" + string.Format("{0:0.00}", frm.RowPrice);
                          if (YazarKasaModel != YazarKasaModelEnum.YKNone) frm.edtFiyat.Tag = "Isk";
                          if (frm.ShowDialog() == DialogResult.OK)
                          {
                              // A value of zero or more is checked against the cap. Zero clears
                              // the discount. A negative entry leaves DISCOUNT1 unchanged but
                              // still clears the input boxes and runs SatirSonuIslemleri.
                              if (SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text) >= 0)
                              {

                                  // MAXISKORAN is the upper limit, and it is inclusive. For
                                  // example, with MAXISKORAN 20 an entry of 15 or 20 is stored,
                                  // while 25 only raises a warning.
                                  if (SrvLib.StrToFloat(SrvLib.XmlDegerAl("SYSTEM.json", "MAXISKORAN", "")) >= SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text))
                                  {

                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DISCOUNT1"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text);
                                      edtBarkod.Text = "";
                                      edtStokAdi.Text = "";
                                      SatirSonuIslemleri();
                                  }
                                  else
                                  {
                                      SrvLib.MsgUyar(SrvLib.msg.msg_maksimumiskontoorani);
                                  }
                              }
                              else
                              {
                                  edtBarkod.Text = "";
                                  edtStokAdi.Text = "";
                                  SatirSonuIslemleri();
                              }
                          }
                      }
                  }
                  // This call runs after every pass through the ISK1 branch, including when the
                  // setting is off or the dialog is cancelled. After an accepted discount,
                  // SatirSonuIslemleri therefore runs twice.
                  SatirSonuIslemleri();
              }

              // The IMAGE branch reads the clicked row from e.RowIndex. The picture dialog opens
              // only when GetStockPicture returns an image.
              if (e.ColumnIndex == dgSatis.Columns["IMAGE"].Index )
              {
                  if (e.RowIndex < 0) return;
                  
                  // FRMimage is not created here. The same form instance is filled and shown on
                  // each click.
                  FRMimage.pbstockimage.Image = GetStockPicture(SrvLib.FieldToInt(dtFisDetay.Rows[e.RowIndex]["STOCKID"]));
                  FRMimage.Text = dtFisDetay.Rows[e.RowIndex]["DESCRIPTION"].ToString();
                  if(FRMimage.pbstockimage.Image != null)
                      FRMimage.ShowDialog();

              }
              // The EMPLOYEENAME column forwards to btnPersonel_Click with the grid as sender.
              if (e.ColumnIndex == dgSatis.Columns["EMPLOYEENAME"].Index)
              {
                  if (e.RowIndex < 0) return;
                  btnPersonel_Click(dgSatis, e);
              }
              // The PRICE column allows a manual price when MANUELPRICE is "Checked". Lines that
              // already have a positive DISCOUNT1 cannot be repriced.
              if (e.ColumnIndex == dgSatis.Columns["PRICE"].Index)
              {
                  if (e.RowIndex < 0) return;
                  if (SrvLib.XmlDegerAl("SYSTEM.json", "MANUELPRICE", "") == "Checked")
                  {
                      if (ObjectExtension.ToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DISCOUNT1"]) > 0) return;
                      using (frmStokFiyat frm = new frmStokFiyat())
                      {
                          frm.SrvLib = SrvLib;
                          frm.lblFiyat.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"].ToString()));
                          frm.lblStokAdi.Text = dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DESCRIPTION"].ToString();
                          // The discount and sales-price controls are hidden so the dialog shows
                          // only the single price entry.
                          frm.lblDiscounPrice.Visible = false;
                          frm.edtDiscountPrice.Visible = false;
                          frm.lblRateCalc.Visible = false;
                          frm.lblDiscounPrice.Visible = false;
                          frm.label1.Visible = false;
                          frm.edtSalesPrice.Visible = false;
                          if (YazarKasaModel != YazarKasaModelEnum.YKNone) frm.edtFiyat.Tag = "Price";
                          if (frm.ShowDialog() == DialogResult.OK)
                          {
                              // Only a positive price is stored. An accepted zero or negative
                              // entry changes nothing and does not clear the input boxes. Only a
                              // cancelled dialog reaches the else branch below.
                              if (SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text) > 0)
                              {
                                  dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text);
                                  // TOTAL is the rounded new price times the quantity in Alan. For
                                  // example, price 12.5 and QUANTITY 4 give TOTAL 50.
                                  dtFisDetay.Rows[dgSatis.CurrentRow.Index]["TOTAL"] = SrvLib.MyRound(SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text.ToString()) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan]));
                                  // For a line in the system currency, the foreign price and total
                                  // mirror the local values. CURRTOTAL is not rounded in this
                                  // branch.
                                  if (SrvLib.SystemDoviz == dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRCODE"].ToString())
                                  {
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRPRICE"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text);
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRTOTAL"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text.ToString()) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan]);
                                  }
                                  else
                                  {
                                      // When the line's currency is not the system currency, the
                                      // foreign price is derived from the new local price. For
                                      // example, PRICE 100 and CURREXC 4 give CURRPRICE 25.
                                      // CURRTOTAL is recomputed from the new foreign price.
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRPRICE"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"]) / SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURREXC"]));
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRTOTAL"] = SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRPRICE"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan]);
                                  }
                                  edtBarkod.Text = "";
                                  edtStokAdi.Text = "";
                                  SatirSonuIslemleri();
                              }

                          }
                          else
                          {
                              edtBarkod.Text = "";
                              edtStokAdi.Text = "";
                              SatirSonuIslemleri();
                          }
                      }
                  }
              }
              // The CURRPRICE column edits the foreign-currency price. This needs MANUELPRICE and
              // only applies to lines whose CURRCODE differs from SystemDoviz.
              if (e.ColumnIndex == dgSatis.Columns["CURRPRICE"].Index)
              {
                  if (e.RowIndex < 0) return;
                  if (SrvLib.XmlDegerAl("SYSTEM.json", "MANUELPRICE", "") == "Checked")
                  {
                      if (SrvLib.SystemDoviz == dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRCODE"].ToString()) return;
                      using (frmStokFiyat frm = new frmStokFiyat())
                      {
                          frm.SrvLib = SrvLib;
                          frm.lblFiyat.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRPRICE"].ToString()));
                          frm.lblStokAdi.Text = dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DESCRIPTION"].ToString();
                          frm.edtDiscountPrice.Visible = false;
                          frm.lblRateCalc.Visible = false;
                          frm.lblDiscounPrice.Visible = false;
                          frm.label1.Visible = false;
                          frm.edtSalesPrice.Visible = false;
                          if (frm.ShowDialog() == DialogResult.OK)
                          {
                              if (SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text) > 0)
                              {
                                  dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRPRICE"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text);
                                  // CURRTOTAL is the rounded new foreign price times the quantity
                                  // in Alan.
                                  dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRTOTAL"] = SrvLib.MyRound(SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text.ToString()) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan]));
                                  if (SrvLib.SystemDoviz == dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRCODE"].ToString())
                                  {
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRPRICE"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text);
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRTOTAL"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text.ToString()) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan]);
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text);
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["TOTAL"] = dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRTOTAL"];
                                  }
                                  else
                                  {
                                      // The local price is derived from the foreign one. For
                                      // example, CURRPRICE 25 and CURREXC 4 give PRICE 100. TOTAL
                                      // is then PRICE times the quantity in Alan, without
                                      // rounding.
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRPRICE"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURREXC"]));
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["TOTAL"] = SrvLib.StrToFloatWithDesSep(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"].ToString()) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan]);
                                  }
                                  edtBarkod.Text = "";
                                  edtStokAdi.Text = "";
                                  SatirSonuIslemleri();
                              }

                          }
                          else
                          {
                              edtBarkod.Text = "";
                              edtStokAdi.Text = "";
                              SatirSonuIslemleri();
                          }

                      }
                  }
              }
              // The QUANTITY column edits the line quantity. Lines with a positive VEHICLEID or a
              // STOREHOUSEID of -999 are locked, and the MANUELQTY setting must be "Checked".
              if (e.ColumnIndex == dgSatis.Columns["QUANTITY"].Index)
              {
                  if (e.RowIndex < 0) return;
                  if (SrvLib.FieldToInt(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["VEHICLEID"]) > 0 || SrvLib.FieldToInt(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["STOREHOUSEID"]) == -999) return;
                  if (SrvLib.XmlDegerAl("SYSTEM.json", "MANUELQTY", "") == "Checked")
                  {
                      frmStokFiyat frm = new frmStokFiyat();
                      frm.SrvLib = SrvLib;
                      // lblFiyat shows the current value of the Alan column. That column can be
                      // QUANTITY2 rather than QUANTITY.
                      frm.lblFiyat.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan].ToString()));
                      frm.lblStokAdi.Text = dtFisDetay.Rows[dgSatis.CurrentRow.Index]["DESCRIPTION"].ToString();
                      frm.lbcaption.Text = "Yeni Miktar";
                      frm.edtDiscountPrice.Visible = false;
                      frm.lblRateCalc.Visible = false;
                      frm.lblDiscounPrice.Visible = false;
                      frm.label1.Visible = false;
                      frm.edtSalesPrice.Visible = false;
                      if (frm.ShowDialog() == DialogResult.OK)
                      {
                          // Only a positive quantity is applied. An accepted zero or negative
                          // entry changes nothing.
                          if (SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text) > 0)
                          {
                              double rr, sp;
                              // When miktardanfiyatbul is set and the sale uses the default price
                              // type, GetMiktarFiyat gives the price for the new quantity. A
                              // result of zero or less keeps the existing PRICE.
                              if (SrvLib.miktardanfiyatbul == true && StockPriceTypeId == SrvLib.DefaultStockPriceTypeId)
                              {
                                  sp = GetMiktarFiyat(SrvLib.FieldToInt(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["STOCKID"]), SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text.ToString()));
                                  if (sp > 0)
                                  {
                                      dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"] = sp;
                                  }

                              }
                              // rr keeps the old QUANTITY before it is overwritten. It is nonzero,
                              // because a zero quantity returned early at the top of the handler.
                              rr = SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]);
                              dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"] = SrvLib.StrToFloatWithDesSep(frm.edtFiyat.Text.ToString());

                              // A positive QUANTITY2 is scaled in proportion to the quantity
                              // change. For example, old QUANTITY 2, QUANTITY2 10 and new QUANTITY
                              // 3 give QUANTITY2 15.
                              if (SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY2"]) > 0)
                                  dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY2"] =
                                      (SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY2"])) / rr;

                              // When the quantity goes down, the difference is added to FQUANTITY.
                              // For example, old 5, new 3 and FQUANTITY 0 give FQUANTITY 2. An
                              // increase leaves FQUANTITY unchanged.
                              if (rr > SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]))
                                  dtFisDetay.Rows[dgSatis.CurrentRow.Index]["FQUANTITY"] = SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["FQUANTITY"]) + (rr - SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]));

                              // Both totals read the Alan column after the writes above. When Alan
                              // is QUANTITY2, they use the scaled QUANTITY2 value.
                              dtFisDetay.Rows[dgSatis.CurrentRow.Index]["TOTAL"] = SrvLib.MyRound(SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan]) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["PRICE"]));
                              dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRTOTAL"] = SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index][Alan]) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["CURRPRICE"]);

                               // TAXPRIVATE and TAXPRIVATETOTAL are reloaded from STOCK for this
                               // company and stock. If no row comes back, Rows[0] throws and the
                               // outer catch skips the clearing and SatirSonuIslemleri.
                               dtTemp = SrvLib.CeGetDataTable("SELECT A.TAXPRIVATE,A.TAXPRIVATETOTAL FROM STOCK A WHERE A.COMPANYID = " + SrvLib.Companyid.ToString() + " AND A.STOCKID = " + SrvLib.FieldToInt(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["STOCKID"]).ToString());
                                try
                                {
                                    // TAXPRIVATETOTAL is the stock's stored value times QUANTITY,
                                    // even when Alan names another quantity column.
                                    dtFisDetay.Rows[dgSatis.CurrentRow.Index]["TAXPRIVATETOTAL"] = SrvLib.FieldToFloat(dtTemp.Rows[0]["TAXPRIVATETOTAL"]) * SrvLib.FieldToFloat(dtFisDetay.Rows[dgSatis.CurrentRow.Index]["QUANTITY"]);
                                    dtFisDetay.Rows[dgSatis.CurrentRow.Index]["TAXPRIVATE"] = SrvLib.FieldToFloat(dtTemp.Rows[0]["TAXPRIVATE"]);
                                }
                                finally
                                {
                                    if (dtTemp != null)
                                        dtTemp.Dispose();
                                }
                                
                                edtBarkod.Text = "";
                              edtStokAdi.Text = "";
                              SatirSonuIslemleri();
                          }

                      }
                      else
                      {
                          edtBarkod.Text = "";
                          edtStokAdi.Text = "";
                          SatirSonuIslemleri();
                      }

                  }
              }
            }
            catch (Exception err1)
            {
            }
            finally
            {
                // This block runs after every path, including early returns and swallowed
                // exceptions. It accepts the table's changes and writes dtFisDetay as XML to
                // LASTBELGE under ProgramPath.
                SrvLib.tblAcceptChanges(dtFisDetay);
                dtFisDetay.WriteXml(SrvLib.ProgramPath + "LASTBELGE");
            }
        }

        /// <summary>
        /// A right-click on a group button picks its colour and saves the colour under two keys in
        /// GROUPCOLOR.XML, "S" and "E" each followed by the button text.
        /// </summary>
        private void btnGrup1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ColorDialog dialog = new ColorDialog();
                // The dialog result is not checked, so dialog.Color is applied and saved whether
                // or not the user confirms.
                dialog.ShowDialog();
                ((OptimizedIconButton)sender).BackgroundColor = dialog.Color;
                SrvLib.XmlDegerYaz("GROUPCOLOR.XML", "S" + ((OptimizedIconButton)sender).Text.ToString(), ((OptimizedIconButton)sender).BackgroundColor.ToString());
                SrvLib.XmlDegerYaz("GROUPCOLOR.XML", "E" + ((OptimizedIconButton)sender).Text.ToString(), ((OptimizedIconButton)sender).BackgroundColor.ToString());
            }
        }

        /// <summary>
        /// Hovering over a button raises it above overlapping controls.
        /// </summary>
        private void btnPesin_MouseMove(object sender, MouseEventArgs e)
        {
            ((Control)sender).BringToFront();

        }

        private void btnPesin_MouseLeave(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Does the same work as the add button.
        /// </summary>
        private void trxGradientObject6_Click(object sender, EventArgs e)
        {
            btnEkle_Click(sender, e);
        }

        /// <summary>
        /// Draws a rotated orange-red bar and the card's AccessibleName as filled, outlined text.
        /// The drawing is rotated by -45 degrees and then shifted. g and e.Graphics are the same
        /// object, so both transforms apply to all drawing.
        /// </summary>
        private void pbOrnekStok_Paint(object sender, PaintEventArgs e)
        {
            string textToDraw = ((LollipopSmallCard)sender).AccessibleName.ToString();
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;

            g.RotateTransform(-45f);
            e.Graphics.TranslateTransform(-20f, 10f);
            e.Graphics.FillRectangle(Brushes.OrangeRed, new RectangleF(-20, 5, 50, 5));
            GraphicsPath path = new GraphicsPath();
            // Font size and offset depend on the text length: 4 characters use size 18, 5 use 16,
            // 6 use 15 and longer text uses 12 lower down. With fewer than 4 characters the path
            // stays empty and no text is drawn.
            if (textToDraw.Length == 4)
                path.AddString(textToDraw, new FontFamily("Tahoma"), (int)FontStyle.Bold, 18, new Point(-1, 5), StringFormat.GenericTypographic);

            if (textToDraw.Length == 5)
                path.AddString(textToDraw, new FontFamily("Tahoma"), (int)FontStyle.Bold, 16, new Point(-1, 5), StringFormat.GenericTypographic);
            if (textToDraw.Length == 6)
                path.AddString(textToDraw, new FontFamily("Tahoma"), (int)FontStyle.Bold, 15, new Point(-1, 10), StringFormat.GenericTypographic);
            if (textToDraw.Length > 6)
                path.AddString(textToDraw, new FontFamily("Tahoma"), (int)FontStyle.Bold, 12, new Point(-1, 20), StringFormat.GenericTypographic);

            g.FillPath(Brushes.WhiteSmoke, path);
            // The outline is white only when the card has no image and its BackColor is named
            // Black. In every other case it is black.
            if (((LollipopSmallCard)sender).Image == null)
                if (((LollipopSmallCard)sender).BackColor.Name == "Black")
                    g.DrawPath(new Pen(Color.White, 0.05f), path);
                else
                    g.DrawPath(new Pen(Color.Black, 0.05f), path);
            else
                g.DrawPath(new Pen(Color.Black, 0.05f), path);
        }

        /// <summary>
        /// Opens the file at HelpFilePath as a new process when the file exists. Otherwise it shows
        /// a message.
        /// </summary>
        private void btnhelpme_Click(object sender, EventArgs e)
        {
            if (File.Exists(SrvLib.HelpFilePath))
            {
                Process process = new Process();
                // Configure the process using the StartInfo properties.
                process.StartInfo.FileName = SrvLib.HelpFilePath;
                process.Start();
            }
            else
                MessageBox.Show(SrvLib.msg.msg_yardimprogramdosyayolubelirt);
        }

        /// <summary>
        /// Logs out by restarting the application. It refuses while sale lines exist or background
        /// sending is busy, and it asks for confirmation first.
        /// </summary>
        private void btnkilit_Click(object sender, EventArgs e)
        {
            if (dtFisDetay != null)
                if (dtFisDetay.Rows.Count > 0)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_islemleritamamlayiniz);
                    return;
                }
            

            if (SrvLib.MsgSor(SrvLib.msg.msg_eminmisiniz))
            {
                if (ThreadsBusy == true)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_arkaplandaanamakinayaverigonderiliyor);
                    return;
                }
                
                    ThreadDevam = false;
                    // When the VeriFone P400 is in use, its shared CommunicationManager is closed
                    // before the process ends.
                    if (SrvLib.UseVeriFoneP400 == true)
                    {
                        CommunicationManager cm = CommunicationManager.GetInstance();
                        cm.Close();
                    }
                    // The grid layout is saved and a new instance of the same executable is
                    // started before the current one exits.
                    SrvLib.WriteGridViewSetting(dgSatis);
                    Process.Start(System.Windows.Forms.Application.ExecutablePath);
                    Application.Exit();
              
            }
        }

        private void edtbakiye_Click(object sender, EventArgs e)
        {
            // The product query form opens only when Connectdb returns true.
            if (SrvLib.Connectdb())
            {
                using (frmUrunSorgula frm = new frmUrunSorgula())
                {
                    frm.SrvLib = SrvLib;
                    frm.ShowDialog();
                }
            }
        }

        private void trxGradientObject1_Click(object sender, EventArgs e)
        {

            // Synchronization requires permission 100013. It is blocked while ThreadsBusy is set.
            if (SrvLib.GetYetkisiVar(100013, true))
            {
                // Cep den mal al açıldığından ordan alım sırasında "Arka Planda Ana makinaya Veri Gönderiliyor." uyarısı alınıyor.
                if (ThreadsBusy == true)
                {
                    SrvLib.MsgUyar(SrvLib.msg.msg_arkaplandaanamakinayaverigonderiliyor);
                    return;
                }
                try
                {
                    // The timer stays off for the whole dialog and is turned back on in the
                    // finally block, even after an error.
                    tmrZaman.Enabled = false;
                    using (FRMSenkronizasyon = new frmSenkronizasyon())
                    {
                        try
                        {

                            // Background threads are paused before the dialog. An exception from
                            // ThreadDurdur is ignored.
                            ThreadDurdur();
                        }
                        catch { }
                        SrvLib.ScaleControl(FRMSenkronizasyon);
                        FRMSenkronizasyon.SrvLib = SrvLib;
                        FRMSenkronizasyon.ShowDialog();
                        // YeniVeriAlindi is set after the dialog closes, then the threads resume.
                        YeniVeriAlindi = true;
                        ThreadDevamEttir();
                    }
                }
                catch
                {
                }
                finally
                {
                    tmrZaman.Enabled = true;
                }
            }

        }
        /// <summary>
        /// Parks the current sale as an XML file in DosyaYoluTerazi and prints a barcode label for
        /// it. It then resets the form for a new sale.
        /// </summary>
        private void btnbekletbarkodyaz_Click(object sender, EventArgs e)
        {
            string NumberRef;
            if (!Directory.Exists(DosyaYoluTerazi))
            {
                SrvLib.MsgUyar("Ortak Dosya Yolu Bulnamadı");
                return;
            }
            // NumberRef is the current time formatted as ddMMHHmmss, 10 digits. For example, 5
            // March at 14:07:09 gives "0503140709".
            NumberRef = System.DateTime.Now.ToString("ddMMHHmmss");
            NumberRef = NumberRef.Replace(".", "");
            NumberRef = NumberRef.Replace(":", "");
            NumberRef = NumberRef.Replace(" ", "");
            
            if (dtFisDetay.Rows.Count>0)
            {
                // The IMAGE column is removed from dtFisDetay, if present, before the table is
                // written.
                if (dtFisDetay.Columns.IndexOf("IMAGE") > -1)
                    dtFisDetay.Columns.Remove("IMAGE");
                // The file name is "SS" plus Deviceid plus NumberRef. The same text becomes the
                // label's BARCODE, so scanning it can find the file.
                dtFisDetay.WriteXml(Path.Combine(DosyaYoluTerazi, "SS" + SrvLib.Deviceid.ToString() + NumberRef+".xml"));
                // The total is formatted with the invariant culture, so the SQL literal always
                // uses a dot as its decimal separator.
                DataTable dt = SrvLib.CeGetDataTable("SELECT 'SS" + SrvLib.Deviceid.ToString() + NumberRef + "' BARCODE ," + ObjectExtension.ToFloat(lblGnlToplam.Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + " TOTAL");
                SrvLib.FastYazdir(null, dtFisDetay, dt, "sysSipBarkod.Frx", false, false, SrvLib.XmlDegerAl("printerSettings.json", "edtFisPortu", ""), false, false, false, 1, null);
                isEditing = false;
                btnPesin.Visible = false;
                btnKKarti.Visible = false;
                btnVeresiye.Visible = false;
                btnNakit.Visible = false;
                // Root 101 and the default account mark the form's fresh state. Root 101 also
                // changes the discount check in the grid click handler.
                Root = 101;
                AcilisDataSetleriniOlustur(SrvLib.DefaultActId);
                SrvLib.ShowMesaj(this, SrvLib.msg.msg_dosyaolusturuldu, Color.Green, true);
                KartOkut();
            }
            else
            {
                SrvLib.ShowMesaj(this, SrvLib.msg.msg_satislistesibosolamaz, Color.Red, true);
            }

        }

        /// <summary>
        /// Lists the parked sale files in DosyaYoluTerazi and loads the one the user picks.
        /// </summary>
        private void btncounter_Click(object sender, EventArgs e)
        {
            using (frmbekleyenfisler frm = new frmbekleyenfisler())
            {
                frm.lv1.Clear();
                frm.lv1.Columns.Add(SrvLib.msg.lvh_fisaciklamasi, 400);
                frm.lv1.Columns.Add(SrvLib.msg.lvh_fissure, 300);

                if (System.IO.Directory.Exists(DosyaYoluTerazi))
                {
                    String[] filePaths = SrvLib.getFiles(DosyaYoluTerazi, "*.XML", SearchOption.TopDirectoryOnly);
                    // With no XML files, the method returns without showing the dialog.
                    if (filePaths.Length == 0) return;
                    for (int i = 0; i < filePaths.Length; ++i)
                    {
                        FileInfo fi = new FileInfo(filePaths[i]);
                        ListViewItem itm = new ListViewItem(fi.Name.Replace(".xml", ""));
                        // The second column shows the file's age since it was last written, in
                        // days, hours and minutes.
                        TimeSpan span = DateTime.Now - fi.LastWriteTime;
                        string t = String.Format("{0} Gün {1} Saat {2} Dk.", span.Days, span.Hours, span.Minutes);
                        itm.SubItems.Add(t);
                        frm.lv1.Items.Add(itm);
                    }
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The chosen name goes into edtBarkod, and a simulated Enter key hands it to
                    // edtBarkod_KeyDown.
                    edtBarkod.Text = frm.lv1.SelectedItems[0].Text;
                    edtBarkod_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                }
            }
        }

        private void btnPuanKullan_Click(object sender, EventArgs e)
        {
            // Points cannot be used with the default account. The balance is the sum of DEBIT
            // minus CREDIT for the chosen account (ActId) in the current company and period.
            if (SrvLib.DefaultActId == ActId) return;
            // The timer is off while the query and dialog run. It is turned back on in the finally
            // block, and errors are logged.
            try
            {
                tmrZaman.Enabled = false;
                using (DataTable dt = SrvLib.GetDataTable_("SELECT SUM(DEBIT - CREDIT) PUAN FROM PUANPROMOSYONTRANS  WHERE " + SrvLib.CompPeriodWhere() + " AND ACTID = " + ActId.ToString()))
                {
                    // The dialog opens only when the balance is positive.
                    if (SrvLib.KayitVarmi(dt))
                        if(SrvLib.FieldToFloat(dt.Rows[0]["PUAN"]) >0 )
                        {
                            using (frmStokFiyat frm = new frmStokFiyat())
                            {
                                frm.SrvLib = SrvLib;
                                // MaxFiyat is set to the balance. The entry box is prefilled with
                                // the current DISCOUNTTOTAL1.
                                frm.MaxFiyat = SrvLib.FieldToFloat(dt.Rows[0]["PUAN"]);

                                frm.lbcaption.Text = "Kullanılacak Para";
                                frm.lblStokAdi.Text = "Eldeki Puan Para Karşılığı";
                                frm.edtFiyat.Text = string.Format("{0:0.000}", SrvLib.FieldToFloat(drBaslik["DISCOUNTTOTAL1"])).ToString();
                                frm.lblFiyat.Text = string.Format("{0:0.000}", SrvLib.FieldToFloat(dt.Rows[0]["PUAN"])).ToString();
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    // On OK, the entered amount is written to both DISCOUNTTOTAL1
                                    // and CURRTOTALTRANS on the header row.
                                    drBaslik["DISCOUNTTOTAL1"] = SrvLib.FieldToFloat(frm.edtFiyat.Text);
                                    drBaslik["CURRTOTALTRANS"] = SrvLib.FieldToFloat(frm.edtFiyat.Text);
                                }
                                // Totals are recalculated even when the dialog is cancelled.
                                ToplamlariHesapla();
                            }
                        }
                }
            }
            catch (Exception err)
            {
                SrvLib.WriteLog("btnPuanKullan_Click:" + err.Message, err);
            }
            finally
            {
                tmrZaman.Enabled = true;
            }
        }

        private void miBarkod_Click(object sender, EventArgs e)
        {
            // Opens the column designer for the sales grid.
            SrvLib.gridDesigner(dgSatis,SrvLib);
        }

        private void ıconButton2_Click(object sender, EventArgs e)
        {
            // Hides the menu panel.
            pnlmenu.Visible = false;
        }

        /// <summary>
        /// Opens the main menu, but only while no sale lines are present.
        /// </summary>
        private void ıconButton1_Click(object sender, EventArgs e)
        {
            if (dtFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_islemleribitirin);
                return;
            }
            using (frmmenu frm = new frmmenu())
            {
                if (YazarKasaModel != YazarKasaModelEnum.YKNone)
                {
                    // When a register model is configured, its keys are unblocked for the menu.
                    // Background threads are also paused.
                    YAZARKASA.UnblockEcrKeys();
                }
                ThreadDurdur();
                frm.SrvLib = SrvLib;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // frm.iname names the chosen item. Each name is compared separately and runs
                    // the matching handler.
                    string btnval = frm.iname;
                    if (btnval == "miCikis") btnCikis_Click_1(sender, e);
                    if (btnval == "miIslemler") btnRaporlar_Click(sender, e);
                    if (btnval == "miEntegre") trxGradientObject1_Click(sender, e);
                    // milogout goes through btnkilit_Click, which can restart the application.
                    if (btnval == "milogout") btnkilit_Click(sender, e);
                    // Settings require permission 100016. System settings are reloaded after the
                    // settings form closes.
                    if (btnval == "miAyarlar")
                        if (SrvLib.GetYetkisiVar(100016, true))
                        {
                            using (frmBaglantiAyarlari frm1 = new frmBaglantiAyarlari())
                            {
                                Application.DoEvents();
                                SrvLib.ScaleControl(frm1);
                                frm1.SrvLib = SrvLib;
                                frm1.ShowDialog();
                                SrvLib.GetSystemIni();
                            }
                        }
                    if (btnval == "miGider")
                        using (frmGider f = new frmGider()) { SrvLib.ScaleControl(f); f.SrvLib = SrvLib; f.ShowDialog(); }
                    if (btnval == "miTalepFisi")
                        using (frmTalepFisi f = new frmTalepFisi()) { SrvLib.ScaleControl(f); f.SrvLib = SrvLib; f.ShowDialog(); }
                }
                // Register keys are blocked again and threads resume once the menu closes,
                // whether it returns OK or is cancelled.
                if (YazarKasaModel != YazarKasaModelEnum.YKNone)
                {
                    YAZARKASA.BlockEcrKeys();
                }
                ThreadDevamEttir();
            }
        }

        /// <summary>
        /// Mouse-up on the radial menu does nothing.
        /// </summary>
        private void radialMenu1_MouseUp(object sender, MouseEventArgs e)
        {

        }
    }
}
