/*
 * Drives a fiscal cash register through the m_xFloppy device object and turns each outcome into
 * the integer or string codes the rest of the program expects. YazarKasaBaglan must run first: it
 * creates m_xFloppy, subscribes the paper-out handler and activates the device, and the other
 * methods call into that object. YazarKasaBelgeBaslat logs the cashier in and opens a document,
 * while item sales, payments and YazarKasaBelgeKapat name the document by a GUID carried in their
 * parameter objects. Paper-out events set KagitYokUyarisi, which YazarKasaKagitKontrol reads and
 * several methods clear before their device call. BelgeFisNo holds the number from the last
 * document start or close. Device failures and caught exceptions are logged and returned as
 * negative codes.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
#endregion
namespace YazarKasaDll
{
    public class Profilo
    {
        /// <summary>
        /// Device object created by YazarKasaBaglan; every device call in this class goes through
        /// it, so it is null until that method has run.
        /// </summary>
        Veltano.Floppy.Floppy m_xFloppy;
        /// <summary>
        /// Empty while no paper-out event has been seen; FormMain_eventPaperOut sets it to a
        /// message, and YazarKasaKagitKontrol treats any non-empty value as paper out.
        /// </summary>
        string KagitYokUyarisi = "";

        uint timeout = 1000;
        private Inpos.InposSaleReceipt receipt;

        bool closing = false;



        int paramPort;
        string paramSICILNO;
        string KasaSicilNo = "";
        /// <summary>
        /// Holds "EJ|receipt" after YazarKasaBelgeBaslat succeeds and the plain receipt number
        /// after YazarKasaBelgeKapat succeeds; YazarKasaBelgeIptal returns whatever it holds.
        /// </summary>
        string BelgeFisNo = "";
        public uint APPNO;

        /// <summary>
        /// Calls LorvilioLogger.Setup with an empty argument before every entry and writes each
        /// message at warning level, so errors and card details share one level.
        /// </summary>
        public void Log(string log)
        {
            LorvilioLogger.Setup("");
            LorvilioLogger.Warn(log);
        }


        /// <summary>
        /// Handler for the device's paper-out event; it only records a message, and the check
        /// happens later in YazarKasaKagitKontrol.
        /// </summary>
        void FormMain_eventPaperOut(object sender, EventArgs e)
        {
            KagitYokUyarisi = "Paper out event occured";
        }

        /// <summary>
        /// Creates a new device object for SICILNO, subscribes to its paper-out event and calls
        /// bActivating with fixed arguments. It returns Calisiyor only when both the activation
        /// result and bIsAuthorized are true, otherwise GenelHata; an exception is logged together
        /// with whatever strGUID holds at that point.
        /// </summary>
        public YazarKasa.HataKod YazarKasaBaglan(int Port, string SICILNO)
        {

            string strRequestGUID = string.Empty;
            string strResponseGUID = string.Empty;
            string strGUID = string.Empty;
            string strTCPAddress = string.Empty;
            string strCommands = string.Empty;
            try
            {
                // Clears any paper-out message left from an earlier session before the new device
                // object is wired up.
                KagitYokUyarisi = "";


                m_xFloppy = new Veltano.Floppy.Floppy(SICILNO, null, null);
                m_xFloppy.eventPaperOut += new EventHandler(FormMain_eventPaperOut);





                bool useEncryption = Veltano.CommonLibrary.FloppyKeys.xGetInstance().bUseEncryption;

               bool bAuthorized =  m_xFloppy.bActivating("PROFILO", "FLOPPY", "123456789", "1234567890123412345678901234",
                    out strRequestGUID,
                    out strResponseGUID,
                    out strTCPAddress,
                    out strCommands,
                    out strGUID);




                if (m_xFloppy.bIsAuthorized & bAuthorized)
                {
                    return YazarKasa.HataKod.Calisiyor;
                }
                else
                {
                    return YazarKasa.HataKod.GenelHata;
                }

            }
            catch (Exception ex)
            {

                Log("Hata: " + ex.Message + ">" + strGUID);
                return YazarKasa.HataKod.GenelHata;
            }



        }

        /// <summary>
        /// Reports an open connection without querying the device.
        /// </summary>
        public bool ConnectionIsOpen()
        {
            return true;

        }

        /// <summary>
        /// Enters the sales screen with fixed arguments and returns 0 on success or -1 otherwise,
        /// logging the device's last response. YazarKasaBelgeBaslat calls it and ignores the
        /// result.
        /// </summary>
        public int YazarKasaKasiyerGiris()
        {
            try
            {

                bool bEntered = m_xFloppy.bEnterSalesScreen(1, "1234");

                if (bEntered)
                {

                    return 0;
                }
                Log("Kasiyer hesabına girilemedi:" + m_xFloppy.strGetLastResponseDescription());
                return -1;
            }
            catch (Exception ex)
            {

                Log("Hata: " + ex.Message + ">" + m_xFloppy.strGetLastResponseDescription());
                return -1;
            }


        }

        /// <summary>
        /// Returns 0 without contacting the device.
        /// </summary>
        public int YazarKasaBaglantiKapat()
        {


            try
            {
                return 0;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;
            }


        }

        /// <summary>
        /// Returns 0 without sending txtdesc to the device.
        /// </summary>
        public int YazarKasaAciklamaYaz(string txtdesc)
        {
            try
            {

                return 0;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;

            }


        }

        /// <summary>
        /// Prints an X report in two steps: enter the X screen, then request the report. The memory
        /// table and Z number range it returns are discarded; 0 means both steps succeeded, and -1
        /// means either step failed or threw, with only an entry failure getting its own log
        /// message.
        /// </summary>
        public int YazarKasaXPrintEJReport()
        {

            try
            {

                int iOldestZNo;
                int iLatestZNo;

                Veltano.Floppy.DataModel.DailyMemoryEntry aDailyMemoryTables;

                if (m_xFloppy.bEnterXScreen(1, "1234", "1234"))
                {
                    bool bResult = m_xFloppy.bXReport(out aDailyMemoryTables, out iOldestZNo, out iLatestZNo);


                    if (bResult)
                    {
                        return 0;
                    }
                    return -1;



                }
                Log("X raporu komutu gönderme başarısız: " + m_xFloppy.strGetLastResponseDescription());
                return -1;





            }
            catch (Exception ex)
            {

                Log("Hata: " + ex.Message + ">" + m_xFloppy.strGetLastResponseDescription());
                return -1;
            }




        }

        public int YazarKasaIslemDurdur()
        {

            try
            {
                return 0;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;

            }


        }

        /// <summary>
        /// Same two-step flow as the X report, using the Z screen and bZReport; the exception log
        /// here leaves out the device's last response.
        /// </summary>
        public int YazarKasaZPrintEJReport()
        {


            try
            {
                Veltano.Floppy.DataModel.DailyMemoryEntry aDailyMemoryTables;

                int iOldestZNo;
                int iLatestZNo;
                if (m_xFloppy.bEnterZScreen(1, "1234", "1234"))
                {
                    bool bResult = m_xFloppy.bZReport(out aDailyMemoryTables, out iOldestZNo, out iLatestZNo);


                    if (bResult)
                    {
                        return 0;
                    }
                    return -1;
                }
                Log("Z raporu komutu gönderme başarısız: " + m_xFloppy.strGetLastResponseDescription());
                return -1;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;

            }


        }


        /// <summary>
        /// Returns 0 without sending Tutar to the device.
        /// </summary>
        public int YazarKasaParaAldi(double Tutar)
        {
            return 0;

        }

        /// <summary>
        /// Returns 0 without sending Tutar to the device.
        /// </summary>
        public int YazarKasaParaVerdi(double Tutar)
        {
            return 0;

        }

        public int YazarKasaBarkodYaz(string Barcode)
        {
            try
            {

                return 0;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;

            }


        }

        /// <summary>
        /// Opens a document and returns "EJ|receipt" on success, "-10" when a paper-out event was
        /// recorded during the cashier login, and "-1" on any other failure. BelgeTipi.Fis maps to
        /// a fiscal receipt; every other type becomes a non-fiscal invoice, where eFatura and
        /// eArsiv pick the matching sub type and any other value leaves it NOT_RELATED.
        /// </summary>
        public string YazarKasaBelgeBaslat(YazarKasa.BelgeTipi BT, YazarKasa.BelgeBaslatInfo BBI)
        {

            try
            {
                m_xFloppy.eventPaperOut += new EventHandler(FormMain_eventPaperOut);

                // The flag is cleared before the cashier login, so the check below sees a
                // paper-out event raised during the login.
                KagitYokUyarisi = "";
                // The login result is ignored, so a failed login still goes on to the paper check
                // and the document start.
                YazarKasaKasiyerGiris();

                if (!YazarKasaKagitKontrol())
                {

                    Log("Yazıcıda Kağıt Yok!");
                    return "-10";
                }
                Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE enumDocumentType = Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
                Veltano.Floppy.DataModel.ENUM_SUB_DOCUMENT_TYPE enumSubDocumentType = Veltano.Floppy.DataModel.ENUM_SUB_DOCUMENT_TYPE.NOT_RELATED;

                if (BT == YazarKasa.BelgeTipi.Fis)
                {
                    enumDocumentType = Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.FISCAL_RECEIPT;
                }
                else
                {
                    enumDocumentType = Veltano.Floppy.DataModel.ENUM_DOCUMENT_TYPE.NONE_FISCAL_INVOICE;
                    if (BT == YazarKasa.BelgeTipi.eFatura)
                        enumSubDocumentType = Veltano.Floppy.DataModel.ENUM_SUB_DOCUMENT_TYPE.E_INVOICE;
                    else if (BT == YazarKasa.BelgeTipi.eArsiv)
                        enumSubDocumentType = Veltano.Floppy.DataModel.ENUM_SUB_DOCUMENT_TYPE.E_ARCHIVE_INVOICE;
                }

                string strReceiptNumber = string.Empty;
                string strTaxNumber = string.Empty;
                string strRegisterNumber = string.Empty;
                string strName = string.Empty;
                string strApplicationNumber = string.Empty;
                string strDate = string.Empty;
                string strTime = string.Empty;
                string strNote = string.Empty;

                decimal decTotalExceptTax;
                decimal decTotalVat;





                decTotalExceptTax = 0;

                decTotalVat = 0;




                //--------------------------------------------------------------------------------
                // Invoice parameters
                //--------------------------------------------------------------------------------
                strTaxNumber = BBI.tckno;
                strRegisterNumber = "";
                strName = "";
                strApplicationNumber = BBI.invoiceno;
                // The date is sent as two-digit day, month and year with no separators; the time
                // is left empty.
                strDate = DateTime.Now.ToString("ddMMyy");
                strTime = "";
                strNote = "";
                decTotalExceptTax = 0;
                // BBI.toplam is passed as the VAT total, while the total except tax is sent as 0.
                decTotalVat = (decimal)BBI.toplam;

                int iEJNumber = 0;

                int iZNumber = 0;

                int iDocumentNumber = 0;

                if (m_xFloppy.bStartDocument(enumDocumentType, enumSubDocumentType, strTaxNumber, strRegisterNumber, strName, strApplicationNumber, strDate, strTime, strNote, decTotalExceptTax, decTotalVat, out strReceiptNumber, out iZNumber,
                    out iEJNumber, out iDocumentNumber))
                {
                    // Example: EJ number 3 and receipt number "0042" give "3|0042"; the same value
                    // is kept in BelgeFisNo.
                    BelgeFisNo = iEJNumber + "|" + strReceiptNumber;
                    return BelgeFisNo;
                }
                else
                {
                    Log("Satış başlatılamadı: " + m_xFloppy.strGetLastResponseDescription());

                }
                return "-1";


            }
            catch (Exception ex)
            {

                Log("Hata: " + ex.Message + ">" + m_xFloppy.strGetLastResponseDescription());
                return "-1";
            }


        }

        /// <summary>
        /// Sells one item as an ad hoc PLU built from the parameters and returns the device's
        /// general total as text in the current culture, or "-1" on failure. The paper-out flag is
        /// cleared first but is not checked here.
        /// </summary>
        public string YazarKasaSatis(YazarKasa.YazarKasaSatisParam YKSP)
        {
            KagitYokUyarisi = "";
            try
            {

                Veltano.Floppy.DataModel.PluEntry pluTemp = new Veltano.Floppy.DataModel.PluEntry();
                Veltano.Floppy.DataModel.PluEntry pluReal = new Veltano.Floppy.DataModel.PluEntry();

                // Every item goes out under the fixed PLU id 999999 with VAT rate -1, no price
                // limitation and an empty barcode; price, quantity, department and name come from
                // YKSP.
                pluTemp.iPluId = 999999;
                pluTemp.decUnitPrice = (double)YKSP.Fiyat;
                pluTemp.decQuantityOfProduct = (double)YKSP.Miktar;
                pluTemp.iDepartmentId = YKSP.Departman;
                pluTemp.decVatRate = -1;
                pluTemp.decPriceLimitation = 0;
                pluTemp.strName = YKSP.UrunAdi;
                pluTemp.strBarcode = "";

                int iZNumber;
                int iReceiptNumber;
                int iEjNumber;
                double dGeneralTotal;
                double dVatTotal;
                double dSubTotal;


                // YKSP.GUID names the open document; the Z, receipt, EJ, VAT and subtotal outputs
                // are not used.
                if (m_xFloppy.bSalePlu(YKSP.GUID, pluTemp, out iZNumber, out iReceiptNumber, out iEjNumber,
                                          out dGeneralTotal, out dVatTotal, out dSubTotal))
                {

                    return dGeneralTotal.ToString();
                }
                Log("Satış kalemi eklenemedi: " + m_xFloppy.strGetLastResponseDescription());


                return "-1";
            }
            catch (Exception ex)
            {

                Log("Hata: " + ex.Message + ">" + m_xFloppy.strGetLastResponseDescription());
                return "-1";
            }


        }



        /// <summary>
        /// Returns null, so callers must handle a null list.
        /// </summary>
        public ArrayList YazarKasaSatisDurumu()
        {

            return null;



        }

        /// <summary>
        /// True when no paper-out message is recorded; it reads the flag only and does not ask the
        /// device.
        /// </summary>
        public bool YazarKasaKagitKontrol()
        {

            return KagitYokUyarisi == "";

        }

        /// <summary>
        /// Takes a payment on the open document and returns the general total as text, "-1" on
        /// failure or for an OdemeTipi other than Nakit or Kredi, and "-99" when a card payment's
        /// status is not confirmed within 45 seconds. Example: Tutar 50 and Cek 20 with Nakit send
        /// a cheque payment of 20 followed by a cash payment of 50.
        /// </summary>
        public string YazarKasaTahsilat(YazarKasa.YazarKasaTahsilatParam YKTP)
        {
            KagitYokUyarisi = "";
            try
            {
                int iReceiptNumber;
                int iZNumber;
                int iEJNo;
                double dGeneralTotal;
                double dVatTotal;
                double dSubTotal;
                List<Veltano.Floppy.DataModel.OrderEntry> lOrders = new List<Veltano.Floppy.DataModel.OrderEntry>();


                decimal tutar;
                tutar = 0;
                decimal tutar2;
                tutar2 = 0;
                // tutar always takes Tutar; tutar2 takes Cek only when Cek is positive, so a zero
                // or negative Cek skips the cheque payment.
                if (YKTP.Cek > 0)
                {
                    tutar = YKTP.Tutar;
                    tutar2 = YKTP.Cek;

                }
                else
                {
                    tutar = YKTP.Tutar;

                }



                // The cheque part is sent first, as its own payment. If it fails, the failure is
                // logged and "-1" is returned. It also returns early when the cheque
                // succeeded and there is no remaining Tutar.
                if (tutar2 > 0)
                {
                    if (m_xFloppy.bPayment(YKTP.GUID, Veltano.Floppy.DataModel.ENUM_PAYMENT_TYPE.CHECK, (double)tutar2, 0, 0, lOrders, out iZNumber, out iReceiptNumber, out iEJNo,
                                                     out dGeneralTotal, out dVatTotal, out dSubTotal))
                    {

                        // After a successful cheque with a non-zero tutar, control falls through
                        // to the cash or card payment below.
                        if (tutar == 0)
                            return dGeneralTotal.ToString();

                    }
                    else
                    {
                        Log("Ödeme bilgisi gönderme başarısız: " + m_xFloppy.strGetLastResponseDescription());
                        return "-1";
                    }

                }



                // Cash pays tutar in a single call, and success returns the total at once.
                if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Nakit)
                {
                    if (m_xFloppy.bPayment(YKTP.GUID, Veltano.Floppy.DataModel.ENUM_PAYMENT_TYPE.CASH, (double)tutar, 0, 0, lOrders, out iZNumber, out iReceiptNumber, out iEJNo,
           out dGeneralTotal, out dVatTotal, out dSubTotal))
                        return dGeneralTotal.ToString();

                    Log("Ödeme bilgisi gönderme başarısız: " + m_xFloppy.strGetLastResponseDescription());


                    return "-1";
                }
                else if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Kredi)
                {




                    // KrediKartiNo 0 selects CREDIT_CARD_2 and returns as soon as the payment call
                    // succeeds; any other value selects CREDIT_CARD and then polls the card
                    // status. Both card paths send YKTP.Tutar with -1 as the fourth argument.
                    if (YKTP.KrediKartiNo == 0)
                    {
                        if (m_xFloppy.bPayment(YKTP.GUID, Veltano.Floppy.DataModel.ENUM_PAYMENT_TYPE.CREDIT_CARD_2, (double)YKTP.Tutar, -1, 0, lOrders, out iZNumber, out iReceiptNumber, out iEJNo,
                               out dGeneralTotal, out dVatTotal, out dSubTotal))
                            return dGeneralTotal.ToString();

                        Log("Ödeme bilgisi gönderme başarısız: " + m_xFloppy.strGetLastResponseDescription());


                        return "-1";
                    }
                    else
                    {
                        if (m_xFloppy.bPayment(YKTP.GUID, Veltano.Floppy.DataModel.ENUM_PAYMENT_TYPE.CREDIT_CARD, (double)YKTP.Tutar, -1, 0, lOrders, out iZNumber, out iReceiptNumber, out iEJNo,
                 out dGeneralTotal, out dVatTotal, out dSubTotal))
                        {
                            DateTime dt = DateTime.Now;
                            // Polls bCreditPaymentStatus until a call succeeds or 45 seconds have
                            // passed since polling began. A failed poll logs the device's last
                            // response and loops again whether or not that response contains the
                            // word checked below, and running out of time returns "-99".
                            while ((DateTime.Now - dt).TotalSeconds < 45)
                            {
                                int iAcquirerId;
                                int iIssuerId;
                                double dAmount;
                                double dCommission;
                                string strCCNumber;
                                string strApprovalNumber;
                                int iInstallmentCount;
                                int iBatchNumber;
                                int iSTANSequenceNumberId;
                                string strUTN;
                                string strCardLogo;
                                string strCCErrorMessage;
                                int iDiscountedAmount;
                                double dDiscountAmount;

                                // Decimal comma and dot grouping, used only to format the discount
                                // amount logged below.
                                NumberFormatInfo provider = new NumberFormatInfo();
                                provider.NumberDecimalSeparator = ",";
                                provider.NumberGroupSeparator = ".";






                                if (m_xFloppy.bCreditPaymentStatus(YKTP.GUID, out iReceiptNumber, out iZNumber, out iEJNo, out dGeneralTotal, out dAmount, out dCommission, out strCCNumber, out iIssuerId, out iAcquirerId,
                                                    out strApprovalNumber, out iInstallmentCount, out iBatchNumber,
                               out iSTANSequenceNumberId, out strUTN, out strCardLogo, out strCCErrorMessage,
                              out iDiscountedAmount))
                                {

                                    Log(string.Format("\n"));
                                    Log(string.Format("Document GUID:{0}", YKTP.GUID));

                                    Log(string.Format("Receipt Number:{0}", iReceiptNumber));
                                    Log(string.Format("Z Number:{0}", iZNumber));
                                    Log(string.Format("EJ Number:{0}", iEJNo));
                                    // Masks all but the last four characters, so a 16-digit number
                                    // becomes twelve '*' followed by its last four digits; null or
                                    // a value of four characters or fewer is logged as given.
                                    Log(string.Format("Credit Card Number:{0}", strCCNumber != null && strCCNumber.Length > 4
                                        ? new string('*', strCCNumber.Length - 4) + strCCNumber.Substring(strCCNumber.Length - 4)
                                        : strCCNumber));
                                    Log(string.Format("Issuer Id:{0}", iIssuerId));
                                    Log(string.Format("Acquirer Id:{0}", iAcquirerId));

                                    Log(string.Format("Approval Code:{0}", strApprovalNumber));
                                    Log(string.Format("Installments Count:{0}", iInstallmentCount));
                                    Log(string.Format("Batch Number:{0}", iBatchNumber));
                                    Log(string.Format("STAN Seq. Number Id:{0}", iSTANSequenceNumberId));

                                    Log(string.Format("UTN Reference No:{0}", strUTN));
                                    Log(string.Format("Credit Card Arcode:{0}", strCardLogo));
                                    Log(string.Format("Credit Card Error Message:{0}", strCCErrorMessage));
                                    // The device reports the discount in hundredths, so 1250
                                    // becomes 12.5 and is logged as "12,5" with the provider
                                    // above.
                                    dDiscountAmount = iDiscountedAmount / 100.0;
                                    Log(string.Format(new CultureInfo("tr-TR"), "Credit Card Discount Amount:{0}", dDiscountAmount.ToString(provider)));

                                    // An empty card error message returns the total; any other
                                    // message, including null, returns "-1" even though the status
                                    // call succeeded.
                                    if (strCCErrorMessage == "")
                                        return dGeneralTotal.ToString();

                                    return "-1";
                                }
                                else
                                {
                                    Log(m_xFloppy.strGetLastResponseDescription());

                                    if (m_xFloppy.strGetLastResponseDescription().Contains("Bekleyiniz"))
                                    {
                                        continue;
                                    }
                                }
                            }
                            return "-99";
                        }
                        Log("Ödeme bilgisi gönderme başarısız: " + m_xFloppy.strGetLastResponseDescription());


                        return "-1";
                    }

                }




                // Reached only for an OdemeTipi other than Nakit or Kredi, including after a
                // successful cheque payment with a non-zero tutar.
                return "-1";

            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message + ">" + m_xFloppy.strGetLastResponseDescription());
                return "-1";
            }


        }

        /// <summary>
        /// Requests the subtotal of the open document with an empty input string, logs it and
        /// returns it as text in the current culture, or "-1" on failure without a device message
        /// in the log.
        /// </summary>
        public string YazarKasaAraToplam()
        {
            KagitYokUyarisi = "";
            try
            {
                int iReceiptNumber;
                int iZNumber;
                int iEJNumber;
                double dVatTotal;
                double dSubTotal;
                string str;


                str = "";

                if (m_xFloppy.bSubtotal(str, out iZNumber, out iReceiptNumber, out iEJNumber,
                                       out dSubTotal, out dVatTotal))
                {



                    Log(string.Format("Aratoplam: {0}", dSubTotal));

                    return dSubTotal.ToString();

                }

                else
                    return "-1";


            }
            catch (Exception ex)
            {
                Log("Hata: İşlem başarısız." + ex.Message + ">" + m_xFloppy.strGetLastResponseDescription());
                return "-1";
            }


        }

        /// <summary>
        /// Ends the document named by YKBKP.GUID with option 0. On success it resets the stored
        /// "iLastIndexOfAllDocuments" value to "0" and returns the receipt number, which is also
        /// kept in BelgeFisNo; on failure it logs and returns "-1".
        /// </summary>
        public string YazarKasaBelgeKapat(YazarKasa.YazarKasaBelgeKapatParam YKBKP)
        {
            try
            {
                int iOptionParam = 0;
                int iReceiptNumber;
                int iZNumber;
                int iEJNumber;
                if (m_xFloppy.bEndDocument(YKBKP.GUID, iOptionParam, out iReceiptNumber, out iZNumber, out iEJNumber))
                {

                    Veltano.CommonLibrary.FloppyKeys.xGetInstance().bSetGuidData("iLastIndexOfAllDocuments", "0");
                    BelgeFisNo = iReceiptNumber.ToString();

                    return BelgeFisNo;
                }
                else
                {
                    Log("Satış sonlandırma komutu gönderilemedi: " + m_xFloppy.strGetLastResponseDescription());

                }

                return "-1";
            }
            catch (Exception ex)
            {


                Log("Hata: " + ex.Message + ">" + m_xFloppy.strGetLastResponseDescription());
                return "-1";
            }
        }

        /// <summary>
        /// Cancels the current receipt with an empty input, then closes it through
        /// YazarKasaBelgeKapat using the GUID the cancel call returned, and returns BelgeFisNo.
        /// </summary>
        public string YazarKasaBelgeIptal()
        {
            KagitYokUyarisi = "";
            try
            {

                string input = string.Empty;
                string strGUIDOutput = string.Empty;


                int iZNumber;
                int iReceiptNumber;
                int iEJNumber;
                double dGeneralTotal;
                double dVatTotal;
                if (m_xFloppy.bCancelReceipt(input, out strGUIDOutput, out iZNumber, out iReceiptNumber, out iEJNumber,
                                             out dGeneralTotal, out dVatTotal))
                {

                    YazarKasa.YazarKasaBelgeKapatParam YKBKP = new YazarKasa.YazarKasaBelgeKapatParam();
                    YKBKP.GUID = strGUIDOutput;
                    // The close result is ignored; if the close fails, BelgeFisNo still holds the
                    // value from the last successful start or close, and that is what gets
                    // returned.
                    YazarKasaBelgeKapat(YKBKP);
                    return BelgeFisNo;
                }
                Log("Satış iptal edilemedi: " + m_xFloppy.strGetLastResponseDescription());
                return "-1";


            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message + ">" + m_xFloppy.strGetLastResponseDescription());
                return "-1";

            }


        }

        /// <summary>
        /// Returns an empty string without contacting the device.
        /// </summary>
        public string YazarKasaCekmeceAc()
        {
            return "";

        }

        /// <summary>
        /// Sends DiscountTotal through bAmountDiscount after requesting a subtotal. It returns "0"
        /// on success and "-1" on failure; the new totals reported by the device are not returned.
        /// </summary>
        public string YazarKasaFisSonuIndirimiYap(decimal DiscountTotal)
        {
            // This call also logs the subtotal and clears the paper-out flag; its result is
            // ignored, so a failure here does not stop the discount.
            YazarKasaAraToplam();

            KagitYokUyarisi = "";
            try
            {
                string input = string.Empty;

                int iZNumber;
                int iReceiptNumber;
                int iEJNumber;
                double dGeneralTotal;
                double dVatTotal;






                if (m_xFloppy.bAmountDiscount(input, (double)DiscountTotal, out iZNumber, out iReceiptNumber, out iEJNumber, out dGeneralTotal,
                    out dVatTotal))
                {
                    return "0";
                }
                Log("İndirim Yapılamadı: " + m_xFloppy.strGetLastResponseDescription());
                return "-1";

            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }


        }

    }//endofProfilo


}
