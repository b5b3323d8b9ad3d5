/*
 * Builds and updates the sale lines of a receipt: SatirEkle either finds a row of dt for the
 * selected stock or makes a new one, then fills in stock data, price, currency, tax and discount.
 * It also checks sale limits before inserting the row at the top of dt, refreshing the grid and
 * the customer display. The form field drDetay holds the row being built, and
 * MusteriGosterkesiSatirEkle reads it again when it writes to a serial display. SatirSonuIslemleri
 * recomputes totals, resets the input boxes and starts the document once dtFisDetay holds exactly
 * one row. The other methods set up a serial port from a comma list, load branch and document-type
 * defaults into form and SrvLib fields, and chain FaturaKaydet overloads that pass false for their
 * extra flags.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;

namespace dalreRex
{
    public partial class frmMainSys: Form
    {
        /// <summary>
        /// Adds the selected stock (SecilenStockId) to dt, or adds to the quantity of a matching
        /// row already there. Most inputs come from form fields and edit boxes rather than
        /// parameters. Iade only decides whether the grid selection and the customer display are
        /// updated at the end.
        /// </summary>
        public void SatirEkle(DataTable dt, bool Iade)
        {
            // The guard reads the form field Iademi, not the parameter Iade. It stops any new line
            // while return-mode rows are still in dtIadeFisDetay.
            if (Iademi && dtIadeFisDetay.Rows.Count > 0)
            {
                SrvLib.MsgUyar("Önce İade İşlemlerinizi Tamamlayın...");
                return;
            }

            pnlSplit.Visible = false;

            // A zero SecilenStockId means no stock is chosen. These two returns sit before the try
            // block, so they also skip the LASTBELGE write in finally.
            if (SecilenStockId == 0)
                return;


            try
            {
            // drDetay is a form field shared with MusteriGosterkesiSatirEkle. It is cleared so
            // that a row from an earlier call is never reused when no match is found.
            drDetay = null;
            bool Yeni = false;
            string BirimAdi = "ADET";
            int UnitId = 0;
            bool NoBonus = false;
            int CurrRowIndex = 0;

            // Merge scan: a row qualifies only if it has the same STOCKID, a zero VEHICLEID, and
            // MenuLuUrun is empty. Its PRICE must also equal SrvLib.BarkodFiyat, or BarkodFiyat
            // must be 0. The loop never breaks, so the last match wins. For example, if rows 0 and
            // 3 both qualify, drDetay is row 3 and CurrRowIndex is 3.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["STOCKID"].ToString() == SecilenStockId.ToString() && (SrvLib.FieldToInt(dt.Rows[i]["VEHICLEID"])) == 0)
                { 

                    if (dt.Rows[i]["STOCKID"].ToString() == SecilenStockId.ToString())
                    {
                        if (!(MenuLuUrun != ""))
                        {
                            if (ObjectExtension.ToFloat(dt.Rows[i]["PRICE"]) == SrvLib.BarkodFiyat)
                            {
                                drDetay = dt.Rows[i];
                                CurrRowIndex = i;
                            }
                            else if (SrvLib.BarkodFiyat == 0)
                            {
                                drDetay = dt.Rows[i];
                                CurrRowIndex = i;
                                    
                            }
                        }
                    }
                        

                    }
            
            }

            
            // A fresh row is used when nothing matched, when MiktarliBarkod is set, or when the
            // matched row carries NOTES. A row with notes therefore never gets more quantity
            // added. CurrRowIndex is set to the current count, but it is only read for rows that
            // are not new.
            if (drDetay == null || MiktarliBarkod || drDetay["NOTES"].ToString() != "")
            {
                drDetay = dt.NewRow();
                Yeni = true;
                CurrRowIndex = dt.Rows.Count;
            }
            
            drDetay["STOCKID"] = SecilenStockId;
            // Serial items get a VEHICLEID. While UrunSeriId is nonzero, the merge scan above
            // skips such rows on later calls, so each serial number stays on its own line.
            if (UrunSerili)
            {
                drDetay["PARTYNO"] = UrunSeriNo;
                drDetay["VEHICLEID"] = UrunSeriId;
            }
            drDetay["BUDGETID"] = BudgetId;
            // Offline mode reads STOCK and online mode reads VE_STOCK, with the same column list.
            // The left join to STOCKBARCODES can return several rows, and only the first is used
            // below.
            if(!SrvLib.OnlineCalis)
                dtTemp = SrvLib.CeGetDataTable("SELECT A.STOCKID, A.STOCKNO,A.UNITNAME,A.UNITID, A.STOCKNAME, A.VATSALES, A.VATPURCHASE, B.BARCODE,B.BARCODETYPE, A.GROUPCODE,NOBONUS,A.EXCLUDEREASON FROM STOCK A LEFT OUTER JOIN STOCKBARCODES B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID WHERE A.COMPANYID = " + SrvLib.Companyid.ToString() + " AND A.STOCKID = " + SecilenStockId.ToString());
            else
                dtTemp = SrvLib.CeGetDataTable("SELECT A.STOCKID, A.STOCKNO,A.UNITNAME,A.UNITID, A.STOCKNAME, A.VATSALES, A.VATPURCHASE, B.BARCODE,B.BARCODETYPE, A.GROUPCODE,NOBONUS,A.EXCLUDEREASON FROM VE_STOCK A LEFT OUTER JOIN STOCKBARCODES B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID WHERE A.COMPANYID = " + SrvLib.Companyid.ToString() + " AND A.STOCKID = " + SecilenStockId.ToString());

            if (SrvLib.KayitVarmi(dtTemp))
            {
                NoBonus = SrvLib.FieldToBoolean(dtTemp.Rows[0]["NOBONUS"]);
                UnitId = SrvLib.FieldToInt(dtTemp.Rows[0]["UNITID"]);
                drDetay["GROUPCODE"] = dtTemp.Rows[0]["GROUPCODE"].ToString();
                

                // A stock with zero sales VAT keeps its own EXCLUDEREASON. If it has none, it gets
                // the fixed code 350. Stocks with VAT leave the column untouched.
                if (ObjectExtension.ToInt(dtTemp.Rows[0]["VATSALES"]) == 0 && dtTemp.Rows[0]["EXCLUDEREASON"].ToString() != "")
                {
                    drDetay["EXCLUDEREASON"] = dtTemp.Rows[0]["EXCLUDEREASON"].ToString();
                }
                else if (ObjectExtension.ToInt(dtTemp.Rows[0]["VATSALES"]) == 0 && dtTemp.Rows[0]["EXCLUDEREASON"].ToString() == "")
                {
                        drDetay["EXCLUDEREASON"] = "350";
                }
                drDetay["_temp_STOCKNO"] = dtTemp.Rows[0]["STOCKNO"].ToString();
                // BirimAdi keeps its default ADET unless UNITNAME has at least two characters. In
                // that case it takes the first two, so KILOGRAM gives KI. This short unit goes to
                // the customer display.
                if (dtTemp.Rows[0]["UNITNAME"].ToString().Length >= 2) BirimAdi = dtTemp.Rows[0]["UNITNAME"].ToString().Substring(0, 2);
                // Without a barcode record, BARCODE falls back to STOCKNO cut to 20 characters,
                // and the barcode type becomes 0. The zero type means the manual price dialog
                // below cannot open.
                if (dtTemp.Rows[0]["BARCODE"].ToString() != "")
                {
                    drDetay["BARCODE"] = dtTemp.Rows[0]["BARCODE"].ToString();
                    SecilenBarcodeTypeId = SrvLib.FieldToInt(dtTemp.Rows[0]["BARCODETYPE"]);
                }
                else
                {
                    if (dtTemp.Rows[0]["BARCODE"].ToString() == "")
                    {
                        if (dtTemp.Rows[0]["STOCKNO"].ToString().Length > 20) drDetay["BARCODE"] = dtTemp.Rows[0]["STOCKNO"].ToString().Substring(0, 20);
                        else drDetay["BARCODE"] = dtTemp.Rows[0]["STOCKNO"].ToString();
                    }
                    else
                    {
                        drDetay["BARCODE"] = dtTemp.Rows[0]["BARCODE"].ToString();
                    }

                    SecilenBarcodeTypeId = 0;
                }
                

                // DESCRIPTION may carry a prefix line (OrjBarkod or MenuLuUrun) before the stock
                // name, separated by a newline. The customer display code splits on that newline
                // and reads the second part.
                if (SrvLib.SiparisButonuKullan) drDetay["DESCRIPTION"] = dtTemp.Rows[0]["STOCKNAME"].ToString(); else
                    {
                        if (OrjBarkod.Length > 0)
                            drDetay["DESCRIPTION"] = OrjBarkod + "\n" + dtTemp.Rows[0]["STOCKNAME"].ToString();
                        else
                            drDetay["DESCRIPTION"] = dtTemp.Rows[0]["STOCKNAME"].ToString();
                    }

                // Menu items override the description set above and mark STOREHOUSEID as -999.
                // Because MenuLuUrun is non-empty, the merge scan never reuses such rows.
                if (MenuLuUrun != "")
                {
                    drDetay["DESCRIPTION"] = MenuLuUrun + "\n" + dtTemp.Rows[0]["STOCKNAME"].ToString();
                    drDetay["STOREHOUSEID"] = -999;
                }
            }

            // New rows are numbered one past the current count. PQUANTITY gets the same number
            // only when Root is 101 and the column exists.
            if (Yeni)
            {
                    drDetay["ITEMNO"] = dt.Rows.Count + 1;

                    if (Root == 101 && drDetay.Table.Columns.Contains("PQUANTITY")) drDetay["PQUANTITY"] = (dt.Rows.Count + 1);

                }

                double Miktar = 0, CostMiktar = 0, BirimFiyat = 0;
                string CurrCode = "";
                // GetFiyat returns the unit price and writes the price currency into CurrCode
                // through ref. That currency decides the branch at the currency step below.
                BirimFiyat = GetFiyat(SecilenStockId, ref CurrCode);
                // A zero price on a barcode of type 3 opens a dialog to type the price. The row is
                // always copied through yeniDetay into a brand-new detached row with zeroed
                // quantities. Any matched existing row is therefore left as it was, and the typed
                // price goes on a separate line.
                if (BirimFiyat == 0 && SecilenBarcodeTypeId == 3)
                {
                    using (var frmStokFiyat1 = new frmStokFiyat())
                    {
                        frmStokFiyat1.SrvLib = SrvLib;
                        frmStokFiyat1.lblStokAdi.Text = drDetay["DESCRIPTION"].ToString();
                        frmStokFiyat1.ShowDialog();
                        BirimFiyat = SrvLib.StrToFloatWithDesSep(frmStokFiyat1.edtFiyat.Text);

                        Yeni = true;
                        DataRow yeniDetay = dt.NewRow();
                        SrvLib.KarsilikliAlanYaz(drDetay, yeniDetay);
                        drDetay = dt.NewRow();
                        SrvLib.KarsilikliAlanYaz(yeniDetay, drDetay);
                        CurrRowIndex = dt.Rows.Count;

                        drDetay["QUANTITY"] = 0;
                        drDetay["QUANTITY2"] = 0;

                        drDetay["ITEMNO"] = dt.Rows.Count + 1;
                    }
                }


                // Prices below 0.01 are refused. A new row is simply dropped because it was never
                // added to dt. Since this return is inside try, the finally block still runs.
                if (BirimFiyat == 0 || BirimFiyat < 0.01)
                {
                    SrvLib.MsgUyar("Fiyatı 0 Olan Ürün Satılamaz \r\n" + edtBarkod.Text + "\r\n" +
                        SrvLib.CeGetDataTable($"SELECT STOCKNAME FROM STOCK WHERE COMPANYID={SrvLib.Companyid} AND STOCKID={SecilenStockId}").Rows[0]["STOCKNAME"].ToString(),true);

                    return;
                }

                // With a fiscal register model set, a stock whose department lookup returns 0
                // cannot be sold.
                if (YazarKasaModel != YazarKasaModelEnum.Yok && SrvLib.GetStokDepartMan(Convert.ToInt32(drDetay["STOCKID"]), false) == 0)
                {
                    SrvLib.MsgUyar("Depatman Tanımı Olmayan Ürün Satılamaz",true);
                    return;
                }
                // When SrvLib.EIslemler is set, the stock must have a unit (UNITID from the stock
                // query). Otherwise the line is refused.
                if (SrvLib.EIslemler && UnitId == 0)
                {
                    SrvLib.MsgUyar("Birim Tanımı Olmayan Ürün Satılamaz",true);
                    return;
                }

                // For document type 1 on a fiscal register, the header TOTAL plus price times the
                // typed quantity must stay within YazarKasaFislimiti. For example, a limit of
                // 1000, a total of 950, a price of 30 and a quantity of 2 gives 1010, which is
                // refused.
                if (YazarKasaModel != YazarKasaModelEnum.Yok && YKBelgeTipi == 1)
                {
                    if (SrvLib.YazarKasaFislimiti < (SrvLib.FieldToFloat(drBaslik["TOTAL"]) + BirimFiyat * SrvLib.StrToFloat(edtMiktar.Text)))
                    {
                        SrvLib.MsgUyar("Fiş Sınırı Üzerine Çıkıldığında Fatura Kesilmelidir....\r\nFiş Sınırı :" + SrvLib.YazarKasaFislimiti.ToString());
                        return;
                    }
                }

            Miktar = SrvLib.StrToFloat(edtMiktar.Text);

            // When the unit combo has items, the first of up to two STOCKUNITS rows (ordered by
            // ITEMNO) with positive factors is used. Choosing index 1 treats the typed amount as
            // CostMiktar: 2 with BOLEN 6 and CARPAN 1 gives Miktar 12, and a price of 60 becomes
            // 60 / 12 = 5. Otherwise CostMiktar is derived the other way: Miktar 12 gives 12 / 6 *
            // 1 = 2.
            if (cbBirim.Items.Count > 0)
            {
                dtTemp = SrvLib.CeGetDataTable("SELECT TOP 2 A.UNITMULT CARPAN, A.UNITDIV BOLEN, B.UNITNAME  FROM STOCKUNITS A, STOCKUNIT B WHERE A.COMPANYID = B.COMPANYID AND A.UNITID = B.UNITID AND A.COMPANYID = " + SrvLib.Companyid.ToString() + " AND A.STOCKID = " + SecilenStockId.ToString() + " AND A.UNITMULT >0 AND A.UNITDIV>0 ORDER BY ITEMNO");
                if (cbBirim.SelectedIndex == 1)
                {
                    CostMiktar = SrvLib.StrToFloat(edtMiktar.Text);
                    Miktar = (CostMiktar * SrvLib.StrToFloat(dtTemp.Rows[0]["BOLEN"].ToString())) / SrvLib.StrToFloat(dtTemp.Rows[0]["CARPAN"].ToString());
                    BirimFiyat = BirimFiyat / Miktar;
                }
                else if (dtTemp.Rows.Count > 0)
                    CostMiktar = Miktar / SrvLib.StrToFloat(dtTemp.Rows[0]["BOLEN"].ToString()) * SrvLib.StrToFloat(dtTemp.Rows[0]["CARPAN"].ToString());
            }


                // A zero quantity counts as one. CostMiktar is not adjusted here.
                if (Miktar == 0) Miktar = 1;

 
            // For a merged row the amounts accumulate, so an existing 3 plus a new 2 gives
            // QUANTITY 5. The quantity-price lookup and all totals below use this accumulated
            // value.
            drDetay["QUANTITY"] = SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) + Miktar;
            drDetay["QUANTITY2"] = SrvLib.StrToFloat(drDetay["QUANTITY2"].ToString()) + CostMiktar;

                // When QTYSELECT is above 1, TOTAL is computed from the column QUANTITY followed
                // by that number (QUANTITY2 for 2) instead of QUANTITY.
                if (SrvLib.QTYSELECT > 0) drDetay["QTYSELECT"] = SrvLib.QTYSELECT;

                // Quantity-based price breaks apply only with the default price type. A lookup
                // result of 0 or less keeps the current price.
                if (SrvLib.miktardanfiyatbul && StockPriceTypeId == SrvLib.DefaultStockPriceTypeId)
                {
                    double MiktarFiyati = GetMiktarFiyat(SecilenStockId, SrvLib.FieldToFloat(drDetay["QUANTITY"]));
                    if (MiktarFiyati > 0) BirimFiyat = MiktarFiyati;
                }

                // For VAT-inclusive e-documents, the price is brought to its net value. With VAT
                // 18, b is 1.18 and 118 becomes 100. It is rounded to 3 decimals without a fiscal
                // register and to 2 with one. VATINOUT is set to false further down under the same
                // condition.
                if ((YKBelgeTipi == 4 || YKBelgeTipi == 5
                    || Root == 102 || Root == 103) && SrvLib.EBelgeKdvDahilKes)
                {
                    double b = (SrvLib.FieldToFloat(edtKdv.Text) + 100) / 100;

                    if (YazarKasaModel == YazarKasaModelEnum.Yok)
                        BirimFiyat = Math.Round(BirimFiyat / b, 3);
                    else
                        BirimFiyat = Math.Round(BirimFiyat / b, 2);
                }


                // Foreign-currency price: CURRPRICE keeps the foreign price and PRICE holds the
                // converted amount. A rate of 30 and a price of 2.5 give PRICE 75. CURRTOTAL is
                // the accumulated QUANTITY times CURRPRICE.
                if (CurrCode != SrvLib.SystemDoviz)
                {
                    
                    drDetay["CURREXC"] = SrvLib.GetCurrExc(CurrCode, true);
                    drDetay["CURRPRICE"] = BirimFiyat;
                    drDetay["PRICE"] = SrvLib.MyRound(SrvLib.FieldToFloat(drDetay["CURREXC"]) * BirimFiyat);

                    // When Root is 101, VEHICLECOUNTEND takes the STOCKPRICE entry for the current
                    // StockPriceTypeId, converted at the same rate. If no entry exists, it falls
                    // back to the converted unit price.
                    if (Root == 101)
                    {
                        using (DataTable dt1 = SrvLib.CeGetDataTable($"SELECT PRICE FROM STOCKPRICE WHERE COMPANYID={SrvLib.Companyid} AND STOCKID={SecilenStockId} AND STOCKPRICETYPEID={StockPriceTypeId}"))
                        {
                            if (SrvLib.KayitVarmi(dt1))
                            {
                                double dVehicleCountEnd = ObjectExtension.ToFloat(dt1.Rows[0]["PRICE"]);
                                drDetay["VEHICLECOUNTEND"] = SrvLib.MyRound(SrvLib.FieldToFloat(drDetay["CURREXC"]) * dVehicleCountEnd);
                                
                            
                            }
                            else                        
                                drDetay["VEHICLECOUNTEND"] = SrvLib.MyRound(SrvLib.FieldToFloat(drDetay["CURREXC"]) * BirimFiyat);
                        }
                    }


                    drDetay["CURRTOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) * SrvLib.StrToFloat(drDetay["CURRPRICE"].ToString()));
                    drDetay["CURRCODE"] = CurrCode;
                    drDetay["CURRDATE"] = SrvLib.GetDate();

                }
                else
                {
                    
                    // Prices in the system currency use rate 1, so CURRPRICE and PRICE are equal.
                    drDetay["CURREXC"] = 1;
                    drDetay["CURRPRICE"] = BirimFiyat;
                    drDetay["PRICE"] = BirimFiyat;

                    if (Root == 101)
                    {
                        using (DataTable dt1 = SrvLib.CeGetDataTable($"SELECT PRICE FROM STOCKPRICE WHERE COMPANYID={SrvLib.Companyid} AND STOCKID={SecilenStockId} AND STOCKPRICETYPEID={StockPriceTypeId}"))
                        {
                            if (SrvLib.KayitVarmi(dt1))
                            {
                                double dVehicleCountEnd = ObjectExtension.ToFloat(dt1.Rows[0]["PRICE"]);
                                drDetay["VEHICLECOUNTEND"] = dVehicleCountEnd;
                            }
                            else
                                drDetay["VEHICLECOUNTEND"] = BirimFiyat;
                        }
                    }

                    drDetay["CURRTOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) * SrvLib.StrToFloat(drDetay["CURRPRICE"].ToString()));
                    drDetay["CURRCODE"] = SrvLib.SystemDoviz;
                    drDetay["CURRDATE"] = SrvLib.GetDate();


                }

                // TOTAL is the chosen quantity column times PRICE, rounded by MyRound. For
                // example, QUANTITY 3 and PRICE 75 give 225.
                if (SrvLib.QTYSELECT > 1)
                    drDetay["TOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(drDetay["QUANTITY" + SrvLib.QTYSELECT.ToString()].ToString()) * SrvLib.StrToFloat(drDetay["PRICE"].ToString()));
                else
                    drDetay["TOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) * SrvLib.StrToFloat(drDetay["PRICE"].ToString()));
                drDetay["VAT"] = SrvLib.StrToInt(edtKdv.Text);

                // TAXPRIVATETOTAL scales the per-unit private tax box by the accumulated quantity.
                // OTVRATE stays true only when that box is not positive.
                drDetay["TAXPRIVATETOTAL"] = SrvLib.StrToFloat(edttaxprivatetotal.Text) * SrvLib.FieldToFloat(drDetay["QUANTITY"]) ;
                drDetay["TAXPRIVATE"] = SrvLib.StrToFloat(edttaxprivate.Text);
                if (drDetay.Table.Columns.Contains("OTVRATE"))
                {
                    drDetay["OTVRATE"] = true;
                    if (SrvLib.StrToFloat(edttaxprivatetotal.Text) > 0) drDetay["OTVRATE"] = false;            
                }

                if ((YKBelgeTipi == 4 || YKBelgeTipi == 5
                    || Root == 102 || Root == 103) && SrvLib.EBelgeKdvDahilKes)
                    drDetay["VATINOUT"] = false;
                else
                    drDetay["VATINOUT"] = true;

                // The two ifs nest, so DISCOUNT1 is set from edtIsk1 (or 0 for NoBonus stocks)
                // only on new rows. Merged rows keep their discount unless a later step overrides
                // it.
                if(Yeni) 
                if (!NoBonus)
                    drDetay["DISCOUNT1"] = SrvLib.StrToFloat(edtIsk1.Text);
                else
                    drDetay["DISCOUNT1"] = 0;
                var Discount = "0";
                var Discount2 = "0";
                var Discount3 = "0";
                // GetGroupDiscount fills the three discount strings through ref. Only Discount is
                // read afterwards.
                SrvLib.GetGroupDiscount(ActId, SecilenStockId, ref Discount, ref Discount2, ref Discount3);

                // In canteen mode, a positive ACTSTOCKCONT discount for this customer and stock
                // applies when dtFisDetay has no row for the stock yet. It also applies when the
                // first such row's QUANTITY is at most the number of rows the query returned.
                // Otherwise the added unit is taken back and the line is recomputed.
                if (SrvLib.KantinUygulamasi)
                {
                    using (DataTable dt1 = SrvLib.GetDataTable_($"SELECT DISCOUNT1 FROM ACTSTOCKCONT WITH(NOLOCK) WHERE COMPANYID={SrvLib.Companyid} AND ACTID={ActId} AND STOCKID={SecilenStockId}"))
                    {
                        if (SrvLib.KayitVarmi(dt1))
                        {
                            if (SrvLib.FieldToInt(dt1.Rows[0]["DISCOUNT1"]) > 0)
                            {
                                DataRow[] dr4 = dtFisDetay.Select($"STOCKID={SecilenStockId}");
                                if (dr4.Length == 0)
                                    drDetay["DISCOUNT1"] = SrvLib.FieldToInt(dt1.Rows[0]["DISCOUNT1"]);
                                else if (ObjectExtension.ToInt(dtFisDetay.Select($"STOCKID={SecilenStockId}")[0]["QUANTITY"]) <= dt1.Rows.Count)
                                    drDetay["DISCOUNT1"] = SrvLib.FieldToInt(dt1.Rows[0]["DISCOUNT1"]);
                                else
                                {
                                    SrvLib.MsgUyar("Fırsat İndirimlerinin Satışını Biritip Yeni Ürünü Tekrar Satınız...");
                                    // This branch lowers QUANTITY by one and rebuilds the price,
                                    // currency and TOTAL fields. It then returns before dt is
                                    // accepted or a new row is inserted. The finally block still
                                    // runs.
                                    drDetay["QUANTITY"] = ObjectExtension.ToInt(drDetay["QUANTITY"]) - 1;

                                    if (CurrCode != SrvLib.SystemDoviz)
                                    {
                                        drDetay["CURREXC"] = SrvLib.GetCurrExc(CurrCode, true);
                                        drDetay["CURRPRICE"] = BirimFiyat;
                                        drDetay["PRICE"] = SrvLib.MyRound(SrvLib.FieldToFloat(drDetay["CURREXC"]) * BirimFiyat);
                                        drDetay["VEHICLECOUNTEND"] = SrvLib.MyRound(SrvLib.FieldToFloat(drDetay["CURREXC"]) * BirimFiyat);
                                        drDetay["CURRTOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) * SrvLib.StrToFloat(drDetay["CURRPRICE"].ToString()));
                                        drDetay["CURRCODE"] = CurrCode;
                                        drDetay["CURRDATE"] = SrvLib.GetDate();
                                    }
                                    else
                                    {
                                        drDetay["CURREXC"] = 1;
                                        drDetay["CURRPRICE"] = BirimFiyat;
                                        drDetay["PRICE"] = BirimFiyat;
                                        drDetay["VEHICLECOUNTEND"] = BirimFiyat;
                                        drDetay["CURRTOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) * SrvLib.StrToFloat(drDetay["CURRPRICE"].ToString()));
                                        drDetay["CURRCODE"] = SrvLib.SystemDoviz;
                                        drDetay["CURRDATE"] = SrvLib.GetDate();
                                    }

                                    if (SrvLib.QTYSELECT > 1)
                                        drDetay["TOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(drDetay["QUANTITY" + SrvLib.QTYSELECT.ToString()].ToString()) * SrvLib.StrToFloat(drDetay["PRICE"].ToString()));
                                    else
                                        drDetay["TOTAL"] = SrvLib.MyRound(SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) * SrvLib.StrToFloat(drDetay["PRICE"].ToString()));

                                    return;
                                }
                            }
                        }
                    }
                }

                // A positive group discount replaces DISCOUNT1 on both new and merged rows, unless
                // the stock has NOBONUS set.
                if (SrvLib.StrToFloat(Discount) > 0)
                    if (!NoBonus)
                    {
                             
                        drDetay["DISCOUNT1"] = SrvLib.StrToFloat(Discount);
                    }
                    
                    
                // _tutar is the amount checked against the balance. Without a discount it is price
                // times typed quantity, so 10 × 2 = 20. With DISCOUNT1 20 the formula gives 10 −
                // (10 × 2 × 20 / 100) = 6.
                if (SrvLib.KantinUygulamasi)
                {
                    double _tutar = BirimFiyat * SrvLib.StrToFloat(edtMiktar.Text);

                    if (SrvLib.FieldToFloat(drDetay["DISCOUNT1"]) > 0)
                        _tutar = BirimFiyat - ((BirimFiyat * SrvLib.StrToFloat(edtMiktar.Text) * SrvLib.FieldToFloat(drDetay["DISCOUNT1"]))/100);

                    // Customers without open credit are refused once the receipt total plus this
                    // line exceeds their balance.
                    if (!AcikHesapMusterisimi)
                        if (bakiye < (SrvLib.FieldToFloat(drBaslik["TOTAL"]) + _tutar))
                        {
                            SrvLib.MsgUyar("Yetersiz Bakiye.\r\n\r\nMevcut Bakiyeniz:" + String.Format("{0:0.00}", bakiye) + "\r\n\r\nLütfen Kredi Yükleyiniz..");
                            return;
                        }

                    // When Root is 101 and a daily limit is set, the line is refused once the
                    // limit is at most spent-today plus receipt total plus this line. A limit of
                    // 100, 60 spent, a total of 30 and a line of 10 gives 100 <= 100, which is
                    // refused.
                    if (Root == 101)
                        if (gunlimit > 0)
                        {
                            if ((gunlimit <= gunharcama + (SrvLib.FieldToFloat(drBaslik["TOTAL"])) + BirimFiyat * SrvLib.StrToFloat(edtMiktar.Text)))
                            {
                                SrvLib.MsgUyar("Günlük Harcama Limiti Aşılıyor.\r\n\r\nGünlük Harcama Limiti:" + String.Format("{0:0.00}", gunlimit) + "\r\n\r\nBugün Harcanan Tutar :" + String.Format("{0:0.00}", gunharcama) + "\r\n\r\nBugün Harcanabilecek Tutar :" + String.Format("{0:0.00}", gunlimit - gunharcama));
                                return;
                            }
                        }
                }

                // Putting notes on the row also means the merge scan will not reuse it later,
                // since rows with NOTES always get a new line.
                if (StockGradeNotes != "")
                    drDetay["NOTES"] = StockGradeNotes;

            // These columns receive the form values aktarReceiptID, aktarItemNo and
            // SrvLib.BETransTable as they are.
            drDetay["GLBALERTID"] = aktarReceiptID;
            drDetay["EDITUSERID"] = aktarItemNo;
            drDetay["REZERVE6"] = SrvLib.BETransTable;

            drDetay["UNITID"] = UnitId;
            
            // The picture is stored only when the table has an IMAGE column. Conversion errors are
            // swallowed, so a bad picture leaves IMAGE unchanged and the line still gets added.
            if (drDetay.Table.Columns.IndexOf("IMAGE") > -1)
                if (  GetStockPicture(SrvLib.FieldToInt(drDetay["STOCKID"])) != null) {
                    try
                    {
                        drDetay["IMAGE"] = imageToByteArray(GetStockPicture( SrvLib.FieldToInt(drDetay["STOCKID"])));
                    }
                    catch
                    {
                    }
                }

                    // A found promotion price tags the row with PACKINGID -99 and clears
                    // DISCOUNT1, overriding the discounts set above.
                    if (promotionpricefound)
                    {
                        drDetay["PACKINGID"] = -99;
                        drDetay["DISCOUNT1"] = 0;
                    }
                    
            // New rows go to index 0, so the newest line is first in dt. The grid code below
            // therefore selects row 0 for new lines.
            if (Yeni) dt.Rows.InsertAt(drDetay, 0);
            dt.AcceptChanges();
            SrvLib.tblAcceptChanges(dt);

                // When Iade is false, the grid selection and customer display are refreshed.
                // Merged lines are selected by CurrRowIndex, and any error doing so is ignored.
                // StockGradeNotes is cleared only on this path.
                if (!Iade)
                {
                
                    dgSatis.ClearSelection();

                    if (Yeni)
                    {
                        if (dgSatis.Rows != null)
                            if (dgSatis.Rows.Count > 0)
                            {
                                dgSatis.FirstDisplayedScrollingRowIndex = 0;
                                dgSatis.Rows[0].Selected = true;
                            }
                    }
                    else
                    {
                        try
                        {
                            dgSatis.FirstDisplayedScrollingRowIndex = CurrRowIndex;
                            dgSatis.Rows[CurrRowIndex].Selected = true;
                        }
                        catch
                        {

                        }
                    }
                    StockGradeNotes = "";
                    MusteriGosterkesiSatirEkle(BirimAdi, drDetay["PRICE"].ToString(), drDetay["QUANTITY"].ToString(), drDetay["TOTAL"].ToString(), drDetay["DESCRIPTION"].ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try block is logged with the exception and shown to the
                // user. The row may already be partly filled at that point.
                SrvLib.WriteLog("Satır Ekle" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
            finally
            {
                // When SaveLastBelge is set, dtFisDetay is written to LASTBELGE under ProgramPath
                // after every attempt that reached the try block, including refusals and failures.
                if (SrvLib.SaveLastBelge)
                    dtFisDetay.WriteXml(SrvLib.ProgramPath + "LASTBELGE");
            }
        }

        /// <summary>
        /// Writes the current line to a customer display. An Ingenico fiscal register screen is
        /// tried first and returns after writing. Otherwise a serial display on GostergePortu is
        /// used. Errors are only logged.
        /// </summary>
        public void MusteriGosterkesiSatirEkle(string vfdbirim, string Fiyat, string Miktar, string Total, string description)
        {

            
            try
            {
                if (SrvLib.KasaMusteriGostergesi)
                if (YAZARKASA != null)
                if (YAZARKASA.YKModel == YazarKasaDll.YazarKasa.YazarKasaModel.Ingenico)
                {
                        // First line: price with two decimals, x, quantity, unit, =, total with
                        // two decimals, then the system currency, cut to 19 characters. For
                        // example 2.50, 3, AD and 7.50 give 2.50x3AD=7.50 followed by the
                        // currency.
                        string l1 = string.Format("{0:0.00}", SrvLib.StrToFloat(Fiyat)) + "x" + Miktar + vfdbirim + "=" + string.Format("{0:0.00}", SrvLib.StrToFloat(Total)) + SrvLib.SystemDoviz;
                        string l2;

                        String[] s = description.Split('\n');

                            if (l1.Length > 19) l1 = l1.Substring(0, 19);

                            // The second line is the description part after the first newline, cut
                            // to 19 characters.
                            if (s[1].Length > 19) l2 = s[1].Substring(0, 19); else l2 = s[1];


                                YAZARKASA.YazarKasaEkranaBilgiYaz(SrvLib.TurkceWinToWin(l2),SrvLib.TurkceWinToWin(l1));
                        return;
                }
                if (GostergePortu != "")
                {
                    // SetSerialPort closes, reconfigures and reopens the port on every call. If
                    // the port is still not open, PortAc is tried and nothing is written this
                    // time.
                    if (SetSerialPort(spVfd, GostergePortu))
                    {
                        if (!spVfd.IsOpen)
                        {
                            SrvLib.PortAc(spVfd);
                        }
                        else
                        {
                            // Display type 0 clears the display, then builds its text from the
                            // drDetay field rather than the parameters. Both parts are padded to
                            // 20 characters each, so a single 40-character line is written. Type 1
                            // sends only the price through ESC_VFD_TEKSATIR.
                            if (SrvLib.GostergeTipi == "0")
                            {
                                MusterisilVfd();
                                string s = string.Format("{0:0.00}", SrvLib.StrToFloat(drDetay["PRICE"].ToString())) + "x" + drDetay["QUANTITY"].ToString() + vfdbirim + "=" + string.Format("{0:0.00}", SrvLib.StrToFloat(drDetay["TOTAL"].ToString())) + SrvLib.SystemDoviz;

                                string s2;
                                String[] s1 = drDetay["DESCRIPTION"].ToString().Split('\n');
                                if (s1[1].Length > 20) s2 = s1[1].Substring(0, 20); else s2 = s1[1];

                                string s3 = SrvLib.TurkceWinToWin(SrvLib.KarakterTamamla(s2, " ", 20, true) + SrvLib.KarakterTamamla(s, " ", 20, true));
                                spVfd.WriteLine(s3);
                            }
                            else if (SrvLib.GostergeTipi == "1")
                            {
                                SrvLib.ESC_VFD_TEKSATIR(SrvLib.StrToFloat(drDetay["PRICE"].ToString()), spVfd, 49);

                            }

                        }
                    }
                }

            }
            catch (Exception exx)
            {
                SrvLib.WriteLog("Müşteri Göstergesi : " + exx.Message, exx);
            }



        }

        /// <summary>
        /// Encodes the image as GIF into a memory buffer and returns its bytes, which SatirEkle
        /// stores in the IMAGE column.
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                return ms.ToArray();
        }

        /// <summary>
        /// Marks the detail as changed, recomputes totals and resets the input boxes, with quantity
        /// back to 1. When dtFisDetay holds exactly one row, the document is started from the
        /// header and detail tables.
        /// </summary>
        public void SatirSonuIslemleri()
        {
            try
            {
                DetayDegisti = true;
                ToplamlariHesapla();
                edtBarkod.Text = "";
                edtMiktar.Text = "1";
                edtKdv.Text = "";
                edttaxprivate.Text = "";
                edttaxprivatetotal.Text = "";
                edtBarkod.Focus();
                SrvLib.HafizaTemizle();
                if (dtFisDetay.Rows.Count == 1)
                {
                    //belge no al                  
                    IlkSatistaBelgeBaslat(dtFisBaslik, dtFisDetay);
                }


            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("SatirSonuIslemleri" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
        }

        /// <summary>
        /// Shows the lines of dtFisDetay (loaded from a file, or replaced by the promotion pass) and recomputes
        /// the totals.
        /// </summary>
        private void LoadTempDetailRecord()
        {
            SrvLib.tblAcceptChanges(dtFisDetay);
            dgSatis.DataSource = dtFisDetay;
            dgSatis.Refresh();
            ToplamlariHesapla();
        }
        /// <summary>
        /// Ayar is a comma list of port, baud, parity, data bits and stop bits, such as
        /// COM3,9600,N,8,1. Parity changes only for N or E. Stop bits are One for 1 and None for
        /// anything else. An empty setting or any exception, such as too few parts, returns false.
        /// </summary>
        public bool SetSerialPort(SerialPort sp, string Ayar)
        {
            try
            {
                if (Ayar == "") return false;
                string[] s = Ayar.Split(',');
                // The port is closed first so that its name and settings can be changed.
                if (sp.IsOpen) sp.Close();
                sp.PortName = s[0];
                sp.BaudRate = SrvLib.StrToInt(s[1]);
                if (s[2] == "N") sp.Parity = Parity.None;
                else if (s[2] == "E") sp.Parity = Parity.Even;
                sp.DataBits = SrvLib.StrToInt(s[3]);
                if (s[4] == "1") sp.StopBits = StopBits.One;
                else sp.StopBits = StopBits.None;
                // The method returns true once PortAc returns without throwing. Callers still
                // check IsOpen.
                SrvLib.PortAc(sp);
                return true;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Loads the branch row for SubeId and Companyid. It copies depot, cash, account and price
        /// type into both form fields and SrvLib. A warning is shown if any of them is 0, but the
        /// document type defaults are still loaded. Exceptions are only logged.
        /// </summary>
        private void LoadDefaultValues()
        {
            try
            {
                dtTemp = SrvLib.CeGetDataTable("SELECT * FROM SUBE   WHERE SUBEID = " + SrvLib.SubeId.ToString() + " AND COMPANYID = " + SrvLib.Companyid.ToString());
                if (SrvLib.KayitVarmi(dtTemp))
                {
                    DepotId = SrvLib.StrToInt(dtTemp.Rows[0]["DEPOTID"].ToString());
                    SrvLib.UserDepotId = DepotId;
                    CashId = SrvLib.StrToInt(dtTemp.Rows[0]["CASHID"].ToString());
                    SrvLib.Vcashid = CashId;
                    SrvLib.DefaultActId = SrvLib.StrToInt(dtTemp.Rows[0]["ACTID"].ToString());
                    ActId =SrvLib.DefaultActId;
                    StockPriceTypeId = SrvLib.StrToInt(dtTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                    SrvLib.DefaultStockPriceTypeId = StockPriceTypeId;
                    if (DepotId == 0 || CashId == 0 || ActId == 0 || StockPriceTypeId == 0)
                        SrvLib.MsgUyar(SrvLib.msg.msg_subetanimlariyok);
                    SetDefaultReceiptTypeId(0);
                }
                else
                    SrvLib.MsgUyar(SrvLib.msg.msg_kullanicisubetanimlariyok);

            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("LoadDefaultValues : " + ex.Message,ex);
            }
        }

        /// <summary>
        /// Sets ReceiptTypeId and the cash, depot and VAT controls from a document type. VRID 0
        /// means the user's default for this form from USERDEFAULT, or 0 if there is none.
        /// </summary>
        public void SetDefaultReceiptTypeId(int VRID)
        {
            int RootId = Root;

            // Roots 101 and 0 both look up the user default stored under form id 105.
            if (RootId == 101 || Root == 0) RootId = 105;

                if (VRID == 0)
                {
                    dtTemp = SrvLib.CeGetDataTable("SELECT TOP (1) DOCUMENTTYPEID  FROM USERDEFAULT WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND USERID = " + SrvLib.UserId.ToString() + " AND FORMID = " + RootId.ToString());

                    if (SrvLib.KayitVarmi(dtTemp))
                        ReceiptTypeId = SrvLib.FieldToInt(dtTemp.Rows[0]["DOCUMENTTYPEID"]);
                    else
                        ReceiptTypeId = 0;
                }
                else
                    ReceiptTypeId = VRID;

                // The document type supplies CURRCASHID, which becomes both CurrCashId and
                // DefaultCurrCashId. The depot combo is first set from the document type and then
                // overwritten by the form's DepotId, so DepotId wins.
                dtTemp = SrvLib.CeGetDataTable("SELECT CURRCASHID, DEPOTID, VATINOUT FROM DOCUMENTTYPE  WHERE COMPANYID = " + SrvLib.Companyid.ToString() + " AND DOCUMENTTYPEID = " + ReceiptTypeId.ToString());
                cbKdvHaric.Checked = false;
                if (SrvLib.KayitVarmi(dtTemp))
                {
                    CurrCashId = SrvLib.FieldToInt(dtTemp.Rows[0]["CURRCASHID"]);
                    DefaultCurrCashId = CurrCashId;
                    cbDepo.SelectedValue = dtTemp.Rows[0]["DEPOTID"].ToString();
                    cbDepo.SelectedValue = DepotId;

                    cbKdvHaric.Checked = false;
                    if (dtTemp.Columns.IndexOf("BUDGETID") > -1)
                        BudgetId = SrvLib.FieldToInt(dtTemp.Rows[0]["BUDGETID"]);
                
                }
              
        }

        /// <summary>
        /// Public entry point that forwards with FaturaIptal set to false.
        /// </summary>
        public void FaturaKaydet(int GY, bool IadeFaturasi, bool KapaliFatura)
        {
            FaturaKaydet(GY, IadeFaturasi, KapaliFatura, false);
        }

        /// <summary>
        /// Forwards to the five-argument overload with its last flag set to false.
        /// </summary>
        private void FaturaKaydet(int GY, bool IadeFaturasi, bool KapaliFatura, bool FaturaIptal)
        {
            FaturaKaydet(GY, IadeFaturasi, KapaliFatura, FaturaIptal, false);
        }

    }
}
