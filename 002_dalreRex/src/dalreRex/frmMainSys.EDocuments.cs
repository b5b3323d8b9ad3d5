/*
 * Handles the cash-register side of a sales slip: choosing which document type to issue, sending
 * the finished sale to one of two payment-device services, and recording what comes back.
 * EFisBelgeSor and YazarKasaBelgeAyarla show a document-type dialog and leave the choice in the
 * form fields YKVKNO, YKDocumentNo, YKBelgeTipi and KdvToptanKullan. The string overload of
 * YazarKasaSatis posts a basket through OdeAlProcess and polls its status. The int overload sends
 * an invoice through PavoProcess, pairing first when VTransactionSequence is 0 and updating that
 * counter after each sale request. Both overloads write the receipt number, sales type, document
 * link and GUID into the first row of the header table, while seriNoUpdateStatus and
 * YazarKasaFisIptal update serial-number status and undo a register document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Newtonsoft.Json;
using dalreRex.PaymentSystems.Pavo;
using dalreRex.PaymentSystems.OdeAl;
using static dalreRex.PaymentSystems.OdeAl.basketModel;
using System.Threading;

namespace dalreRex
{
    public partial class frmMainSys : Form
    {
        #region " Functions "
        /// <summary>
        /// Writes Status into STOCKSERIES for every row of dtFisDetay whose VEHICLEID is above
        /// zero, using that value as STOCKSERIESID together with the row's STOCKID. Rows with
        /// VEHICLEID of 0 or below are skipped. Any exception ends the loop and returns false, and
        /// rows updated before it stay updated because the method opens no transaction of its own.
        /// </summary>
        private bool seriNoUpdateStatus(int Status)
        {
            try
            {
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    if(SrvLib.FieldToInt(dtFisDetay.Rows[i]["VEHICLEID"]) > 0)
                    {
                        ArrayList parm = new ArrayList();
                        SrvLib.AddParams_(parm, "COMPANYID", SrvLib.Companyid);
                        SrvLib.AddParams_(parm, "STOCKID", SrvLib.FieldToInt(dtFisDetay.Rows[i]["STOCKID"]));
                        SrvLib.AddParams_(parm, "STOCKSERIESID", SrvLib.FieldToInt(dtFisDetay.Rows[i]["VEHICLEID"]));
                        SrvLib.AddParams_(parm, "STATUS", Status);
                        // The connection is checked for each row; when Connectdb returns false
                        // that row is skipped without notice and the method still returns true.
                        if (SrvLib.Connectdb())
                            SrvLib.RunCommand_("UPDATE STOCKSERIES SET STATUS =@STATUS WHERE COMPANYID=@COMPANYID AND STOCKID =@STOCKID AND STOCKSERIESID=@STOCKSERIESID", parm);

                    }
                    
                }
                return true;
            }
            catch (Exception exception)
            {
                return false;
            }
            
        }
        /// <summary>
        /// Cancels the open register document, rolls back the current transaction, and then
        /// reports. The caller passes the place where the failure happened. For "YeniButton" the
        /// cancel is expected and the method returns true with no message; any other place is shown
        /// in red together with the register's last message, and the method returns false.
        /// </summary>
        private bool YazarKasaFisIptal(string HataYeri)
        {
            this.YAZARKASA.YazarKasaBelgeIptal();
            SrvLib.CeRollBackTransaction();
            if (HataYeri == "YeniButton")
                return true;
            this.SrvLib.ShowMesaj(this, string.Format(this.SrvLib.msg.msg_yazarkasafisiyazdirmahatasi, HataYeri, YAZARKASA.YazarKasaGetSonMesaj()), Color.Red, true);
            return false;
        }
        /// <summary>
        /// Acts only for the default account on root 101, offering the e-fiş and plain fiş choices
        /// with BelgeTipi starting at 6, the e-fiş button. When OnlyCash is set the dialog is
        /// skipped and YKBelgeTipi becomes 1. When the dialog is cancelled the YK fields keep
        /// whatever they held before. KdvToptanKullan is always cleared first.
        /// </summary>
        public void EFisBelgeSor()
        {
            KdvToptanKullan = false;
            if (SrvLib.DefaultActId == ActId && Root == 101)
            {
              
                var frm = new frmYKasaEvrakSec();
                frm.Owner = this;

                frm.btneFis.Visible = true;

                frm.btnfis.Visible = true;
                frm.btnEFatura.Visible = false;
                frm.btnEarsiv.Visible = false;
                frm.btnfatura.Visible = false;

                frm.lblInfo.Text = frm.btneFis.Text;
                frm.BelgeTipi = 6;
                frm.SrvLib = SrvLib;
                if (!OnlyCash)
                {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Spaces are stripped from both numbers, so "12 34" is stored as "1234".
                    YKVKNO = frm.vkno.Replace(" ", "");
                    YKDocumentNo = frm.documentno.Replace(" ", "");
                    YKBelgeTipi = frm.BelgeTipi;
                }
                    }
                else
                {
                    YKBelgeTipi = 1;
                } 

            }
        }
        /// <summary>
        /// Resets the YK fields to document type 1 with empty numbers, then asks which document to
        /// issue for a non-default account on root 101. If KasaBelgeSorma is set, the method
        /// returns right after the reset and leaves KdvToptanKullan as it was.
        /// </summary>
        public void YazarKasaBelgeAyarla()
        {
            YKVKNO = "";
            YKDocumentNo = "";
            YKBelgeTipi = 1;
            if (SrvLib.KasaBelgeSorma)
                return;
            KdvToptanKullan = false;
            if (SrvLib.DefaultActId != ActId && Root == 101)
            {
                var frm = new frmYKasaEvrakSec();
                frm.Owner = this;

                frm.btneFis.Visible = false;

                frm.lblInfo.Text = frm.btnfis.Text;
                frm.SrvLib = SrvLib;
                DataTable dt = SrvLib.CeGetDataTable("SELECT TAXOFFICE,TAXNO,TCNO,EFATURA FROM ACT WHERE " + SrvLib.CompanyWhere() + " AND ACTID=" + ActId.ToString());
                if (dt.Rows.Count > 0)
                {
                    frm.edttaxnotcno.Text = dt.Rows[0]["TAXNO"].ToString();
                    // TAXNO is used when it has text; otherwise TCNO is shown, so an account with
                    // only TCNO still gets a pre-filled number.
                    if (dt.Rows[0]["TAXNO"].ToString().Length > 0)
                        frm.edttaxnotcno.Text = dt.Rows[0]["TAXNO"].ToString();
                    else
                        frm.edttaxnotcno.Text = dt.Rows[0]["TCNO"].ToString();
                }
                // With e-documents enabled, the choice follows the account. EFATURA accounts get
                // e-fatura (BelgeTipi 4); other accounts get e-fiş (6) when ActSelectEFis is set,
                // or e-arşiv (5) when it is not. The plain invoice button is hidden in all three
                // cases.
                if (SrvLib.EIslemler)
                {
                    frm.btnfatura.Visible = false;
                    if (dt.Rows[0]["EFATURA"].ToBoolean())
                    {
                        frm.btnEarsiv.Visible = false;
                        frm.btnEFatura.Visible = true;
                        frm.BelgeTipi = 4;
                        frm.lblInfo.Text = frm.btnEFatura.Text;
                    }
                    else
                    {
                        if (SrvLib.ActSelectEFis)
                        {
                            frm.BelgeTipi = 6;
                            frm.lblInfo.Text = frm.btneFis.Text;
                            frm.btneFis.Visible = true;
                            frm.btnEarsiv.Visible = false;
                        }
                        else
                        {
                            frm.btnEarsiv.Visible = true;
                            frm.lblInfo.Text = frm.btnEarsiv.Text;
                            frm.BelgeTipi = 5;
                        }


                        frm.btnEFatura.Visible = false;
                    }

                }
                else
                {
                    // Without e-documents, BelgeTipi is not set here, so the dialog starts from
                    // whatever value the form itself holds.
                    frm.btnEarsiv.Visible = false;
                    frm.btnEFatura.Visible = false;
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    YKVKNO = frm.vkno.Replace(" ", "");
                    YKDocumentNo = frm.documentno.Replace(" ", "");
                    YKBelgeTipi = frm.BelgeTipi;


                    // Types 0, 4, 5 and 6 follow the faturatoptankdv setting, and any other type,
                    // such as the plain fiş 1, clears KdvToptanKullan. For example, choosing
                    // e-arşiv (5) with faturatoptankdv on sets it to true.
                    switch (YKBelgeTipi)
                    {
                        case 0:
                        case 4:
                        case 5:
                        case 6:
                            if (SrvLib.faturatoptankdv)
                                KdvToptanKullan = true;
                            else
                                KdvToptanKullan = false;
                            break;
                        default:
                            KdvToptanKullan = false;
                            break;
                    }
                }
            }
        }

        private bool IlkSatistaBelgeBaslat(DataTable dtBaslik, DataTable dtDetay)
        {
            return true;
        }

        /// <summary>
        /// Uses the Turkish culture so casing follows Turkish letter rules, and a leading "i"
        /// becomes "İ", as in "istanbul" becoming "İstanbul". TextInfo.ToTitleCase leaves words
        /// that are entirely upper case unchanged, so "MERKEZ" stays as it is.
        /// </summary>
        public static string ToTitleCase(string text)
        {
            TextInfo ti = new CultureInfo("tr-TR", false).TextInfo;
            return ti.ToTitleCase(text);
        }

        /// <summary>
        /// Sends the sale as a basket keyed by referanceNo, waits until the service reports one of
        /// the two status values it checks for, then copies the receipt number, sales type, PDF
        /// link and document GUID into row 0 of dtBaslik. The calling thread is blocked throughout
        /// by Thread.Sleep, and an exception is thrown when neither status arrives in time.
        /// </summary>
        private bool YazarKasaSatis(DataTable dtBaslik, DataTable dtDetay, string referanceNo)
        {
            int waitTimes = 0;
            Basket basket = new Basket();
            // The defaults below change only the fetched account row; nothing in this method
            // writes those changes back.
            DataRow drAct = SrvLib.CeGetDataTable(string.Format("SELECT * FROM ACT WHERE COMPANYID = {0} AND ACTID = {1}", SrvLib.Companyid, ActId)).Rows[0];
            basket.referenceCode = referanceNo;
            if (drAct["GSM"].ToString() == "")
                drAct["GSM"] = "5555555555"; ;
            if (drAct["TCNO"].ToString() == "")
                drAct["TCNO"] = "11111111111"; ;
            // After these two steps, TCNO and TAXNO always hold the same value. A non-empty TAXNO
            // is copied into TCNO; otherwise TCNO, possibly the fixed default above, is copied
            // into TAXNO.
            if (drAct["TAXNO"].ToString() != "")
                drAct["TCNO"] = drAct["TAXNO"];
            if (drAct["TAXNO"].ToString() == "")
                drAct["TAXNO"] = drAct["TCNO"];
            if (drAct["CITY"].ToString() == "")
                drAct["CITY"] = "Merkez";
            if (drAct["TOWN"].ToString() == "")
                drAct["TOWN"] = "Merkez";
            // The customer is always sent as INDIVIDUAL, with the account name in title, name and
            // surname alike; only title, address, city and town get title casing.
            basket.customer = new Customer()
            {
                identityNumber = drAct["TCNO"].ToString(),
                taxNumber = drAct["TAXNO"].ToString(),
                title = ToTitleCase(drAct["ACTNAME"].ToString()),
                surname = drAct["ACTNAME"].ToString(),
                name = drAct["ACTNAME"].ToString(),
                address = ToTitleCase(drAct["ADDRESS1"].ToString()),
                city = ToTitleCase(drAct["CITY"].ToString()),
                town = ToTitleCase(drAct["TOWN"].ToString()),
                email = drAct["EMAIL"].ToString(),
                gsmNumber = drAct["GSM"].ToString(),
                referenceCode = drAct["ACTID"].ToString(),
                taxOffice = drAct["TAXOFFICE"].ToString(),
                type = "INDIVIDUAL"
            };
            // The reference number goes out both as the basket reference and as customInfo, and
            // receiptInfo.key1 carries the header's DESCRIPTION2.
            basket.customInfo = referanceNo;
            basket.externalDeviceKey = SrvLib.Deviceid;
            basket.receiptInfo = new ReceiptInfo()
            {
                key1 = dtBaslik.Rows[0]["DESCRIPTION2"].ToString(),
                key2 = ""
            };
            basket.price = new Price()
            {
                grossPrice = (dtBaslik.Rows[0]["TOTAL"].ToFloat())
            };
            basket.items = new List<Item>();
            double price = 0;
            string[] acik = null;
            foreach (DataRow drDetay in dtDetay.Rows)
            {
                // The quantity column depends on QTYSELECT: 2 reads QUANTITY2 and 3 reads
                // QUANTITY3, while 0 or 1 reads plain QUANTITY. Rows whose chosen quantity is 0
                // are left out of the basket.
                string vQuantity = "QUANTITY";
                if (SrvLib.FieldToInt(drDetay["QTYSELECT"]) > 1)
                    vQuantity += drDetay["QTYSELECT"].ToString();
                if (SrvLib.FieldToFloat(drDetay[vQuantity]) == 0)
                    continue;
                // DESCRIPTION may hold several lines. The second line becomes the product name
                // when it exists, so "A\nB" gives "B"; otherwise the whole first line is used.
                acik = drDetay["DESCRIPTION"].ToString().Split('\n');
                // The unit gross price is the VAT-inclusive line total rounded to two places, then
                // divided by quantity. For example, NETTOTAL 100 and VATTOTAL 20 with quantity 3
                // give 120 / 3 = 40. The result of the division is not rounded again.
                price = SrvLib.FieldToFloat(drDetay["NETTOTAL"]) + SrvLib.FieldToFloat(drDetay["VATTOTAL"]);
                price = Math.Round(price, 2);
                var qy = (drDetay[vQuantity]).ToFloat();
                price = price / qy;
                Item item = new Item()
                {
                    quantity = qy,
                    product = new Product()
                    {
                        name = acik.Length > 1 ? acik[1].ToString() : acik[0].ToString(),
                        price = new Price()
                        {
                            grossPrice = price,
                            vatRatio = drDetay["VAT"].ToInt()
                        },
                        referenceCode = drDetay["STOCKID"].ToString(),
                        unitCode = GetUnitCode(drDetay["STOCKID"].ToString()),
                    }
                };


                basket.items.Add(item);
            }
            basket.paymentOptions = new List<PaymentOption>();
            // Cash takes CASHTOTAL and the card gets whatever remains of TOTAL. With TOTAL 250 and
            // CASHTOTAL 100 this yields cash 100 and card 150, while CASHTOTAL 300 yields one cash
            // entry of 300 and no card entry.
            if (dtBaslik.Rows[0]["CASHTOTAL"].ToFloat() > 0)
            {
                basket.paymentOptions.Add(new PaymentOption() { amount = dtBaslik.Rows[0]["CASHTOTAL"].ToFloat(), type = "CASH" });
            }
            if (dtBaslik.Rows[0]["TOTAL"].ToFloat() - dtBaslik.Rows[0]["CASHTOTAL"].ToFloat() > 0)
            {
                basket.paymentOptions.Add(new PaymentOption() { amount = dtBaslik.Rows[0]["TOTAL"].ToFloat() - dtBaslik.Rows[0]["CASHTOTAL"].ToFloat(), type = "CREDITCARD" });
            }

            string respStr = JsonConvert.SerializeObject(basket);

            OdeAlProcess.baseUrl = SrvLib.OdealApiBaseUrl;
            // A token is requested only while BearerToken is empty, so once it is set, later sales
            // skip this request.
            if (OdeAlProcess.BearerToken == "")
            {
                var tokenResult = OdeAlProcess.GetToken(SrvLib.OdealEmail, SrvLib.OdealPasswod, SrvLib.OdealVkn);
            }

            var p1 = OdeAlProcess.BasketTransfer(basket);

            // After the transfer the code waits three seconds, then polls once a second until
            // statusEnumValue is 5000 or 6000. waitTimes is checked before each wait, so the
            // exception is thrown after 151 one-second waits.
            Thread.Sleep(3000);
            var p2 = OdeAlProcess.GetBasketStatus(referanceNo);
            while (p2.statusEnumValue != 5000 && p2.statusEnumValue != 6000)
            {
                if (waitTimes > 150)
                    throw new Exception("30 sn Cevap Alınamadığından Sonlandırıldı. Sepette İşlem varsa Temizleyip Tekrar Deneyiniz..");
                Thread.Sleep(1000);
                waitTimes++;
                p2 = OdeAlProcess.GetBasketStatus(referanceNo);
            }
            // On 5000 the status is read once more after another three seconds, and the fields
            // below come from that later reply.
            if (p2.statusEnumValue == 5000)
            {
                Thread.Sleep(3000);
                p2 = OdeAlProcess.GetBasketStatus(referanceNo);

            }
            if (p2.number != null)
                dtBaslik.Rows[0]["RECEIPTNO"] = p2.number;
            // A type of "EARSIV" maps to SALESTYPE 5, any other non-null type maps to 4, and a
            // missing type also maps to 5.
            if (p2.type != null)
                dtBaslik.Rows[0]["SALESTYPE"] = p2.type == "EARSIV" ? 5 : 4;
            else
                dtBaslik.Rows[0]["SALESTYPE"] = 5;
            // If the reply had no PDF link, the status is fetched one more time; the link is
            // stored even if it is still null.
            if (p2.pdfUrl == null)
                p2 = OdeAlProcess.GetBasketStatus(referanceNo);
            dtBaslik.Rows[0]["DOCUMENTURL"] = p2.pdfUrl;
            dtBaslik.Rows[0]["EINVSTATUS"] = "VUK507";
            if (p2.pdfUrl != null)
            {
                // The GUID is the text after "kod=" in the link, so "...?kod=abc" gives "abc". It
                // goes to EARCHGUID for EARSIV documents and to EINVGUID for all others.
                string vguid = System.Text.RegularExpressions.Regex.Split(p2.pdfUrl, "kod=")[1];
                if (p2.type == "EARSIV")
                    dtBaslik.Rows[0]["EARCHGUID"] = vguid;
                else
                    dtBaslik.Rows[0]["EINVGUID"] = vguid;
            }

            return true;
        }

        /// <summary>
        /// Sends the sale to the PavoProcess service and fills row 0 of dtBaslik from its reply.
        /// VTransactionSequence carries the device's transaction counter between calls: when it is
        /// 0 the device is paired first, and each sale request updates it so the next call starts
        /// from the right number. The async service calls run through Task.Run and are waited on
        /// synchronously, so the awaited work does not need the blocked calling thread in order to
        /// resume.
        /// </summary>
        private bool YazarKasaSatis(DataTable dtBaslik, DataTable dtDetay, int TransactionSequence, int VMainDocumentType = 1)
        {
            
            PavoProcess.baseUrl = SrvLib.OdealApiBaseUrl;
            PavoProcess Pavo = new PavoProcess();
            #region Eşler
            // Pairing sends sequence 1. On success, both the field and the TransactionSequence
            // argument become the returned sequence plus one, so a reply of 41 makes the sale go
            // out as 42. A pairing error throws with the service message and leaves the field at
            // 0, so the next call pairs again.
            if (VTransactionSequence == 0)
            {
                PavoPairModel.Pair pairModel = new PavoPairModel.Pair();
                pairModel.TransactionHandle = new PavoPairModel.TransactionHandle()
                {
                    SerialNumber = SrvLib.OdealCihazSicil,
                    TransactionDate = SrvLib.GetDateTime().ToString("yyyy-MM-ddTHH:mm:ss.ffffff"),
                    TransactionSequence = 1,
                    Fingerprint = "SysPos"
                };
                PavoPairResponse.PairResponse paText = System.Threading.Tasks.Task.Run(async () => await Pavo.Pairing(pairModel)).GetAwaiter().GetResult();
                if (paText.HasError == false)
                {
                    VTransactionSequence = paText.TransactionHandle.TransactionSequence + 1;
                    TransactionSequence = VTransactionSequence;
                }
                else
                {
                    throw new Exception("Hata Açıklama : " + paText.Message);
                }
            }
            #endregion
            DataRow drAct = SrvLib.CeGetDataTable(string.Format("SELECT * FROM ACT WHERE COMPANYID = {0} AND ACTID = {1}", SrvLib.Companyid, ActId)).Rows[0];

            if (drAct["COUNTRY"].ToString() == "")
                drAct["COUNTRY"] = "Türkiye"; ;
            if (drAct["TCNO"].ToString() == "")
                drAct["TCNO"] = "11111111111"; ;
            if (drAct["TAXNO"].ToString() != "")
                drAct["TCNO"] = drAct["TAXNO"];
            if (drAct["TAXNO"].ToString() == "")
                drAct["TAXNO"] = drAct["TCNO"];
            if (drAct["CITY"].ToString() == "")
                drAct["CITY"] = "Merkez";
            if (drAct["TOWN"].ToString() == "")
                drAct["TOWN"] = "Merkez";
            // For the default account, e-invoice is switched off and TAXNO is replaced by the
            // fixed 11-character value. Because that value has 11 characters, CustomerType below
            // becomes 1.
            if (SrvLib.DefaultActId == ActId)
            {
                drAct["EFATURA"] = false;
                drAct["TAXNO"] = "11111111111";
            }


            PavoSendInvoiceModel.Invoice Invoice = new PavoSendInvoiceModel.Invoice();
            PavoSendInvoiceResponse.InvoiceResponse p1;
            // The invoice is rebuilt on every pass so that a retry carries the new
            // TransactionSequence and a fresh TransactionDate.
            while (true)
            {
                Invoice.TransactionHandle = new PavoSendInvoiceModel.TransactionHandle()
                {
                    SerialNumber = SrvLib.OdealCihazSicil,
                    TransactionDate = SrvLib.GetDateTime().ToString("yyyy-MM-ddTHH:mm:ss.ffffff"),
                    TransactionSequence = TransactionSequence,
                    Fingerprint = "SysPos"
                };
                Invoice.Sale = new PavoSendInvoiceModel.Sale();
                // A header discount goes out as a sale-level PriceEffect of Type 2 carrying the
                // amount, while the per-item DISCOUNT1 below uses Type 1 carrying the rate.
                if (dtBaslik.Rows[0]["DISCOUNTTOTAL1"].ToFloat() > 0)
                {
                    var pe = new PavoSendInvoiceModel.PriceEffect()
                    {
                        Type = 2,
                        Amount = dtBaslik.Rows[0]["DISCOUNTTOTAL1"].ToFloat(),
                        Rate = 0,
                    };
                    Invoice.Sale.PriceEffect = pe;
                }
                Invoice.Sale.MainDocumentType = VMainDocumentType;
                Invoice.Sale.RefererApp = "Bellavex Yazılım";
                Invoice.Sale.RefererAppVersion = System.Windows.Forms.Application.ProductVersion;
                Invoice.Sale.SendPhoneNotification = false;
                Invoice.Sale.SendEMailNotification = false;
                Invoice.Sale.ShowCreditCardMenu = false;
                // GrossPrice adds DISCOUNTSUM back onto TOTAL, so TOTAL 90 and DISCOUNTSUM 10 give
                // 100, while TotalPrice is TOTAL alone. Both pass through MyRound after a float
                // cast.
                Invoice.Sale.TotalPrice = SrvLib.MyRound((float)dtBaslik.Rows[0]["TOTAL"].ToFloat());
                Invoice.Sale.GrossPrice = SrvLib.MyRound((float)dtBaslik.Rows[0]["TOTAL"].ToFloat() + dtBaslik.Rows[0]["DISCOUNTSUM"].ToFloat());
                Invoice.Sale.OrderNo = "";
                Invoice.Sale.CustomerParty = new PavoSendInvoiceModel.CustomerParty()
                {
                    CustomerType = drAct["TAXNO"].ToString().Length == 11 ? 1 : 2,//0 => Bilinmiyor, 1 => Gerçek Kişi, 2 => Tüzel Kişi
                    TaxNumber = drAct["TAXNO"].ToString(),
                    TaxOfficeCode = "",
                    TaxOfficeName = drAct["TAXOFFICE"].ToString(),
                    Country = drAct["COUNTRY"].ToString(),
                    CompanyName = ToTitleCase(drAct["ACTNAME"].ToString()),
                    FirstName = drAct["ACTNAME"].ToString(),
                    FamilyName = drAct["ACTNAME"].ToString(),
                    MiddleName = drAct["ACTNAME"].ToString(),
                    Address = ToTitleCase(drAct["ADDRESS1"].ToString()),
                    City = ToTitleCase(drAct["CITY"].ToString()),
                    District = ToTitleCase(drAct["TOWN"].ToString()),
                    EMail = drAct["EMAIL"].ToString() == "" ? null : drAct["EMAIL"].ToString(),
                    Phone = drAct["GSM"].ToString() == "" ? null : drAct["GSM"].ToString(),
                };

                double price = 0;
                string[] acik = null;
                Invoice.Sale.AddedSaleItems = new List<PavoSendInvoiceModel.AddedSaleItem>();
                foreach (DataRow drDetay in dtDetay.Rows)
                {
                    string vQuantity = "QUANTITY";
                    if (SrvLib.FieldToInt(drDetay["QTYSELECT"]) > 1)
                        vQuantity += drDetay["QTYSELECT"].ToString();
                    if (SrvLib.FieldToFloat(drDetay[vQuantity]) == 0)
                        continue;
                    acik = drDetay["DESCRIPTION"].ToString().Split('\n');
                    // Unlike the basket overload, the unit price comes straight from PRICE, and
                    // both line amounts are PRICE times quantity, such as 12.5 × 4 = 50.
                    // TaxGroupCode is "KDV" followed by the VAT rate, such as "KDV18".
                    price = SrvLib.FieldToFloat(drDetay["PRICE"]);
                    var qy = (drDetay[vQuantity]).ToFloat();
                    var ai = new PavoSendInvoiceModel.AddedSaleItem()
                    {
                        ItemQuantity = qy,
                        Name = acik.Length > 1 ? acik[1].ToString() : acik[0].ToString(),
                        GrossPriceAmount = price * qy,
                        TotalPriceAmount = price * qy,
                        UnitPriceAmount = price,
                        ReservedText = drDetay["STOCKID"].ToString(),
                        UnitCode = GetUnitCode(drDetay["STOCKID"].ToString()),
                        IsGeneric = false,
                        TaxGroupCode = "KDV" + drDetay["VAT"].ToInt().ToString(),
                        Barcode = drDetay["BARCODE"].ToString(),
                        StockReference = drDetay["STOCKID"].ToString()

                    };
                    if (drDetay["DISCOUNT1"].ToFloat() > 0)
                    {
                        ai.PriceEffect = new PavoSendInvoiceModel.PriceEffect()
                        {
                            Type = 1,
                            Rate = drDetay["DISCOUNT1"].ToFloat()
                        };
                    }
                    Invoice.Sale.AddedSaleItems.Add(ai);
                    // This is set inside the item loop, so it is present only when at least one
                    // row has a nonzero quantity. The width is 80mm for OdealPrinSize 1 and 58mm
                    // for any other value, and document type 9 turns off both printed receipts.
                    Invoice.Sale.ReceiptInformation = new PavoSendInvoiceModel.ReceiptInformation()
                    {
                        ReceiptImageEnabled = true,
                        ReceiptWidth = SrvLib.OdealPrinSize == 0 ? "58mm" : SrvLib.OdealPrinSize == 1 ? "80mm" : "58mm",
                        PrintCustomerReceipt = VMainDocumentType == 9 ? false : true,
                        PrintCustomerReceiptCopy = false,
                        PrintMerchantReceipt = VMainDocumentType == 9 ? false : true,
                        EnableExchangeRateField = true

                    };
                }
                Invoice.Sale.PaymentInformations = new List<PavoSendInvoiceModel.PaymentInformation>();
                // Cash is sent with the amount handed over as GivenAmount and the amount kept as
                // Amount, so CASHTOTAL 300 and CASHRETURNTOTAL 20 give 300 and 280.
                if (dtBaslik.Rows[0]["CASHTOTAL"].ToFloat() > 0)
                {
                    var pyNakit = new PavoSendInvoiceModel.PaymentInformation()
                    {
                        Mediator = 1,
                        GivenAmount = dtBaslik.Rows[0]["CASHTOTAL"].ToFloat(),
                        Amount = dtBaslik.Rows[0]["CASHTOTAL"].ToFloat() - dtBaslik.Rows[0]["CASHRETURNTOTAL"].ToFloat()
                    };
                    Invoice.Sale.PaymentInformations.Add(pyNakit);
                }
                // The card mediator comes from the bank's POSACQUIRERBANKID. It stays 2 when no
                // bank row is found and is set to 2 when the stored value is 0 or 1, so the card
                // line never carries the value 1 used for cash.
                var MedId = 2;
                using (DataTable dt = SrvLib.CeGetDataTable(string.Format("SELECT POSACQUIRERBANKID FROM BANK WHERE COMPANYID={0} AND BANKID={1}", SrvLib.Companyid, dtBaslik.Rows[0]["BANKID"].ToInt())))
                {
                    if (SrvLib.KayitVarmi(dt))
                    {
                        MedId = dt.Rows[0]["POSACQUIRERBANKID"].ToInt();
                        if (MedId == 0 || MedId == 1)
                            MedId = 2;
                    }
        
                }
                // The card line covers what neither net cash nor BONUS pays. TOTAL 500, CASHTOTAL
                // 300, CASHRETURNTOTAL 20 and BONUS 50 give 500 − 280 − 50 = 170; a result of zero
                // or less sends no card line.
                if ((dtBaslik.Rows[0]["TOTAL"].ToFloat() - (dtBaslik.Rows[0]["CASHTOTAL"].ToFloat() - dtBaslik.Rows[0]["CASHRETURNTOTAL"].ToFloat()) - dtBaslik.Rows[0]["BONUS"].ToFloat()) > 0)
                {
                    var pyKart = new PavoSendInvoiceModel.PaymentInformation()
                    {
                        Mediator = MedId,
                        Amount = dtBaslik.Rows[0]["TOTAL"].ToFloat() - (dtBaslik.Rows[0]["CASHTOTAL"].ToFloat() - dtBaslik.Rows[0]["CASHRETURNTOTAL"].ToFloat()) - dtBaslik.Rows[0]["BONUS"].ToFloat()
                    };
                    Invoice.Sale.PaymentInformations.Add(pyKart);
                }

                // BONUS goes out as its own payment line with mediator 27.
                if (dtBaslik.Rows[0]["BONUS"].ToFloat() > 0)
                {
                    var pyParacredi = new PavoSendInvoiceModel.PaymentInformation()
                    {
                        Mediator = 27,
                        Amount = dtBaslik.Rows[0]["BONUS"].ToFloat()
                    };
                    Invoice.Sale.PaymentInformations.Add(pyParacredi);
                }

                string respStr = JsonConvert.SerializeObject(Invoice, Formatting.Indented);
                p1 = System.Threading.Tasks.Task.Run(async () => await Pavo.CompleteSale(Invoice)).GetAwaiter().GetResult();
                // Error codes 73 and 90 are retried with the sequence the service reports plus
                // one. Any other error advances the counter by one, sets YazarKasaSatisHata and
                // throws with the code and message.
                if (p1.HasError == false)
                    break;
                if (p1.ErrorCode.ToInt() == 73 || p1.ErrorCode.ToInt() == 90)
                {
                    TransactionSequence = p1.TransactionHandle.TransactionSequence + 1;
                    VTransactionSequence = TransactionSequence;
                    continue;
                }
                VTransactionSequence = VTransactionSequence + 1;
                YazarKasaSatisHata = true;
                throw new Exception(string.Format("Hata Kodu:{0} Hata Açıklama : {1}", p1.ErrorCode, p1.Message));
            }

            // StatusId 7 advances the counter, sets YazarKasaSatisHata and throws before any field
            // of dtBaslik is written.
            if (p1.Data.StatusId.ToInt() == 7)
            {
                VTransactionSequence = VTransactionSequence + 1;
                YazarKasaSatisHata = true;
                throw new Exception("!!..Satıştan Vazgeçildi..!!");
            }
            // Only the first financial document is read. Its InvoiceNo fills both RECEIPTNO and
            // DOCUMENTNO, and a Type named "E-Arşiv" or a null Type gives SALESTYPE 5, while any
            // other type gives 4.
            dtBaslik.Rows[0]["POSRESPONSE"] = JsonConvert.SerializeObject(p1, Formatting.Indented);
            dtBaslik.Rows[0]["YKFISNO"] = p1.Data.SaleNumber;
            dtBaslik.Rows[0]["RECEIPTNO"] = p1.Data.FinancialDocuments.FirstOrDefault().InvoiceNo;
            dtBaslik.Rows[0]["DOCUMENTNO"] = p1.Data.FinancialDocuments.FirstOrDefault().InvoiceNo;
            if (p1.Data.FinancialDocuments.FirstOrDefault().Type != null)
                dtBaslik.Rows[0]["SALESTYPE"] = p1.Data.FinancialDocuments.FirstOrDefault().Type.Name == "E-Arşiv" ? 5 : 4;
            else
                dtBaslik.Rows[0]["SALESTYPE"] = 5;
            dtBaslik.Rows[0]["DOCUMENTURL"] = p1.Data.SaleInquieryLink;
            dtBaslik.Rows[0]["EINVSTATUS"] = "VUK507";
            // A document with a null Type is treated as E-Arşiv, matching the SALESTYPE choice
            // above.
            if (p1.Data.FinancialDocuments.FirstOrDefault().Type == null || p1.Data.FinancialDocuments.FirstOrDefault().Type.Name == "E-Arşiv")
                dtBaslik.Rows[0]["EARCHGUID"] = p1.Data.FinancialDocuments.FirstOrDefault().DocumentNo;
            else
                dtBaslik.Rows[0]["EINVGUID"] = p1.Data.FinancialDocuments.FirstOrDefault().DocumentNo;
            // A completed sale also advances the counter by one, so the next call starts from the
            // following sequence.
            VTransactionSequence = VTransactionSequence + 1;
            return true;
        }

        #endregion
    }
}
