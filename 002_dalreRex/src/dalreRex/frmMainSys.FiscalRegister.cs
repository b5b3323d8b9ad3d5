/*
 * Prints a sale, return or meal-voucher document on a fiscal cash register through the YAZARKASA
 * device object, using a one-row header table and a table of detail lines. It opens the document
 * to get a tag and writes the receipt, Z and register numbers from that tag into both dtBaslik and
 * the drBaslik row. It then sends each item, optional end-of-receipt discounts, a subtotal check
 * against the POS total, the payments and the close command. Most device failures cancel the open
 * document through YazarKasaFisIptal and return that result, while others throw and are turned
 * into false by the catch. SrvLib.inYazarKasaFisi stays true from just before the try until the
 * finally clears it, and the trace gathered in Aciklama is logged on success or on error.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using POS.Controls;
using YazarKasaDll;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        /// <summary>
        /// Returns true when no register is configured, when the user declines printing, when an
        /// already stored document is found, or when printing finished and was confirmed; most
        /// failures return false. Row 0 of dtBaslik is read throughout, so the table needs at least
        /// one row. The form fields drBaslik, dtFisBaslik, dtFisDetay and dtTahsilat are read and
        /// written alongside it.
        /// </summary>
        private bool YazarKasaSatis(DataTable dtBaslik, DataTable dtDetay)
        {
            // Collects the steps reached. It is written to the info log on success and added to
            // the error log entry in the catch.
            System.Text.StringBuilder Aciklama = new System.Text.StringBuilder();
            Aciklama.Append("YazarKasaSatis Başlaladı " + SrvLib.GetDateTime().ToString());

            // Result returned after the catch. Because this local has the method's name, the
            // recursive call further down must go through this. to reach the method.
            bool YazarKasaSatis = false;
            if (YazarKasaModel == YazarKasaModelEnum.Yok)
                return true;
            // When asking is enabled and the user declines, the answer is stored in
            // YazarKasaSorEvet and true is returned, so the sale goes on without a fiscal receipt.
            if (SrvLib.YazarKaseBelgeSor)
                if (!SrvLib.MsgSor(SrvLib.msg.msg_yazarkasafisiyazdirilsinmi))
                {
                    SrvLib.YazarKasaSorEvet = false;
                    return true;
                }
                else
                    SrvLib.YazarKasaSorEvet = true;
            // Set just before the try, so the finally resets it on every exit from the try, early
            // returns included.
            SrvLib.inYazarKasaFisi = true;
            try
            {
                if (!YAZARKASA.ConnectionIsOpen())
                    YazarKasaBaglan(false);

                // Except for these two models, a Root 101 header that already has a YKZNO asks the
                // device for that Z and receipt number pair. If the request succeeds, true is
                // returned and nothing is printed again.
                if (YazarKasaModel != YazarKasaModelEnum.OlivettiMx975 && YazarKasaModel != YazarKasaModelEnum.IngenicoIDE280)
                    if (Root == 101 && dtBaslik.Rows[0]["YKZNO"].ToString() != "")
                        if (YAZARKASA.YazarKasaBelgeIste(dtBaslik.Rows[0]["YKZNO"].ToString(), dtBaslik.Rows[0]["YKFISNO"].ToString()))
                            return true;
                // Only PAYMENTTYPE 5000 or 5001 prints a document. For any other value the whole
                // block is skipped and control goes straight to the confirmation loop at the end.
                if (SrvLib.FieldToInt(dtBaslik.Rows[0]["PAYMENTTYPE"]) == 5001 || SrvLib.FieldToInt(dtBaslik.Rows[0]["PAYMENTTYPE"]) == 5000)
                {
                    LoaderManager.SetTheme(POSLoader.LoaderTheme.Info);
                    SrvLib.ShowMesaj(this, SrvLib.msg.msg_yazarkasafisiyazdiriliyor, Color.Green, false);
                    // The document type starts as PerakendeSatis and is set by the first rule that
                    // matches: TRANSTYPE 104 first, then TRANSTYPE 102 split by TRANSCODE and
                    // YemekCekIskonto, then SALESTYPE 0, 1, 4, 5 or 6. For example, TRANSTYPE 102
                    // with TRANSCODE YEMEKCEK and YemekCekIskonto false gives YemekceEslestirme,
                    // and SALESTYPE 3 keeps PerakendeSatis.
                    YazarKasa.BelgeTipi BelgeTipi = YazarKasa.BelgeTipi.PerakendeSatis;
                    if (SrvLib.FieldToInt(dtBaslik.Rows[0]["TRANSTYPE"]) == 104)
                        BelgeTipi = YazarKasa.BelgeTipi.Iade;
                    else if (SrvLib.FieldToInt(dtBaslik.Rows[0]["TRANSTYPE"]) == 102 & dtBaslik.Rows[0]["TRANSCODE"].ToString() == "YEMEKCEK" && !YemekCekIskonto)
                        BelgeTipi = YazarKasa.BelgeTipi.YemekceEslestirme;
                    else if (SrvLib.FieldToInt(dtBaslik.Rows[0]["TRANSTYPE"]) == 102 && !YemekCekIskonto)
                        BelgeTipi = YazarKasa.BelgeTipi.YemekceIade;
                    else if (SrvLib.FieldToInt(dtBaslik.Rows[0]["TRANSTYPE"]) == 102 && YemekCekIskonto)
                        BelgeTipi = YazarKasa.BelgeTipi.PerakendeSatis;
                    else if (SrvLib.FieldToInt(dtBaslik.Rows[0]["SALESTYPE"]) == 0)
                        BelgeTipi = YazarKasa.BelgeTipi.FaturaSatis;
                    else if (SrvLib.FieldToInt(dtBaslik.Rows[0]["SALESTYPE"]) == 1)
                        BelgeTipi = YazarKasa.BelgeTipi.PerakendeSatis;
                    else if (SrvLib.FieldToInt(dtBaslik.Rows[0]["SALESTYPE"]) == 4)
                        BelgeTipi = YazarKasa.BelgeTipi.eFaturaSatis;
                    else if (SrvLib.FieldToInt(dtBaslik.Rows[0]["SALESTYPE"]) == 5)
                        BelgeTipi = YazarKasa.BelgeTipi.eAdisyon;
                    else if (SrvLib.FieldToInt(dtBaslik.Rows[0]["SALESTYPE"]) == 6)
                        BelgeTipi = YazarKasa.BelgeTipi.eAdisyon;

                    // Header info sent when the document is opened. The close step later passes
                    // the same object again through BelgeKapat.BBI.
                    YazarKasa.BelgeBaslatInfo BBI = new YazarKasa.BelgeBaslatInfo();
                    if ((Root == 102) & dtBaslik.Rows[0]["TRANSCODE"].ToString() == "YEMEKCEK")
                        BBI.Title += GetActName(ActId);
                    BBI.invoiceno = dtBaslik.Rows[0]["DOCUMENTNO"].ToString();
                    BBI.tckno = dtBaslik.Rows[0]["TAXNO"].ToString();
                    BBI.toplam = SrvLib.FieldToFloat(dtBaslik.Rows[0]["TOTAL"]);
                    BBI.JsonPrint = JSonYaz;
                    // Any STATUS other than 2 marks the document as a cancel document.
                    BBI.IptalDoc = ((dtBaslik.Rows[0]["STATUS"]).ToInt() != 2);
                    // A non-empty YKVKNO replaces the TAXNO taken from the header.
                    if (YKVKNO.Length > 0)
                        BBI.tckno = YKVKNO;
                    string TAG;
                    // Retries the open command. Tag -11 stops with a warning. For OlivettiPBT990
                    // the first tag is taken as it is. Tags 2341 or -1 offer a reconnect and then
                    // try again. Any other tag ends the loop and is checked below.
                    while (true)
                    {
                        TAG = YAZARKASA.YazarKasaBelgeBaslat(BelgeTipi, BBI);
                        if (TAG == "-11")
                        {
                            SrvLib.MsgUyar("Yazar Kasa Satış Konumunda Değil, Satış Konumuna Geçiniz..");
                            YazarKasaSatis = false;
                            return YazarKasaSatis;
                        }
                        Aciklama.AppendLine("YazarKasaSatis Fiş No Alındı : " + TAG);
                        if (YazarKasaModel == YazarKasaModelEnum.OlivettiPBT990)
                        {
                            break;
                        }
                        if (TAG == "2341" || TAG == "-1")
                        {
                            if (!SrvLib.MsgSor(SrvLib.msg.msg_yazarkasabaglantisiyokyenidenbaglansinmi, false, true))
                            {
                                YazarKasaSatis = false;
                                return YazarKasaSatis;
                            }
                            YazarKasaBaglan(false);
                        }
                        else
                            break;
                    }
                    // For OlivettiPBT990 a -1 tag leaves the loop without a retry, so it is
                    // rejected here with false.
                    if (YazarKasaModel == YazarKasaModelEnum.OlivettiPBT990)
                        if (TAG == "-1")
                        {
                            YazarKasaSatis = false;
                            return YazarKasaSatis;
                        }
                    // Tag -10 cancels the document. InterINPOS shows a warning and returns false,
                    // while other models throw, so the catch shows the message and returns false.
                    if (TAG == "-10")
                    {
                        YazarKasaFisIptal("Belge Başlat-1");
                        if (YazarKasaModel == YazarKasaModelEnum.InterINPOS)
                        {
                            SrvLib.MsgUyar(SrvLib.msg.msg_yazarkasakagityok + " veya Kapak Açık.");
                            YazarKasaSatis = false;
                            return YazarKasaSatis;
                        }
                        throw new Exception(SrvLib.msg.msg_yazarkasakagityok);
                    }
                    if (TAG == "-1")
                    {
                        System.Threading.Thread.Sleep(500);
                        if (!YAZARKASA.ConnectionIsOpen())
                        {
                            if (!SrvLib.MsgSor(SrvLib.msg.msg_yazarkasabaglantisiyokyenidenbaglansinmi, false, true))
                            {
                                YazarKasaBaglan(false);
                                YazarKasaSatis = this.YazarKasaSatis(dtBaslik, dtDetay);
                                return YazarKasaSatis;
                            }
                            YazarKasaSatis = YazarKasaFisIptal("Belge Başlat-2");
                            return YazarKasaSatis;
                        }
                        YazarKasaSatis = YazarKasaFisIptal("Belge Başlat-3");
                        return YazarKasaSatis;
                    }

                    // When e-documents are enabled, STATUS is 2 and YKBelgeTipi is 4, 5 or 6, the
                    // receipt number comes from SrvLib.GetFisNoEIslem instead of the tag. A new
                    // GUID goes into EINVGUID for type 4, or into EARCHGUID for types 5 and 6.
                    if (SrvLib.EIslemler && (dtBaslik.Rows[0]["STATUS"]).ToInt() == 2 && (YKBelgeTipi == 4 || YKBelgeTipi == 5 || YKBelgeTipi == 6))
                    {
                        drBaslik["RECEIPTNO"] = SrvLib.GetFisNoEIslem(SrvLib.Deviceid, YKBelgeTipi);
                        Aciklama.AppendLine("YazarKasaSatis E-İşlem Fiş No Alındı : " + drBaslik["RECEIPTNO"].ToString());
                        if (YKBelgeTipi == 4)
                            drBaslik["EINVGUID"] = Guid.NewGuid().ToString();
                        if (YKBelgeTipi == 5 || YKBelgeTipi == 6)
                            drBaslik["EARCHGUID"] = Guid.NewGuid().ToString();
                    }
                    else
                    {
                        // In every other case RECEIPTNO is the device id and the tag joined by
                        // '|'. For example, device id 7 and tag '12|345' give '7|12|345', written
                        // to both the table row and drBaslik.
                        dtBaslik.Rows[0]["RECEIPTNO"] = SrvLib.Deviceid + "|" + TAG;
                        drBaslik["RECEIPTNO"] = SrvLib.Deviceid + "|" + TAG;
                    }
                    // For Root 101, 102 and 104 the device id and register serial are stored on
                    // drBaslik. UseOdeal takes the serial from OdealCihazSicil instead of
                    // YKasaSicilNo.
                    if (Root == 101 || Root == 102 || Root == 104)
                    {
                        drBaslik["YKDEVICENO"] = SrvLib.Deviceid;
                        if (SrvLib.UseOdeal)
                            drBaslik["YKSICNO"] = SrvLib.OdealCihazSicil;
                        else
                            drBaslik["YKSICNO"] = YKasaSicilNo;
                        // A tag such as '12|345' stores 12 as YKZNO and 345 as YKFISNO. A tag
                        // without '|' splits into one element and leaves these fields as they
                        // were. drBaslik gets the trimmed Z number and the table row gets it
                        // untrimmed, and the table row's YKSICNO is set from YKasaSicilNo whatever
                        // UseOdeal is.
                        string[] FISNO = TAG.Split('|');
                        if (FISNO.Length > 1)
                        {
                            drBaslik["YKZNO"] = FISNO[0].Trim();
                            drBaslik["YKFISNO"] = (FISNO[1]);
                            dtBaslik.Rows[0]["YKZNO"] = FISNO[0];
                            dtBaslik.Rows[0]["YKFISNO"] = FISNO[1];
                            dtBaslik.Rows[0]["YKSICNO"] = YKasaSicilNo;
                            if (YKBelgeTipi == 1)
                            {
                                dtBaslik.Rows[0]["RECEIPTNO"] = SrvLib.Deviceid + "|" + TAG;
                            }
                        }
                    }
                    
                    
                    // Header changes are committed through SrvLib.tblAcceptChanges before any item
                    // is sent.
                    SrvLib.tblAcceptChanges(dtBaslik);

                    Aciklama.AppendLine("YazarKasaSatis JsonYazdir :" + JSonYaz.ToString());
                    // Paper is checked here only when JSonYaz is set, because the loop exits at
                    // once when it is not. The per-item loop below does the reverse and checks
                    // paper only when JSonYaz is not set. Either answer to the prompt leads back
                    // to another check.
                    while (true)
                    {
                        if (!JSonYaz)
                            break;
                        if (YAZARKASA.YazarKasaKagitKontrol())
                            break;
                        if (!SrvLib.MsgSor(SrvLib.msg.msg_yazarkasakagityok))
                            continue;
                    }
                    decimal TOTAL = 0;
                    for (int i = 0; i < dtDetay.Rows.Count; i++)
                    {
                        // The quantity column is QUANTITY, or QUANTITY followed by the QTYSELECT
                        // value when that value is above 1. For example, QTYSELECT 2 reads
                        // QUANTITY2. A line whose chosen quantity is zero is skipped.
                        string Quatity = "QUANTITY";
                        if (SrvLib.FieldToInt(dtDetay.Rows[i]["QTYSELECT"]) > 1)
                            Quatity += dtDetay.Rows[i]["QTYSELECT"].ToString();

                        if (SrvLib.FieldToFloat(dtDetay.Rows[i][Quatity]) == 0)
                            continue;
                        // When DESCRIPTION splits into exactly two parts at '\n', the second part
                        // becomes the product name. Otherwise the first part is used.
                        string[] Descriptions = dtDetay.Rows[i]["DESCRIPTION"].ToString().Split('\n');
                        // This department number is sent both as Departman and as PluNo.
                        int Dept = SrvLib.GetStokDepartMan(SrvLib.FieldToInt(dtDetay.Rows[i]["STOCKID"]), KdvToptanKullan);

                        double fiyat;

                        double iskonto = 0;
                        double iskontoTutar = 0;


                        // The default unit price is the net price plus the line VAT divided by the
                        // quantity, rounded to 2 places. For example, NETPRICE 10, VATTOTAL 4 and
                        // quantity 2 give 12. Zero quantities were already skipped above.
                        fiyat = Math.Round(SrvLib.FieldToFloat(dtDetay.Rows[i]["NETPRICE"]) + (SrvLib.FieldToFloat(dtDetay.Rows[i]["VATTOTAL"]) / SrvLib.FieldToFloat(dtDetay.Rows[i][Quatity])), 2);
                        // When VATINOUT is true, PRICE is sent as it is, together with the
                        // DISCOUNT1 rate and the DISCOUNTTOTAL amount. When it is false, no line
                        // discount is sent.
                        if (SrvLib.FieldToBoolean(dtDetay.Rows[i]["VATINOUT"]))
                        {
                            fiyat = SrvLib.FieldToFloat(dtDetay.Rows[i]["PRICE"]);
                            iskonto = SrvLib.FieldToFloat(dtDetay.Rows[i]["DISCOUNT1"]);
                            iskontoTutar = SrvLib.FieldToFloat(dtDetay.Rows[i]["DISCOUNTTOTAL"]);
                        }
                        while (true)
                        {
                            if (JSonYaz)
                                break;
                            if (YAZARKASA.YazarKasaKagitKontrol())
                                break;
                            if (!SrvLib.MsgSor(SrvLib.msg.msg_yazarkasakagityok))
                                continue;
                        }
                        YazarKasaDll.YazarKasa.YazarKasaSatisParam SP = new YazarKasa.YazarKasaSatisParam();

                        // Every item carries drBaslik's YKFISNO, which the open step above may
                        // just have set.
                        SP.GUID = drBaslik["YKFISNO"].ToString();
                        SP.Departman = Dept;
                        SP.Miktar = Convert.ToDecimal(dtDetay.Rows[i][Quatity].ToString());
                        SP.Fiyat = Convert.ToDecimal(fiyat);
                        // RowNo is the detail index plus one, so skipped zero-quantity rows leave
                        // gaps in the numbering.
                        SP.RowNo = i + 1;
                        // A name longer than 20 characters is cut to its first 19, and a name of
                        // exactly 20 is kept. Colons are then replaced by spaces.
                        if (Descriptions.Length == 2)
                            SP.UrunAdi = (Descriptions[1].Length > 20) ? Descriptions[1].Substring(0, 19) : Descriptions[1];
                        else
                            SP.UrunAdi = (Descriptions[0].Length > 20) ? Descriptions[0].Substring(0, 19) : Descriptions[0];
                        SP.birim = GetUnitName(dtDetay.Rows[i]["STOCKID"].ToString());
                        SP.UrunAdi = SP.UrunAdi.Replace(":", " ");
                        SP.PluNo = Dept;
                        // InterINPOS gets the discount as an amount rounded to 2 places, and only
                        // when the rate is positive. Other models get the rate.
                        if (YazarKasaModel == YazarKasaModelEnum.InterINPOS)
                        {
                            if (iskonto > 0)
                                SP.discountAmount = Math.Round(iskontoTutar, 2);
                        }
                        else
                            SP.discountRate = iskonto;

                        // For HuginFt202, when the row's VEHICLECOUNTEND value is above the
                        // computed price, that value is sent as the price and the difference times
                        // the quantity is sent as a discount amount. For example, 15 against a
                        // price of 12 with quantity 2 sends price 15 and discount 6. Otherwise the
                        // discount amount is set to 0.
                        if (YazarKasaModel == YazarKasaModelEnum.HuginFt202)
                        {
                            if (fiyat < dtDetay.Rows[i]["VEHICLECOUNTEND"].ToFloat())
                            {
                                SP.Fiyat = Convert.ToDecimal(dtDetay.Rows[i]["VEHICLECOUNTEND"].ToFloat());
                                SP.discountAmount = ((dtDetay.Rows[i]["VEHICLECOUNTEND"].ToFloat() - fiyat)) * Convert.ToDouble(SP.Miktar);
                            }
                            else
                            {
                                SP.discountAmount = 0;
                            }
                        }
                        // The item note is '##' plus the barcode, or '##' plus STOCKNO when the
                        // barcode is empty.
                        if (fistekiurunebarkodyaz)
                        {
                            SP.ItemNoteLine1 = dtDetay.Rows[i]["BARCODE"].ToString() == "" ? "##" + dtDetay.Rows[i]["STOCKNO"].ToString() : "##" + dtDetay.Rows[i]["BARCODE"].ToString();
                        }
                        // A -1 from any item cancels the whole document and returns the cancel
                        // result.
                        if (YAZARKASA.YazarKasaSatis(SP) == "-1")
                        {
                            YazarKasaSatis = YazarKasaFisIptal("Satış");
                            return YazarKasaSatis;
                        }
                    }

                    // For the two MGI device models in JSON mode, the items are printed by a
                    // separate call once all of them have been sent. For retail documents the
                    // receipt number is then rebuilt from the tag, which HuginFt202 and
                    // OlivettiPBT990 first read again from the device.
                    if ((YAZARKASA.YKModel == YazarKasaDll.YazarKasa.YazarKasaModel.YK_MGI_HugenV2 || YAZARKASA.YKModel == YazarKasaDll.YazarKasa.YazarKasaModel.YK_MGI_UsbSelf)
                        && JSonYaz)
                    {
                        if (YAZARKASA.YazarKasaJsonItemYazdir() == "-1")
                        {
                            YazarKasaSatis = YazarKasaFisIptal("Satış");
                            return YazarKasaSatis;
                        }
                        if (BelgeTipi == YazarKasa.BelgeTipi.PerakendeSatis)
                        {
                            if (YazarKasaModel == YazarKasaModelEnum.HuginFt202 || YazarKasaModel == YazarKasaModelEnum.OlivettiPBT990)
                                TAG = YAZARKASA.YazarKasaSonBelgeNoIste();
                            dtBaslik.Rows[0]["RECEIPTNO"] = SrvLib.Deviceid + "|" + TAG;
                            drBaslik["RECEIPTNO"] = SrvLib.Deviceid + "|" + TAG;
                            if (Root == 101 || Root == 102)
                            {
                                // Here both parts are trimmed and written only to the table row,
                                // not to drBaslik.
                                string[] FISNO = TAG.Split('|');
                                if (FISNO.Length > 1)
                                {
                                    dtBaslik.Rows[0]["YKZNO"] = FISNO[0].Trim();
                                    dtBaslik.Rows[0]["YKFISNO"] = FISNO[1].Trim();
                                }
                            }
                        }
                    }
                    // A header STATUS of 4 cancels the document after the items were sent and
                    // returns the cancel result.
                    if (SrvLib.FieldToInt(dtBaslik.Rows[0]["STATUS"]) == 4)
                    {
                        YazarKasaSatis = YazarKasaFisIptal("YeniButton");
                        return YazarKasaSatis;
                    }

                    // Checks line counts: entry 4 of a non-empty status list is compared with the
                    // number of dtFisDetay rows whose QUANTITY is positive. A mismatch cancels the
                    // document and throws. CopyToDataTable also throws when no row qualifies, and
                    // the catch turns that into false.
                    System.Collections.ArrayList AraToplam = YAZARKASA.YazarKasaSatisDurum();
                    if (AraToplam != null)
                        if (AraToplam.Count > 0)
                        {
                            DataTable DLQTY = dtFisDetay.AsEnumerable().Where(row => row.Field<double>("QUANTITY") > 0).CopyToDataTable();
                            if (DLQTY.Rows.Count != SrvLib.StrToInt(AraToplam[4].ToString()))
                            {
                                LoaderManager.SetTheme(POSLoader.LoaderTheme.Danger);
                                LoaderManager.UpdateMessage(SrvLib.msg.msg_yazarkasasatissysposfarkli);
                                YazarKasaFisIptal("Satış Farklı");
                                throw new Exception(SrvLib.msg.msg_yazarkasasatissysposfarkliiptlal);
                            }
                        }
                    string AraGenelToplam;
                    // For the listed models, DISCOUNTTOTAL1 and DISCOUNTTOTAL2 are each sent as a
                    // separate end-of-receipt discount, and only when positive. A -1 reply to
                    // either one cancels the document.
                    if (YazarKasaModel == YazarKasaModelEnum.HuginFt202 || YazarKasaModel == YazarKasaModelEnum.OlivettiMx975
                        || YazarKasaModel == YazarKasaModelEnum.Profilo || YazarKasaModel == YazarKasaModelEnum.InterINPOS || YazarKasaModel == YazarKasaModelEnum.OlivettiPBT990 || YazarKasaModel == YazarKasaModelEnum.IngenicoIDE280)
                    {
                        if (SrvLib.FieldToFloat(drBaslik["DISCOUNTTOTAL1"]) > 0)
                            if (YAZARKASA.YazarKasaFisSonuIndirimiYap(Convert.ToDecimal(SrvLib.FieldToFloat(drBaslik["DISCOUNTTOTAL1"]))) == "-1")
                            {
                                YazarKasaSatis = YazarKasaFisIptal(SrvLib.msg.msg_indirimgonderirkenhataoldu);
                                return YazarKasaSatis;
                            }
                        if (SrvLib.FieldToFloat(drBaslik["DISCOUNTTOTAL2"]) > 0)
                            if (YAZARKASA.YazarKasaFisSonuIndirimiYap(Convert.ToDecimal(SrvLib.FieldToFloat(drBaslik["DISCOUNTTOTAL2"]))) == "-1")
                            {
                                YazarKasaSatis = YazarKasaFisIptal(SrvLib.msg.msg_indirimgonderirkenhataoldu);
                                return YazarKasaSatis;
                            }
                    }
                    // Only a subtotal reply that contains '|' is compared with the POS total,
                    // using its first field as the amount.
                    AraGenelToplam = YAZARKASA.YazarKasaAraToplam();

                    Aciklama.AppendLine("YazarKasaSatis Ara Toplam :" + AraGenelToplam);

                    string[] AraGenelToplamArray = AraGenelToplam.Split('|');
                    if (AraGenelToplamArray.Length > 1)
                    {
                        AraGenelToplam = AraGenelToplamArray[0];
                        // When the device amount differs from dtFisBaslik TOTAL, an IngenicoIDE280
                        // amount is first divided by 100. A gap above 1 warns, cancels and returns
                        // false. A smaller gap is stored in ROTATETOTAL, ToplamlariHesapla runs,
                        // and CASHTOTAL becomes the subtotal minus the card total. For example,
                        // 100.40 against 100 gives ROTATETOTAL 0.4, and with 60 paid by card
                        // CASHTOTAL becomes 40.4.
                        if ((AraGenelToplam.ToFloat() - dtFisBaslik.Rows[0]["TOTAL"].ToFloat()) != 0.0)
                        {
                            if (YazarKasaModel == YazarKasaModelEnum.IngenicoIDE280)
                                AraGenelToplam = (AraGenelToplam.ToFloat() / 100).ToString();
                            if (Math.Abs(AraGenelToplam.ToFloat() - dtFisBaslik.Rows[0]["TOTAL"].ToFloat()) > 1)
                            {
                                SrvLib.HideMesaj(this);

                                SrvLib.MsgUyar(SrvLib.msg.msg_yazarkasabelgetutarsiziptal, false);
                                YazarKasaFisIptal("Belge Tutarsız..");
                                Aciklama.AppendLine("Belge Tutarsızz.." + AraGenelToplam.ToFloat().ToString() + dtFisBaslik.Rows[0]["TOTAL"].ToString());
                                return false;
                            }
                            dtFisBaslik.Rows[0]["ROTATETOTAL"] = Math.Round(AraGenelToplam.ToFloat() - dtFisBaslik.Rows[0]["TOTAL"].ToFloat(), 2);
                            ToplamlariHesapla();



                            dtFisBaslik.Rows[0]["CASHTOTAL"] = Math.Round(AraGenelToplam.ToFloat() - GetKartTahsilatToplam(), 2);
                        }
                    }

                    // The payment and close parameters both use drBaslik's YKFISNO as their GUID.
                    YazarKasaDll.YazarKasa.YazarKasaTahsilatParam TahsilatParam = new YazarKasa.YazarKasaTahsilatParam();

                    TahsilatParam.GUID = drBaslik["YKFISNO"].ToString();
                    // Each payment row with BANKID above 0 adds its bank name to
                    // PromosyonDetayNot, which starts the receipt footer.
                    for (int i = 0; i < dtTahsilat.Rows.Count; i++)
                        if (SrvLib.StrToInt(dtTahsilat.Rows[i]["BANKID"].ToString()) > 0)
                        {
                            PromosyonDetayNot += GetBankName(SrvLib.FieldToInt(dtTahsilat.Rows[i]["BANKID"])) + "\r\n";
                        }
                    YazarKasaDll.YazarKasa.YazarKasaBelgeKapatParam BelgeKapat = new YazarKasa.YazarKasaBelgeKapatParam();
                    BelgeKapat.GUID = drBaslik["YKFISNO"].ToString();
                    if ((Root == 102) && dtBaslik.Rows[0]["TRANSCODE"].ToString() == "YEMEKCEK")
                        PromosyonDetayNot += GetActName(ActId) + "\r\n";
                    // The footer is the collected notes followed by the employee name. With
                    // TEKKART credentials set it also gets the earned amount, which is TOTAL times
                    // NATIONALITYID divided by 100 (200 and 5 give 10.00), and any positive BONUS
                    // spent.
                    BelgeKapat.FisSonuMesaji = PromosyonDetayNot + "\r\nSYSPOS PERSONEL :" + SrvLib.EmployeeName;
                    if (SrvLib.TekUser != "" || SrvLib.TekPass != "")
                    {
                        if (dtBaslik.Rows[0]["NATIONALITYID"].ToString() != "")
                        {
                            BelgeKapat.FisSonuMesaji = BelgeKapat.FisSonuMesaji + "\r\nTEKKART KAZANILAN :" + string.Format("{0:0.00}", SrvLib.MyRound(SrvLib.FieldToFloat(dtBaslik.Rows[0]["TOTAL"]) * SrvLib.FieldToFloat(dtBaslik.Rows[0]["NATIONALITYID"]) / 100));
                        }
                        if (SrvLib.FieldToFloat(dtBaslik.Rows[0]["BONUS"]) > 0)
                        {
                            BelgeKapat.FisSonuMesaji = BelgeKapat.FisSonuMesaji + "\r\nTEKKART HARCAMASI :" + string.Format("{0:0.00}", SrvLib.FieldToFloat(dtBaslik.Rows[0]["BONUS"]));
                        }
                    }
                    // The payment call gets the same footer text as the close call.
                    TahsilatParam.FisSonuMesaji = BelgeKapat.FisSonuMesaji;
                    // Only for a sale (Root 101) the stored tag is split into Z, receipt and
                    // optional EJ numbers. A tag without '|' is not split.
                    if (Root == 101)
                        if (TAG.Length > 2 && TAG.IndexOf('|') >= 0)
                        {
                            string[] FISNOs = TAG.Split('|');
                            TahsilatParam.ZNo = FISNOs[0].Trim();
                            TahsilatParam.FisNo = FISNOs[1].Trim();
                            if (FISNOs.Length > 2)
                                TahsilatParam.EjNo = FISNOs[2].Trim();
                        }
                    // An InterINPOS return only sets the payment type on BBI, and only when the
                    // card total equals TOTAL. Otherwise any positive card total takes the card
                    // route, and no card total takes the cash route.
                    if (BelgeTipi == YazarKasa.BelgeTipi.Iade && YazarKasaModel == YazarKasaModelEnum.InterINPOS)
                    {
                        if (GetKartTahsilatToplam() == SrvLib.FieldToFloat(dtBaslik.Rows[0]["TOTAL"]))
                            BBI.PaymentType = YazarKasa.GpsPaymentType.TahsilatZarfi;
                    }
                    else if (GetKartTahsilatToplam() > 0)
                    {
                        TahsilatParam.OdemeTipi = YazarKasa.OdemeTipi.KrediKarti;
                        TahsilatParam.KrediKartiNo = EFTPOSKullan;
                        // When the card covers all of TOTAL, a single card payment is sent.
                        // Replies -1 and -99 both set YazarKasaSatisHata, cancel and throw, each
                        // with its own message.
                        if (GetKartTahsilatToplam() == SrvLib.FieldToFloat(dtBaslik.Rows[0]["TOTAL"]))
                        {
                            string KayitNo = "";
                            TahsilatParam.Tutar = Convert.ToDecimal(GetKartTahsilatToplam());
                            KayitNo = YAZARKASA.YazarKasaTahsilat(TahsilatParam);

                            if (KayitNo == "-1")
                            {
                                YazarKasaSatisHata = true;
                                YazarKasaFisIptal("Kredi Kartı");
                                throw new Exception(SrvLib.msg.msg_islemiptaloldu);
                            }
                            else if (KayitNo == "-99")
                            {
                                YazarKasaFisIptal("Zaman Aşımı");
                                YazarKasaSatisHata = true;
                                throw new Exception(SrvLib.msg.msg_islemzamanasimi);
                            }
                        }
                        else
                        {
                            // Mixed payment: the card is paid first, then cash. If the device
                            // subtotal is below the card total, the card amount is the subtotal.
                            // Otherwise it is the subtotal minus CASHTOTAL and the voucher part.
                            // For example, subtotal 100, CASHTOTAL 40 and voucher 0 send 60.
                            string KayitNo = "";
                            TahsilatParam.OdemeTipi = YazarKasa.OdemeTipi.KrediKarti;
                            TahsilatParam.KrediKartiNo = EFTPOSKullan;
                            TahsilatParam.Tutar = Convert.ToDecimal(GetKartTahsilatToplam());
                            // The voucher part is taken from BONUS only when the return label
                            // shows zero.
                            if (Math.Abs(Convert.ToDecimal(lblIadeToplam.Text.ToFloat())) == 0)
                                TahsilatParam.Cek = Convert.ToDecimal(SrvLib.FieldToFloat(dtBaslik.Rows[0]["BONUS"]));
                            TahsilatParam.IadeToplam = Math.Abs(Convert.ToDecimal(lblIadeToplam.Text.ToFloat()));
                            if (Convert.ToDecimal(AraGenelToplam.ToFloat()) < TahsilatParam.Tutar)
                                TahsilatParam.Tutar = Convert.ToDecimal(AraGenelToplam.ToFloat());
                            else
                                TahsilatParam.Tutar = Convert.ToDecimal(AraGenelToplam.ToFloat() - dtFisBaslik.Rows[0]["CASHTOTAL"].ToFloat() - Convert.ToDouble(TahsilatParam.Cek));

                            KayitNo = YAZARKASA.YazarKasaTahsilat(TahsilatParam);
                            if (KayitNo == "-1" || KayitNo == "-99")
                            {
                                YazarKasaSatisHata = true;
                                YazarKasaSatis = YazarKasaFisIptal("Kredi Kartı");
                                return YazarKasaSatis;
                            }
                            else //NAKIT TAHSILAT
                            {
                                // After a card payment succeeds, CASHTOTAL is sent as cash, and a
                                // zero amount is not sent. PAYMENTTYPE 5000 moves the amount into
                                // Cek and sends Tutar as 0.
                                TahsilatParam.IadeToplam = 0;
                                TahsilatParam.OdemeTipi = YazarKasa.OdemeTipi.Nakit;
                                TahsilatParam.KrediKartiNo = -1;
                                TahsilatParam.Tutar = Convert.ToDecimal(SrvLib.FieldToFloat(dtBaslik.Rows[0]["CASHTOTAL"]));
                                TahsilatParam.Cek = 0;
                                if (TahsilatParam.Tutar != 0)
                                {
                                    if (SrvLib.FieldToInt(dtBaslik.Rows[0]["PAYMENTTYPE"]) == 5000)
                                    {
                                        TahsilatParam.Cek = TahsilatParam.Tutar;
                                        TahsilatParam.Tutar = 0;
                                    }

                                    KayitNo = YAZARKASA.YazarKasaTahsilat(TahsilatParam);
                                    if (KayitNo == "-1" || KayitNo == "-99")
                                    {
                                        YazarKasaSatisHata = true;
                                        YazarKasaFisIptal("Kredi Kartı");
                                        throw new Exception(SrvLib.msg.msg_islemiptaloldu);
                                    }
                                }
                            }
                        }
                    }
                    else //NAKIT TAHSILAT
                    {
                        // Without a card total, a YEMEKCEK document on Root 102 is paid with
                        // EslesmeTahsilat. The amount is TOTAL for Root 102 and 103 and CASHTOTAL
                        // otherwise, with BONUS as Cek. PAYMENTTYPE 5000 instead sends all of
                        // TOTAL as Cek with Tutar 0.
                        if (Root == 102 && dtBaslik.Rows[0]["TRANSCODE"].ToString() == "YEMEKCEK")
                            TahsilatParam.OdemeTipi = YazarKasa.OdemeTipi.EslesmeTahsilat;
                        else
                            TahsilatParam.OdemeTipi = YazarKasa.OdemeTipi.Nakit;
                        TahsilatParam.KrediKartiNo = -1;
                        TahsilatParam.IadeToplam = Math.Abs(Convert.ToDecimal(lblIadeToplam.Text.ToFloat()));
                        if (Root == 102 || Root == 103)
                            TahsilatParam.Tutar = Convert.ToDecimal(SrvLib.FieldToFloat(dtBaslik.Rows[0]["TOTAL"]));
                        else
                            TahsilatParam.Tutar = Convert.ToDecimal(SrvLib.FieldToFloat(dtBaslik.Rows[0]["CASHTOTAL"]));

                        TahsilatParam.Cek = Convert.ToDecimal(SrvLib.FieldToFloat(dtBaslik.Rows[0]["BONUS"]));

                        if (SrvLib.FieldToInt(dtBaslik.Rows[0]["PAYMENTTYPE"]) == 5000)
                        {
                            TahsilatParam.OdemeTipi = YazarKasa.OdemeTipi.Cek;
                            TahsilatParam.Tutar = Convert.ToDecimal(SrvLib.FieldToFloat(dtBaslik.Rows[0]["TOTAL"]));
                            TahsilatParam.Cek = TahsilatParam.Tutar;
                            TahsilatParam.Tutar = 0;
                        }
                        // Root 104 marks a return. NakitIade chooses cash or card, and the amount
                        // is GetIadeToplam in both cases.
                        TahsilatParam.IadeMi = (Root == 104);
                        if (Root == 104 && NakitIade)
                        {
                            TahsilatParam.KrediKartiNo = -1;
                            TahsilatParam.OdemeTipi = YazarKasa.OdemeTipi.Nakit;
                            TahsilatParam.Tutar = Convert.ToDecimal(GetIadeToplam());
                        }
                        else if (Root == 104 && !NakitIade)
                        {
                            TahsilatParam.KrediKartiNo = EFTPOSKullan;
                            TahsilatParam.OdemeTipi = YazarKasa.OdemeTipi.KrediKarti;
                            TahsilatParam.Tutar = Convert.ToDecimal(GetIadeToplam());
                        }
                        // -1 and -99 are treated as failures here. They set both error flags and
                        // return false.
                        string KayitNo = YAZARKASA.YazarKasaTahsilat(TahsilatParam);
                        if (KayitNo == "-1" || KayitNo == "-99")
                        {
                            YazarKasaSatisHata = true;
                            YazarKasaFisIptal("Nakit");
                            IadeOdemeTahsilatHata = true;
                            return false;
                        }
                    }

                    string XZNo = "";
                    // Before closing, waits until the paper check passes, whatever JSonYaz is.
                    while (true)
                    {
                        if (YAZARKASA.YazarKasaKagitKontrol())
                            break;
                        if (!SrvLib.MsgSor(SrvLib.msg.msg_yazarkasakagityok))
                            continue;
                    }
                    // The close call gets the same document type and header info that were used to
                    // open the document.
                    BelgeKapat.BT = BelgeTipi;
                    BelgeKapat.BBI = BBI;
                    // YK_GPS clears the footer and sets CekTahsilat unless Iademi is true. A -1
                    // reply to close is accepted if the device can still find the document, and
                    // cancels otherwise. YK_AKIS_OtomatikOdeme stores any reply other than -1 as
                    // YKFISNO. Other models open the drawer after a successful close, or check
                    // paper and retry.
                    while (true)
                    {
                        if (YAZARKASA.YKModel == YazarKasa.YazarKasaModel.YK_GPS)
                        {
                            BelgeKapat.FisSonuMesaji = "";
                            if (!Iademi)
                                BelgeKapat.BBI.PaymentType = YazarKasa.GpsPaymentType.CekTahsilat;
                            if (YAZARKASA.YazarKasaBelgeKapat(BelgeKapat) == "-1")
                                if (!YAZARKASA.YazarKasaBelgeIste(drBaslik["YKZNO"].ToString(), drBaslik["YKFISNO"].ToString()))
                                {
                                    YazarKasaSatisHata = true;
                                    YazarKasaSatis = YazarKasaFisIptal("Belge Kapat");
                                    return YazarKasaSatis;
                                }
                            break;
                        }
                        else if (YAZARKASA.YKModel == YazarKasa.YazarKasaModel.YK_AKIS_OtomatikOdeme)
                        {
                            string EFTPOSCevap = YAZARKASA.YazarKasaBelgeKapat(BelgeKapat);
                            if (EFTPOSCevap != "-1")
                                drBaslik["YKFISNO"] = EFTPOSCevap;
                            SrvLib.tblAcceptChanges(dtBaslik);
                            break;
                        }
                        else if (YAZARKASA.YazarKasaBelgeKapat(BelgeKapat) != "-1")
                        {
                            YAZARKASA.YazarKasaCekmeceAc(false);
                            break;
                        }
                        if (YAZARKASA.YazarKasaKagitKontrol())
                            break;
                        if (!SrvLib.MsgSor(SrvLib.msg.msg_yazarkasakagityok))
                            continue;
                    }
                }
                // Also reached directly when PAYMENTTYPE is neither 5000 nor 5001. The loop
                // repeats until the device finds the document by drBaslik's YKZNO and YKFISNO. If
                // the document is not found while the paper check passes, it is cancelled. If the
                // paper check fails, a paper warning is shown and the query repeats.
                while (true)
                {
                    LoaderManager.SetTheme(POSLoader.LoaderTheme.Success);
                    LoaderManager.UpdateMessage(SrvLib.msg.msg_yazarkasabekleniyor);
                    if (YAZARKASA.YazarKasaBelgeIste(drBaslik["YKZNO"].ToString(), drBaslik["YKFISNO"].ToString()))
                        break;
                    if (YAZARKASA.YazarKasaKagitKontrol())
                    {
                        YazarKasaSatisHata = true;
                        YazarKasaSatis = YazarKasaFisIptal("Belge Kapat");
                        return YazarKasaSatis;
                    }
                    SrvLib.HideMesaj(this);
                    LoaderManager.SetTheme(POSLoader.LoaderTheme.Danger);
                    SrvLib.ShowMesaj(this, SrvLib.msg.msg_yazarkasakagityok, Color.CadetBlue, false);
                }

                Aciklama.AppendLine("YazarKasaSatis Tamamlandı.");
                LorvilioLogger.Info(Aciklama.ToString());
                return true;
            }
            catch (Exception er)
            {
                // Exceptions thrown above end here: they are logged with the trace, shown for one
                // second, and the method returns false.
                LorvilioLogger.Error("YazarKasaSatis Hata  Oldu :" + Aciklama.ToString(), er);
                SrvLib.ShowMesaj(this, "İşlem İptal Edildi :" + er.Message, Color.Red, false, POSLoader.LoaderTheme.Warning);
                System.Threading.Thread.Sleep(1000);
                YazarKasaSatis = false;
            }
            finally
            {
                // Runs on every exit from the try, hiding the message and clearing
                // inYazarKasaFisi.
                SrvLib.HideMesaj(this);
                SrvLib.inYazarKasaFisi = false;
            }

            return YazarKasaSatis;

        }
    }
}
