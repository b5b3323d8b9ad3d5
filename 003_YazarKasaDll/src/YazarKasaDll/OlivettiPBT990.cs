/*
 * Wraps a fiscal cash register, reached through the static FPUFuctions.Instance, in methods that
 * return plain status codes: int methods give 0 or -1, and string methods give "0" or "-1" or a
 * receipt number. Each device call stores its FPUResult in the shared fr field, and an error code
 * of 0 counts as success. On any other code, and on exceptions, the method calls Log, which also
 * keeps the text in SonKasaMesaji for the caller to read. A sale runs from YazarKasaBelgeBaslat,
 * which opens a receipt and keeps its number in BelgeFisNo, through YazarKasaSatis and
 * YazarKasaTahsilat, to YazarKasaBelgeKapat. Report and most receipt-copy methods log in with
 * SetModeLogin and then switch the register back to mode 1 with ChangeECRMode.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PBTFrontOfficeProject;

namespace YazarKasaDll
{
    /// <summary>
    /// Every method reaches the device through the static FPUFuctions.Instance. An object of this
    /// class keeps only the last device result, the last logged message, the last receipt number
    /// and an optional AppStarter.
    /// </summary>
    public class OlivettiPBT990
    {
        /// <summary>
        /// Stores the message in SonKasaMesaji before logging. After a method returns -1, the
        /// caller can read that field to get the reason. LorvilioLogger.Setup("") runs again on
        /// every call.
        /// </summary>
        public void Log(string log)
        {
            SonKasaMesaji = log;
            LorvilioLogger.Setup("");
            LorvilioLogger.Warn(log);
        }

        uint timeout = 1000;
        bool closing = false;
        string KasaSicilNo = "";

        private PBTFrontOfficeProject.AppStarter app;
        /// <summary>
        /// Result of the most recent device call. Each method overwrites it, so its value only
        /// describes the call that just ran.
        /// </summary>
        private FPUResult fr;
        private int paramPort = 0;
        private string paramSICILNO;

        /// <summary>
        /// Returns Calisiyor once no open operation is left. It makes up to two cleanup passes:
        /// first a special cancel, only when the first entry is exactly the open-fiscal-receipt
        /// message, then a regular cancel of whatever remains. If operations are still reported
        /// after both passes, it returns GenelHata.
        /// </summary>
        public YazarKasa.HataKod YazarKasaBaglan(int Port, string SICILNO)
        {
            try
            {
                // Each entry returned by CheckOpenOperations describes one operation left open on
                // the device. Only the exact open-fiscal-receipt message triggers the special
                // cancel and a fresh check.
                List<string> op = FPUFuctions.Instance.CheckOpenOperations();
                if(op.Count>0)
                {
                    if(op[0]== "OPEN FISCAL RECEIPT PLEASE OPEN DEMO APP AFTER CLOSE FISCAL RECEIPT")
                    {
                        FPUFuctions.Instance.SpecilCancelFiscalReceipt();
                        op = FPUFuctions.Instance.CheckOpenOperations();
                    }
                }
                // op is read again after the special cancel, so a count of zero here means nothing
                // is left open.
                if (op.Count == 0)
                    return YazarKasa.HataKod.Calisiyor;
                else
                {
                    // The first remaining entry is logged. The string returned by
                    // YazarKasaBelgeIptal is ignored; the third CheckOpenOperations call alone
                    // decides the result.
                    Log("Hata: " + op[0]);
                    YazarKasaBelgeIptal();
                    op = FPUFuctions.Instance.CheckOpenOperations();
                    if (op.Count == 0) return YazarKasa.HataKod.Calisiyor; else return YazarKasa.HataKod.GenelHata;
                }
            }
            catch (Exception ex)
            {
                // An exception from any device call, including the rechecks, gives GenelHata.
                Log("Hata: " + ex.Message);
                return YazarKasa.HataKod.GenelHata;
            }
        }

        /// <summary>
        /// Always returns true and does not query the device.
        /// </summary>
        public bool ConnectionIsOpen()
        {
           return true;
        }
        public uint APPNO;

        /// <summary>
        /// Creates the AppStarter on the first call and reuses it afterwards. StartMainWindow runs
        /// on every call.
        /// </summary>
        public void AppStart()
        {
            if (app == null)
            {
                app = new PBTFrontOfficeProject.AppStarter();
                
            }
            app.StartMainWindow();
        }

        /// <summary>
        /// WriteToDisplay returns nothing that is checked here. The method gives 0 unless that call
        /// throws, and -1 if it does.
        /// </summary>
        public int YazarKasaEkranaBilgiYaz(string Satir1, string Satir2)
        {
            try
            {
                FPUFuctions.Instance.WriteToDisplay(Satir1, Satir2);
                return 0;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Logs in cashier 1 with a fixed code. A non-zero error code is logged with its message
        /// and gives -1.
        /// </summary>
        public int YazarKasaKasiyerGiris()
        {
            try
            {
                fr = FPUFuctions.Instance.CashierLogin(1, "0000");
                if (fr.ErrorCode == 0)
                    return 0;
                else
                {
                    Log("Kasiyer hesabına girilemedi:" + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage + ")");
                    return -1;
                }
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 without any device call.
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
        /// Unlike the Z report, no SetModeLogin call comes before this request and no mode change
        /// follows it.
        /// </summary>
        public int YazarKasaXPrintEJReport()
        {
            try
            {
                fr = FPUFuctions.Instance.XReport();
                if (fr.ErrorCode == 0)
                    return 0;
                else
                {
                    Log("X raporu komutu gönderme başarısız: ");
                    return -1;
                }
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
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
        /// Returns only a status string, not report data. ChangeECRMode(1) runs before the result
        /// is checked, so mode 1 is restored after a device error as well. It is not restored when
        /// an exception is thrown.
        /// </summary>
        public string YazarKasaMaliTarihAralikli(string startDate, string endDate)
        {
            try
            {
                FPUFuctions.Instance.SetModeLogin("0000");
                fr = FPUFuctions.Instance.ReadFMDatailByDate(startDate, endDate);
               FPUFuctions.Instance.ChangeECRMode(1);
                if (fr.ErrorCode == 0)
                    return "0";
                else
                {
                    Log("Mali  raporu komutu gönderme başarısız: ");
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Same pattern as the date-range report: log in, run the Z report, return to mode 1, then
        /// judge the stored result.
        /// </summary>
        public int YazarKasaZPrintEJReport()
        {
            try{
                FPUFuctions.Instance.SetModeLogin("0000");
                fr = FPUFuctions.Instance.ZReport();
                FPUFuctions.Instance.ChangeECRMode(1);
                if (fr.ErrorCode == 0)
                    return 0;
                else
                {
                    Log("Z raporu komutu gönderme başarısız: ");
                    return -1;
                }
	    	}   
            catch(Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;
            }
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
        /// Maps the document type to a receipt type number for OpenFiscalReceipt. Fis gives -1,
        /// Fatura 4, eFatura 2, eArsiv 3 and YemeKCeki 5. Any other type keeps the default 1. On
        /// success it returns "00000|" followed by the receipt number. It returns "-10" when the
        /// paper check fails and "-1" on any other failure.
        /// </summary>
        public string YazarKasaBelgeBaslat(YazarKasa.BelgeTipi BT, YazarKasa.BelgeBaslatInfo BBI)
        {
            try
            {
                int iFisType = 1;//Fiscal
                if (BT == YazarKasa.BelgeTipi.Fis ) iFisType = -1;
                else if (BT == YazarKasa.BelgeTipi.Fatura) iFisType = 4;
                else if (BT == YazarKasa.BelgeTipi.eFatura) iFisType = 2;
                else if (BT == YazarKasa.BelgeTipi.eArsiv) iFisType = 3;
                else if (BT == YazarKasa.BelgeTipi.YemeKCeki) iFisType = 5;


                // YazarKasaKagitKontrol returns true in every case, so this branch is not entered
                // with the current paper check.
                if(!YazarKasaKagitKontrol())
                {
                    Log("Yazıcıda Kağıt Yok!");
                    return "-10";
                }

                fr = FPUFuctions.Instance.OpenFiscalReceipt(1, iFisType, "0000", BBI.tckno, BBI.invoiceno, 0);

                if (fr.ErrorCode == 0)
                {
                    // Takes five characters starting 8 past the "FİŞ NO" marker, which skips the
                    // six marker characters and two more. For example, data containing "FİŞ NO:
                    // 00042" yields "00000|00042". The value is kept in BelgeFisNo for
                    // YazarKasaBelgeIptal. Data too short for the substring throws, and the catch
                    // returns "-1".
                    BelgeFisNo = "00000|" + fr.Data.Substring(fr.Data.IndexOf("FİŞ NO") + 8, 5);
                    return BelgeFisNo;
                }
                else
                {
                    Log("Satış başlatılamadı: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");

                    // Error code 91 alone triggers the special cancel. The method still returns
                    // "-1", and the result of the cancel replaces fr.
                    if (fr.ErrorCode == 91)
                    {
                        fr = FPUFuctions.Instance.SpecilCancelFiscalReceipt();
                    }

                    return "-1";
                }
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Registers one sale line and then applies any line discount. When both discountRate and
        /// discountAmount are positive, the amount check runs second and wins. For example, rate 10
        /// with amount 5 sends type "D" and -5. Rate 10 alone sends type "P" and -10.
        /// </summary>
        public string YazarKasaSatis(YazarKasa.YazarKasaSatisParam YKSP)
        {
            try
            {
                string sType = "";
                double discExist = 0;
                if (YKSP.discountRate>0)
                {
                    sType = "P";
                    discExist = YKSP.discountRate*-1;
                }
                if (YKSP.discountAmount>0)
                {
                    sType="D";
                    discExist = YKSP.discountAmount * -1;
                }

                // The PLU number is passed as a string and the department value fills two
                // arguments. Only the name, PLU, department, price and quantity come from the
                // parameter; the other arguments are fixed.
                fr = FPUFuctions.Instance.Registeringsale(YKSP.UrunAdi, "", Convert.ToString(YKSP.PluNo), "", YKSP.Departman, YKSP.Departman, 1, YKSP.Fiyat, 0, YKSP.Miktar);

                // The discount is applied to the line just registered, only if the sale succeeded.
                // Its result then replaces the sale result.
                if (fr.ErrorCode == 0 && discExist<0) fr = FPUFuctions.Instance.PreAndDiscount(sType, (decimal)discExist);


                if (fr.ErrorCode == 0)
                {
                    return "0";
                }
                else
                {
                    Log("Satış kalemi eklenemedi: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Returns null in every case.
        /// </summary>
        public ArrayList YazarKasaSatisDurumu()
        {
            return null;
        }

        /// <summary>
        /// Always returns true, so the paper check in YazarKasaBelgeBaslat always passes.
        /// </summary>
        public bool YazarKasaKagitKontrol()
        {
            return true;
        }

        /// <summary>
        /// Applies an amount discount to the whole receipt. The given total is sent negated with
        /// type "D", so 12.50 becomes -12.50. An exception is logged without its message.
        /// </summary>
        public string YazarKasaFisSonuIndirimiYap(decimal DiscountTotal)
        {
            try
            {
                double subTotal = FPUFuctions.Instance.Subtotal();
                decimal disTotl = Convert.ToDecimal(DiscountTotal);
                // A device error or an exception gives "-1".
                fr = FPUFuctions.Instance.PreAndDiscount("D", disTotl*-1);
                if (fr.ErrorCode != 0)
                {
                    Log("İndirim Yapılamadı: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                    return "-1";
                }
                return "0";
            }
            catch (Exception ex)
            {
                Log("İndirim Yapılamadı: ");
                return "-1";
            }        
        }

        /// <summary>
        /// Has no try/catch, unlike the other device methods. An exception from ExpenseslipInfo, or
        /// from reading a null parameter, reaches the caller instead of returning "-1".
        /// </summary>
        public string YazarKasaGiderPusulasi(YazarKasa.YazarKasaTahsilatParam YKTP)
        {
            fr = FPUFuctions.Instance.ExpenseslipInfo(1, 1, (double)YKTP.Tutar, (double)YKTP.KDVToplam, (double)YKTP.NakitTahsilat, (double)YKTP.KKartiTahsilat, 0, 0, 0, 0);

            if (fr.ErrorCode != 0)
            {
                Log("Ödeme bilgisi gönderme başarısız: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                return "-1";
            }
            return "0";
        }

        /// <summary>
        /// Chooses a payment type code: Nakit 0, Kredi 1, Cek 2. Kredi with a KrediKartiNo above 0
        /// becomes 19. Any other type keeps the default 1. The amount is then sent through
        /// TotalCalculating.
        /// </summary>
        public string YazarKasaTahsilat(YazarKasa.YazarKasaTahsilatParam YKTP)
        {
            try
            {
                int paymentType = 1;
                bool hasCashPayment = false;
                if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Nakit)
                {
                    paymentType = 0;
                    hasCashPayment = true;
                }
                if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Kredi)
                    paymentType = 1;
                if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Cek)
                    paymentType = 2;
                if(YKTP.OdemeTipi==YazarKasa.OdemeTipi.Kredi && YKTP.KrediKartiNo>0) paymentType = 19;
          
                double suTotl;
                // Both branches send the same TotalCalculating request. The cash and check branch
                // only adds the subtotal and the requested amount to its failure log.
                if (paymentType==0 || paymentType==2)
                {
                    suTotl = FPUFuctions.Instance.Subtotal();
                    fr = FPUFuctions.Instance.TotalCalculating(paymentType,(decimal)YKTP.Tutar);
                    if (fr.ErrorCode != 0)
                    {
                        Log("Ödeme bilgisi gönderme başarısız: " + "YKT:" + suTotl.ToString() + "STU:" + YKTP.Tutar.ToString() + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                        return "-1";
                    }
                }
                else
                {
                    double suTotl1 = FPUFuctions.Instance.Subtotal();
                    fr = FPUFuctions.Instance.TotalCalculating(paymentType, (decimal)YKTP.Tutar);

                    if (fr.ErrorCode != 0)
                    {
                        Log("Ödeme bilgisi gönderme başarısız: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                        return "-1";
                    }
                }
               
                return "0";
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Asks the device for the subtotal but returns an empty string whatever the value is.
        /// </summary>
        public string YazarKasaAraToplam()
        {
            FPUFuctions.Instance.Subtotal();
            return "";
        }

        /// <summary>
        /// Sends the amount negated to CashInCashOut, so 50 becomes -50. YazarKasaParaAldi sends
        /// the same amount unchanged.
        /// </summary>
        public int YazarKasaParaVerdi(double Tutar)
        {
            try
            {
                fr = FPUFuctions.Instance.CashInCashOut(Tutar * -1,"");
                if (fr.ErrorCode != 0)
                {
                    Log("Çıkış komutu gönderilemedi: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Sends the amount unchanged to CashInCashOut, the positive counterpart of
        /// YazarKasaParaVerdi.
        /// </summary>
        public int YazarKasaParaAldi(double Tutar)
        {
            try{
                fr = FPUFuctions.Instance.CashInCashOut(Tutar, "");
                if (fr.ErrorCode != 0)
                {
                    Log("Kasa Para Giriş komutu gönderilemedi: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Prints one line of free text on the open receipt. A non-zero error code is logged with
        /// its message and gives "-1".
        /// </summary>
        public string YazarKasaFreeTextPrint(string FreeText)
        {
            try{
                fr = FPUFuctions.Instance.PrintFreeFiscalText(FreeText);
                if (fr.ErrorCode != 0)
                {
                    Log("Free Text komutu gönderilemedi: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                    return "-1";
                }
                return "0";
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }

        }

        /// <summary>
        /// Prints the footer text as free-text lines and then closes the receipt. A null
        /// FisSonuMesaji throws, and the catch returns "-1".
        /// </summary>
        public string YazarKasaBelgeKapat(YazarKasa.YazarKasaBelgeKapatParam YKBKP)
        {
            try
            {
                // Splitting on '\n' leaves any '\r' at the end of each part, and the Replace calls
                // remove it. For example, "Thanks\r\nBye" prints as "Thanks" and "Bye", and empty
                // parts are skipped. Text with no '\n' is printed as a single line without any
                // stripping. The print results are not checked, because the close result replaces
                // fr.
                string[] serialskus = YKBKP.FisSonuMesaji.Split(new Char[] { '\n' });
                if (serialskus.Length > 1)
                {
                    for (int i = 0; i < serialskus.Length; i++)
                    {
                        serialskus[i] = serialskus[i].Replace("\r\n", "");
                        serialskus[i] = serialskus[i].Replace("\r", "");
                        if (serialskus[i].Length > 0)
                            fr = FPUFuctions.Instance.PrintFreeFiscalText(serialskus[i]);
                    }
                }
                else
                {
                    fr = FPUFuctions.Instance.PrintFreeFiscalText(YKBKP.FisSonuMesaji);
                }

                // Keeps retrying the close. Each failed close reads the subtotal, and while it is
                // still above zero the whole remainder is paid in cash (payment type 0) and the
                // close is tried again. The loop ends when a close succeeds, the subtotal is zero
                // or less, or the subtotal did not drop since the previous try.
                double oncekiAraToplam = double.MaxValue;
                while (true)
                {
                    fr = FPUFuctions.Instance.CloseFiscalReceipt();
                    if (fr.ErrorCode == 0)
                        return "0";

                    // Example: the first close fails with subtotal 30. Since 30 is below
                    // double.MaxValue, 30 is paid in cash and the close is tried again. If that
                    // close fails and the subtotal is still 30, the loop stops. The break happens
                    // before TotalCalculating, so fr still holds the failed close, and that
                    // failure is what gets logged.
                    double suTotl1 = FPUFuctions.Instance.Subtotal();
                    if (!(suTotl1 > 0) || !(suTotl1 < oncekiAraToplam)) break;
                    oncekiAraToplam = suTotl1;
                    // The result of the cash payment is not checked; the next CloseFiscalReceipt
                    // decides the outcome.
                    fr = FPUFuctions.Instance.TotalCalculating(0, (decimal)suTotl1);
                }

                Log("Satış sonlandırma komutu gönderilemedi: " + fr.ErrorCode.ToString() + " (" + fr.ErrorMessage.ToString() + ")");
                return "-1";
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Prints a copy of the receipt found by Z number and receipt number from the electronic
        /// journal. Success or failure is read from the ReadEJSpecificReceiptByNumber result.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirZNoFisNo(int Zno, int Fisno)
        {
            try
            {
                // Mode 1 is restored on failure too.
                FPUFuctions.Instance.SetModeLogin("0000");
                fr = FPUFuctions.Instance.ReadEJSpecificReceiptByNumber(Zno, Fisno);
                if (fr.ErrorCode != 0)
                {
                    FPUFuctions.Instance.ChangeECRMode(1);
                    Log("YazarKasaBelgeKopyaYazdirZNoFisNo: " + fr.ErrorCode.ToString() + " (" + fr.ErrorCode.ToString() + ")");
                    return "-1";
                }
                FPUFuctions.Instance.ChangeECRMode(1);

                return "0";
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Prints a copy of the receipt found by a date-time string. The string is passed to the
        /// device unchanged.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirTarihSaat(string TarihSaat)
        {
            try
            {
                // As with the Z/receipt-number copy, mode 1 is restored on a failed read too.
                FPUFuctions.Instance.SetModeLogin("0000");
                fr = FPUFuctions.Instance.ReadEJSpecificReceiptByDatetime(TarihSaat);
                if (fr.ErrorCode != 0)
                {
                    FPUFuctions.Instance.ChangeECRMode(1);
                    Log("YazarKasaBelgeKopyaYazdirZNoFisNo: " + fr.ErrorCode.ToString() + " (" + fr.ErrorCode.ToString() + ")");
                    return "-1";
                }
                FPUFuctions.Instance.ChangeECRMode(1);

                return "0";
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Returns the Z number and receipt number joined by " |", so Z 12 with receipt 34 gives
        /// "12 |34". This differs from the "00000|" form that YazarKasaBelgeBaslat returns.
        /// </summary>
        public string YazarKasaSonBelgeNoIste()
        {
            try
            {
                 FpuReadLastReceiptDetail LRP= FPUFuctions.Instance.ReadLastReceiptDetail("L");
                return LRP.ZNo + " |" + LRP.ReceiptNumber;
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Unlike the other two copy methods, this one makes no SetModeLogin or ChangeECRMode call
        /// around the read.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirTarihFisno(string Tarih, int FisNo)
        {
            try
            {
                fr = FPUFuctions.Instance.ReadEJSpecificReceiptByDatetimeNo(Tarih, FisNo);
                if (fr.ErrorCode != 0)
                {
                    Log("YazarKasaBelgeKopyaYazdirZNoFisNo: " + fr.ErrorCode.ToString() + " (" + fr.ErrorCode.ToString() + ")");
                    return "-1";
                }

                return "0";
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }
        /// <summary>
        /// Error code 0 returns the number of the last opened receipt. Any other code is logged as
        /// a failure and returns "-1".
        /// </summary>
        public string YazarKasaBelgeIptal()
        {
            try
            {
               // BelgeFisNo is set only by a successful YazarKasaBelgeBaslat and is never cleared.
               // A cancel before any receipt has opened returns an empty string, and a later
               // cancel returns the number of an earlier receipt.
               fr = FPUFuctions.Instance.CancelFiscalReceipt();
                if (fr.ErrorCode == 0)
                    return BelgeFisNo;
                else
                {
                    Log("Satış iptal edilemedi: " + fr.ErrorCode.ToString() + " (" + fr.ErrorCode.ToString() + ")");
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                Log("Hata: " + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// The OpenDrawer result is not checked. The method gives "0" unless that call throws, and
        /// a thrown exception is logged without its message.
        /// </summary>
        public string YazarKasaCekmeceAc()
        {
            try{
                FPUFuctions.Instance.OpenDrawer();
                return "0";
            }
            catch (Exception ex)
            {
                Log("Hata: İşlem başarısız.");
                return "-1";
            }
        }

        //sonKasaMesaji
        public string SonKasaMesaji = "";

        //fişNo
        string BelgeFisNo = "";


    }
}
